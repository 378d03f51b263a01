/*
 * Stores the computed loss and temperature results for one transistor as decimal values, together
 * with the module the transistor is connected to. Each value property is a plain store that
 * returns early when the value is unchanged. The three range checks read their bounds from a
 * circuit entity, two per transistor number and one for the whole circuit. All three compare with
 * inclusive limits, so a result exactly on a bound counts as in range.
 */
using System;

namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// トランジスタのシミュレーション結果
    /// </summary>
    /// <seealso cref="Jp.Co.GalleRex.PowerLossSim.Models.CircuitElementSimulationResult" />
    public class TransistorSimulationResult : CircuitElementSimulationResult
    {
        #region Fields
        /// <summary>
        /// Pの値
        /// </summary>
        private decimal _pValue;

        /// <summary>
        /// SWの値
        /// </summary>
        private decimal _swValue;

        /// <summary>
        /// DCの値
        /// </summary>
        private decimal _dcValue;

        /// <summary>
        /// SW ONの値
        /// </summary>
        private decimal _swOnValue;

        /// <summary>
        /// SW OFFの値
        /// </summary>
        private decimal _swOffValue;

        /// <summary>
        /// DC(S-D)の値
        /// </summary>
        private decimal _dcSDValue;

        /// <summary>
        /// Errの値
        /// </summary>
        private decimal _errValue;

        /// <summary>
        /// TCの値
        /// </summary>
        private decimal _tcValue;

        /// <summary>
        /// TJ(C-AVE)の値
        /// </summary>
        private decimal _tjCAveValue;

        /// <summary>
        /// TJ(AVE)の値
        /// </summary>
        private decimal _tjAveValue;

        /// <summary>
        /// TJ(C-MAX)の値
        /// </summary>
        private decimal _tjCMaxValue;

        /// <summary>
        /// TJ(MAX)の値
        /// </summary>
        private decimal _tjMaxValue;

        /// <summary>
        /// Taの値
        /// </summary>
        private decimal _taValue;

        /// <summary>
        /// deltaTsaの値
        /// </summary>
        private decimal _deltaTsaValue;

        /// <summary>
        /// TSの値
        /// </summary>
        private decimal _tsValue;

        /// <summary>
        /// deltaTcsの値
        /// </summary>
        private decimal _deltaTcsValue;
        #endregion

        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="number">素子番号</param>
        /// <param name="name">名称</param>
        /// <param name="owner">所属するシミュレーション結果エンティティ</param>
        public TransistorSimulationResult(int number, string name, SimulationResult owner) : base(CircuitElementType.Transistor, number, name, owner)
        {
            // Ten values are zeroed here. DCSDValue, ErrValue, TaValue, DeltaTsaValue, TsValue and
            // DeltaTcsValue are not set, but as decimal fields they already start at zero, so all
            // sixteen values read 0 after construction.
            this.PValue = 0.0m;
            this.SwValue = 0.0m;
            this.DcValue = 0.0m;
            this.SwOnValue = 0.0m;
            this.SwOffValue = 0.0m;
            this.TcValue = 0.0m;
            this.TjCAveValue = 0.0m;
            this.TjAveValue = 0.0m;
            this.TjCMaxValue = 0.0m;
            this.TjMaxValue = 0.0m;

            // Module starts out null. The constructor takes no module, so it must be assigned
            // afterwards.
            this.Module = null;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Pの値
        /// </summary>
        public decimal PValue
        {
            get
            {
                return this._pValue;
            }
            set
            {
                // Setting an equal value returns early. As nothing else happens in the setter,
                // this behaves like a plain assignment; the same holds for every value property
                // below.
                if (value == this._pValue)
                {
                    return;
                }

                this._pValue = value;
            }
        }

        /// <summary>
        /// SWの値
        /// </summary>
        public decimal SwValue
        {
            get
            {
                return this._swValue;
            }
            set
            {
                if (value == this._swValue)
                {
                    return;
                }

                this._swValue = value;
            }
        }

        /// <summary>
        /// DCの値
        /// </summary>
        public decimal DcValue
        {
            get
            {
                return this._dcValue;
            }
            set
            {
                if (value == this._dcValue)
                {
                    return;
                }

                this._dcValue = value;
            }
        }

        /// <summary>
        /// SW ONの値
        /// </summary>
        public decimal SwOnValue
        {
            get
            {
                return this._swOnValue;
            }
            set
            {
                if (value == this._swOnValue)
                {
                    return;
                }

                this._swOnValue = value;
            }
        }

        /// <summary>
        /// SW OFFの値
        /// </summary>
        public decimal SwOffValue
        {
            get
            {
                return this._swOffValue;
            }
            set
            {
                if (value == this._swOffValue)
                {
                    return;
                }

                this._swOffValue = value;
            }
        }

        /// <summary>
        /// DC(S-D)の値
        /// </summary>
        public decimal DCSDValue
        {
            get
            {
                return this._dcSDValue;
            }
            set
            {
                if (value == this._dcSDValue)
                {
                    return;
                }

                this._dcSDValue = value;
            }
        }

        /// <summary>
        /// Errの値
        /// </summary>
        public decimal ErrValue
        {
            get
            {
                return this._errValue;
            }
            set
            {
                if (value == this._errValue)
                {
                    return;
                }

                this._errValue = value;
            }
        }

        /// <summary>
        /// TCの値
        /// </summary>
        public decimal TcValue
        {
            get
            {
                return this._tcValue;
            }
            set
            {
                // TcValue is the value that IsTcValueInUpperRange compares.
                if (value == this._tcValue)
                {
                    return;
                }

                this._tcValue = value;
            }
        }

        /// <summary>
        /// TJ(C-AVE)の値
        /// </summary>
        public decimal TjCAveValue
        {
            get
            {
                return this._tjCAveValue;
            }
            set
            {
                if (value == this._tjCAveValue)
                {
                    return;
                }

                this._tjCAveValue = value;
            }
        }

        /// <summary>
        /// TJ(AVE)の値
        /// </summary>
        public decimal TjAveValue
        {
            get
            {
                return this._tjAveValue;
            }
            set
            {
                // TjAveValue is the value compared by both Tj range checks.
                if (value == this._tjAveValue)
                {
                    return;
                }

                this._tjAveValue = value;
            }
        }

        /// <summary>
        /// TJ(C-MAX)の値
        /// </summary>
        public decimal TjCMaxValue
        {
            get
            {
                return this._tjCMaxValue;
            }
            set
            {
                if (value == this._tjCMaxValue)
                {
                    return;
                }

                this._tjCMaxValue = value;
            }
        }

        /// <summary>
        /// TJ(MAX)の値
        /// </summary>
        public decimal TjMaxValue
        {
            get
            {
                return this._tjMaxValue;
            }
            set
            {
                if (value == this._tjMaxValue)
                {
                    return;
                }

                this._tjMaxValue = value;
            }
        }

        /// <summary>
        /// Taの値
        /// </summary>
        public decimal TaValue
        {
            get
            {
                return this._taValue;
            }
            set
            {
                if (value == this._taValue)
                {
                    return;
                }

                this._taValue = value;
            }
        }

        /// <summary>
        /// deltaTsaの値
        /// </summary>
        public decimal DeltaTsaValue
        {
            get
            {
                return this._deltaTsaValue;
            }
            set
            {
                if (value == this._deltaTsaValue)
                {
                    return;
                }

                this._deltaTsaValue = value;
            }
        }

        /// <summary>
        /// TSの値
        /// </summary>
        public decimal TsValue
        {
            get
            {
                return this._tsValue;
            }
            set
            {
                if (value == this._tsValue)
                {
                    return;
                }

                this._tsValue = value;
            }
        }

        /// <summary>
        /// deltaTcsの値
        /// </summary>
        public decimal DeltaTcsValue
        {
            get
            {
                return this._deltaTcsValue;
            }
            set
            {
                if (value == this._deltaTcsValue)
                {
                    return;
                }

                this._deltaTcsValue = value;
            }
        }

        /// <summary>
        /// 接続モジュールエンティティ
        /// </summary>
        public ModuleEntity Module { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// 指定した回路における Tj (ave) の値が、Tf(調整値)の下限値以上かどうかを調べます。
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns> Tj (ave) の値が、Tf(調整値)の下限値以上であるかを表す bool 値 </returns>
        public bool IsTjAveValueInLowerRange(CircuitEntity circuit)
        {
            // A null circuit throws ArgumentNullException instead of returning false.
            if (circuit == null)
            {
                throw new ArgumentNullException("circuit");
            }

            // The lower bound comes from the circuit's Tf lower range for this transistor's
            // number, not from a Tj range. It is inclusive: a lower limit of 25 and a TjAve of 25
            // gives true.
            return circuit.GetTransistorTfValueLowerRange(this.Number) <= this.TjAveValue;
        }

        /// <summary>
        /// 指定した回路における Tj (ave) の値が、Tj(調整値)の上限値以下かどうかを調べます。
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns> Tj (ave) の値が、Tj(調整値)の上限値以下であるかを表す bool 値 </returns>
        public bool IsTjAveValueInUpperRange(CircuitEntity circuit)
        {
            if (circuit == null)
            {
                throw new ArgumentNullException("circuit");
            }

            // The upper bound comes from the Tj upper range for this transistor's number. A TjAve
            // of 150 against a limit of 150 gives true, and 150.1 gives false.
            return this.TjAveValue <= circuit.GetTransistorTjValueUpperRange(this.Number);
        }

        /// <summary>
        /// 指定した回路における Tc の値が、Ts(調整値)の上限値以下かどうかを調べます。
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns> Tc の値が、Ts(調整値)の上限値以下であるかを表す bool 値 </returns>
        public bool IsTcValueInUpperRange(CircuitEntity circuit)
        {
            if (circuit == null)
            {
                throw new ArgumentNullException("circuit");
            }

            // GetTsValueUpperRange takes no transistor number, so every transistor's Tc is
            // compared with the same circuit-wide limit. The limit is inclusive.
            return this.TcValue<= circuit.GetTsValueUpperRange();
        }

        #endregion
    }

}
