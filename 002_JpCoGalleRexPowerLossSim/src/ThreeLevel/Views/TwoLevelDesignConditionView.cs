/*
 * Keeps the operating conditions entered on the two-level design screen as text, one property per
 * quantity, together with a list of per-transistor condition views. Most text properties share one
 * rule: null is stored as an empty string, and a change notification is raised only when the text
 * differs from what is stored. FillTransistorConditionViews rebuilds the transistor list from the
 * circuit that the owner's modulation type produces, and the list is exposed only through a
 * read-only wrapper. Each child's property changes are raised again on this view, with the list
 * name and the child's index added to the event path.
 */
using System;
using System.Collections.Generic;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using System.Resources;
using System.Collections.ObjectModel;

using System.Collections;
using Jp.Co.GalleRex.PowerLossSim.Models;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views {
    /// <summary>
    /// 2レベル設計の条件画面ビークラスです。
    /// </summary>
    public class TwoLevelDesignConditionView : ViewBase {

        /// <summary> オーナー用フィールドです。 </summary>
        private TwoLevelDesignView _owner;

        /// <summary> Vcc用フィールドです。 </summary>
        private String _vccValue;

        /// <summary> Io用フィールドです。 </summary>
        private String _ioValue;

        /// <summary> IO単位用フィールドです。 </summary>
        private String _ioValueUnit;

        /// <summary>元々のio単位用フィールドです。</summary>
        private String _originalIoValueUnit;

        /// <summary> pf用フィールドです。 </summary>
        private String _pfValue;

        /// <summary> m用フィールドです。 </summary>
        private String _mValue;

        /// <summary> fc用フィールドです。 </summary>
        private String _fcValue;

        /// <summary> fo用フィールドです。 </summary>
        private String _foValue;

        /// <summary> Tc用フィールドです。 </summary>
        private String _tcValue;

        /// <summary> Ts用フィールドです。 </summary>
        private String _tsValue;

        /// <summary> Tj用フィールドです。 </summary>
        private String _tjValue;

        /// <summary>デューティ比用フィールドです。</summary>
        private String _dutyValue;

        /// <summary> Vi用フィールドです。 </summary>
        private String _viValue;

        /// <summary> Vo用フィールドです。 </summary>
        private String _voValue;

        /// <summary> Ii用フィールドです。 </summary>
        private String _iiValue;

        /// <summary> Rth(j-c)Tr用フィールドです。 </summary>
        private String _rthTrValue;

        /// <summary> Rth(j-c)Di用フィールドです。 </summary>
        private String _rthDiValue;

        /// <summary> Rth(c-s) 用フィールドです。 </summary>
        private String _rthCSValue;

        /// <summary> トランジスタ条件画面ビークラスリストです。 </summary>
        private List<TwoLevelDesignTransistorConditionView> _transistorConditionViews;

        /// <summary> トランジスタ条件画面ビークラスリストです。 </summary>
        private IList<TwoLevelDesignTransistorConditionView> _ifTransistorConditionViews;

        /// <summary>
        /// オーナーを指定して、2レベル設計の条件画面ビークラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="owner">2レベル設計画面クラスのインスタンス。</param>
        public TwoLevelDesignConditionView(TwoLevelDesignView owner) {
            // The explicit check reports the parameter name owner and fails before the transistor
            // list or any property is set up.
            if (owner == null) {
                throw new ArgumentNullException("owner");
            }

            // The read-only wrapper is made over this same list, so later Clear and Add calls on
            // the list show through TransistorConditionViews, while callers of that property
            // cannot add or remove items.
            _transistorConditionViews = new List<TwoLevelDesignTransistorConditionView>();
            _ifTransistorConditionViews = new ReadOnlyCollection<TwoLevelDesignTransistorConditionView>(_transistorConditionViews);

            this.Owner = owner;

            // Each backing field starts as null, so these empty-string assignments pass the
            // equality check and are stored, leaving every text property non-null after
            // construction.
            this.VccValue = String.Empty;
            this.IoValue = String.Empty;
            // The Io unit is the only condition given a non-empty starting value, the text A.
            this.IoValueUnit = "A";
            this.OriginalIoValueUnit = String.Empty;
            this.PfValue = String.Empty;
            this.MValue = String.Empty;
            this.FcValue = String.Empty;
            this.FoValue = String.Empty;
            this.TcValue = String.Empty;
            this.TsValue = String.Empty;
            this.TjValue = String.Empty;
            this.DutyValue = String.Empty;
            this.ViValue = String.Empty;
            this.VoValue = String.Empty;
            this.IiValue = String.Empty;
            this.RthTrValue = String.Empty;
            this.RthDiValue = String.Empty;
            this.RthCSValue = String.Empty;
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
        /// Vccを取得または設定します。
        /// </summary>
        public String VccValue {
            get { return _vccValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                // Equal text returns before the notification, including null arriving when the
                // value is already empty, so listeners hear only real changes.
                if (value == _vccValue) {
                    return;
                }

                _vccValue = value;
                OnPropertyChanged("VccValue");
            }
        }

        /// <summary>
        /// IOを取得または設定します。
        /// </summary>
        public String IoValue {
            get { return _ioValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _ioValue) {
                    return;
                }

                _ioValue = value;
                OnPropertyChanged("IoValue");
            }
        }

        /// <summary>
        /// IOの単位を取得または設定します。
        /// </summary>
        public String IoValueUnit {
            get { return _ioValueUnit; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _ioValueUnit) {
                    return;
                }

                _ioValueUnit = value;
                OnPropertyChanged("IoValueUnit");
            }
        }

        /// <summary>
        /// 元々のIOの単位を取得または設定します。
        /// </summary>
        public String OriginalIoValueUnit {
            get { return _originalIoValueUnit; }
            // Only turns null into empty; there is no equality check or notification, so writes
            // here are silent.
            set {

                if (value == null) {
                    value = String.Empty;
                }

                _originalIoValueUnit = value;
            }
        }

        /// <summary>
        /// pfを取得または設定します。
        /// </summary>
        public String PfValue {
            get { return _pfValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _pfValue) {
                    return;
                }

                _pfValue = value;
                OnPropertyChanged("PfValue");
            }
        }

        /// <summary>
        /// mを取得または設定します。
        /// </summary>
        public String MValue {
            get { return _mValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _mValue) {
                    return;
                }

                _mValue = value;
                OnPropertyChanged("MValue");
            }
        }

        /// <summary>
        /// fcを取得または設定します。
        /// </summary>
        public String FcValue {
            get { return _fcValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _fcValue) {
                    return;
                }

                _fcValue = value;
                OnPropertyChanged("FcValue");
            }
        }

        /// <summary>
        /// foを取得または設定します。
        /// </summary>
        public String FoValue {
            get { return _foValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _foValue) {
                    return;
                }

                _foValue = value;
                OnPropertyChanged("FoValue");
            }
        }

        /// <summary>
        /// TsValue, TcValue and TjValue follow the same null-to-empty and notify-on-change rule as
        /// the documented properties above.
        /// </summary>
        public String TsValue {
            get { return _tsValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _tsValue) {
                    return;
                }

                _tsValue = value;
                OnPropertyChanged("TsValue");
            }
        }

        public String TcValue {
            get { return _tcValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _tcValue) {
                    return;
                }

                _tcValue = value;
                OnPropertyChanged("TcValue");
            }
        }

        /// <summary>
        /// An auto-property with none of the other rules: the constructor does not set it, it stays
        /// null until assigned, it accepts null and it raises no notification.
        /// </summary>
        public String TcValueForCsv { get; set; }

        public String TjValue {
            get { return _tjValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _tjValue) {
                    return;
                }

                _tjValue = value;
                OnPropertyChanged("TjValue");
            }
        }

        /// <summary>
        /// デューティ比を取得または設定します。
        /// </summary>
        public String DutyValue {
            get { return _dutyValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _dutyValue) {
                    return;
                }

                _dutyValue = value;
                OnPropertyChanged("DutyValue");
            }
        }

        /// <summary>
        /// viを取得または設定します。
        /// </summary>
        public String ViValue {
            get { return _viValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _viValue) {
                    return;
                }

                _viValue = value;
                OnPropertyChanged("ViValue");
            }
        }

        /// <summary>
        /// voを取得または設定します。
        /// </summary>
        public String VoValue {
            get { return _voValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _voValue) {
                    return;
                }

                _voValue = value;
                OnPropertyChanged("VoValue");
            }
        }

        /// <summary>
        /// Iiを取得または設定します。
        /// </summary>
        public String IiValue {
            get { return _iiValue; }
            set {

                if (value == null) {
                    value = String.Empty;
                }

                if (value == _iiValue) {
                    return;
                }

                _iiValue = value;
                OnPropertyChanged("IiValue");
            }
        }

        /// <summary>
        /// Rth(j-c)Trを取得または設定します。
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

                // Stored without a change notification, as are RthDiValue and RthCSValue, so a
                // write to any of these three thermal values does not refresh bindings.
                _rthTrValue = value;
            }
        }

        /// <summary>
        /// Rth(j-c)Diを取得または設定します。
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
            }
        }

        /// <summary>
        /// Rth(c-s)を取得または設定します。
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
            }
        }

        /// <summary>
        /// トランジスタ条件画面ビークラスリストを取得します。
        /// </summary>
        public IList<TwoLevelDesignTransistorConditionView> TransistorConditionViews {
            // Returns the read-only wrapper and never the inner list, so only this class can
            // change which children it holds.
            get { return _ifTransistorConditionViews; }
        }

        /// <summary>
        /// トランジスタ条件画面ビークラスのプロパティ変更イベントハンドラです。
        /// </summary>
        /// <param name="sender">送信元のオブジェクト。</param>
        /// <param name="e">変更時のプロパティ変更イベント引数。</param>
        private void TransistorConditionViews_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // The child's position comes from IndexOf on the live list, so a sender no longer in
            // it yields -1, and a sender of another type makes the cast throw; the same event
            // args, with the extended path, are then raised on this view.
            e.Path.AppendFirst("TransistorConditionViews", this._transistorConditionViews.IndexOf((TwoLevelDesignTransistorConditionView)sender));
            OnPropertyChanged(e);
        }

        #endregion

        /// <summary>
        /// トランジスタ条件画面エンティティリスト以下の応答列小ビュークラスリストを作成し、トランジスタ条件画面ビークラスリストに代入します。
        /// </summary>
        public void FillTransistorConditionViews() {

            // Clearing first means each call replaces the whole set of children instead of
            // appending to it.
            _transistorConditionViews.Clear();



            // Without a circuit there are no transistor views, so the list stays empty.
            if (this.Owner.CircuitType != CircuitType.NotSet)
            {
                // The circuit type only decides whether anything is built; the transistors come
                // from a circuit created for the owner's ModulationType, one view per transistor,
                // in the order the circuit lists them.
                foreach (var transistorEntity in CircuitFactory.Create(Owner.ModulationType).Transistors)
                {

                    // Each child starts with the V flag false. Its constructor throws for a number
                    // below 1 or a null name, and a throw partway leaves the views added so far in
                    // the list and skips the notification below.
                    var transistorConditionView = new TwoLevelDesignTransistorConditionView(this.Owner, transistorEntity.Number, transistorEntity.Name, false);
                    // Subscribing before adding lets every edit on the child pass upward through
                    // TransistorConditionViews_PropertyChanged.
                    transistorConditionView.PropertyChanged += this.TransistorConditionViews_PropertyChanged;
                    _transistorConditionViews.Add(transistorConditionView);
                }
            }
            // Raised whether or not any views were added, so a screen bound to the list also
            // refreshes after it has been emptied.
            OnPropertyChanged("TransistorConditionViews");
        }

        /// <summary>
        /// トランジスタ条件画面ビークラスリストを更新します。
        /// </summary>
        public void UpdateTransistorConditionViews() {
            // Raises the list notification without rebuilding, so bound screens re-read the
            // current children while the set of children stays as it is.
            OnPropertyChanged("TransistorConditionViews");
        }
    }
}
