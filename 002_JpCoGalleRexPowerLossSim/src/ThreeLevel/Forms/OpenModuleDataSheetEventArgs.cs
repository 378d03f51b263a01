namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// モジュール シート開くイベントを格納するクラスです。
    /// </summary>
    public class OpenModuleDataSheetEventArgs : ModuleEventArgs
    {
        #region プライベート

        /// <summary>
        /// 言語。
        /// </summary>
        private string _language;

        #endregion

        #region 公開

        #region インスタンス

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="number">
        /// モジュール番号。
        /// </param>
        /// <param name="language">
        /// 言語。
        /// </param>
        public OpenModuleDataSheetEventArgs(int number, string language) : base(number)
        {
            // The language is fixed at construction; the private setter keeps it read-only for
            // handlers. A null or empty value is stored unchanged.
            Language = language;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 言語を取得します。
        /// </summary>
        public string Language
        {
            get
            {
                return _language;
            }
            private set
            {
                _language = value;
            }
        }

        #endregion
        #endregion
    }
}
