namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// グラフに表示する素子クラス
    /// </summary>
    public class GraphDeviceEntity
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">素子名 (回路素子の名称)</param>
        public GraphDeviceEntity(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// 素子名
        /// </summary>
        public string Name { get; private set; }
    }
}
