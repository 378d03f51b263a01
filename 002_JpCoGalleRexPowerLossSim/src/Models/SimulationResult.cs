using System.Collections.Generic;
using System.Linq;

namespace Jp.Co.GalleRex.PowerLossSim.Models {

    /// <summary>
    /// シミュレーション結果エンティティ
    /// </summary>
    /// <remarks>
    /// The design entities fill it: one result per circuit element, plus the whole-circuit rows of
    /// the angle graph and of the Io, Io(2), Fc and Rg sweeps.
    /// </remarks>
    public class SimulationResult {

        #region Fields

        /// <summary>
        /// Io, Fc and Rg の各特性の分割数
        /// </summary>
        public const int IoValuePartitionNumber = 10;

        private List<CircuitElementSimulationResult> _circuitElementResults; // 回路素子シミュレーション結果

        #endregion

        #region Constructors

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        public SimulationResult() {
            this._circuitElementResults = new List<CircuitElementSimulationResult>();
            this.CircuitElementResults = this._circuitElementResults.AsReadOnly();
            this.AngleDetails = new List<SimulationResultDetail>();
            this.IoDetails = new List<SimulationResultDetail>();
            this.IoDetails2 = new List<SimulationResultDetail>();
            this.FcDetails = new List<SimulationResultDetail>();
            this.RgDetails = new Dictionary<GraphAxisItem, List<SimulationResultDetail>>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// 回路素子シミュレーション結果の一覧 を取得する
        /// </summary>
        /// <remarks>
        /// In the order added: the design entities add every transistor before the diodes.
        /// </remarks>
        public IList<CircuitElementSimulationResult> CircuitElementResults { get; private set; }

        /// <summary>
        /// トランジスタのシミュレーション結果の一覧 を取得する
        /// </summary>
        public IList<TransistorSimulationResult> TransistorResults {
            get { return this._circuitElementResults.OfType<TransistorSimulationResult>().ToList().AsReadOnly(); }
        }

        /// <summary>
        /// ダイオードのシミュレーション結果の一覧 を取得する
        /// </summary>
        public IList<DiodeSimulationResult> DiodeResults {
            get { return this._circuitElementResults.OfType<DiodeSimulationResult>().ToList().AsReadOnly(); }
        }

        /// <summary>
        /// 回路の位相角に対する各値 を取得する
        /// </summary>
        public List<SimulationResultDetail> AngleDetails { get; private set; }

        /// <summary>
        /// 回路の Io に対する各値 を取得する
        /// </summary>
        public List<SimulationResultDetail> IoDetails { get; private set; }

        /// <summary>
        /// 回路の Io(2) に対する各値 を取得する
        /// </summary>
        public List<SimulationResultDetail> IoDetails2 { get; private set; }

        /// <summary>
        /// 回路の Fc に対する各値 を取得する
        /// </summary>
        public List<SimulationResultDetail> FcDetails { get; private set; }

        /// <summary>
        /// 回路の Rg に対する各値 を取得する (掃引したゲート抵抗の項目ごと)
        /// </summary>
        public Dictionary<GraphAxisItem, List<SimulationResultDetail>> RgDetails { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// トランジスタのシミュレーション結果を追加する
        /// </summary>
        /// <param name="number">素子番号</param>
        /// <param name="name">名称</param>
        public void AddTransistorResult(int number, string name) {
            this._circuitElementResults.Add(new TransistorSimulationResult(number, name, this));
        }

        /// <summary>
        /// ダイオードのシミュレーション結果を追加する
        /// </summary>
        /// <param name="number">素子番号</param>
        /// <param name="name">名称</param>
        public void AddDiodeResult(int number, string name) {
            this._circuitElementResults.Add(new DiodeSimulationResult(number, name, this));
        }

        /// <summary>
        /// 指定された回路において、全素子の結果が上限値以内かどうかを返す
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns>Tj (ave) と Tc がすべて上限値以内であれば true</returns>
        /// <remarks>
        /// The same limits as the result range-over message: Tj (ave) of every element and Tc of
        /// every transistor.
        /// </remarks>
        public bool IsInRange(CircuitEntity circuit) {
            return this.TransistorResults.All(item => item.IsTjAveValueInUpperRange(circuit) && item.IsTcValueInUpperRange(circuit))
                && this.DiodeResults.All(item => item.IsTjAveValueInUpperRange(circuit));
        }

        #endregion

    }

}
