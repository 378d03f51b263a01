/*
 * Holds one diode's per-cycle simulation results as decimals: conduction and switching loss
 * integrals, conduction current integrals, and average and maximum case and junction temperatures.
 * It also checks the average junction temperature against limits that a CircuitEntity supplies for
 * this element's Number. The constructor passes CircuitElementType.Diode to the base class and
 * sets the values to zero. The two range checks read only TjAveValue, so their answers reflect
 * whatever value the simulation has stored there when they are called.
 */
using System;

namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// ダイオードシミュレーション結果エンティティです。
    /// </summary>
    public class DiodeSimulationResult : CircuitElementSimulationResult
    {
        /// <summary>
        /// Backing fields for the properties below. Each setter writes its field only when the
        /// incoming value differs, and raises no notification in either case.
        /// </summary>
        private decimal _pValue;
        private decimal _swValue;
        private decimal _dcValue;
        private decimal _sbdDcValue;
        private decimal _tjCAveValue;
        private decimal _tjAveValue;
        private decimal _tjCMaxValue;
        private decimal _tjMaxValue;

        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        /// <param name="number">回路要素番号</param>
        /// <param name="name">回路要素名称</param>
        /// <param name="owner">所有している回路のシミュレーション結果</param>
        public DiodeSimulationResult(int number, string name, SimulationResult owner) : base(CircuitElementType.Diode, number, name, owner)
        {
            // Each value starts at 0 until the simulation writes a computed figure. These
            // assignments go through the property setters rather than the fields.
            PValue = 0;
            SwValue = 0;
            DcValue = 0;
            TjCAveValue = 0;
            TjAveValue = 0;
            TjCMaxValue = 0;
            TjMaxValue = 0;
        }

        /// <summary>
        /// 一周期分の導通損失の積分値(W)（通電中も通電していないダイオードも全て含む合計値）
        /// </summary>
        public decimal PValue
        {
            get { return _pValue; }
            set
            {
                if (value == _pValue)
                    return;

                _pValue = value;
            }
        }

        /// <summary>
        /// 一周期分のスイッチング損失の積分値(W)（通電中も通電していないダイオードも全て含む合計値）
        /// </summary>
        public decimal SwValue
        {
            get { return _swValue; }
            set
            {
                if (value == _swValue)
                    return;

                _swValue = value;
            }
        }

        /// <summary>
        /// 一周期分の導通電流の積分値(A2)
        /// </summary>
        public decimal DcValue
        {
            get { return _dcValue; }
            set
            {
                if (value == _dcValue)
                    return;

                _dcValue = value;
            }
        }

        /// <summary>
        /// 一周期分の専用ダイオードの導通電流の積分値(A2)
        /// </summary>
        public decimal SBDDcValue
        {
            get { return _sbdDcValue; }
            set
            {
                if (value == _sbdDcValue)
                    return;

                _sbdDcValue = value;
            }
        }

        /// <summary>
        /// 一周期における素子平均ケース温度の平均値(℃)
        /// </summary>
        public decimal TjCAveValue
        {
            get { return _tjCAveValue; }
            set
            {
                if (value == _tjCAveValue)
                    return;

                _tjCAveValue = value;
            }
        }

        /// <summary>
        /// 一周期における素子平均接合温度の平均値(℃)
        /// </summary>
        public decimal TjAveValue
        {
            get { return _tjAveValue; }
            set
            {
                if (value == _tjAveValue)
                    return;

                _tjAveValue = value;
            }
        }

        /// <summary>
        /// 1周期における素子平均ケース温度の最大値(℃)
        /// </summary>
        public decimal TjCMaxValue
        {
            get { return _tjCMaxValue; }
            set
            {
                if (value == _tjCMaxValue)
                    return;

                _tjCMaxValue = value;
            }
        }

        /// <summary>
        /// 一周期における素子平均接合温度の最大値(℃)
        /// </summary>
        public decimal TjMaxValue
        {
            get { return _tjMaxValue; }
            set
            {
                if (value == _tjMaxValue)
                    return;

                _tjMaxValue = value;
            }
        }

        /// <summary>
        /// 対応する回路の素子に対して、シミュレーション結果の最小値が下限値範囲内の値であるかどうかを返します。
        /// </summary>
        /// <param name="circuit">素子に対応する回路エンティティ</param>
        /// <returns>素子シミュレーション結果の最小値が下限値範囲内の値であれば、<c>true</c>。そうでなければ、<c>false</c>。</returns>
        public bool IsTjAveValueInLowerRange(CircuitEntity circuit)
        {
            // A null circuit fails immediately with ArgumentNullException, before any limit is
            // looked up.
            if (circuit == null)
                throw new ArgumentNullException("circuit");

            // The lower bound is inclusive: the circuit's lower limit for this element's Number
            // must not exceed TjAveValue. For example, a limit of -40 with an average of 25 gives
            // true, and an average exactly equal to the limit also gives true.
            return circuit.GetDiodeTfValueLowerRange(this.Number) <= this.TjAveValue;
        }

        /// <summary>
        /// 対応する回路の素子に対して、シミュレーション結果の最大値が上限値範囲内の値であるかどうかを返します。
        /// </summary>
        /// <param name="circuit">素子に対応する回路エンティティ</param>
        /// <returns>素子シミュレーション結果の最大値が上限値範囲内の値であれば、<c>true</c>。そうでなければ、<c>false</c>。</returns>
        public bool IsTjAveValueInUpperRange(CircuitEntity circuit)
        {
            // Same guard as the lower-range check, so a null circuit throws before the upper limit
            // is read.
            if (circuit == null)
                throw new ArgumentNullException("circuit");

            // The upper bound is inclusive: a TjAveValue equal to the circuit's upper limit for
            // this Number still passes. An average of 150.1 against a limit of 150 gives false.
            return this.TjAveValue <= circuit.GetDiodeTjValueUpperRange(this.Number);
        }
    }
}
