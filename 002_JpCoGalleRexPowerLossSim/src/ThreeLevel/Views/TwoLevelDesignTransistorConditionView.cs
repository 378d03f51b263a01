/*
 * Represents one transistor's row of design inputs. Its owner, number and name are fixed at
 * construction through private setters that validate them, and it also holds editable
 * gate-resistance and thermal-resistance text and two flags. The text properties store null as an
 * empty string and raise a change notification only on a real change; the parent condition view
 * subscribes to these notifications to pass edits upward. The flags likewise compare against their
 * current value before notifying.
 */
using System;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using System.Resources;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views {
    /// <summary>
    /// 2レベル設計のトランジスタ条件画面ビークラスです。
    /// </summary>
    public class TwoLevelDesignTransistorConditionView : ViewBase {

        /// <summary>オーナー用フィールドです。</summary>
        private TwoLevelDesignView _owner;

        /// <summary>番号用フィールドです。</summary>
        private Int32 _number;


        /// <summary>名称用フィールドです。</summary>
        private String _name;

        /// <summary>ゲート抵抗(ON)値用フィールドです。</summary>
        private String _rgOnValue;

        /// <summary>ゲート抵抗(OFF)値用フィールドです。</summary>
        private String _rgOffValue;

        /// <summary>熱抵抗（Rth(j-c)）Tr用フィールドです。</summary>
        private String _rthTrValue;

        /// <summary>熱抵抗（Rth(j-c)）Di用フィールドです。</summary>
        private String _rthDiValue;

        /// <summary>熱抵抗（Rth(c-s)）用フィールドです。</summary>
        private String _rthCSValue;

        /// <summary>変更可能フラグ用フィールドです。</summary>
        private Boolean _canChangeValues;

        /// <summary>
        /// Backs V_Flg; the constructor's V_flg argument decides its starting value.
        /// </summary>
        private Boolean _V_Flg;

        /// <summary>
        /// オーナーと番号と名称を指定して、2レベル設計のトランジスタ条件画面ビークラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="owner">2レベル設計条件画面クラスのインスタンス。</param>
        /// <param name="number">番号</param>
        /// <param name="name">名称</param>
        public TwoLevelDesignTransistorConditionView(TwoLevelDesignView owner, Int32 number, String name, Boolean V_flg) {

            // Owner, Number and Name are set first, so a null owner or name, or a number below 1,
            // throws before any other value is assigned. A null owner surfaces as
            // ArgumentNullException from the Owner setter, since there is no separate check here.
            this.Owner = owner;
            this.Number = number;
            this.Name = name;
            // The field already defaults to false, so passing false returns early in the setter
            // with no notification, while true is stored and notified.
            this.V_Flg = V_flg;

            this.RgOnValue = String.Empty;
            this.RgOffValue = String.Empty;
            this.RthTrValue = String.Empty;
            this.RthDiValue = String.Empty;
            this.RthCSValue = String.Empty;

            // _canChangeValues starts false, so this assignment is a real change that stores true
            // and raises CanChangeValues; values can therefore be changed by default.
            this.CanChangeValues = true;
        }

        #region プロパティ

        /// <summary>
        /// オーナーを取得します。
        /// </summary>
        /// <exception cref="ArgumentNullException">
        ///  nullが指定された場合。
        /// </exception>
        public TwoLevelDesignView Owner {
            get { return _owner; }
            private set {
                if (value == null) {
                    throw new ArgumentNullException("Owner");
                }
                _owner = value;
            }
        }

        /// <summary>
        /// 番号を取得または設定します。
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// １より小さい場合。
        /// </exception>
        public Int32 Number {
            get { return _number; }
            private set {

                // Numbers start at 1; 0 or a negative value throws ArgumentOutOfRangeException
                // carrying the rejected value.
                if (value < 1) {
                    throw new ArgumentOutOfRangeException("Number", value, "1 より小さい値です。");
                }

                // The setter is private and raises no notification, so the equality check only
                // skips a redundant store.
                if (value == _number) {
                    return;
                }

                _number = value;
            }
        }

        /// <summary>
        /// 名称を取得または設定します。
        /// </summary>
        /// <exception cref="ArgumentNullException">
        ///  nullが指定された場合。
        /// </exception>
        public String Name {
            get { return _name; }
            private set {

                // Only null is rejected; an empty name is accepted as it is.
                if (value == null) {
                    throw new ArgumentNullException("Name");
                }

                _name = value;
            }
        }

        /// <summary>
        /// ゲート抵抗(ON)値を取得または設定します。
        /// </summary>
        public String RgOnValue {
            get { return _rgOnValue; }
            set {

                // As in the other text setters, null becomes an empty string, so assigning null
                // when the value is already empty causes no notification.
                if (value == null) {
                    value = String.Empty;
                }

                if (value == _rgOnValue) {
                    return;
                }

                _rgOnValue = value;
                OnPropertyChanged("RgOnValue");
            }
        }

        /// <summary>
        /// ゲート抵抗(OFF)値を取得または設定します。
        /// </summary>
        public String RgOffValue {
            get { return _rgOffValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _rgOffValue) {
                    return;
                }

                _rgOffValue = value;
                OnPropertyChanged("RgOffValue");
            }
        }

        /// <summary>
        /// 熱抵抗（Rth(j-c)）Tr値を取得または設定します。
        /// </summary>
        public String RthTrValue {
            get { return _rthTrValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _rthTrValue) {
                    return;
                }

                _rthTrValue = value;
                OnPropertyChanged("RthTrValue");
            }
        }

        /// <summary>
        /// 熱抵抗（Rth(j-c)）Di値を取得または設定します。
        /// </summary>
        public String RthDiValue {
            get { return _rthDiValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _rthDiValue) {
                    return;
                }

                _rthDiValue = value;
                OnPropertyChanged("RthDiValue");
            }
        }

        /// <summary>
        /// Follows the same null-to-empty and notify-on-change rule as the other thermal-resistance
        /// values, so the parent view receives its changes too.
        /// </summary>
        public String RthCSValue {
            get { return _rthCSValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _rthCSValue) {
                    return;
                }

                _rthCSValue = value;
                OnPropertyChanged("RthCSValue");
            }
        }

        /// <summary>
        /// Vフラグ値を取得または設定します。
        /// </summary>
        public Boolean V_Flg {
            get { return _V_Flg; }
            set {

                // Compared through the property getter, which returns the same field, so an equal
                // value returns without a notification.
                if (value == V_Flg) {
                    return;
                }

                _V_Flg = value;
                OnPropertyChanged("V_Flg");
            }
        }

        /// <summary>
        /// 変更可能フラグ値を取得または設定します。
        /// </summary>
        public Boolean CanChangeValues {
            get { return _canChangeValues; }
            set {

                if (value == CanChangeValues) {
                    return;
                }

                _canChangeValues = value;
                OnPropertyChanged("CanChangeValues");
            }
        }

        #endregion
    }
}
