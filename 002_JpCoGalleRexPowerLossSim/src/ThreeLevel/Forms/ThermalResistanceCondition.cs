/*
 * Builds a WinForms user control with three thermal-resistance inputs (Tr, Di, c-s) in one group
 * box, each with a caption and a unit label filled from resources. Each string property keeps its
 * own field, copies the value into its text box and then raises a change notification carrying the
 * property's name. ReadOnly is applied to all three boxes together. All four setters return early
 * on an unchanged value, so nothing is re-applied or re-notified.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// 熱抵抗条件コントロールクラスです。
    /// </summary>
    public partial class ThermalResistanceCondition : BaseCtrl
    {
        /// <summary>
        /// Set as MaxLength on all three text boxes in the constructor, so each box accepts at most
        /// 10 typed characters.
        /// </summary>
        private static readonly int ValueMaxLength = 10;

        private bool _readOnly = false;                        // 読み取り専用
        /// <summary>
        /// Starts as null. Because the setters turn null into an empty string, a first assignment
        /// of "" still differs from this null, so it writes the box and raises a notification.
        /// </summary>
        private string _rthTrValue;                            // Rth(Tr)の値
        private string _rthDiValue;                            // Rth(Di)の値
        private string _rthCSValue;                            // Rth(c-s)の値

        #region コンストラクタ

        /// <summary>
        /// デフォルトのコンストラクタです。
        /// </summary>
        public ThermalResistanceCondition()
        {
            InitializeComponent();

            // デザインモードの場合、何もしない
            if (DesignMode) return;

            // リソースより文言を設定
            _grpRthMain.Text = Resources.ConditionCtrl_grpRthMain;                                 // 'Rth(f-a)
            _lblRthTrValue.Text = Resources.ConditionCtrl_lblRthTrValue;                           // 'Tr	
            _lblRthDiValue.Text = Resources.ConditionCtrl_lblRthDiValue;                           // 'Di	
            _lblRthCSValue.Text = Resources.ConditionCtrl_lblRthCSValue;                           // 'c-s	
            _lblRthTrValueUnit.Text = Resources.Unit_Rth;                                          // '℃/W	 
            _lblRthDiValueUnit.Text = Resources.Unit_Rth;                                          // '℃/W	
            _lblRthCSValueUnit.Text = Resources.Unit_Rth;                                          // '℃/W	

            // 各入力コントロールの入力可能な最大文字数の設定
            _txtRthTrValue.MaxLength = ValueMaxLength;
            _txtRthDiValue.MaxLength = ValueMaxLength;
            _txtRthCSValue.MaxLength = ValueMaxLength;
        }

        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// 各コントロールの値が読み取り専用かどうかを取得、設定します。
        /// </summary>
        [Description("各コントロールの値が読み取り専用かどうかを示します。")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return _readOnly; }

            set
            {
                // The control starts as editable and this field starts false, so setting false
                // first does nothing.
                if (value == _readOnly) return;

                // 画面状態の更新
                _readOnly = value;
                UpdateByReadOnly();
            }
        }

        /// <summary>
        /// Rth(Tr)の値を取得、設定します。
        /// </summary>
        [Description("Rth(Tr)の値です。")]
        [DefaultValue("")]
        public string RthTrValue
        {
            get { return _rthTrValue; }

            set
            {
                // Null and an empty string are treated the same, so the getter never returns null
                // once a value has been set.
                if (null == value) value = string.Empty;
                // The field is assigned before UpdateByRthTrValue because that method reads the
                // RthTrValue getter; in the reverse order the box would show the old value.
                if (value == _rthTrValue) return;

                // 画面状態の更新
                _rthTrValue = value;
                // コントロールへの設定
                UpdateByRthTrValue();

                // Raised only after the text box is updated, so handlers of this notification
                // already see the new text in the box.
                OnPropertyChanged("RthTrValue");
            }
        }

        /// <summary>
        /// Rth(Di)の値を取得、設定します。
        /// </summary>
        [Description("Rth(Di)の値です。")]
        [DefaultValue("")]
        public string RthDiValue
        {
            get { return _rthDiValue; }

            set
            {
                if (null == value) value = string.Empty;
                // Same null handling and early return as RthTrValue.
                if (value == _rthDiValue) return;

                // 画面状態の更新
                _rthDiValue = value;
                // コントロールへの設定
                UpdateByRthDiValue();

                OnPropertyChanged("RthDiValue");
            }
        }

        /// <summary>
        /// Rth(c-s)の値を取得、設定します。
        /// </summary>
        [Description("Rth(c-s)の値です。")]
        [DefaultValue("")]
        public string RthCSValue
        {
            get { return _rthCSValue; }

            set
            {
                if (null == value) value = string.Empty;
                // Same null handling and early return as RthTrValue.
                if (value == _rthCSValue) return;

                // 画面状態の更新
                _rthCSValue = value;
                // コントロールへの設定
                UpdateByRthCSValue();

                OnPropertyChanged("RthCSValue");
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// ReadOnlyの値によって、各コントロールの値が読み取り専用かどうかを更新します。 
        /// </summary>
        private void UpdateByReadOnly()
        {
            // Reads the ReadOnly property, which the setter has already updated, so all three
            // boxes get the new state.
            _txtRthTrValue.ReadOnly = ReadOnly;
            _txtRthDiValue.ReadOnly = ReadOnly;
            _txtRthCSValue.ReadOnly = ReadOnly;
        }

        /// <summary>
        ///Rth(Tr)の値によってコントロールの状態を更新します。
        /// </summary>
        private void UpdateByRthTrValue()
        {
            _txtRthTrValue.Text = RthTrValue;
        }

        /// <summary>
        ///Rth(Di)の値によってコントロールの状態を更新します。
        /// </summary>
        private void UpdateByRthDiValue()
        {
            _txtRthDiValue.Text = RthDiValue;
        }

        /// <summary>
        ///Rth(c-s)の値によってコントロールの状態を更新します。
        /// </summary>
        private void UpdateByRthCSValue()
        {
            _txtRthCSValue.Text = RthCSValue;
        }

        #endregion
    }
}
