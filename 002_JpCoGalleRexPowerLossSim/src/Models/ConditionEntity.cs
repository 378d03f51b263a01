/*
 * Holds one set of simulation operating conditions plus a growing list of per-transistor
 * conditions. Setters store any value without checking it. Validity is reported separately: the
 * Is*Valid properties compare against the fixed constants at the top, and IsInRange and the
 * Is*InLowerRange/UpperRange methods compare against limits taken from a CircuitEntity's placed
 * modules. IsInRange runs the checks that apply to the circuit's modulation mode, stops at the
 * first failure, and then checks each transistor condition's gate resistances. IsMValueValid reads
 * modBuffer, which must hold the current mode for the wider modulation bound to apply.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Jp.Co.GalleRex.PowerLossSim.Models {

    public class ConditionEntity {

        #region Fields

        /// <summary>
        /// Fixed bounds used by the Is*Valid properties; all comparisons are inclusive. Io must be
        /// at least 0.1, so the constructor's default of 0 is reported invalid until a current is
        /// set.
        /// </summary>
        public static readonly decimal VccValidMinValue = 0;
        public static readonly decimal IoValidMinValue = 0.1m;
        public static readonly decimal PfValidMinValue = -1;
        public static readonly decimal PfValidMaxValue = 1;
        public static readonly decimal MValidMinValue = 0;
        public static readonly decimal MValidMaxValue = 1;
        public static readonly decimal FcValidMinValue = 0;
        public static readonly decimal FoValidMinValue = 0;
        public static readonly decimal TcValidMinValue = 0;
        public static readonly decimal tsValidMinValue = 0;
        public static readonly decimal tjValidMinValue = 0;
        public static readonly decimal dutyValidMinValue = 0;
        public static readonly decimal dutyValidMaxValue = 1;
        public static readonly decimal viValidMinValue = 0;
        public static readonly decimal voValidMinValue = 0;
        public static readonly decimal iiValidMinValue = 0;

        /// <summary>
        /// Public fields with no change checks. Of the two, only modBuffer is read in this class,
        /// by IsMValueValid.
        /// </summary>
        public CircuitType typeBuffer;
        public ModulationType modBuffer;
        private decimal _vccValue; // 直流 電圧
        private decimal _ioValue; // 相電流
        private decimal _pfValue; // 力率
        private decimal _mValue; // 変調率
        private decimal _fcValue; // キャリア周波数
        private decimal _foValue; // 出力周波数
        private decimal _tcValue; // キャリア Duty

        private decimal _tsValue; // スイッチング波形 Duty

        private decimal _tjValue; // 接合温度
        private decimal _dutyValue;
        private decimal _viValue;
        private decimal _voValue;
        private decimal _iiValue;
        /// <summary>
        /// Only the exact string "Arms" changes how IsIoValueInUpperRange compares IoValue against
        /// the module current limit.
        /// </summary>
        private string _PeakRmsFlag;
        private Boolean _tempCondition;

        /// <summary>
        /// _ifTransistorConditions is a read-only wrapper over the same list. Items appear in it as
        /// AddTransistorCondition adds them, but callers cannot add or remove items through it.
        /// </summary>
        private List<TransistorCondition> _transistorConditions;
        private IList<TransistorCondition> _ifTransistorConditions;

        #endregion

        #region Constructors

        public ConditionEntity()
        {
            // The collections are created first. Most assignments below hit the equality early
            // return, since the fields already default to 0 and false; PeakRmsFlag, which starts
            // as null, is the exception.
            this._transistorConditions = new List<TransistorCondition>();
            this._ifTransistorConditions = new ReadOnlyCollection<TransistorCondition>(this._transistorConditions);

            this.VccValue = 0;
            this.IoValue = 0;
            this.PfValue = 0;
            this.MValue = 0;
            this.FcValue = 0;
            this.FoValue = 0;
            this.TcValue = 0;
            this.TsValue = 0;
            this.tjValue = 0;
            this.dutyValue = 0;
            this.viValue = 0;
            this.voValue = 0;
            this.iiValue = 0;
            // The flag starts as "A", which IsIoValueInUpperRange treats like any value other than
            // "Arms": the limit is used unscaled.
            this.PeakRmsFlag = "A";
            this.TempCondition = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Validity properties are computed from the current values on each read and never throw.
        /// </summary>
        public bool IsTjMaxValueValid { get { return (ConditionEntity.tjValidMinValue <= this.tjValue); } }

        public bool IsDutyValueValid
        {
            get { return (ConditionEntity.dutyValidMinValue <= this.dutyValue && this.dutyValue <= ConditionEntity.dutyValidMaxValue); }
        }
        public bool IsViValueValid { get { return (ConditionEntity.viValidMinValue <= this.viValue); } }
        public bool IsVoValueValid { get { return (ConditionEntity.voValidMinValue <= this.voValue); } }
        public bool IsIiValueValid { get { return (ConditionEntity.iiValidMinValue <= this.iiValue); } }

        /// <summary>
        /// 直流 電圧 を取得または設定する
        /// </summary>
        public decimal VccValue
        {
            get { return this._vccValue; }

            set
            {
                // Setters only skip identical values and make no range check. Out-of-range values
                // are stored and then reported by the matching Is*Valid property or range method.
                if (value == this._vccValue)
                {
                    return;
                }

                this._vccValue = value;
            }
        }

        public bool IsVccValueValid { get { return (ConditionEntity.VccValidMinValue <= this.VccValue); } }

        /// <summary>
        /// 相電流（正弦波） を取得または設定する
        /// </summary>
        public decimal IoValue
        {
            get { return this._ioValue; }

            set
            {
                if (value == this._ioValue)
                {
                    return;
                }

                this._ioValue = value;
            }
        }
        public bool IsIoValueValid { get { return (ConditionEntity.IoValidMinValue <= this.IoValue); } }

        /// <summary>
        /// 力率 を取得または設定する
        /// </summary>
        public decimal PfValue
        {
            get { return this._pfValue; }

            set
            {
                if (value == this._pfValue)
                {
                    return;
                }

                this._pfValue = value;
            }
        }

        public bool IsPfValueValid
        {
            get { return (ConditionEntity.PfValidMinValue <= this.PfValue && this.PfValue <= ConditionEntity.PfValidMaxValue); }
        }

        /// <summary>
        /// 変調率 を取得または設定する
        /// </summary>
        public decimal MValue
        {
            get { return this._mValue; }

            set
            {
                if (value == this._mValue)
                {
                    return;
                }

                this._mValue = value;
            }
        }

        public bool IsMValueValid
        {
            get
            {
                // The wider bound applies to TwoPhase, TwoPhase2 and Svpwm: 2/√3 ≈ 1.1547,
                // computed in double and converted to decimal. M = 1.1 is therefore valid for
                // those modes but invalid for any other mode, including NotSet, where the bound is
                // 1.
                if (this.modBuffer == ModulationType.TwoPhase ||
                    this.modBuffer == ModulationType.TwoPhase2 ||
                    this.modBuffer == ModulationType.Svpwm) { // 3相4線式2相変調、FOC3相3線式2相変調、3相4線式SVPWM
                    return (ConditionEntity.MValidMinValue <= this.MValue && this.MValue <= (decimal)(2.00 / Math.Sqrt((double)3.00)));
                }
                return (ConditionEntity.MValidMinValue <= this.MValue && this.MValue <= ConditionEntity.MValidMaxValue);
            }
        }

        /// <summary>
        /// キャリア周波数 を取得または設定する
        /// </summary>
        public decimal FcValue
        {
            get { return this._fcValue; }

            set
            {
                if (value == this._fcValue)
                {
                    return;
                }

                this._fcValue = value;
            }
        }

        public bool IsFcValueValid { get { return (ConditionEntity.FcValidMinValue <= this.FcValue); } }

        /// <summary>
        /// 出力周波数 を取得または設定する
        /// </summary>
        public decimal FoValue
        {
            get { return this._foValue; }

            set
            {
                if (value == this._foValue)
                {
                    return;
                }

                this._foValue = value;
            }
        }

        public bool IsTsValueValid { get { return (ConditionEntity.tsValidMinValue <= this.TsValue); } }

        public bool IsFoValueValid { get { return (ConditionEntity.FoValidMinValue <= this.FoValue); } }

        public bool IsTcValueValid { get { return (ConditionEntity.TcValidMinValue <= this.TcValue); } }

        public decimal TcValue
        {
            get { return this._tcValue; }

            set
            {
                if (value == this._tcValue)
                {
                    return;
                }

                this._tcValue = value;
            }
        }

        public decimal TsValue
        {
            get { return this._tsValue; }
            set
            {
                if (value == this._tsValue)
                {
                    return;
                }

                this._tsValue = value;
            }

        }
        public decimal tjValue
        {
            get { return this._tjValue; }
            set
            {
                if (value == this._tjValue)
                {
                    return;
                }

                this._tjValue = value;
            }
        }
        public decimal dutyValue
        {
            get { return this._dutyValue; }
            set
            {
                if (value == this._dutyValue)
                {
                    return;
                }

                this._dutyValue = value;
            }
        }
        public decimal viValue
        {
            get { return this._viValue; }
            set
            {
                if (value == this._viValue)
                {
                    return;
                }

                this._viValue = value;
            }
        }
        public decimal voValue
        {
            get { return this._voValue; }
            set
            {
                if (value == this._voValue)
                {
                    return;
                }

                this._voValue = value;
            }
        }
        public decimal iiValue
        {
            get { return this._iiValue; }
            set
            {
                if (value == this._iiValue)
                {
                    return;
                }

                this._iiValue = value;
            }
        }
        public string PeakRmsFlag
        {
            get { return this._PeakRmsFlag; }
            set
            {
                if (value == this._PeakRmsFlag)
                {
                    return;
                }

                this._PeakRmsFlag = value;
            }
        }
        public Boolean TempCondition
        {
            get { return this._tempCondition; }
            set
            {

                if (value == this._tempCondition)
                {
                    return;
                }

                this._tempCondition = value;
            }
        }
        /// <summary>
        /// トランジスタ条件エンティティの一覧 を取得する
        /// </summary>
        public IList<TransistorCondition> TransistorConditions
        {
            get { return this._ifTransistorConditions; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// トランジスタ条件エンティティを作成し、コレクションに格納する
        /// </summary>
        /// <returns>トランジスタ条件エンティティ</returns>
        public TransistorCondition AddTransistorCondition()
        {
            // Numbers follow the current count, so conditions are numbered 1, 2, 3 in the order
            // added and named Tr1, Tr2, Tr3. Nothing here removes items, so the numbers stay
            // unique.
            int number = this._transistorConditions.Count + 1;
            TransistorCondition item = new TransistorCondition(this, number, string.Format("Tr{0}", number));
            this._transistorConditions.Add(item);
            return item;
        }

        /// <summary>
        /// 値が指定された回路のパラメータ設定範囲内か判定する
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns>
        /// <para>true : 回路のパラメータ設定範囲内</para>
        /// <para>false : 回路のパラメータ設定範囲外</para>
        /// </returns>
        public bool IsInRange(CircuitEntity circuit)
        {
            // The circuit's modulation mode alone picks the checks. A mode not listed, such as
            // NotSet, runs none of the group checks and goes straight to the transistor loop.
            ModulationType type = circuit.ModulationType;

            switch (type)
            {
                case ModulationType.ThreePhase: // 交流出力01回路方式（3相4線式正弦波PWM）
                case ModulationType.TwoPhase: // 3相4線式2相変調
                case ModulationType.Svpwm: // 交流出力01回路方式（3相4線式SVPWM）
                case ModulationType.TwoPhase2: //（03回路方式 FOC 3相3線正弦波2相変調）

                    // Each check returns false at the first limit violated, so later checks do not
                    // run. Most of these call CircuitEntity range methods that throw
                    // InvalidOperationException when the circuit has no module slots.
                    if (!this.IsFcValueInLowerRange(circuit)) return false;
                    if (!this.IsFcValueInUpperRange(circuit)) return false;
                    if (!this.IsIoValueInUpperRange(circuit)) return false;
                    if (!this.IsTsValueInLowerRange(circuit)) return false;
                    if (!this.IsTsValueInUpperRange(circuit)) return false;
                    if (!this.IsTjMaxValueInUpperRange(circuit)) return false;
                    if (!this.IsVccValueInLowerRange(circuit)) return false;
                    if (!this.IsVccValueInUpperRange(circuit)) return false;
                    break;
                case ModulationType.HighSideChopping: // 交流出力02回路方式（ハイサイドチョッピング）
                case ModulationType.FirstHalfChopping: // 交流出力03回路方式（VVVF インバータのスイッチングパターン方式）
                    if (!this.IsFcValueInLowerRange(circuit)) return false;
                    if (!this.IsFcValueInUpperRange(circuit)) return false;
                    if (!this.IsIoValueInUpperRange(circuit)) return false;
                    if (!this.IsTsValueInLowerRange(circuit)) return false;
                    if (!this.IsTsValueInUpperRange(circuit)) return false;
                    if (!this.IsTjMaxValueInUpperRange(circuit)) return false;
                    if (!this.IsVccValueInLowerRange(circuit)) return false;
                    if (!this.IsVccValueInUpperRange(circuit)) return false;
                    break;
                case ModulationType.Boost: // (直流出力回路方式)昇圧チョッパ
                case ModulationType.Down: // (直流出力回路方式)降圧チョッパ
                case ModulationType.MotorLock: // (直流出力回路方式)モータロック
                    // The DC chopper modes check the same limits as the AC modes, except that Vcc
                    // is not checked.
                    if (!this.IsFcValueInLowerRange(circuit)) return false;
                    if (!this.IsFcValueInUpperRange(circuit)) return false;
                    if (!this.IsIoValueInUpperRange(circuit)) return false;
                    if (!this.IsTsValueInLowerRange(circuit)) return false;
                    if (!this.IsTsValueInUpperRange(circuit)) return false;
                    if (!this.IsTjMaxValueInUpperRange(circuit)) return false;
                    break;
            }

            foreach (TransistorCondition item in this.TransistorConditions)
            {
                // A condition with 9999 in either gate resistance skips all four of its Rg checks.
                // Every other condition must pass all four checks, or the method returns false.
                if (item.RgOffValue == 9999 || item.RgOnValue == 9999) continue;

                if (!item.IsRgOnValueInLowerRange(circuit)) return false;
                if (!item.IsRgOnValueInUpperRange(circuit)) return false;
                if (!item.IsRgOffValueInLowerRange(circuit)) return false;
                if (!item.IsRgOffValueInUpperRange(circuit)) return false;
            }

            // Also returns true when there are no transistor conditions and the mode runs no group
            // checks.
            return true;
        }

        /// <summary>
        /// 指定された回路の VccValue値設定範囲下限 と照らし合わせ 値を取得する
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns>指定された回路のVccValue値設定範囲下限以上か</returns>
        /// <exception cref="ArgumentNullException">
        /// <para>circuit が null の場合。</para>
        /// </exception>
        public bool IsVccValueInLowerRange(CircuitEntity circuit)
        {
            if (circuit == null)
            {
                throw new ArgumentNullException("circuit");
            }
            // The comparison is inclusive: a Vcc equal to the largest module minimum passes.
            return circuit.GetVccValueLowerRange() <= this.VccValue;
        }

        /// <summary>
        /// 指定された回路の VccValue値設定範囲上限 と照らし合わせ 値を取得する
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns>指定された回路のVccValue値設定範囲上限以下か</returns>
        /// <exception cref="ArgumentNullException">
        /// <para>circuit が null の場合。</para>
        /// </exception>
        public bool IsVccValueInUpperRange(CircuitEntity circuit)
        {
            if (circuit == null)
            {
                throw new ArgumentNullException("circuit");
            }
            // GetVccValueUpperRange returns decimal.MaxValue when no module is placed, so in that
            // case this check always passes.
            return this.VccValue <= circuit.GetVccValueUpperRange();
        }

        /// <summary>
        /// 指定された回路の IoValue値設定範囲上限 と照らし合わせ 値を取得する
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns>指定された回路のIoValue値設定範囲上限以下か</returns>
        /// <exception cref="ArgumentNullException">
        /// <para>circuit が null の場合。</para>
        /// </exception>
        public bool IsIoValueInUpperRange(CircuitEntity circuit)
        {
            if (circuit == null)
            {
                throw new ArgumentNullException("circuit");
            }

            decimal circuitValue = circuit.GetIoValueUpperRange();

            // For "Arms" the module limit is divided by √2, computed through double. A limit of
            // 100 becomes about 70.71, so IoValue 70 passes and 71 fails. The string comparison is
            // exact and case-sensitive.
            if (this._PeakRmsFlag == "Arms")
            {
                circuitValue = circuitValue / (decimal)Math.Sqrt((double)2);
            }

            return this.IoValue <= circuitValue;
        }

        /// <summary>
        /// 指定された回路の FcValue値設定範囲下限 と照らし合わせ 値を取得する
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns>指定された回路のFcValue値設定範囲下限以上か</returns>
        /// <exception cref="ArgumentNullException">
        /// <para>circuit が null の場合。</para>
        /// </exception>
        public bool IsFcValueInLowerRange(CircuitEntity circuit) {
            if(circuit == null) {
                throw new ArgumentNullException("circuit");
            }
            // The lower bound is inclusive: Fc equal to the highest module FswMin passes.
            return circuit.GetFcValueLowerRange() <= this.FcValue;
        }

        /// <summary>
        /// 指定された回路の FcValue値設定範囲上限 と照らし合わせ 値を取得する
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns>指定された回路のFcValue値設定範囲上限以下か</returns>
        /// <exception cref="ArgumentNullException">
        /// <para>circuit が null の場合。</para>
        /// </exception>
        public bool IsFcValueInUpperRange(CircuitEntity circuit) {
            if(circuit == null) {
                throw new ArgumentNullException("circuit");
            }
            // The upper bound is inclusive as well, against the smallest module limit.
            return this.FcValue <= circuit.GetFcValueUpperRange();
        }

        public bool IsTsValueInLowerRange(CircuitEntity circuit) {
            if(circuit == null) {
                throw new ArgumentNullException("circuit");
            }
            // TsValue must be at least the largest TsMinValue among the placed modules.
            return circuit.GetTsValueLowerRange() <= this.TsValue;
        }
        public bool IsTfValueInLowerRange(CircuitEntity circuit)
        {
            if (circuit == null)
            {
                throw new ArgumentNullException("circuit");
            }
            // Makes the same comparison as IsTsValueInLowerRange: it checks TsValue against the Ts
            // lower bound.
            return circuit.GetTsValueLowerRange() <= this.TsValue;
        }
        /// <summary>
        /// 指定された回路の TsValue値設定範囲上限 と照らし合わせ 値を取得する
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns>指定された回路のTsValue値設定範囲上限以下か</returns>
        /// <exception cref="ArgumentNullException">
        /// <para>circuit が null の場合。</para>
        /// </exception>
        public bool IsTsValueInUpperRange(CircuitEntity circuit) {
            if(circuit == null) {
                throw new ArgumentNullException("circuit");
            }
            // The upper bound comes from GetTsValueUpperRange, which reads the modules'
            // TfMaxValue.
            return this.TsValue <= circuit.GetTsValueUpperRange();
        }

        public bool IsTcValueInLowerRange(CircuitEntity circuit) {
            if(circuit == null) {
                throw new ArgumentNullException("circuit");
            }
            // TcValue is compared against the same Ts-based module bounds as TsValue. IsInRange
            // does not call the Tc checks.
            return circuit.GetTsValueLowerRange() <= this.TcValue;
        }

        /// <summary>
        /// 指定された回路の TcValue値設定範囲上限 と照らし合わせ 値を取得する
        /// </summary>
        /// <param name="circuit">回路エンティティ</param>
        /// <returns>指定された回路のTcValue値設定範囲上限以下か</returns>
        /// <exception cref="ArgumentNullException">
        /// <para>circuit が null の場合。</para>
        /// </exception>
        public bool IsTcValueInUpperRange(CircuitEntity circuit) {
            if(circuit == null) {
                throw new ArgumentNullException("circuit");
            }
            return this.TcValue <= circuit.GetTsValueUpperRange();
        }

        public bool IsTjMaxValueInUpperRange(CircuitEntity circuit)
        {
            if (circuit == null)
            {
                throw new ArgumentNullException("circuit");
            }
            // tjValue must not exceed the smallest TjValue among the placed modules; empty slots
            // leave that limit unchanged.
            return this.tjValue <= circuit.getTjMaxValueUpperRange();
        }
        #endregion

    }

}
