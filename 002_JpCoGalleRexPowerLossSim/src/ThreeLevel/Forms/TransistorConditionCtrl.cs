/*
 * Provides a WinForms panel for one transistor's conditions: turn-on and turn-off gate resistance
 * plus three Rth values, laid out in a table inside a captioned group box. Data flows both ways.
 * Each text box's TextChanged handler pushes its text into the matching property, and each
 * property setter normalises the value, writes it back to the box and calls OnPropertyChanged. For
 * both Rg values, the sentinel "9999" is stored as "-" and that box becomes read-only. The
 * editable state depends on ReadOnly, the linked ConditionCtrl and the public updateReadOnlyFlag
 * field. V_Flg shows or hides the three Rth rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// 半導体条件入力ウィジェットを表現するクラスです。
    /// </summary>
    public class TransistorConditionCtrl : BaseCtrl
    {
        #region メンバー変数

        /// <summary>
        /// 番号を保持します。
        /// </summary>
        private int _number;

        /// <summary>
        /// ラベルを保持します。
        /// </summary>
        private int _label;

        /// <summary>
        /// 読み取り専用かどうかを保持します。
        /// </summary>
        public bool _readOnly           = false;

        /// <summary>
        /// ゲート抵抗 (ターン On 時) の値を保持します。
        /// </summary>
        private string _rgOnValue;

        /// <summary>
        /// ゲート抵抗 (ターン Off 時) の値を保持します。
        /// </summary>
        private string _rgOffValue;

        /// <summary>
        /// Rth(Tr)の値を保持します。
        /// </summary>
        private string _rthTrValue;

        /// <summary>
        /// Rth(Di)の値を保持します。
        /// </summary>
        private string _rthDiValue;

        /// <summary>
        /// Rth(c-s)の値を保持します。
        /// </summary>
        private string _rthCSValue;

        /// <summary>
        /// 一部項目の表示制御をどうするか
        /// </summary>
        private bool _V_Flg;

        /// <summary>
        /// 計算条件ウィジェットを取得または設定します。
        /// </summary>
        private ConditionCtrl _conditionControl = null;

        /// <summary>
        /// 読み取り専用かどうをフラグ変更
        /// </summary>
        public bool updateReadOnlyFlag = false;

        /// <summary>
        /// 値の最大長を表す定数です。
        /// </summary>
        private static readonly int ValueMaxLength = 10;

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer controls sit in a 5-column grid: label, 5-pixel gap, box, 5-pixel gap, unit.
        /// Fields use rows 0, 2, 4, 6 and 8, and odd rows are 8-pixel spacers.
        /// </summary>
        private System.Windows.Forms.GroupBox _grpMain;
        private System.Windows.Forms.TableLayoutPanel _tlpnlMain;
        private System.Windows.Forms.Label _lblRgOnValue;
        private System.Windows.Forms.Label _lblRgOffValue;
        private System.Windows.Forms.Label _lblRgOffValueUnit;
        private System.Windows.Forms.Label _lblRgOnValueUnit;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtRgOnValue;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtRgOffValue;
        private System.Windows.Forms.Label _lblRthTrValueUnit;
        private System.Windows.Forms.Label _lblRthTrValue;
        private System.Windows.Forms.Label _lblRthDiValue;
        private System.Windows.Forms.Label _lblRthCSValue;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtRthTrValue;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtRthDiValue;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtRthCSValue;
        private System.Windows.Forms.Label _lblRthDiValueUnit;
        private System.Windows.Forms.Label _lblRthCSValueUnit;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 半導体条件入力ウィジェットクラスの新しいインスタンスを生成します。
        /// </summary>
        public TransistorConditionCtrl()
        {
            // InitializeComponent must run first because it creates every control the following
            // lines configure. The placeholder label texts it sets are then replaced from
            // Resources.
            InitializeComponent();
            this._lblRgOnValue.Text       = Resources.ConditionCtrl_lblRgOnValue;
            this._lblRgOnValueUnit.Text   = Resources.Unit_Ohm;
            this._lblRgOffValue.Text      = Resources.ConditionCtrl_lblRgOffValue;
            this._lblRgOffValueUnit.Text  = Resources.Unit_Ohm;
            this._lblRthTrValue.Text      = Resources.ConditionCtrl_lblRthTrValue;
            this._lblRthTrValueUnit.Text  = Resources.Unit_Rth;
            this._lblRthDiValue.Text      = Resources.ConditionCtrl_lblRthDiValue;
            this._lblRthDiValueUnit.Text  = Resources.Unit_Rth;
            this._lblRthCSValue.Text      = Resources.ConditionCtrl_lblRthCSValue;
            this._lblRthCSValueUnit.Text  = Resources.Unit_Rth;

            // Caps typed input at 10 characters per box; values set through the properties are not
            // checked against this limit.
            this._txtRgOnValue.MaxLength       = ValueMaxLength;
            this._txtRgOffValue.MaxLength      = ValueMaxLength;
            this._txtRthTrValue.MaxLength      = ValueMaxLength;
            this._txtRthDiValue.MaxLength      = ValueMaxLength;
            this._txtRthCSValue.MaxLength      = ValueMaxLength;

            // Some of these setters return early. ReadOnly=false matches the initial false and
            // ConditionControl=null matches null, so those setters do nothing. Number=1 differs
            // from the initial 0 and is stored. RgOnValue/RgOffValue change null to "", so they
            // update the boxes and call OnPropertyChanged. V_Flg always applies visibility.
            this.Number                 = 1;
            this.ReadOnly               = false;
            this.V_Flg                  = true;
            this.RgOnValue              = string.Empty;
            this.RgOffValue             = string.Empty;
            this.ConditionControl       = null;

            // These explicit calls refresh the UI whether or not the setters above returned early.
            // Label is never assigned here, so the caption is formatted with 0 until a caller sets
            // Label. The Rth fields stay null, so their getters return null until assigned.
            this.UpdateByNumber();
            this.UpdateByLabel();
            this.UpdateByReadOnly();
            this.UpdateByRgOnValue();
            this.UpdateByRgOffValue();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// トランジスターの番号を取得または設定します。
        /// </summary>
        [Description("トランジスターの番号です。")]
        [DefaultValue(1)]
        public int Number
        {
            get => this._number;
            set
            {
                // Values below 1 throw; assigning the current value is a no-op. UpdateByNumber is
                // empty, so a change only updates the stored number.
                if (value < 1) { throw new ArgumentOutOfRangeException("Number", (object)value, "1 より小さい値です。"); }
                if (value == this._number) { return; }

                this._number = value;
                this.UpdateByNumber();
            }
        }

        /// <summary>
        /// トランジスターのラベルを取得または設定します。
        /// </summary>
        [Description("トランジスターのラベルです。")]
        [DefaultValue(1)]
        public int Label
        {
            get => this._label;
            set
            {
                // Same range rule as Number. This setter is the only path that updates the group
                // box caption after construction.
                if (value < 1) { throw new ArgumentOutOfRangeException("Label", (object)value, "1 より小さい値です。"); }
                if (value == this._label) { return; }

                this._label = value;
                this.UpdateByLabel();
            }
        }

        /// <summary>
        /// 各コントロールの値が読み取り専用かどうかを取得または設定します。
        /// </summary>
        [Description("各コントロールの値が読み取り専用かどうかを示します。")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get => this._readOnly;
            set
            {
                // If the linked ConditionCtrl is read-only, any assignment is coerced to true, so
                // false cannot be set. This check runs only when ReadOnly is assigned; linking a
                // different ConditionControl later does not re-evaluate it.
                if ((this.ConditionControl != null) && this.ConditionControl.ReadOnly) { value = true; }
                if (value == this._readOnly) { return; }

                this._readOnly = value;
                this.UpdateByReadOnly();
            }
        }

        /// <summary>
        /// ゲート抵抗 (ターン On 時) の値を取得または設定します。
        /// </summary>
        [Description("ゲート抵抗 (ターン On 時) の値です。")]
        [DefaultValue("")]
        public string RgOnValue
        {
            get => this._rgOnValue;
            set
            {
                // Null becomes "" and the sentinel "9999" becomes "-", before the equality check.
                // Example: assigning "9999" stores "-", the box shows "-" and becomes read-only,
                // and assigning "9999" again is a no-op.
                if (value == (string)null) { value = string.Empty; }
                else if (value == "9999") {value = "-";}
                // The equality check also stops the echo loop. UpdateByRgOnValue sets the box
                // text, whose TextChanged calls this setter with the value already stored, which
                // returns here.
                if (value == this._rgOnValue) { return; }

                this._rgOnValue = value;
                this.UpdateByRgOnValue();
                this.OnPropertyChanged("RgOnValue");
            }
        }

        /// <summary>
        /// ゲート抵抗 (ターン Off 時) の値を取得または設定します。
        /// </summary>
        [Description("ゲート抵抗 (ターン Off 時) の値です。")]
        [DefaultValue("")]
        public string RgOffValue
        {
            get => this._rgOffValue;
            set
            {
                // Same normalisation and sentinel handling as RgOnValue, applied to the turn-off
                // gate resistance.
                if (value == (string)null) { value = string.Empty; }
                else if (value == "9999") {value = "-";}

                if (value == this._rgOffValue) { return; }

                this._rgOffValue = value;
                this.UpdateByRgOffValue();
                this.OnPropertyChanged("RgOffValue");
            }
        }

        /// <summary>
        /// Rth(Tr)の値を取得または設定します。
        /// </summary>
        [Description("Rth(Tr)の値です。")]
        [DefaultValue("")]
        public string RthTrValue
        {
            get => this._rthTrValue;
            set
            {
                // Rth values only normalise null to ""; no sentinel applies to them. The equality
                // check stops the echo from the box's TextChanged.
                if (value == (string)null) { value = string.Empty; }

                if (value == this._rthTrValue) { return; }

                this._rthTrValue = value;
                this.UpdateByRthTrValue();
                this.OnPropertyChanged("RthTrValue");
            }
        }

        /// <summary>
        /// Rth(Di)の値を取得または設定します。
        /// </summary>
        [Description("Rth(Di)の値です。")]
        [DefaultValue("")]
        public string RthDiValue
        {
            get => this._rthDiValue;
            set
            {
                if (value == (string)null) { value = string.Empty; }

                if (value == this._rthDiValue) { return; }

                this._rthDiValue = value;
                this.UpdateByRthDiValue();
                this.OnPropertyChanged("RthDiValue");
            }
        }

        /// <summary>
        /// Rth(c-s)の値を取得または設定します。
        /// </summary>
        [Description("Rth(c-s)の値です。")]
        [DefaultValue("")]
        public string RthCSValue
        {
            get => this._rthCSValue;
            set
            {
                if (value == (string)null) { value = string.Empty; }

                if (value == this._rthCSValue) { return; }

                this._rthCSValue = value;
                this.UpdateByRthCSValue();
                this.OnPropertyChanged("RthCSValue");
            }
        }

        /// <summary>
        /// 一部項目の表示制御をどうするかを示す値
        /// </summary>
        [Description("一部項目の表示制御をどうするか示す値")]
        [DefaultValue(true)]
        public bool V_Flg
        {
            get => this._V_Flg;
            set
            {
                // No equality check: every assignment reapplies the visibility and row styles,
                // even if the value is unchanged.
                this._V_Flg = value;
                this.TrDiCS_VisChg(this._V_Flg);
            }
        }

        /// <summary>
        /// 計算条件ウィジェットを取得または設定します。
        /// </summary>
        public ConditionCtrl ConditionControl
        {
            get => this._conditionControl;
            set
            {
                // Compares by reference, and only stores the link. ReadOnly is not recomputed
                // here; the link takes effect at the next ReadOnly assignment.
                if ((object)value == (object)this._conditionControl) { return; }
                this._conditionControl = value;
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// Typed text goes through the property setter, so "9999" typed by the user is turned into
        /// "-" and written back to the box.
        /// </summary>
        private void RgOnValueTextBox_TextChanged(object sender, System.EventArgs e)
        {
            this.RgOnValue = this._txtRgOnValue.Text;
        }

        private void RgOffValueTextBox_TextChanged(object sender, System.EventArgs e)
        {
            this.RgOffValue = this._txtRgOffValue.Text;
        }

        private void _txtRthTrValue_TextChanged(object sender, EventArgs e)
        {
            this.RthTrValue = this._txtRthTrValue.Text;
        }

        private void _txtRthDiValue_TextChanged(object sender, EventArgs e)
        {
            this.RthDiValue = this._txtRthDiValue.Text;
        }

        private void _txtRthCSValue_TextChanged(object sender, EventArgs e)
        {
            this.RthCSValue = this._txtRthCSValue.Text;
        }

        /// <summary>
        /// Rth 関連項目の表示・非表示を切り替えます。
        /// </summary>
        private void TrDiCS_VisChg(bool V_Flg) {
            // Hides or shows the label, box and unit of rows 4, 6 and 8. The Rg rows 0 and 2 are
            // always visible.
            this._lblRthTrValue.Visible = V_Flg;
            this._txtRthTrValue.Visible = V_Flg;
            this._lblRthTrValueUnit.Visible = V_Flg;
            this._lblRthDiValue.Visible = V_Flg;
            this._txtRthDiValue.Visible = V_Flg;
            this._lblRthDiValueUnit.Visible = V_Flg;
            this._lblRthCSValue.Visible = V_Flg;
            this._txtRthCSValue.Visible = V_Flg;
            this._lblRthCSValueUnit.Visible = V_Flg;

            // When shown, spacer rows 3, 5 and 7 go back to fixed 8-pixel heights. When hidden,
            // they switch to AutoSize, and because they are empty they collapse. The auto-sized
            // rows holding the hidden controls also collapse, so the GrowAndShrink group box
            // shrinks to just the Rg rows.
            if (V_Flg)
            {
                _tlpnlMain.RowStyles[3].SizeType = System.Windows.Forms.SizeType.Absolute;
                _tlpnlMain.RowStyles[5].SizeType = System.Windows.Forms.SizeType.Absolute;
                _tlpnlMain.RowStyles[7].SizeType = System.Windows.Forms.SizeType.Absolute;
                _tlpnlMain.RowStyles[3].Height = 8;
                _tlpnlMain.RowStyles[5].Height = 8;
                _tlpnlMain.RowStyles[7].Height = 8;
            }
            else
            {
                _tlpnlMain.RowStyles[3].SizeType = System.Windows.Forms.SizeType.AutoSize;
                _tlpnlMain.RowStyles[5].SizeType = System.Windows.Forms.SizeType.AutoSize;
                _tlpnlMain.RowStyles[7].SizeType = System.Windows.Forms.SizeType.AutoSize;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Number プロパティの値が変化したときに呼び出されます。
        /// </summary>
        private void UpdateByNumber() { }

        /// <summary>
        /// Label プロパティの値が変化したときに呼び出されます。
        /// </summary>
        private void UpdateByLabel()
        {
            // Formats the group box caption from a resource pattern and Label. For example, Label
            // 2 is substituted into the pattern's placeholder.
            this._grpMain.Text = string.Format(Resources.ConditionCtrl_grpTr, this.Label);
        }

        /// <summary>
        /// ReadOnly プロパティの値が変化したときに呼び出されます。
        /// </summary>
        public void UpdateByReadOnly()
        {
            // Every box takes the panel-wide ReadOnly value here, but an Rg box showing "-" or
            // locked by updateReadOnlyFlag stays read-only.
            this._txtRgOnValue.ReadOnly      = this.ReadOnly || this.RgOnValue == "-" || updateReadOnlyFlag;
            // updateReadOnlyFlag is a plain field with no setter. Changing it has no effect on the
            // boxes until this method runs or an Rg value changes.
            this._txtRgOffValue.ReadOnly     = this.ReadOnly || this.RgOffValue == "-" || updateReadOnlyFlag;
            // The Rth boxes follow only ReadOnly; neither "-" nor updateReadOnlyFlag applies to
            // them.
            this._txtRthTrValue.ReadOnly     = this.ReadOnly;
            this._txtRthDiValue.ReadOnly     = this.ReadOnly;
            this._txtRthCSValue.ReadOnly     = this.ReadOnly;
        }

        /// <summary>
        /// RgOnValue プロパティの値が変化したときに呼び出されます。
        /// </summary>
        private void UpdateByRgOnValue()
        {
            // Writing Text fires the box's TextChanged, which calls the RgOnValue setter with the
            // same value, and the setter returns at its equality check.
            this._txtRgOnValue.Text = this.RgOnValue;

            // "-" locks the box regardless of ReadOnly, so returning early keeps the later lines
            // from unlocking it.
            if (this.RgOnValue == "-")
            {
                this._txtRgOnValue.ReadOnly = true;
                return;
            }

            // This reaches the same result as the expression in UpdateByReadOnly: locked if
            // ReadOnly is true or updateReadOnlyFlag is set.
            this._txtRgOnValue.ReadOnly = this.ReadOnly;

            // チャート在りの場合にフラグにより無効とする
            if (updateReadOnlyFlag) { this._txtRgOnValue.ReadOnly = true; }
        }

        /// <summary>
        /// RgOffValue プロパティの値が変化したときに呼び出されます。
        /// </summary>
        private void UpdateByRgOffValue()
        {
            // Mirrors UpdateByRgOnValue for the turn-off box: echo the text, lock on "-",
            // otherwise follow ReadOnly and updateReadOnlyFlag.
            this._txtRgOffValue.Text = this.RgOffValue;

            if (this.RgOffValue == "-")
            {
                this._txtRgOffValue.ReadOnly = true;
                return;
            }

            this._txtRgOffValue.ReadOnly = this.ReadOnly;

            // チャート在りの場合にフラグにより無効とする
            if (updateReadOnlyFlag) { this._txtRgOffValue.ReadOnly = true; }
        }

        /// <summary>
        /// RthTrValue プロパティの値が変化したときに呼び出されます。
        /// </summary>
        private void UpdateByRthTrValue()
        {
            // Writing the text re-enters the RthTrValue setter through TextChanged, which stops at
            // its equality check. The same holds for the other two Rth boxes.
            this._txtRthTrValue.Text = this.RthTrValue;
        }

        /// <summary>
        /// RthDiValue プロパティの値が変化したときに呼び出されます。
        /// </summary>
        private void UpdateByRthDiValue()
        {
            this._txtRthDiValue.Text = this.RthDiValue;
        }

        /// <summary>
        /// RthCSValue プロパティの値が変化したときに呼び出されます。
        /// </summary>
        private void UpdateByRthCSValue()
        {
            this._txtRthCSValue.Text = this.RthCSValue;
        }

        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed when disposing is true. The base call then
            // releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this._grpMain = new System.Windows.Forms.GroupBox();
            this._tlpnlMain = new System.Windows.Forms.TableLayoutPanel();
            this._lblRthCSValueUnit = new System.Windows.Forms.Label();
            this._txtRthCSValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblRthCSValue = new System.Windows.Forms.Label();
            this._lblRthDiValue = new System.Windows.Forms.Label();
            this._txtRthDiValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblRthDiValueUnit = new System.Windows.Forms.Label();
            this._lblRthTrValueUnit = new System.Windows.Forms.Label();
            this._lblRgOnValue = new System.Windows.Forms.Label();
            this._lblRgOffValue = new System.Windows.Forms.Label();
            this._lblRgOffValueUnit = new System.Windows.Forms.Label();
            this._txtRthTrValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblRgOnValueUnit = new System.Windows.Forms.Label();
            this._txtRgOnValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtRgOffValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblRthTrValue = new System.Windows.Forms.Label();
            this._grpMain.SuspendLayout();
            this._tlpnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpMain
            // 
            this._grpMain.AutoSize = true;
            this._grpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._grpMain.Controls.Add(this._tlpnlMain);
            this._grpMain.Location = new System.Drawing.Point(0, 0);
            this._grpMain.Margin = new System.Windows.Forms.Padding(0);
            this._grpMain.Name = "_grpMain";
            this._grpMain.Size = new System.Drawing.Size(257, 351);
            this._grpMain.TabIndex = 3;
            this._grpMain.TabStop = false;
            this._grpMain.Text = "grpMain";
            // 
            // _tlpnlMain
            // 
            this._tlpnlMain.AutoSize = true;
            this._tlpnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tlpnlMain.ColumnCount = 5;
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this._tlpnlMain.Controls.Add(this._lblRthCSValueUnit, 4, 8);
            this._tlpnlMain.Controls.Add(this._txtRthCSValue, 2, 8);
            this._tlpnlMain.Controls.Add(this._lblRthCSValue, 0, 8);
            this._tlpnlMain.Controls.Add(this._lblRthDiValue, 0, 6);
            this._tlpnlMain.Controls.Add(this._txtRthDiValue, 2, 6);
            this._tlpnlMain.Controls.Add(this._lblRthDiValueUnit, 4, 6);
            this._tlpnlMain.Controls.Add(this._lblRthTrValueUnit, 4, 4);
            this._tlpnlMain.Controls.Add(this._lblRgOnValue, 0, 0);
            this._tlpnlMain.Controls.Add(this._lblRgOffValue, 0, 2);
            this._tlpnlMain.Controls.Add(this._lblRgOffValueUnit, 4, 2);
            this._tlpnlMain.Controls.Add(this._txtRthTrValue, 2, 4);
            this._tlpnlMain.Controls.Add(this._lblRgOnValueUnit, 4, 0);
            this._tlpnlMain.Controls.Add(this._txtRgOnValue, 2, 0);
            this._tlpnlMain.Controls.Add(this._txtRgOffValue, 2, 2);
            this._tlpnlMain.Controls.Add(this._lblRthTrValue, 0, 4);
            this._tlpnlMain.Location = new System.Drawing.Point(10, 25);
            this._tlpnlMain.Name = "_tlpnlMain";
            this._tlpnlMain.RowCount = 9;
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.Size = new System.Drawing.Size(241, 302);
            this._tlpnlMain.TabIndex = 1;
            // 
            // _lblRthCSValueUnit
            // 
            this._lblRthCSValueUnit.AutoSize = true;
            this._lblRthCSValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRthCSValueUnit.Location = new System.Drawing.Point(180, 248);
            this._lblRthCSValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblRthCSValueUnit.Name = "_lblRthCSValueUnit";
            this._lblRthCSValueUnit.Size = new System.Drawing.Size(61, 54);
            this._lblRthCSValueUnit.TabIndex = 1;
            this._lblRthCSValueUnit.Text = "lblRthCSValueUnit";
            this._lblRthCSValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _txtRthCSValue
            // 
            this._txtRthCSValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtRthCSValue.Location = new System.Drawing.Point(75, 248);
            this._txtRthCSValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtRthCSValue.Name = "_txtRthCSValue";
            this._txtRthCSValue.Size = new System.Drawing.Size(100, 25);
            this._txtRthCSValue.TabIndex = 2;
            this._txtRthCSValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtRthCSValue.TextChanged += new System.EventHandler(this._txtRthCSValue_TextChanged);
            // 
            // _lblRthCSValue
            // 
            this._lblRthCSValue.AutoSize = true;
            this._lblRthCSValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRthCSValue.Location = new System.Drawing.Point(0, 248);
            this._lblRthCSValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblRthCSValue.Name = "_lblRthCSValue";
            this._lblRthCSValue.Size = new System.Drawing.Size(70, 54);
            this._lblRthCSValue.TabIndex = 1;
            this._lblRthCSValue.Text = "_lblRthCSValue";
            this._lblRthCSValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblRthDiValue
            // 
            this._lblRthDiValue.AutoSize = true;
            this._lblRthDiValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRthDiValue.Location = new System.Drawing.Point(0, 186);
            this._lblRthDiValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblRthDiValue.Name = "_lblRthDiValue";
            this._lblRthDiValue.Size = new System.Drawing.Size(70, 54);
            this._lblRthDiValue.TabIndex = 1;
            this._lblRthDiValue.Text = "lblRthDiValue";
            this._lblRthDiValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtRthDiValue
            // 
            this._txtRthDiValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtRthDiValue.Location = new System.Drawing.Point(75, 186);
            this._txtRthDiValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtRthDiValue.Name = "_txtRthDiValue";
            this._txtRthDiValue.Size = new System.Drawing.Size(100, 25);
            this._txtRthDiValue.TabIndex = 2;
            this._txtRthDiValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtRthDiValue.TextChanged += new System.EventHandler(this._txtRthDiValue_TextChanged);
            // 
            // _lblRthDiValueUnit
            // 
            this._lblRthDiValueUnit.AutoSize = true;
            this._lblRthDiValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRthDiValueUnit.Location = new System.Drawing.Point(180, 186);
            this._lblRthDiValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblRthDiValueUnit.Name = "_lblRthDiValueUnit";
            this._lblRthDiValueUnit.Size = new System.Drawing.Size(61, 54);
            this._lblRthDiValueUnit.TabIndex = 1;
            this._lblRthDiValueUnit.Text = "lblRthDiValueUnit";
            this._lblRthDiValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblRthTrValueUnit
            // 
            this._lblRthTrValueUnit.AutoSize = true;
            this._lblRthTrValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRthTrValueUnit.Location = new System.Drawing.Point(180, 124);
            this._lblRthTrValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblRthTrValueUnit.Name = "_lblRthTrValueUnit";
            this._lblRthTrValueUnit.Size = new System.Drawing.Size(61, 54);
            this._lblRthTrValueUnit.TabIndex = 1;
            this._lblRthTrValueUnit.Text = "lblRthTrValueUnit";
            this._lblRthTrValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblRgOnValue
            // 
            this._lblRgOnValue.AutoSize = true;
            this._lblRgOnValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRgOnValue.Location = new System.Drawing.Point(0, 0);
            this._lblRgOnValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblRgOnValue.Name = "_lblRgOnValue";
            this._lblRgOnValue.Size = new System.Drawing.Size(70, 54);
            this._lblRgOnValue.TabIndex = 0;
            this._lblRgOnValue.Text = "lblRgOnValue";
            this._lblRgOnValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblRgOffValue
            // 
            this._lblRgOffValue.AutoSize = true;
            this._lblRgOffValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRgOffValue.Location = new System.Drawing.Point(0, 62);
            this._lblRgOffValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblRgOffValue.Name = "_lblRgOffValue";
            this._lblRgOffValue.Size = new System.Drawing.Size(70, 54);
            this._lblRgOffValue.TabIndex = 0;
            this._lblRgOffValue.Text = "lblRgOffValue";
            this._lblRgOffValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblRgOffValueUnit
            // 
            this._lblRgOffValueUnit.AutoSize = true;
            this._lblRgOffValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRgOffValueUnit.Location = new System.Drawing.Point(180, 62);
            this._lblRgOffValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblRgOffValueUnit.Name = "_lblRgOffValueUnit";
            this._lblRgOffValueUnit.Size = new System.Drawing.Size(61, 54);
            this._lblRgOffValueUnit.TabIndex = 0;
            this._lblRgOffValueUnit.Text = "lblRgOffValueUnit";
            this._lblRgOffValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _txtRthTrValue
            // 
            this._txtRthTrValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtRthTrValue.Location = new System.Drawing.Point(75, 124);
            this._txtRthTrValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtRthTrValue.Name = "_txtRthTrValue";
            this._txtRthTrValue.Size = new System.Drawing.Size(100, 25);
            this._txtRthTrValue.TabIndex = 2;
            this._txtRthTrValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtRthTrValue.TextChanged += new System.EventHandler(this._txtRthTrValue_TextChanged);
            // 
            // _lblRgOnValueUnit
            // 
            this._lblRgOnValueUnit.AutoSize = true;
            this._lblRgOnValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRgOnValueUnit.Location = new System.Drawing.Point(180, 0);
            this._lblRgOnValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblRgOnValueUnit.Name = "_lblRgOnValueUnit";
            this._lblRgOnValueUnit.Size = new System.Drawing.Size(61, 54);
            this._lblRgOnValueUnit.TabIndex = 0;
            this._lblRgOnValueUnit.Text = "lblRgOnValueUnit";
            this._lblRgOnValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _txtRgOnValue
            // 
            this._txtRgOnValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtRgOnValue.Location = new System.Drawing.Point(75, 0);
            this._txtRgOnValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtRgOnValue.Name = "_txtRgOnValue";
            this._txtRgOnValue.Size = new System.Drawing.Size(100, 25);
            this._txtRgOnValue.TabIndex = 1;
            this._txtRgOnValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtRgOnValue.TextChanged += new System.EventHandler(this.RgOnValueTextBox_TextChanged);
            // 
            // _txtRgOffValue
            // 
            this._txtRgOffValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtRgOffValue.Location = new System.Drawing.Point(75, 62);
            this._txtRgOffValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtRgOffValue.Name = "_txtRgOffValue";
            this._txtRgOffValue.Size = new System.Drawing.Size(100, 25);
            this._txtRgOffValue.TabIndex = 2;
            this._txtRgOffValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtRgOffValue.TextChanged += new System.EventHandler(this.RgOffValueTextBox_TextChanged);
            // 
            // _lblRthTrValue
            // 
            this._lblRthTrValue.AutoSize = true;
            this._lblRthTrValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRthTrValue.Location = new System.Drawing.Point(0, 124);
            this._lblRthTrValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblRthTrValue.Name = "_lblRthTrValue";
            this._lblRthTrValue.Size = new System.Drawing.Size(70, 54);
            this._lblRthTrValue.TabIndex = 1;
            this._lblRthTrValue.Text = "lblRthTrValue";
            this._lblRthTrValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TransistorConditionCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._grpMain);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "TransistorConditionCtrl";
            this.Size = new System.Drawing.Size(257, 351);
            this._grpMain.ResumeLayout(false);
            this._grpMain.PerformLayout();
            this._tlpnlMain.ResumeLayout(false);
            this._tlpnlMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
