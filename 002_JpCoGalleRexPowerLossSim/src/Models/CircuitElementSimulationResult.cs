using System;
using System.Collections.Generic;

namespace Jp.Co.GalleRex.PowerLossSim.Models {

    /// <summary>
    /// 回路素子シミュレーション結果基底クラス
    /// </summary>
    public abstract class CircuitElementSimulationResult {

        #region Fields

        private int _number; // 回路素子の番号
        private string _name; // 回路素子の名称
        private SimulationResult _owner; // 当該回路素子シミュレーション結果を保持するシミュレーション結果

        #endregion

        #region Constructors

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="type">回路素子の種別</param>
        /// <param name="number">回路素子の番号</param>
        /// <param name="name">回路素子の名称</param>
        /// <param name="owner">シミュレーション結果エンティティ</param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <para>number に 1 より小さい値が指定された場合。</para>
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// <para>name に null が指定された場合。</para>
        /// <para>owner に null が指定された場合。</para>
        /// </exception>
        public CircuitElementSimulationResult(CircuitElementType type, int number, string name, SimulationResult owner) {
            // The detail collections are created empty and have private setters. They are
            // therefore never null and never replaced, and callers fill them in place.
            this.AngleDetails = new List<CircuitElementSimulationResultDetail>();
            this.IoDetails = new List<CircuitElementSimulationResultDetail>();
            this.IoDetails2 = new List<CircuitElementSimulationResultDetail>();
            this.FcDetails = new List<CircuitElementSimulationResultDetail>();
            // Holds one list of details per GraphAxisItem. A key is absent until a caller adds it.
            this.RgDetails = new Dictionary<GraphAxisItem, List<CircuitElementSimulationResultDetail>>();
            this.Number = number;
            this.Name = name;
            this.Owner = owner;
        }

        #endregion

        #region Properties

        /// <summary>
        /// 回路素子の番号を取得する
        /// </summary>
        public int Number {
            get { return this._number; }

            // Unlike in CircuitElementEntity, number and name stay settable after construction.
            // The same rules apply: at least 1, and never null.
            set {
                if (value < 1) {
                    throw new ArgumentOutOfRangeException("Number", value, "1 より小さい値です。");
                }

                this._number = value;
            }
        }

        /// <summary>
        /// 回路素子の名称を取得する
        /// </summary>
        public string Name {
            get { return this._name; }

            set {
                if (value == null) {
                    throw new ArgumentNullException("Name");
                }

                this._name = value;
            }
        }

        /// <summary>
        /// シミュレーション結果エンティティを取得する
        /// </summary>
        public SimulationResult Owner {
            get { return this._owner; }

            // Owner is required here, whereas CircuitElementEntity accepts a null owning circuit.
            private set {
                if (value == null) {
                    throw new ArgumentNullException("Owner");
                }

                this._owner = value;
            }
        }

        /// <summary>
        /// 回路素子の位相角に対する各値 を取得する
        /// </summary>
        public List<CircuitElementSimulationResultDetail> AngleDetails { get; private set; }

        /// <summary>
        /// 回路素子の Io に対する各値 を取得する
        /// </summary>
        public List<CircuitElementSimulationResultDetail> IoDetails { get; private set; }

        /// <summary>
        /// 回路素子の Io(2) に対する各値 を取得する
        /// </summary>
        public List<CircuitElementSimulationResultDetail> IoDetails2 { get; private set; }

        /// <summary>
        /// 回路素子の Fc に対する各値 を取得する
        /// </summary>
        public List<CircuitElementSimulationResultDetail> FcDetails { get; private set; }

        /// <summary>
        /// 回路素子の Rg に対する各値 を取得する
        /// </summary>
        public Dictionary<GraphAxisItem, List<CircuitElementSimulationResultDetail>> RgDetails { get; private set; }

        #endregion

    }

}
