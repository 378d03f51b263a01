namespace Jp.Co.GalleRex.PowerLossSim.Calc
{
    /// <summary>
    /// 計算で使用する動的な変数
    /// </summary>
    public class MutableCondition
    {
        public MutableCondition()
        {
            // Six duty slots and three averages are allocated up front, so callers can index them
            // without null checks. Indexes beyond 5 and 2 throw.
            TrIoDuty = new double[6];
            VaultAve = new double[3];
            ValutDiff = 0;
            Io = 0;
        }

        /// <summary>
        /// IGBTのIOのデューティを保持
        /// </summary>
        public double[] TrIoDuty { get; set; }

        /// <summary>
        /// IOの平均を三相モジュール毎に保持
        /// </summary>
        public double[] VaultAve { get; set; }

        /// <summary>
        /// 平均値と保持している値の差を上位でブリッジ回路のモジュールに対しての差分を保持する
        /// </summary>
        public double ValutDiff { get; set; }

        /// <summary>
        /// Ioの値
        /// </summary>
        public double Io { get; set; }

    }
}
