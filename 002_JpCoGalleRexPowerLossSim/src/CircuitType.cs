namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// 回路の種別です。
    /// </summary>
    public enum CircuitType
    {
        /// <summary>未設定。None, NotEntry, Nothing and Unknown name the same value.</summary>
        NotSet = 0,
        None = NotSet,
        NotEntry = NotSet,
        Nothing = NotSet,
        Unknown = NotSet,
        ThreePhaseNpcType1,
        ThreePhaseNpcType2,
        ThreePhaseAnpc,
        Sinusoidal,
        SixSteps,
        Chopper,
        CermetResistor,
    }
}
