namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// 回路のレベルです。
    /// </summary>
    public enum CiruitLevelType
    {
        TwoLevel,
        ThreeLevel,
    }
}
