namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// モジュールのスイッチング素子です。
    /// </summary>
    public enum SwitchingElement
    {
        /// <summary>未定義。None and NotSet name the same value.</summary>
        Undefined = 0,
        None = Undefined,
        NotSet = Undefined,
        IGBT,
        MOSFET,
        RCIGBT,
    }
}
