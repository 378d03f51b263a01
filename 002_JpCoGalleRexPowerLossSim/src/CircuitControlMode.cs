namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// 回路コントロールの表示モードです。
    /// Each circuit control names the three modes in its own words; those names are the same values.
    /// </summary>
    public enum CircuitControlMode
    {
        /// <summary>回路図のみ表示します。</summary>
        CircuitView = 0,
        None = CircuitView,
        Medium = CircuitView,
        Initial = CircuitView,
        Operation = CircuitView,
        MotorLocking = CircuitView,

        /// <summary>モジュールを選択できる状態で表示します。</summary>
        ModuleSelect,
        Design = ModuleSelect,
        Product = ModuleSelect,
        Union = ModuleSelect,
        OperationWithModule = ModuleSelect,
        MotorLockingNonTwoInOne = ModuleSelect,

        /// <summary>選択済みモジュールを表示のみします。</summary>
        ModuleView,
        Calculation = ModuleView,
        Facility = ModuleView,
        Simulating = ModuleView,
        ViewOnly = ModuleView,
        MotorLockingNonSixInOne = ModuleView,
    }
}
