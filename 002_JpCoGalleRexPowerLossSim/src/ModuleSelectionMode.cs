/*
 * Ways the module selection dialog can select: zero is NotSet, then BySeries, ByVoltage.
 */
namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// モジュール選択ダイアログの選択方法です。
    /// </summary>
    public enum ModuleSelectionMode
    {
        NotSet = 0,
        BySeries,
        ByVoltage,
    }
}
