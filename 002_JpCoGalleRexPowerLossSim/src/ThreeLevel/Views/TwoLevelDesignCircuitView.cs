/*
 * Holds the function name and Tch text of two modules for the two-level design circuit screen,
 * tied to a non-null owner view. Each module value can be reached through its own property or by
 * number through the Get and Set methods, which send 1 and 2 to those properties and reject every
 * other number. Because the methods go through the properties, one rule applies throughout: null
 * is stored as an empty string, and a change notification is raised only when the stored text
 * actually changes. GetModuleNames returns a fresh snapshot mapping number to name.
 */
using System;
using System.Collections.Generic;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using System.Resources;
using System.Collections;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views {
    /// <summary>
    /// 2レベル設計の回路画面ビークラスです。
    /// </summary>
    public class TwoLevelDesignCircuitView : ViewBase {

        /// <summary>オーナー用フィールドです。</summary>
        private TwoLevelDesignView _owner;

        /// <summary>モジュール1機能名用フィールドです。</summary>
        private string _module1Name;

        /// <summary>モジュール2機能名用フィールドです。</summary>
        private string _module2Name;

        /// <summary>モジュール1Tch用フィールドです。</summary>
        private string _module1TchValue;

        /// <summary>モジュール2Tch用フィールドです。</summary>
        private string _module2TchValue;

        /// <summary>元々のモジュール2機能名用フィールドです。</summary>
        private string _originalModule2Name;

        /// <summary>
        /// Public fields rather than properties, so writes skip the null-to-empty rule and raise no
        /// change notification; the constructor gives both an empty starting value.
        /// </summary>
        public string Module1PValue;

        public string Module2PValue;
        /// <summary>
        /// オーナーを指定して、2レベル設計の回路画面ビークラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="owner">2レベル設計画面クラスのインスタンス。</param>
        public TwoLevelDesignCircuitView(TwoLevelDesignView owner) {
            // Checked here as well as in the Owner setter so that the exception names the
            // constructor parameter, owner, rather than the property.
            if (owner == null) {
                throw new ArgumentNullException("owner");
            }

            this.Owner = owner;

            // Module1TchValue and Module2TchValue are not assigned here, so their getters return
            // null until first set, while the name fields start as empty strings.
            this.Module1Name = String.Empty;
            this.Module2Name = String.Empty;
            this.OriginalModule2Name = String.Empty;


            this.Module1PValue = String.Empty;
            this.Module2PValue = String.Empty;
        }

        #region プロパティ

        /// <summary>
        /// オーナーを取得または設定します。
        /// </summary>
        /// <exception cref="ArgumentNullException">
        ///  nullが指定された場合。
        /// </exception>
        public TwoLevelDesignView Owner {
            get { return _owner; }
            set {
                if (value == null) {
                    throw new ArgumentNullException("Owner");
                }
                _owner = value;
            }
        }

        /// <summary>
        /// モジュール1機能名を取得または設定します。
        /// </summary>
        public string Module1Name {
            get { return _module1Name; }
            set {

                // Null is stored as an empty string, so readers never see null once the property
                // has been assigned; setting null when the value is already empty counts as no
                // change.
                if (value == null) {
                    value = String.Empty;
                }

                // Skipping equal values keeps listeners from being told of a change that did not
                // happen.
                if (value == _module1Name) {
                    return;
                }

                _module1Name = value;
                OnPropertyChanged("Module1Name");
            }
        }

        /// <summary>
        /// モジュール2機能名を取得または設定します。
        /// </summary>
        public string Module2Name {
            get { return _module2Name; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _module2Name) {
                    return;
                }

                _module2Name = value;
                OnPropertyChanged("Module2Name");
            }
        }

        /// <summary>
        /// モジュール1のTch値を取得または設定します。
        /// </summary>
        public string Module1TchValue {
            get { return _module1TchValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _module1TchValue) {
                    return;
                }

                _module1TchValue = value;
                OnPropertyChanged("Module1TchValue");
            }
        }

        /// <summary>
        /// モジュール2のTch値を取得または設定します。
        /// </summary>
        public string Module2TchValue {
            get { return _module2TchValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _module2TchValue) {
                    return;
                }

                _module2TchValue = value;
                OnPropertyChanged("Module2TchValue");
            }
        }

        /// <summary>
        /// 元々のモジュール2機能名を取得または設定します。
        /// </summary>
        public string OriginalModule2Name {
            get { return _originalModule2Name; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                // Unlike the other text properties, this setter has no equality check and raises
                // no change notification, so listeners are not told of writes here.
                _originalModule2Name = value;
            }
        }

        #endregion

        /// <summary>
        /// 指定したモジュール番号の機能名を取得します。
        /// </summary>
        /// <param name="moduleNumber">モジュール番号</param>
        /// <returns>機能名。</returns>
        /// <exception cref="ArgumentException">
        /// 指定されたモジュール番号に該当する機能名が無い場合。
        /// </exception>
        public String GetModuleName(Int32 moduleNumber) {

            // Only 1 and 2 are valid; 0, 3 or any other number throws ArgumentException naming
            // moduleNumber.
            switch (moduleNumber) {
                case 1:
                    return Module1Name;
                case 2:
                    return Module2Name;
                default:
                    throw new ArgumentException("不正な値です。", "moduleNumber");
            }
        }

        /// <summary>
        /// 指定したモジュール番号のTch値を取得します。
        /// </summary>
        /// <param name="moduleNumber">モジュール番号</param>
        /// <returns>Tch値。</returns>
        /// <exception cref="ArgumentException">
        /// 指定されたモジュール番号に該当するTch値が無い場合。
        /// </exception>
        public String GetModuleTchValue(Int32 moduleNumber) {

            switch (moduleNumber) {
                case 1:
                    return Module1TchValue;
                case 2:
                    return Module2TchValue;
                default:
                    throw new ArgumentException("不正な値です。", "moduleNumber");
            }
        }

        /// <summary>
        /// 指定したモジュール番号の機能名を設定します。
        /// </summary>
        /// <param name="moduleNumber">モジュール番号</param>
        /// <param name="moduleName">設定する機能名</param>
        /// <exception cref="ArgumentException">
        /// 指定されたモジュール番号に該当する機能名が無い場合。
        /// </exception>
        public void SetModuleName(Int32 moduleNumber, String moduleName) {

            switch (moduleNumber) {
                case 1:
                    // Assigning through the property applies its null-to-empty rule and
                    // notification, so SetModuleName(2, null) leaves Module2Name empty and raises
                    // a change only if it was not empty already.
                    Module1Name = moduleName;
                    break;
                case 2:
                    Module2Name = moduleName;
                    break;
                default:
                    throw new ArgumentException("不正な値です。", "moduleNumber");
            }
        }

        /// <summary>
        /// 指定したモジュール番号のTch値を設定します。
        /// </summary>
        /// <param name="moduleNumber">モジュール番号</param>
        /// <param name="moduleTchValue">設定するTch値</param>
        /// <exception cref="ArgumentException">
        /// 指定されたモジュール番号に該当するTch値が無い場合。
        /// </exception>
        public void SetModuleTchValue(Int32 moduleNumber, String moduleTchValue) {

            switch (moduleNumber) {
                case 1:
                    // Routed the same way as SetModuleName: the property setter turns null into
                    // empty and decides whether to notify.
                    Module1TchValue = moduleTchValue;
                    break;
                case 2:
                    Module2TchValue = moduleTchValue;
                    break;
                default:
                    throw new ArgumentException("不正な値です。", "moduleNumber");
            }
        }

        /// <summary>
        /// モジュール名ディクショナリを取得します。
        /// </summary>
        /// <returns>モジュール名ディクショナリ。</returns>
        public IDictionary<Int32, String> GetModuleNames() {

            // A new dictionary with keys 1 and 2 is built on each call, so callers get a snapshot
            // that later property changes do not update, and changing the dictionary does not
            // touch this view.
            var result = new Dictionary<Int32, String> {
                { 1, this.Module1Name },
                { 2, this.Module2Name } 
            };

            return result;
        }
    }
}
