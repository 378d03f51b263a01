/*
 * Holds the user-set operating condition for one transistor: gate resistances for turn-on and
 * turn-off, a heatsink flag, a temperature choice, a base temperature and four thermal
 * resistances. Owner, number and name are fixed at construction through private setters that
 * reject null or out-of-range input. The remaining values can be set freely, without checks. The
 * four range checks pass Number to a circuit entity, which supplies the bounds, and compare using
 * inclusive limits.
 */
using System;

namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// トランジスタの動作条件
    /// </summary>
    public class TransistorCondition
    {
        #region Fields
        /// <summary>
        /// 動作条件エンティティ
        /// </summary>
        private ConditionEntity _owner;

        /// <summary>
        /// トランジスタ番号
        /// </summary>
        private int _number;

        /// <summary>
        /// 名称
        /// </summary>
        private string _name;

        /// <summary>
        /// RgOn の値
        /// </summary>
        private decimal _rgOnValue;

        /// <summary>
        /// Rg_Off の値
        /// </summary>
        private decimal _rgOffValue;

        /// <summary>
        /// ヒートシンク
        /// </summary>
        private bool _heatsink;

        /// <summary>
        /// 温度選択（Ts, Tf）
        /// </summary>
        private string _selectTemp;

        /// <summary>
        /// Tf基準温度の値
        /// </summary>
        private decimal _tbaseValue;

        /// <summary>
        /// Rth[s-a]の値
        /// </summary>
        private decimal _rthSaValue;

        /// <summary>
        /// Rth[c-s]の値
        /// </summary>
        private decimal _rthCsValue;

        /// <summary>
        /// Rth[t-r]の値
        /// </summary>
        private decimal _rthTrValue;

        /// <summary>
        /// Rth[d-i]の値
        /// </summary>
        private decimal _rthDiValue;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">動作条件エンティティ</param>
        /// <param name="number">トランジスタ番号</param>
        /// <param name="name">名称</param>
        public TransistorCondition(ConditionEntity owner, int number, string name)
        {
            // Assigning through the private setters applies their checks. A null owner, a null
            // name or a number below 1 makes the constructor throw, and no object is returned.
            this.Owner = owner;
            this.Number = number;
            this.Name = name;

            // Every numeric value starts at zero. Whether zero is in range is decided later by the
            // circuit's range methods.
            this.RgOnValue = 0.0m;
            this.RgOffValue = 0.0m;
            // A new condition starts with a heatsink and with the temperature choice "Ts".
            this.Heatsink = true;
            this.SelectTemp = "Ts";
            this.TbaseValue = 0.0m;
            this.RthSaValue = 0.0m;
            this.RthCsValue = 0.0m;
            this.RthTrValue = 0.0m;
            this.RthDiValue = 0.0m;
        }

        /// <summary>
        /// 動作条件エンティティ
        /// </summary>
        public ConditionEntity Owner
        {
            get
            {
                return this._owner;
            }
            private set
            {
                // A condition cannot exist without an owner, so null throws ArgumentNullException.
                if (value == null)
                {
                    throw new ArgumentNullException("Owner");
                }

                // This is a reference comparison, so assigning the same owner again changes
                // nothing.
                if (value == this._owner)
                {
                    return;
                }

                this._owner = value;
            }
        }

        /// <summary>
        /// トランジスタ番号
        /// </summary>
        public int Number
        {
            get
            {
                return this._number;
            }
            private set
            {
                // Numbers start at 1. For example, 0 throws ArgumentOutOfRangeException carrying
                // the value 0, and the same happens for negative numbers.
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException("Number", value, "1 より小さい値です。");
                }

                // Returning early on an equal value has the same effect as assigning, because
                // nothing else runs in this setter. The same holds for every setter in this class.
                if (value == this._number)
                {
                    return;
                }

                this._number = value;
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                return this._name;
            }
            private set
            {
                // Null is refused, but an empty string is accepted.
                if (value == null)
                {
                    throw new ArgumentNullException("Name");
                }

                // For strings, == compares content, so an equal name made by another instance also
                // returns early.
                if (value == this._name)
                {
                    return;
                }

                this._name = value;
            }
        }

        /// <summary>
        /// RgOn の値
        /// </summary>
        public decimal RgOnValue
        {
            get
            {
                return this._rgOnValue;
            }
            set
            {
                // No range check happens when a value is assigned. Out-of-range gate resistances
                // are detected only by the IsRgOn and IsRgOff range methods.
                if (value == this._rgOnValue)
                {
                    return;
                }

                this._rgOnValue = value;
            }
        }

        /// <summary>
        /// RgOff の値
        /// </summary>
        public decimal RgOffValue
        {
            get
            {
                return this._rgOffValue;
            }
            set
            {
                if (value == this._rgOffValue)
                {
                    return;
                }

                this._rgOffValue = value;
            }
        }

        /// <summary>
        /// ヒートシンク
        /// </summary>
        public bool Heatsink
        {
            get
            {
                return this._heatsink;
            }
            set
            {
                // Setting true while a heatsink is already set changes nothing.
                if (value == this._heatsink)
                {
                    return;
                }

                this._heatsink = value;
            }
        }

        /// <summary>
        /// 温度選択
        /// </summary>
        public string SelectTemp
        {
            get
            {
                return this._selectTemp;
            }
            set
            {
                // Any string, null included, is stored. Nothing here restricts the value to Ts or
                // Tf.
                if (value == this._selectTemp)
                {
                    return;
                }

                this._selectTemp = value;
            }
        }

        /// <summary>
        /// Tf基準温度の値
        /// </summary>
        public decimal TbaseValue
        {
            get
            {
                return this._tbaseValue;
            }
            set
            {
                // Like the thermal resistances below, this value is stored without bounds.
                if (value == this._tbaseValue)
                {
                    return;
                }

                this._tbaseValue = value;
            }
        }

        /// <summary>
        /// Rth[s-a]
        /// </summary>
        public decimal RthSaValue
        {
            get
            {
                return this._rthSaValue;
            }
            set
            {
                if (value == this._rthSaValue)
                {
                    return;
                }

                this._rthSaValue = value;
            }
        }

        /// <summary>
        /// Rth[c-s]
        /// </summary>
        public decimal RthCsValue
        {
            get
            {
                return this._rthCsValue;
            }
            set
            {
                if (value == this._rthCsValue)
                {
                    return;
                }

                this._rthCsValue = value;
            }
        }

        /// <summary>
        /// Rth[t-r]
        /// </summary>
        public decimal RthTrValue
        {
            get
            {
                return this._rthTrValue;
            }
            set
            {
                if (value == this._rthTrValue)
                {
                    return;
                }

                this._rthTrValue = value;
            }
        }

        /// <summary>
        /// Rth[d-i]
        /// </summary>
        public decimal RthDiValue
        {
            get
            {
                return this._rthDiValue;
            }
            set
            {
                if (value == this._rthDiValue)
                {
                    return;
                }

                this._rthDiValue = value;
            }
        }

        #region Methods

        /// <summary>
        /// 指定した回路における RgOn の値が、調整値の下限値以上かどうかを調べます。
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns> RgOn の値が、調整値の下限値以上であるかを表す bool 値 </returns>
        public bool IsRgOnValueInLowerRange(CircuitEntity circuit)
        {
            // A null circuit throws instead of returning false, so callers must always pass one.
            if (circuit == null)
            {
                throw new ArgumentNullException("circuit");
            }

            // The lower bound is inclusive. With a circuit lower limit of 2.0, an RgOn of 2.0
            // gives true and 1.9 gives false.
            return circuit.GetTransistorRgOnValueLowerRange(this.Number) <= this.RgOnValue;
        }

        /// <summary>
        /// 指定した回路における RgOn の値が、調整値の上限値以下かどうかを調べます。
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns> RgOn の値が、調整値の上限値以下であるかを表す bool 値 </returns>
        public bool IsRgOnValueInUpperRange(CircuitEntity circuit)
        {
            if (circuit == null)
            {
                throw new ArgumentNullException("circuit");
            }

            // The upper bound is inclusive. For example, an upper limit of 10 and an RgOn of 10
            // gives true, while 10.1 gives false.
            return this.RgOnValue <= circuit.GetTransistorRgOnValueUpperRange(this.Number);
        }

        /// <summary>
        /// 指定した回路における RgOff の値が、調整値の下限値以上かどうかを調べます。
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns> RgOff の値が、調整値の下限値以上であるかを表す bool 値 </returns>
        public bool IsRgOffValueInLowerRange(CircuitEntity circuit)
        {
            if (circuit == null)
            {
                throw new ArgumentNullException("circuit");
            }

            // The bound comes from the circuit's RgOff lower limit for this transistor number, not
            // the RgOn limit.
            return circuit.GetTransistorRgOffValueLowerRange(this.Number) <= this.RgOffValue;
        }

        /// <summary>
        /// 指定した回路における RgOff の値が、調整値の上限値以下かどうかを調べます。
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns> RgOff の値が、調整値の上限値以下であるかを表す bool 値 </returns>
        public bool IsRgOffValueInUpperRange(CircuitEntity circuit)
        {
            if (circuit == null)
            {
                throw new ArgumentNullException("circuit");
            }

            // The equal case also passes here: an RgOff exactly at the circuit's upper limit gives
            // true.
            return this.RgOffValue <= circuit.GetTransistorRgOffValueUpperRange(this.Number);
        }

        #endregion
    }
}
