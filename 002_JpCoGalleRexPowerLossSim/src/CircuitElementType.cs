/*
 * Tells transistor elements from diode elements; NotSet is 0, the default, meaning neither.
 */
namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// 回路素子の種別です。
    /// </summary>
    public enum CircuitElementType
    {
        NotSet = 0,
        Transistor,
        Diode,
    }
}
