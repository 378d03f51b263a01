/*
 * Picks how a characteristic curve's minimum point is filled in; the three members take values 0,
 * 1 and 2 in order.
 */
namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// 特性曲線の最小点を補う方法です。
    /// </summary>
    public enum BorderlineValueCalculationMethod
    {
        By90PercentSlope,
        By0mJSlope,
        ByTerminalSlope,
    }
}
