/*
 * Marks a design file as two-level or three-level monitor; the values are fixed at 0 and 1.
 */
namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// 設計ファイルの種別です。
    /// </summary>
    public enum DesignType
    {
        TwoLevel = 0,
        ThreeLevelMonitor = 1,
    }
}
