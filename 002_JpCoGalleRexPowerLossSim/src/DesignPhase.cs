namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// 設計の段階です。値の大小が段階の前後を表します。
    /// </summary>
    public enum DesignPhase
    {
        CircuitSelection = 0,
        CircuitSetting,
        ModuleSetting,
        CircuitConfirmed,
        ConditionSetting,
        Calculated,
        Completed,
    }
}
