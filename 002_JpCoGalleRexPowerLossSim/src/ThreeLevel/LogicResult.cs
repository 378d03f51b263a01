using System.Collections.Generic;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel
{
    /// <summary>
    /// ロジックの実行結果クラスです。
    /// </summary>
    public class LogicResult
    {
        /// <summary>
        /// The factories set exactly one of the three flags. The setters are public, so callers can
        /// change any combination later.
        /// </summary>
        private bool _succeeded;
        private bool _failed;
        private bool _canceled;
        private string _errorId;
        private Dictionary<object, object> _data;

        /// <summary>
        /// 処理成功状態の <see cref="LogicResult"/> インスタンスを作成します。
        /// </summary>
        /// <returns>処理成功状態の <see cref="LogicResult"/>。</returns>
        public static LogicResult CreateSucceeded()
        {
            // Success and cancel results carry no error ID and an empty Data.
            return new LogicResult(true, false, false, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// エラー IDを指定して処理失敗状態の <see cref="LogicResult"/> インスタンスを作成します。
        /// </summary>
        /// <param name="errorId">エラー ID。</param>
        /// <returns>処理失敗状態の <see cref="LogicResult"/>。</returns>
        public static LogicResult CreateFailed(string errorId)
        {
            return LogicResult.CreateFailed(errorId, null, null);
        }

        /// <summary>
        /// エラー IDと処理結果データを指定して処理失敗状態の <see cref="LogicResult"/> インスタンスを作成します。
        /// </summary>
        /// <param name="errorId">エラー ID。</param>
        /// <param name="dataKey">処理結果データのキー。</param>
        /// <param name="dataValue">処理結果データの値。</param>
        /// <returns>処理失敗状態の <see cref="LogicResult"/>。</returns>
        public static LogicResult CreateFailed(string errorId, object dataKey, object dataValue)
        {
            return LogicResult.CreateFailed(errorId, dataKey, dataValue, null, null);
        }

        /// <summary>
        /// エラー ID、処理結果データ1、処理結果データ2を指定して処理失敗状態の <see cref="LogicResult"/> インスタンスを作成します。
        /// </summary>
        /// <param name="errorId">エラー ID。</param>
        /// <param name="dataKey">処理結果データのキー。</param>
        /// <param name="dataValue">処理結果データの値。</param>
        /// <param name="data2Key">処理結果データ2のキー。</param>
        /// <param name="data2Value">処理結果データ2の値。</param>
        /// <returns>処理失敗状態の <see cref="LogicResult"/>。</returns>
        public static LogicResult CreateFailed(string errorId, object dataKey, object dataValue, object data2Key, object data2Value)
        {
            return LogicResult.CreateFailed(errorId, dataKey, dataValue, data2Key, data2Value, null, null);
        }

        /// <summary>
        /// エラー ID、処理結果データ1、処理結果データ2、処理結果データ3を指定して処理失敗状態の <see cref="LogicResult"/> インスタンスを作成します。
        /// </summary>
        /// <param name="errorId">エラー ID。</param>
        /// <param name="dataKey">処理結果データのキー。</param>
        /// <param name="dataValue">処理結果データの値。</param>
        /// <param name="data2Key">処理結果データ2のキー。</param>
        /// <param name="data2Value">処理結果データ2の値。</param>
        /// <param name="data3Key">処理結果データ3のキー。</param>
        /// <param name="data3Value">処理結果データ3の値。</param>
        /// <returns>処理失敗状態の <see cref="LogicResult"/>。</returns>
        public static LogicResult CreateFailed(string errorId, object dataKey, object dataValue, object data2Key, object data2Value, object data3Key, object data3Value)
        {
            // Only failures carry an error ID and data. Main passes ErrorId straight to
            // ResourceUtility.GetMessage.
            return new LogicResult(false, true, false, errorId, dataKey, dataValue, data2Key, data2Value, data3Key, data3Value);
        }

        /// <summary>
        /// 処理キャンセル状態の <see cref="LogicResult"/> インスタンスを作成します。
        /// </summary>
        /// <returns>処理キャンセル状態の <see cref="LogicResult"/>。</returns>
        public static LogicResult CreateCanceled()
        {
            return new LogicResult(false, false, true, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// <see cref="LogicResult"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        private LogicResult(bool succeeded, bool failed, bool canceled, string errorId, object dataKey, object dataValue, object data2Key, object data2Value, object data3Key, object data3Value)
        {
            // A null key skips its pair, while values may be null. Two equal keys make
            // Dictionary.Add throw ArgumentException.
            _data = new Dictionary<object, object>();
            if (dataKey != null)
            {
                _data.Add(dataKey, dataValue);
            }
            if (data2Key != null)
            {
                _data.Add(data2Key, data2Value);
            }
            if (data3Key != null)
            {
                _data.Add(data3Key, data3Value);
            }
            this.Succeeded = succeeded;
            this.Failed = failed;
            this.Canceled = canceled;
            this.ErrorId = errorId;
        }

        /// <summary>
        /// <see cref="LogicResult"/> オブジェクトの処理正常終了フラグを取得します。
        /// </summary>
        public bool Succeeded
        {
            get { return _succeeded; }
            set { _succeeded = value; }
        }

        /// <summary>
        /// <see cref="LogicResult"/> オブジェクトの処理異常終了フラグを取得します。
        /// </summary>
        public bool Failed
        {
            get { return _failed; }
            set { _failed = value; }
        }

        /// <summary>
        /// <see cref="LogicResult"/> オブジェクトの処理キャンセルフラグを取得します。
        /// </summary>
        public bool Canceled
        {
            get { return _canceled; }
            set { _canceled = value; }
        }

        /// <summary>
        /// エラー ID を取得します。
        /// </summary>
        public string ErrorId
        {
            get { return _errorId; }
            set { _errorId = value; }
        }

        /// <summary>
        /// 処理結果データの集合を取得します。
        /// </summary>
        public IDictionary<object, object> Data
        {
            // Returns the internal dictionary itself, so callers can modify its contents.
            get { return _data; }
        }
    }
}
