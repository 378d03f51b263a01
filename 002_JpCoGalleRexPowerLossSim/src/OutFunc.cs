namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// 結果を out 引数で返すデリゲートです。
    /// </summary>
    public delegate TResult OutFunc<T, TResult>(out T arg);
}
