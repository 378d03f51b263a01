/*
 * Stores the numeric and text characteristics of one semiconductor module, read from its property
 * sheet, and computes the transient thermal resistance over time for the transistor and the
 * freewheeling diode. There are three coefficient sets: the main set, an RthJcHsless_ set and an
 * RthJaHsless_ set. hsMode 1 and 2 choose the two prefixed sets, and any other value chooses the
 * main set. Within the chosen set, the interpolation degree selects a closed-form fit (2 or 4) or,
 * at 0, a table lookup on the owning ModuleEntity. That fit or lookup is multiplied by the set's
 * transistor or diode Rth value. The owner is fixed at construction and is required by the table
 * lookups.
 */
using System;
using System.Collections.Generic;

namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// 半導体モジュールのエンティティです。
    /// </summary>
    public class ModuleBaseInfo
    {
        /// <summary>
        /// Assigned once, through the private Owner setter. Because that setter rejects null, the
        /// degree-0 lookups can dereference it without a check.
        /// </summary>
        private ModuleEntity _owner;


        #region コンストラクタ

        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        /// <param name="owner">所有しているモジュールのエンティティ</param>
        public ModuleBaseInfo(ModuleEntity owner)
        {
            // Owner is assigned first, so a null owner throws ArgumentNullException before any
            // other member is touched.
            this.Owner = owner;
            // Each numeric characteristic starts at zero. An InterpolationDegree of 0 at this
            // point selects the table-lookup path in the thermal methods, and that path returns 0
            // while the owner's table has no entries.
            this.IcpValue = 0;
            this.VccValue = 0;
            this.FswValue = 0;
            this.TfValue = 0;
            this.TaValue = 0;
            this.RgOnValue = 0;
            this.RgOffValue = 0;
            this.PfValue = 0;
            this.VccMaxValue = 0;
            this.VccMinValue = 0;
            this.FswMinValue = 0;
            this.TfMaxValue = 0;
            this.TsMinValue = 0;
            this.RgOnMaxValue = 0;
            this.RgOnMinValue = 0;
            this.RgOffMaxValue = 0;
            this.RgOffMinValue = 0;
            this.RthTrValue = 0;
            this.RthDiValue = 0;
            this.RthSaValue = 0;
            this.RatedCurrentValue = 0;
            this.IcpMaxValue = 0;
            this.FswMaxValue = 0;
            this.FoValue = 0;
            this.InterpolationDegree = 0;
            this.R1TrPerR0Value = 0;
            this.R2TrPerJ0Value = 0;
            this.R3TrPerT0Value = 0;
            this.R4TrPerR1Value = 0;
            this.T1TrPerJ1Value = 0;
            this.T2TrPerT1Value = 0;
            this.T3TrValue = 0;
            this.T4TrValue = 0;
            this.R1aDiPerRd0Value = 0;
            this.R2aDiPerJd0Value = 0;
            this.R3aDiPerTd0Value = 0;
            this.R4aDiPerRd1Value = 0;
            this.T1aDiPerJd1Value = 0;
            this.T2aDiPerTd1Value = 0;
            this.T3aDiValue = 0;
            this.T4aDiValue = 0;
            // The four link strings start as null, not empty. ModUser, ModDate, BaseData, Comments
            // and the ModUserValue, ModDateValue and BaseDataValue properties are not assigned
            // here, so they also stay null.
            this.PathJa = null;
            this.PathEn = null;
            this.AppNoteJa = null;
            this.AppNoteEn = null;
            //SPには現状IF上はないので、変数を初期化するのみ
            this.ThermalContactResistanceValue = 0;
            // RthDiOriginalValue, TjValue, TchValue, Deprecation and every RthJcHsless_ and
            // RthJaHsless_ member are not assigned here. They keep their type default of 0, so
            // each prefixed set starts at degree 0, which means a table lookup.
            this.RatedVoltageValue = 0;
            // Each instance gets its own empty dictionaries, so reading a fresh object finds no
            // keys instead of a null reference. The setters stay public and can replace these
            // dictionaries later.
            this.TrFreqAndThermoDict = new Dictionary<double, List<double>>();
            this.DiFreqAndThermoDict = new Dictionary<double, List<double>>();
        }

        #endregion


        #region プロパティ

        /// <summary>
        /// オブジェクトを所有しているモジュールのエンティティ
        /// </summary>
        public ModuleEntity Owner
        {
            get { return _owner; }
            // The setter is private, so Owner can only be assigned from inside this class; in the
            // code shown, only the constructor does so.
            private set
            {
                // This null check is the only guard on the owner. Every later dereference of Owner
                // in the degree-0 branches relies on it.
                if (value == null)
                    throw new ArgumentNullException("Owner");

                if (value == _owner)
                    return;

                _owner = value;
            }
        }

        /// <summary>
        /// プロパティシートの定格電流(A)
        /// </summary>
        public decimal IcpValue { get; set; }

        /// <summary>
        /// プロパティシートの直流母線電圧(V)
        /// </summary>
        public decimal VccValue { get; set; }

        /// <summary>
        /// プロパティシートのスイッチング周波数(Hz)
        /// </summary>
        public decimal FswValue { get; set; }

        /// <summary>
        /// プロパティシートのスイッチング時間(sec)
        /// </summary>
        public decimal TfValue { get; set; }

        /// <summary>
        /// プロパティシートの動作温度(℃)
        /// </summary>
        public decimal TaValue { get; set; }

        /// <summary>
        /// プロパティシートのRgon(Ω)
        /// </summary>
        public decimal RgOnValue { get; set; }

        /// <summary>
        /// プロパティシートのRgoff(Ω)
        /// </summary>
        public decimal RgOffValue { get; set; }

        /// <summary>
        /// プロパティシートの力率
        /// </summary>
        public decimal PfValue { get; set; }

        /// <summary>
        /// プロパティシートの直流母線電圧の最大値
        /// </summary>
        public decimal VccMaxValue { get; set; }

        /// <summary>
        /// プロパティシートの直流母線電圧の最小値
        /// </summary>
        public decimal VccMinValue { get; set; }

        /// <summary>
        /// プロパティシートのスイッチング周波数の最小値
        /// </summary>
        public decimal FswMinValue { get; set; }

        /// <summary>
        /// プロパティシートのスイッチング時間の最大値
        /// </summary>
        public decimal TfMaxValue { get; set; }

        /// <summary>
        /// プロパティシートのスイッチング時間(主にゲート抵抗による依存用)の最小値
        /// </summary>
        public decimal TsMinValue { get; set; }

        /// <summary>
        /// プロパティシートのゲート抵抗の最大値(Ω)
        /// </summary>
        public decimal RgOnMaxValue { get; set; }

        /// <summary>
        /// プロパティシートのゲート抵抗の最小値(Ω)
        /// </summary>
        public decimal RgOnMinValue { get; set; }

        /// <summary>
        /// プロパティシートのオフ時ゲート抵抗の最大値(Ω)
        /// </summary>
        public decimal RgOffMaxValue { get; set; }

        /// <summary>
        /// プロパティシートのオフ時ゲート抵抗の最小値(Ω)
        /// </summary>
        public decimal RgOffMinValue { get; set; }

        /// <summary>
        /// プロパティシートのゲート抵抗の最大値(Ω)
        /// </summary>
        public decimal RgErrMaxValue
        {
            // Read-only alias that returns RgOnMaxValue, so changing RgOnMaxValue changes this
            // too. RgOffMaxValue plays no part.
            get { return this.RgOnMaxValue; }
        }

        /// <summary>
        /// プロパティシートのゲート抵抗の最小値(Ω)
        /// </summary>
        public decimal RgErrMinValue
        {
            // Read-only alias that returns RgOnMinValue, so it tracks the on-gate minimum.
            // RgOffMinValue plays no part.
            get { return this.RgOnMinValue; }
        }

        /// <summary>
        /// プロパティシートのIGBTの熱抵抗値(℃/W)
        /// </summary>
        public decimal RthTrValue { get; set; }

        /// <summary>
        /// プロパティシートの環境温度の熱抵抗値(℃/W)
        /// </summary>
        /// <remarks>
        /// ・フリーホイールダイオードを指す為、JDRの為に算出された値
        /// </remarks>
        public decimal RthDiValue { get; set; }

        /// <summary>
        /// プロパティシートの環境温度の熱抵抗値(℃/W)
        /// </summary>
        /// <remarks>
        /// ・CSVに入力された元のRthDi値を持っているプロパティ。
        /// ・フリーホイールダイオードを指す為、CASEの為に算出された値ではありません。
        /// ・CASEの熱抵抗値が必要な場合はこちらのプロパティを使用して下さい。
        /// </remarks>
        public decimal RthDiOriginalValue { get; set; }

        /// <summary>
        /// プロパティシートの冷却器の熱抵抗値(℃/W)
        /// </summary>
        public decimal RthSaValue { get; set; }

        /// <summary>
        /// ICP表の欄に記載された素子の部品定格電流(A)
        /// </summary>
        public decimal RatedCurrentValue { get; set; }

        /// <summary>
        /// プロパティシートの定格電流の最大値(A)
        /// </summary>
        public decimal IcpMaxValue { get; set; }

        /// <summary>
        /// プロパティシートのスイッチング周波数の最大値(Hz)
        /// </summary>
        public decimal FswMaxValue { get; set; }

        /// <summary>
        /// プロパティシートの特定温度の評価周波数(Hz)
        /// </summary>
        public decimal FoValue { get; set; }


        /// <summary>
        /// 過渡熱抵抗特性の近似式の種類（近似定数）
        /// </summary>
        public int InterpolationDegree { get; set; }

        /// <summary>
        /// プロパティシートのR1TrPerR0(%)
        /// </summary>
        public decimal R1TrPerR0Value { get; set; }

        /// <summary>
        /// プロパティシートのR2TrPerJ0(%)
        /// </summary>
        public decimal R2TrPerJ0Value { get; set; }

        /// <summary>
        /// プロパティシートのR3TrPerT0(%)
        /// </summary>
        public decimal R3TrPerT0Value { get; set; }

        /// <summary>
        /// プロパティシートのR4TrPerR1(%)
        /// </summary>
        public decimal R4TrPerR1Value { get; set; }

        /// <summary>
        /// プロパティシートのT1TrPerJ1(sec)
        /// </summary>
        public decimal T1TrPerJ1Value { get; set; }

        /// <summary>
        /// プロパティシートのT2TrPerT1(sec)
        /// </summary>
        public decimal T2TrPerT1Value { get; set; }

        /// <summary>
        /// プロパティシートのT3Tr(sec)
        /// </summary>
        public decimal T3TrValue { get; set; }

        /// <summary>
        /// プロパティシートのT4Tr(sec)
        /// </summary>
        public decimal T4TrValue { get; set; }

        /// <summary>
        /// プロパティシートのR1aDiPerRd0(%)
        /// </summary>
        public decimal R1aDiPerRd0Value { get; set; }

        /// <summary>
        /// プロパティシートのR2aDiPerJd0(%)
        /// </summary>
        public decimal R2aDiPerJd0Value { get; set; }

        /// <summary>
        /// プロパティシートのR3aDiPerTd0(%)
        /// </summary>
        public decimal R3aDiPerTd0Value { get; set; }

        /// <summary>
        /// プロパティシートのR4aDiPerRd1(%)
        /// </summary>
        public decimal R4aDiPerRd1Value { get; set; }

        /// <summary>
        /// プロパティシートのT1aDiPerJd1(sec)
        /// </summary>
        public decimal T1aDiPerJd1Value { get; set; }

        /// <summary>
        /// プロパティシートのT2aDiPerTd1(sec)
        /// </summary>
        public decimal T2aDiPerTd1Value { get; set; }

        /// <summary>
        /// プロパティシートのT3aDi(sec)
        /// </summary>
        public decimal T3aDiValue { get; set; }

        /// <summary>
        /// プロパティシートのT4aDi(sec)
        /// </summary>
        public decimal T4aDiValue { get; set; }

        /// <summary>
        /// 日本語リンク先
        /// </summary>
        public string PathJa { get; set; }

        /// <summary>
        /// 英語リンク先
        /// </summary>
        public string PathEn { get; set; }

        /// <summary>
        /// Application_Note日本語リンク先
        /// </summary>
        public string AppNoteJa { get; set; }

        /// <summary>
        /// Application_Note英語リンク先
        /// </summary>
        public string AppNoteEn { get; set; }

        /// <summary>
        /// 修正したユーザー
        /// </summary>
        public string ModUser { get; set; }

        /// <summary>
        /// 修正した日付
        /// </summary>
        public string ModDate { get; set; }

        /// <summary>
        /// 製品特性、データの情報、事象等
        /// </summary>
        public string BaseData { get; set; }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comments { get; set; }

        /// <summary>
        /// プロパティシートの熱接触抵抗(℃/W)
        /// </summary>
        public decimal ThermalContactResistanceValue { get; set; }

        /// <summary>
        /// プロパティシートの定格電圧値
        /// </summary>
        public decimal RatedVoltageValue { get; set; }

        /// <summary>
        /// プロパティシートのTj(℃)
        /// </summary>
        public decimal TjValue { get; set; }

        /// <summary>
        /// プロパティシートのTch(℃)
        /// </summary>
        public decimal TchValue { get; set; }

        /// <summary>
        /// プロパティシートの廃止フラグ
        /// </summary>
        public int Deprecation { get; set; }





        /// <summary>
        /// プロパティシートの導通損失(IGBT)
        /// </summary>
        public Dictionary<double, List<double>> TrFreqAndThermoDict { get; set; }

        /// <summary>
        /// プロパティシートの導通損失(DIODE)
        /// </summary>
        public Dictionary<double, List<double>> DiFreqAndThermoDict { get; set; }


        #endregion


        #region JcHsless

        /// <summary>
        /// プロパティシートのRthTrValue
        /// </summary>
        public decimal RthJcHsless_RthTrValue { get; set; }

        /// <summary>
        /// プロパティシートのRthDiValue
        /// </summary>
        public decimal RthJcHsless_RthDiValue { get; set; }

        /// <summary>
        /// プロパティシートのRthSaValue
        /// </summary>
        public decimal RthJcHsless_RthSaValue { get; set; }

        /// <summary>
        /// プロパティシートのInterpolationDegree
        /// </summary>
        public int RthJcHsless_InterpolationDegree { get; set; }

        /// <summary>
        /// プロパティシートのR1TrPerR0Value
        /// </summary>
        public decimal RthJcHsless_R1TrPerR0Value { get; set; }

        /// <summary>
        /// プロパティシートのR2TrPerJ0Value
        /// </summary>
        public decimal RthJcHsless_R2TrPerJ0Value { get; set; }

        /// <summary>
        /// プロパティシートのR3TrPerT0Value
        /// </summary>
        public decimal RthJcHsless_R3TrPerT0Value { get; set; }

        /// <summary>
        /// プロパティシートのR4TrPerR1Value
        /// </summary>
        public decimal RthJcHsless_R4TrPerR1Value { get; set; }

        /// <summary>
        /// プロパティシートのT1TrPerJ1Value
        /// </summary>
        public decimal RthJcHsless_T1TrPerJ1Value { get; set; }

        /// <summary>
        /// プロパティシートのT2TrPerT1Value
        /// </summary>
        public decimal RthJcHsless_T2TrPerT1Value { get; set; }

        /// <summary>
        /// プロパティシートのT3TrValue
        /// </summary>
        public decimal RthJcHsless_T3TrValue { get; set; }

        /// <summary>
        /// プロパティシートのT4TrValue
        /// </summary>
        public decimal RthJcHsless_T4TrValue { get; set; }

        /// <summary>
        /// プロパティシートのR1aDiPerRd0Value
        /// </summary>
        public decimal RthJcHsless_R1aDiPerRd0Value { get; set; }

        /// <summary>
        /// プロパティシートのR2aDiPerJd0Value
        /// </summary>
        public decimal RthJcHsless_R2aDiPerJd0Value { get; set; }

        /// <summary>
        /// プロパティシートのR3aDiPerTd0Value
        /// </summary>
        public decimal RthJcHsless_R3aDiPerTd0Value { get; set; }

        /// <summary>
        /// プロパティシートのR4aDiPerRd1Value
        /// </summary>
        public decimal RthJcHsless_R4aDiPerRd1Value { get; set; }

        /// <summary>
        /// プロパティシートのT1aDiPerJd1Value
        /// </summary>
        public decimal RthJcHsless_T1aDiPerJd1Value { get; set; }

        /// <summary>
        /// プロパティシートのT2aDiPerTd1Value
        /// </summary>
        public decimal RthJcHsless_T2aDiPerTd1Value { get; set; }

        /// <summary>
        /// プロパティシートのT3aDiValue
        /// </summary>
        public decimal RthJcHsless_T3aDiValue { get; set; }

        /// <summary>
        /// プロパティシートのT4aDiValue
        /// </summary>
        public decimal RthJcHsless_T4aDiValue { get; set; }

        #endregion



        #region JaHsless

        /// <summary>
        /// プロパティシートのRthTrValue
        /// </summary>
        public decimal RthJaHsless_RthTrValue { get; set; }

        /// <summary>
        /// プロパティシートのRthDiValue
        /// </summary>
        public decimal RthJaHsless_RthDiValue { get; set; }

        /// <summary>
        /// プロパティシートのRthCaValue
        /// </summary>
        public decimal RthJaHsless_RthCaValue { get; set; }

        /// <summary>
        /// プロパティシートのInterpolationDegree
        /// </summary>
        public int RthJaHsless_InterpolationDegree { get; set; }

        /// <summary>
        /// プロパティシートのR1TrPerR0Value
        /// </summary>
        public decimal RthJaHsless_R1TrPerR0Value { get; set; }

        /// <summary>
        /// プロパティシートのR2TrPerJ0Value
        /// </summary>
        public decimal RthJaHsless_R2TrPerJ0Value { get; set; }

        /// <summary>
        /// プロパティシートのR3TrPerT0Value
        /// </summary>
        public decimal RthJaHsless_R3TrPerT0Value { get; set; }

        /// <summary>
        /// プロパティシートのR4TrPerR1Value
        /// </summary>
        public decimal RthJaHsless_R4TrPerR1Value { get; set; }

        /// <summary>
        /// プロパティシートのT1TrPerJ1Value
        /// </summary>
        public decimal RthJaHsless_T1TrPerJ1Value { get; set; }

        /// <summary>
        /// プロパティシートのT2TrPerT1Value
        /// </summary>
        public decimal RthJaHsless_T2TrPerT1Value { get; set; }

        /// <summary>
        /// プロパティシートのT3TrValue
        /// </summary>
        public decimal RthJaHsless_T3TrValue { get; set; }

        /// <summary>
        /// プロパティシートのT4TrValue
        /// </summary>
        public decimal RthJaHsless_T4TrValue { get; set; }

        /// <summary>
        /// プロパティシートのR1aDiPerRd0Value
        /// </summary>
        public decimal RthJaHsless_R1aDiPerRd0Value { get; set; }

        /// <summary>
        /// プロパティシートのR2aDiPerJd0Value
        /// </summary>
        public decimal RthJaHsless_R2aDiPerJd0Value { get; set; }

        /// <summary>
        /// プロパティシートのR3aDiPerTd0Value
        /// </summary>
        public decimal RthJaHsless_R3aDiPerTd0Value { get; set; }

        /// <summary>
        /// プロパティシートのR4aDiPerRd1Value
        /// </summary>
        public decimal RthJaHsless_R4aDiPerRd1Value { get; set; }

        /// <summary>
        /// プロパティシートのT1aDiPerJd1Value
        /// </summary>
        public decimal RthJaHsless_T1aDiPerJd1Value { get; set; }

        /// <summary>
        /// プロパティシートのT2aDiPerTd1Value
        /// </summary>
        public decimal RthJaHsless_T2aDiPerTd1Value { get; set; }

        /// <summary>
        /// プロパティシートのT3aDiValue
        /// </summary>
        public decimal RthJaHsless_T3aDiValue { get; set; }

        /// <summary>
        /// プロパティシートのT4aDiValue
        /// </summary>
        public decimal RthJaHsless_T4aDiValue { get; set; }

        #endregion


        #region プロパティ

        /// <summary>
        /// プロパティシートの修正したユーザー名
        /// </summary>
        public string ModUserValue { get; set; }

        /// <summary>
        /// プロパティシートの修正した日付
        /// </summary>
        public string ModDateValue { get; set; }

        /// <summary>
        /// プロパティシートの製品特性、データの情報、事象等
        /// </summary>
        public string BaseDataValue { get; set; }

        #endregion


        #region メソッド

        /// <summary>
        /// 指定時間における過渡熱抵抗値を取得します。
        /// </summary>
        /// <param name="time">時間[sec]</param>
        /// <param name="hsMode">熱接続モード</param>
        /// <returns>過渡熱抵抗値[℃/W]</returns>
        public double GetTransisterTransientThermalResistanceByTime(double time, int hsMode)
        {
            // Dispatches on hsMode: 1 selects the Jc Hsless set, 2 selects the Ja Hsless set, and
            // every other value, including 0 and negatives, falls to the main set. An unknown mode
            // raises no error.
            if (hsMode == 1)
            {
                return this.GetTransisterTransientThermalResistanceByTime_HslessJc(time);
            }
            else if (hsMode == 2)
            {
                return this.GetTransisterTransientThermalResistanceByTime_HslessJa(time);
            }
            else
            {
                return this.GetTransisterTransientThermalResistanceByTime_Hs(time);
            }
        }

        /// <summary>
        /// 指定時間における過渡熱抵抗値を取得します。
        /// </summary>
        /// <param name="time">時間[sec]</param>
        /// <returns>過渡熱抵抗値[℃/W]</returns>
        public double GetTransisterTransientThermalResistanceByTime_Hs(double time)
        {
            // returnValue stays 0 when InterpolationDegree is anything other than 0, 2 or 4, and
            // also when degree 0 finds an empty table.
            double returnValue = 0;

            // Degree 2 is a two-term stretched-exponential fit. In this branch the properties play
            // roles that differ from their names: R2TrPerJ0Value is an exponent on time and
            // R3TrPerT0Value its divisor, and T1TrPerJ1Value is the second exponent with
            // T2TrPerT1Value its divisor.
            if (this.InterpolationDegree == 2)
            {
                // At time = 1 s any power of time is 1, so the result is (R1·(1 − e^(−1/R3)) +
                // R4·(1 − e^(−1/T2)))·RthTrValue. With R1 = 0.6, R3 = 1, R4 = 0.4, T2 = 1 and
                // RthTr = 0.5, that is (0.379 + 0.253)·0.5 ≈ 0.316 ℃/W. Math.Pow of a negative
                // time with a fractional exponent gives NaN, which carries through to the result.
                returnValue =
                    ((((double)this.R1TrPerR0Value) * (1 - Math.Exp(-1 * Math.Pow(time, (double)this.R2TrPerJ0Value) / (double)this.R3TrPerT0Value))) +
                    (((double)this.R4TrPerR1Value) * (1 - Math.Exp(-1 * Math.Pow(time, (double)this.T1TrPerJ1Value) / (double)this.T2TrPerT1Value)))) * (double)this.RthTrValue;
            }
            else if (this.InterpolationDegree == 4)
            {
                // Degree 4 sums four first-order terms Ri·(1 − e^(−t/Ti)), pairing R1–R4 with
                // T1TrPerJ1, T2TrPerT1, T3Tr and T4Tr. The weights are used as stored, so if they
                // add up to 1, the result rises from 0 at t = 0 toward RthTrValue as t grows. For
                // example, a single weight of 1 with Ti = 0.01 s at t = 0.01 s gives
                // 0.632·RthTrValue. If a Ti is 0 and the time is positive, −t/0 is negative
                // infinity in double arithmetic, so that term contributes its full weight.
                returnValue =
                    ((((double)this.R1TrPerR0Value) * (1 - Math.Exp(-1 * time / (double)this.T1TrPerJ1Value))) +
                    (((double)this.R2TrPerJ0Value) * (1 - Math.Exp(-1 * time / (double)this.T2TrPerT1Value))) +
                    (((double)this.R3TrPerT0Value) * (1 - Math.Exp(-1 * time / (double)this.T3TrValue))) +
                    (((double)this.R4TrPerR1Value) * (1 - Math.Exp(-1 * time / (double)this.T4TrValue)))) * (double)this.RthTrValue;
            }
            else if (this.InterpolationDegree == 0)
            {
                // Degree 0 takes its value from the owner's RthJc table and scales it by
                // RthTrValue. When the table has no entries, the lookup is skipped and 0 is
                // returned.
                if (this.Owner.RthJcInfos.Count > 0)
                {
                    // Converting time to decimal throws OverflowException for NaN, infinity or a
                    // magnitude beyond the decimal range, so only finite times in range reach the
                    // lookup.
                    returnValue = (double)this.Owner.GetZthFromRthJc((decimal)time) * (double)this.RthTrValue;
                }
            }

            return returnValue;
        }


        /// <summary>
        /// 指定時間における過渡熱抵抗値を取得します。(Jc Hsless用)
        /// </summary>
        /// <param name="time">時間[sec]</param>
        /// <returns>過渡熱抵抗値[℃/W]</returns>
        public double GetTransisterTransientThermalResistanceByTime_HslessJc(double time)
        {
            // Uses the same three forms as the main transistor method, but every coefficient, the
            // degree and the scaling resistance come from the RthJcHsless_ set. The main set
            // therefore has no effect in this mode.
            double returnValue = 0;

            if (this.RthJcHsless_InterpolationDegree == 2)
            {
                // Same roles as in the main degree-2 fit: RthJcHsless_R2TrPerJ0Value and
                // RthJcHsless_T1TrPerJ1Value act as exponents on time, with
                // RthJcHsless_R3TrPerT0Value and RthJcHsless_T2TrPerT1Value as their divisors.
                returnValue =
                    ((((double)this.RthJcHsless_R1TrPerR0Value) * (1 - Math.Exp(-1 * Math.Pow(time, (double)this.RthJcHsless_R2TrPerJ0Value) / (double)this.RthJcHsless_R3TrPerT0Value))) +
                    (((double)this.RthJcHsless_R4TrPerR1Value) * (1 - Math.Exp(-1 * Math.Pow(time, (double)this.RthJcHsless_T1TrPerJ1Value) / (double)this.RthJcHsless_T2TrPerT1Value)))) * (double)this.RthJcHsless_RthTrValue;
            }
            else if (this.RthJcHsless_InterpolationDegree == 4)
            {
                // Four exponential terms paired with RthJcHsless_T1 through T4, then scaled by
                // RthJcHsless_RthTrValue. At t = 0 every term is 0.
                returnValue =
                    ((((double)this.RthJcHsless_R1TrPerR0Value) * (1 - Math.Exp(-1 * time / (double)this.RthJcHsless_T1TrPerJ1Value))) +
                    (((double)this.RthJcHsless_R2TrPerJ0Value) * (1 - Math.Exp(-1 * time / (double)this.RthJcHsless_T2TrPerT1Value))) +
                    (((double)this.RthJcHsless_R3TrPerT0Value) * (1 - Math.Exp(-1 * time / (double)this.RthJcHsless_T3TrValue))) +
                    (((double)this.RthJcHsless_R4TrPerR1Value) * (1 - Math.Exp(-1 * time / (double)this.RthJcHsless_T4TrValue)))) * (double)this.RthJcHsless_RthTrValue;
            }
            else if (this.RthJcHsless_InterpolationDegree == 0)
            {
                // Degree 0 uses the owner's separate RthJcHsless table, whose entry count is
                // checked independently of the main RthJc table.
                if (this.Owner.RthJcHslessInfos.Count > 0)
                {
                    // The lookup result is scaled by RthJcHsless_RthTrValue, not by the main
                    // RthTrValue, so a zero in this set yields 0 even when the main set is filled.
                    returnValue = (double)this.Owner.GetZthFromRthJcHsless((decimal)time) * (double)this.RthJcHsless_RthTrValue;
                }
            }

            return returnValue;
        }


        /// <summary>
        /// 指定時間における過渡熱抵抗値を取得します。(Ja Hsless用)
        /// </summary>
        /// <param name="time">時間[sec]</param>
        /// <returns>過渡熱抵抗値[℃/W]</returns>
        public double GetTransisterTransientThermalResistanceByTime_HslessJa(double time)
        {
            // Uses the same three forms with every input taken from the RthJaHsless_ set, scaled
            // by RthJaHsless_RthTrValue. RthJaHsless_RthCaValue is not read here or in the diode
            // Ja method.
            double returnValue = 0;

            if (this.RthJaHsless_InterpolationDegree == 2)
            {
                // In this degree-2 fit, RthJaHsless_R2TrPerJ0Value and RthJaHsless_T1TrPerJ1Value
                // are exponents on time, and RthJaHsless_R3TrPerT0Value and
                // RthJaHsless_T2TrPerT1Value divide those powers.
                returnValue =
                    ((((double)this.RthJaHsless_R1TrPerR0Value) * (1 - Math.Exp(-1 * Math.Pow(time, (double)this.RthJaHsless_R2TrPerJ0Value) / (double)this.RthJaHsless_R3TrPerT0Value))) +
                    (((double)this.RthJaHsless_R4TrPerR1Value) * (1 - Math.Exp(-1 * Math.Pow(time, (double)this.RthJaHsless_T1TrPerJ1Value) / (double)this.RthJaHsless_T2TrPerT1Value)))) * (double)this.RthJaHsless_RthTrValue;
            }
            else if (this.RthJaHsless_InterpolationDegree == 4)
            {
                // Four first-order terms paired with RthJaHsless_T1 through T4. If the weights sum
                // to 1, the value approaches RthJaHsless_RthTrValue for large times.
                returnValue =
                    ((((double)this.RthJaHsless_R1TrPerR0Value) * (1 - Math.Exp(-1 * time / (double)this.RthJaHsless_T1TrPerJ1Value))) +
                    (((double)this.RthJaHsless_R2TrPerJ0Value) * (1 - Math.Exp(-1 * time / (double)this.RthJaHsless_T2TrPerT1Value))) +
                    (((double)this.RthJaHsless_R3TrPerT0Value) * (1 - Math.Exp(-1 * time / (double)this.RthJaHsless_T3TrValue))) +
                    (((double)this.RthJaHsless_R4TrPerR1Value) * (1 - Math.Exp(-1 * time / (double)this.RthJaHsless_T4TrValue)))) * (double)this.RthJaHsless_RthTrValue;
            }
            else if (this.RthJaHsless_InterpolationDegree == 0)
            {
                // Degree 0 reads the owner's RthJaHsless table and returns 0 when that table is
                // empty.
                if (this.Owner.RthJaHslessInfos.Count > 0)
                {
                    returnValue = (double)this.Owner.GetZthFromRthJaHsless((decimal)time) * (double)this.RthJaHsless_RthTrValue;
                }
            }

            return returnValue;
        }



        /// <summary>
        /// 指定時間におけるフリーホイールダイオードの過渡熱抵抗値を取得します。
        /// </summary>
        /// <param name="time">時間[sec]</param>
        /// <param name="hsMode">熱接続モード</param>
        /// <returns>過渡熱抵抗値[℃/W]</returns>
        public double GetDiodeTransientThermalResistanceByTime(double time, int hsMode)
        {
            // Uses the same mapping as the transistor dispatcher (1 for Jc Hsless, 2 for Ja
            // Hsless, anything else for the main set), so the same hsMode selects the same family
            // of coefficients for both devices.
            if (hsMode == 1)
            {
                return this.GetDiodeTransientThermalResistanceByTime_HslessJc(time);
            }
            else if (hsMode == 2)
            {
                return this.GetDiodeTransientThermalResistanceByTime_HslessJa(time);
            }
            else
            {
                return this.GetDiodeTransientThermalResistanceByTime_Hs(time);
            }
        }

        /// <summary>
        /// 指定時間におけるフリーホイールダイオードの過渡熱抵抗値を取得します。
        /// </summary>
        /// <param name="time">時間[sec]</param>
        /// <returns>過渡熱抵抗値[℃/W]</returns>
        public double GetDiodeTransientThermalResistanceByTime_Hs(double time)
        {
            // Mirrors the main transistor method using the aDi coefficients, scaled by RthDiValue
            // rather than RthDiOriginalValue. The main InterpolationDegree is shared, so a single
            // degree selects the form for both the transistor and the diode in this set.
            double returnValue = 0;

            // Degree 2 roles for the diode: R2aDiPerJd0Value and T1aDiPerJd1Value are exponents on
            // time, and R3aDiPerTd0Value and T2aDiPerTd1Value are their divisors.
            if (this.InterpolationDegree == 2)
            {
                // At time = 1 s this reduces to (R1a·(1 − e^(−1/R3a)) + R4a·(1 −
                // e^(−1/T2a)))·RthDiValue. For example, R1a = 1, R3a = 1 and R4a = 0 give
                // 0.632·RthDiValue.
                returnValue =
                    ((((double)this.R1aDiPerRd0Value) * (1 - Math.Exp(-1 * Math.Pow(time, (double)this.R2aDiPerJd0Value) / (double)this.R3aDiPerTd0Value))) +
                    (((double)this.R4aDiPerRd1Value) * (1 - Math.Exp(-1 * Math.Pow(time, (double)this.T1aDiPerJd1Value) / (double)this.T2aDiPerTd1Value)))) * (double)this.RthDiValue;
            }
            else if (this.InterpolationDegree == 4)
            {
                // Degree 4 pairs R1a–R4a with T1aDiPerJd1, T2aDiPerTd1, T3aDi and T4aDi, giving
                // four first-order terms that all start at 0 when t = 0.
                returnValue =
                    ((((double)this.R1aDiPerRd0Value) * (1 - Math.Exp(-1 * time / (double)this.T1aDiPerJd1Value))) +
                    (((double)this.R2aDiPerJd0Value) * (1 - Math.Exp(-1 * time / (double)this.T2aDiPerTd1Value))) +
                    (((double)this.R3aDiPerTd0Value) * (1 - Math.Exp(-1 * time / (double)this.T3aDiValue))) +
                    (((double)this.R4aDiPerRd1Value) * (1 - Math.Exp(-1 * time / (double)this.T4aDiValue)))) * (double)this.RthDiValue;
            }
            else if (this.InterpolationDegree == 0)
            {
                // Degree 0 uses the same owner RthJc table as the transistor method, so the two
                // curves share one shape and differ only in the scaling resistance. A table value
                // of 0.8 gives 0.8·RthDiValue here and 0.8·RthTrValue there.
                if (this.Owner.RthJcInfos.Count > 0)
                {
                    // As in the transistor path, converting a non-finite time to decimal throws
                    // OverflowException before the lookup runs.
                    returnValue = (double)this.Owner.GetZthFromRthJc((decimal)time) * (double)this.RthDiValue;
                }
            }

            return returnValue;
        }


        /// <summary>
        /// 指定時間におけるフリーホイールダイオードの過渡熱抵抗値を取得します。(Jc Hsless用)
        /// </summary>
        /// <param name="time">時間[sec]</param>
        /// <returns>過渡熱抵抗値[℃/W]</returns>
        public double GetDiodeTransientThermalResistanceByTime_HslessJc(double time)
        {
            // Diode counterpart for the RthJcHsless_ set: the aDi coefficients and the degree come
            // from that set, and the result is scaled by RthJcHsless_RthDiValue.
            double returnValue = 0;

            if (this.RthJcHsless_InterpolationDegree == 2)
            {
                // RthJcHsless_R2aDiPerJd0Value and RthJcHsless_T1aDiPerJd1Value are exponents on
                // time here, divided by RthJcHsless_R3aDiPerTd0Value and
                // RthJcHsless_T2aDiPerTd1Value respectively.
                returnValue =
                    ((((double)this.RthJcHsless_R1aDiPerRd0Value) * (1 - Math.Exp(-1 * Math.Pow(time, (double)this.RthJcHsless_R2aDiPerJd0Value) / (double)this.RthJcHsless_R3aDiPerTd0Value))) +
                    (((double)this.RthJcHsless_R4aDiPerRd1Value) * (1 - Math.Exp(-1 * Math.Pow(time, (double)this.RthJcHsless_T1aDiPerJd1Value) / (double)this.RthJcHsless_T2aDiPerTd1Value)))) * (double)this.RthJcHsless_RthDiValue;
            }
            else if (this.RthJcHsless_InterpolationDegree == 4)
            {
                returnValue =
                    ((((double)this.RthJcHsless_R1aDiPerRd0Value) * (1 - Math.Exp(-1 * time / (double)this.RthJcHsless_T1aDiPerJd1Value))) +
                    (((double)this.RthJcHsless_R2aDiPerJd0Value) * (1 - Math.Exp(-1 * time / (double)this.RthJcHsless_T2aDiPerTd1Value))) +
                    (((double)this.RthJcHsless_R3aDiPerTd0Value) * (1 - Math.Exp(-1 * time / (double)this.RthJcHsless_T3aDiValue))) +
                    (((double)this.RthJcHsless_R4aDiPerRd1Value) * (1 - Math.Exp(-1 * time / (double)this.RthJcHsless_T4aDiValue)))) * (double)this.RthJcHsless_RthDiValue;
            }
            else if (this.RthJcHsless_InterpolationDegree == 0)
            {
                // Shares the owner's RthJcHsless table with the transistor Jc method, and scales
                // its value by the diode resistance of this set.
                if (this.Owner.RthJcHslessInfos.Count > 0)
                {
                    returnValue = (double)this.Owner.GetZthFromRthJcHsless((decimal)time) * (double)this.RthJcHsless_RthDiValue;
                }
            }

            return returnValue;
        }


        /// <summary>
        /// 指定時間におけるフリーホイールダイオードの過渡熱抵抗値を取得します。(Ja Hsless用)
        /// </summary>
        /// <param name="time">時間[sec]</param>
        /// <returns>過渡熱抵抗値[℃/W]</returns>
        public double GetDiodeTransientThermalResistanceByTime_HslessJa(double time)
        {
            // Diode counterpart for the RthJaHsless_ set, scaled by RthJaHsless_RthDiValue.
            // Degrees other than 0, 2 or 4 return 0.
            double returnValue = 0;

            if (this.RthJaHsless_InterpolationDegree == 2)
            {
                // RthJaHsless_R2aDiPerJd0Value and RthJaHsless_T1aDiPerJd1Value act as exponents
                // on time, divided by RthJaHsless_R3aDiPerTd0Value and
                // RthJaHsless_T2aDiPerTd1Value.
                returnValue =
                    ((((double)this.RthJaHsless_R1aDiPerRd0Value) * (1 - Math.Exp(-1 * Math.Pow(time, (double)this.RthJaHsless_R2aDiPerJd0Value) / (double)this.RthJaHsless_R3aDiPerTd0Value))) +
                    (((double)this.RthJaHsless_R4aDiPerRd1Value) * (1 - Math.Exp(-1 * Math.Pow(time, (double)this.RthJaHsless_T1aDiPerJd1Value) / (double)this.RthJaHsless_T2aDiPerTd1Value)))) * (double)this.RthJaHsless_RthDiValue;
            }
            else if (this.RthJaHsless_InterpolationDegree == 4)
            {
                // Four first-order terms paired with RthJaHsless_T1aDiPerJd1 through
                // RthJaHsless_T4aDi. A time constant of 0 with positive time makes that term equal
                // its full weight.
                returnValue =
                    ((((double)this.RthJaHsless_R1aDiPerRd0Value) * (1 - Math.Exp(-1 * time / (double)this.RthJaHsless_T1aDiPerJd1Value))) +
                    (((double)this.RthJaHsless_R2aDiPerJd0Value) * (1 - Math.Exp(-1 * time / (double)this.RthJaHsless_T2aDiPerTd1Value))) +
                    (((double)this.RthJaHsless_R3aDiPerTd0Value) * (1 - Math.Exp(-1 * time / (double)this.RthJaHsless_T3aDiValue))) +
                    (((double)this.RthJaHsless_R4aDiPerRd1Value) * (1 - Math.Exp(-1 * time / (double)this.RthJaHsless_T4aDiValue)))) * (double)this.RthJaHsless_RthDiValue;
            }
            else if (this.RthJaHsless_InterpolationDegree == 0)
            {
                // Shares the owner's RthJaHsless table with the transistor Ja method, and returns
                // 0 when that table has no entries.
                if (this.Owner.RthJaHslessInfos.Count > 0)
                {
                    returnValue = (double)this.Owner.GetZthFromRthJaHsless((decimal)time) * (double)this.RthJaHsless_RthDiValue;
                }
            }

            return returnValue;
        }

        #endregion
    }
}
