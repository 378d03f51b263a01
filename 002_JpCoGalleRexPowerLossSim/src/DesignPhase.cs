namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// 設計の段階です。値の大小が段階の前後を表します。
    /// </summary>
    public enum DesignPhase
    {
        CircuitSelection = -1,
        // A new design starts here (the default value): the views accept a circuit from this phase on.
        CircuitSetting = 0,
        ModuleSetting,
        CircuitConfirmed,
        ConditionSetting,
        Calculated,
        Completed,
    }
}
