namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// フィルタ ノードの結合演算子です。
    /// </summary>
    public enum FilterNodeOperator
    {
        And,
        Or,
    }
}
