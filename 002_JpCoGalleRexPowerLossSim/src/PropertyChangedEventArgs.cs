namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// パス付きの<see cref="System.ComponentModel.PropertyChangedEventArgs"/>です。
    /// </summary>
    public class PropertyChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// <see cref="PropertyChangedEventArgs"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="propertyName">プロパティの名前</param>
        public PropertyChangedEventArgs(string propertyName)
            : this(propertyName, -1)
        {
        }

        /// <summary>
        /// <see cref="PropertyChangedEventArgs"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="propertyName">プロパティの名前</param>
        /// <param name="index">インデックス</param>
        public PropertyChangedEventArgs(string propertyName, int index)
        {
            // A new event always starts with a one-element path. An index of -1, which the
            // one-argument constructor passes, marks a property without an index.
            this._path = new PropertyPath();
            this.Path.AppendLast(propertyName, index);
        }

        /// <summary>
        /// 変更されたプロパティの階層パスを取得します。
        /// </summary>
        public PropertyPath Path
        {
            get { return this._path; }
        }

        private PropertyPath _path;
    }
}
