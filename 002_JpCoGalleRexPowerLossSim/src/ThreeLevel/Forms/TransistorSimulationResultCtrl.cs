/*
 * A Windows Forms user control that shows one transistor's simulation results as read-only numeric
 * text boxes in a table, each with a caption on the left and, for some rows, a unit on the right.
 * Callers push results in as strings through the value properties, which write straight into the
 * text boxes; the control itself does no calculation. Label and Module together decide the caption
 * texts through UpdateByLabel. Module's IsUnited flag also shows or hides the DC (S-D) and Err
 * rows. The constructor fills the fixed captions from resources and then runs every update method,
 * so the captions are valid before any caller sets a property.
 */
namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Jp.Co.GalleRex.PowerLossSim.Forms;
    using Models;
    using ThreeLevel.Properties;

    /// <summary>
    ///     トランジスターのシミュレーション結果を表示するためのユーザー コントロールです。
    /// </summary>
    public class TransistorSimulationResultCtrl : BaseCtrl
    {
        #region Constructors

        /// <summary>
        ///     <see cref="TransistorSimulationResultCtrl"/> クラスの既定のインスタンスを初期化します。
        /// </summary>
        public TransistorSimulationResultCtrl()
        {
            // Must run first: every label and text box touched below is created here, and using
            // them earlier would throw NullReferenceException.
            this.InitializeComponent();

            // When DesignMode is true the control returns here, so the designer keeps the
            // placeholder texts assigned in InitializeComponent and skips the resource lookups and
            // update calls.
            if (this.DesignMode)
            {
                return;
            }

            // These captions and units depend on neither Label nor Module, so they are set once
            // here. The P and Tj captions are left to UpdateByLabel because they embed the label
            // number.
            this._lblPValueUnit.Text = ThreeLevel.Properties.Resources.Unit_WattPerTr;
            this._lblSwValue.Text = ThreeLevel.Properties.Resources.SimulationResultCtrl_lblSwValue;
            this._lblDcValue.Text = ThreeLevel.Properties.Resources.SimulationResultCtrl_lblDcValue;
            this._lblSwOnValue.Text = ThreeLevel.Properties.Resources.TransistorSimulationResultCtrl_lblSwOnValue;
            this._lblSwOffValue.Text = ThreeLevel.Properties.Resources.TransistorSimulationResultCtrl_lblSwOffValue;
            this._lblDCSDValue.Text = ThreeLevel.Properties.Resources.TransistorSimulationResultCtrl_lblDCSDValue;
            this._lblErrValue.Text = ThreeLevel.Properties.Resources.TransistorSimulationResultCtrl_lblErrValue;
            this._lblTsValue.Text = ThreeLevel.Properties.Resources.ConditionCtrl_lblTsValue;
            this._lblTsValueUnit.Text = ThreeLevel.Properties.Resources.Unit_DegreeCelsius;
            this._lblTcValue.Text = ThreeLevel.Properties.Resources.ConditionCtrl_lblTcValue;
            this._lblTcValueUnit.Text = ThreeLevel.Properties.Resources.Unit_DegreeCelsius;
            this._lblTjCAveValueUnit.Text = ThreeLevel.Properties.Resources.Unit_Kelvin;
            this._lblTjAveValueUnit.Text = ThreeLevel.Properties.Resources.Unit_DegreeCelsius;
            this._lblTjCMaxValueUnit.Text = ThreeLevel.Properties.Resources.Unit_Kelvin;
            this._lblTjMaxValueUnit.Text = ThreeLevel.Properties.Resources.Unit_DegreeCelsius;

            // The result boxes are given the system Control colour explicitly. _txtDCSDValue and
            // _txtErrValue are not in this list and keep the colour they already have.
            this._txtPValue.BackColor = SystemColors.Control;
            this._txtSwValue.BackColor = SystemColors.Control;
            this._txtDcValue.BackColor = SystemColors.Control;
            this._txtSwOnValue.BackColor = SystemColors.Control;
            this._txtSwOffValue.BackColor = SystemColors.Control;
            this._txtTsValue.BackColor = SystemColors.Control;
            this._txtTcValue.BackColor = SystemColors.Control;
            this._txtTjCAveValue.BackColor = SystemColors.Control;
            this._txtTjAveValue.BackColor = SystemColors.Control;
            this._txtTjCMaxValue.BackColor = SystemColors.Control;
            this._txtTjMaxValue.BackColor = SystemColors.Control;

            // The backing fields start at 0, 0, false and null. Number and Label change from 0 to
            // 1, so their setters run. ShowAlert false equals the field, so its setter returns
            // early. The Module setter has no equality check and always reruns UpdateByLabel.
            this.Number = 1;
            this.Label = 1;
            this.ShowAlert = false;
            this.Module = null;

            // These explicit calls make each update method run at least once whatever the setters
            // above skipped; in particular UpdateByShowAlert, whose setter returned early.
            this.UpdateByNumber();
            // Label is assigned 1 above, so these texts are formatted with 1 until a caller
            // changes Label.
            this.UpdateByLabel();
            this.UpdateByShowAlert();
        }

        #endregion

        #region Fields

        private static readonly Color AlertColor = Color.Red;

        /// <summary>
        /// Starts at 0, which the Number setter never accepts, so the constructor's first
        /// assignment always counts as a change.
        /// </summary>
        private int _number;

        /// <summary>
        /// Also starts at 0 and can only ever hold 1 or more after construction; UpdateByLabel
        /// formats captions from it through the Label property.
        /// </summary>
        private int _label;

        private bool _showAlert;

        /// <summary>
        /// Null until a caller assigns a module. While it is null, UpdateByLabel picks the
        /// non-MOSFET captions and the DC (S-D) and Err rows keep their current visibility.
        /// </summary>
        private ModuleEntity _module;

        /// <summary>
        /// Dispose releases this container when it is set. InitializeComponent as written never
        /// assigns it, so it stays null and the null check in Dispose skips it.
        /// </summary>
        private IContainer components;
        private Label _lblPValue;
        private NumericTextBox _txtPValue;
        private Label _lblPValueUnit;
        private Label _lblSwValue;
        private NumericTextBox _txtSwValue;
        private Label _lblDcValue;
        private NumericTextBox _txtDcValue;
        private Label _lblSwOnValue;
        private NumericTextBox _txtSwOnValue;
        private Label _lblSwOffValue;
        private NumericTextBox _txtSwOffValue;
        private Label _lblTjCAveValue;
        private NumericTextBox _txtTjCAveValue;
        private Label _lblTjAveValue;
        private NumericTextBox _txtTjAveValue;
        private NumericTextBox _txtTjCMaxValue;
        private Label _lblTjCMaxValue;
        private NumericTextBox _txtTjMaxValue;
        private Label _lblTjMaxValue;
        private Label _lblTjCAveValueUnit;
        private Label _lblTjAveValueUnit;
        private Label _lblTjCMaxValueUnit;
        private Label _lblTjMaxValueUnit;
        private TableLayoutPanel _tlpnlMain;
        private Label _lblTsValue;
        private Label _lblTcValue;
        private Label _lblTsValueUnit;
        private Label _lblTcValueUnit;
        private NumericTextBox _txtTsValue;
        private NumericTextBox _txtTcValue;
        private Label _lblDCSDValue;
        private Label _lblErrValue;
        private NumericTextBox _txtDCSDValue;
        private NumericTextBox _txtErrValue;
        /// <summary>
        /// Empty spacer panels in table rows 11 and 13, directly above the DC (S-D) and Err rows.
        /// They are shown and hidden together with those rows.
        /// </summary>
        private Panel _pnlDCSDValueUpperSpace;
        private Panel _pnlErrValueUpperSpace;

        #endregion

        #region Properties

        /// <summary>
        ///     トランジスターの番号を取得または設定します。
        /// </summary>
        [Description("トランジスターの番号です。")]
        [DefaultValue(1)]
        public Int32 Number
        {
            get
            {
                return this._number;
            }

            set
            {
                // Zero and negative values throw ArgumentOutOfRangeException before any state
                // changes, so _number stays at its previous value.
                if (value < 1)
                    throw new ArgumentOutOfRangeException("Number", value, "1 より小さい値です。");

                // An unchanged value returns early, so UpdateByNumber runs only on a real change.
                if (value == this._number)
                    return;

                this._number = value;

                this.UpdateByNumber();
            }
        }

        /// <summary>
        ///     トランジスターのラベルを取得または設定します。
        /// </summary>
        [Description("トランジスターのラベルです。")]
        [DefaultValue(1)]
        public Int32 Label
        {
            get
            {
                return this._label;
            }

            set
            {
                // Same lower bound as Number. The value ends up in caption text such as the P and
                // Tj labels, so 0 or a negative number is rejected here.
                if (value < 1)
                    throw new ArgumentOutOfRangeException("Label", value, "1 より小さい値です。");

                // Setting 3 when Label is already 3 does nothing. Going from 2 to 3 reformats the
                // P and Tj captions through UpdateByLabel.
                if (value == this._label)
                    return;

                this._label = value;

                this.UpdateByLabel();
            }
        }

        /// <summary>
        ///     警告を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        /// 
        /// <value>
        ///     表示するかどうかを示す値。<c>true</c> の場合は表示、そうでない場合は、表示しません。
        /// </value>
        /// 
        [Description("警告を表示するかどうかを示します。")]
        [DefaultValue(false)]
        public Boolean ShowAlert
        {
            get
            {
                return this._showAlert;
            }

            set
            {
                // UpdateByShowAlert runs only when the flag actually flips.
                if (value == this._showAlert)
                    return;

                this._showAlert = value;

                this.UpdateByShowAlert();
            }
        }

        /// <summary>
        ///     P の値を取得または設定します。
        /// </summary>
        [Description("P の値です。")]
        [DefaultValue("")]
        public String PValue
        {
            get
            {
                return this._txtPValue.Text;
            }

            set
            {
                // Each value property is a plain pass-through: the string is shown exactly as
                // given, with no parsing or formatting. The write is skipped when the text already
                // matches.
                if (value == this._txtPValue.Text)
                    return;

                this._txtPValue.Text = value;
            }
        }

        /// <summary>
        ///     SW の値を取得または設定します。
        /// </summary>
        [Description("SW の値です。")]
        [DefaultValue("")]
        public String SwValue
        {
            get
            {
                return this._txtSwValue.Text;
            }

            set
            {
                if (value == this._txtSwValue.Text)
                    return;

                this._txtSwValue.Text = value;
            }
        }

        /// <summary>
        ///     DC の値を取得または設定します。
        /// </summary>
        [Description("DC の値です。")]
        [DefaultValue("")]
        public String DcValue
        {
            get
            {
                return this._txtDcValue.Text;
            }

            set
            {
                if (value == this._txtDcValue.Text)
                    return;

                this._txtDcValue.Text = value;
            }
        }

        /// <summary>
        ///     SW (on) の値を取得または設定します。
        /// </summary>
        [Description("SW (on) の値です。")]
        [DefaultValue("")]
        public String SwOnValue
        {
            get
            {
                return this._txtSwOnValue.Text;
            }

            set
            {
                if (value == this._txtSwOnValue.Text)
                    return;

                this._txtSwOnValue.Text = value;
            }
        }

        /// <summary>
        ///     SW (off) の値を取得または設定します。
        /// </summary>
        [Description("SW (off) の値です。")]
        [DefaultValue("")]
        public String SwOffValue
        {
            get
            {
                return this._txtSwOffValue.Text;
            }

            set
            {
                if (value == this._txtSwOffValue.Text)
                    return;

                this._txtSwOffValue.Text = value;
            }
        }

        /// <summary>
        ///     DC (S-D) の値を取得または設定します。
        /// </summary>
        [Description("DC (S-D) の値です。")]
        [DefaultValue("")]
        public String DCSDValue
        {
            get
            {
                return this._txtDCSDValue.Text;
            }

            set
            {
                if (value == this._txtDCSDValue.Text)
                    return;

                this._txtDCSDValue.Text = value;
            }
        }

        /// <summary>
        ///     Err の値を取得または設定します。
        /// </summary>
        [Description("Err の値です。")]
        [DefaultValue("")]
        public String ErrValue
        {
            get
            {
                return this._txtErrValue.Text;
            }

            set
            {
                if (value == this._txtErrValue.Text)
                    return;

                this._txtErrValue.Text = value;
            }
        }

        /// <summary>
        ///     Ts の値を取得または設定します。
        /// </summary>
        [Description("Ts の値です。")]
        [DefaultValue("")]
        public String TsValue
        {
            get
            {
                return this._txtTsValue.Text;
            }

            set
            {
                if (value == this._txtTsValue.Text)
                    return;

                this._txtTsValue.Text = value;
            }
        }

        /// <summary>
        ///     Tc の値を取得または設定します。
        /// </summary>
        [Description("Tc の値です。")]
        [DefaultValue("")]
        public String TcValue
        {
            get
            {
                return this._txtTcValue.Text;
            }

            set
            {
                if (value == this._txtTcValue.Text)
                    return;

                // Only Tc converts commas to periods, so "25,5" is shown as "25.5". The equality
                // test above compares the caller's unconverted string. A null value fails that
                // test, because the box text is never null, and then throws NullReferenceException
                // here.
                value = value.Replace(",", ".");

                this._txtTcValue.Text = value;
            }
        }

        /// <summary>
        ///     Tj-c Ave の値を取得または設定します。
        /// </summary>
        [Description("Tj-c Ave の値です。")]
        [DefaultValue("")]
        public String TjCAveValue
        {
            get
            {
                return this._txtTjCAveValue.Text;
            }

            set
            {
                if (value == this._txtTjCAveValue.Text)
                    return;

                this._txtTjCAveValue.Text = value;
            }
        }

        /// <summary>
        ///     Tj Ave の値を取得または設定します。
        /// </summary>
        [Description("Tj Ave の値です。")]
        [DefaultValue("")]
        public String TjAveValue
        {
            get
            {
                return this._txtTjAveValue.Text;
            }

            set
            {
                if (value == this._txtTjAveValue.Text)
                    return;

                this._txtTjAveValue.Text = value;
            }
        }

        /// <summary>
        ///     Tj-c Max の値を取得または設定します。
        /// </summary>
        [Description("Tj-c Max の値です。")]
        [DefaultValue("")]
        public String TjCMaxValue
        {
            get
            {
                return this._txtTjCMaxValue.Text;
            }

            set
            {
                if (value == this._txtTjCMaxValue.Text)
                    return;

                this._txtTjCMaxValue.Text = value;
            }
        }

        /// <summary>
        ///     Tj Max の値を取得または設定します。
        /// </summary>
        [Description("Tj Max の値です。")]
        [DefaultValue("")]
        public String TjMaxValue
        {
            get
            {
                return this._txtTjMaxValue.Text;
            }

            set
            {
                if (value == this._txtTjMaxValue.Text)
                    return;

                this._txtTjMaxValue.Text = value;
            }
        }

        /// <summary>
        ///     モジュールの情報を取得または設定します。
        /// </summary>
        /// <value>
        ///     モジュールの情報。
        /// </value>
        public ModuleEntity Module
        {
            get
            {
                return this._module;
            }

            set
            {
                // There is no equality check: assigning the same module again still refreshes the
                // captions and the row visibility.
                this._module = value;

                // Captions are refreshed before the null return below, so clearing the module
                // still switches them to the non-MOSFET texts.
                this.UpdateByLabel();

                // With a null module the DC (S-D) and Err rows keep whatever visibility the last
                // non-null module gave them. Before any module is set, they show as laid out in
                // InitializeComponent.
                if (value == null)
                    return;

                // IsUnited true shows the caption, value box and spacer of both the DC (S-D) and
                // Err rows; false hides all six. Table rows 11 to 14 use auto-size styles, so
                // hiding their contents lets the auto-sized panel shrink.
                var visible = value.IsUnited;
                this._lblDCSDValue.Visible = visible;
                this._txtDCSDValue.Visible = visible;
                this._pnlDCSDValueUpperSpace.Visible = visible;
                this._lblErrValue.Visible = visible;
                this._txtErrValue.Visible = visible;
                this._pnlErrValueUpperSpace.Visible = visible;
            }
        }

        #endregion

        /// <summary>
        ///     <see cref="Number"/> プロパティの変更に伴う更新処理を行います。
        /// </summary>
        private void UpdateByNumber()
        {
        }

        /// <summary>
        ///     <see cref="Label"/> プロパティの変更に伴う更新処理を行います。
        /// </summary>
        private void UpdateByLabel()
        {
            // A null module takes the else branch, so the labels fall back to the non-MOSFET
            // texts. Setting Module reruns this method, so the device-type texts follow the
            // current module.
            if (this.Module != null && this.Module.SwitchingElement == SwitchingElement.MOSFET)
            {
                // For a MOSFET, the label number gets " (D-S)" appended before formatting. With
                // Label 2 the format argument is "2 (D-S)". The same caption control also switches
                // to the DC (S-D) resource text.
                this._lblPValue.Text = string.Format(ThreeLevel.Properties.Resources.TransistorSimulationResultCtrl_lblPValue, (this.Label + " (D-S)"));
                this._lblDCSDValue.Text = ThreeLevel.Properties.Resources.TransistorSimulationResultCtrl_lblDCSDValue;
            }
            else
            {
                // Other switching elements pass the bare number, for example 2. The shared caption
                // control shows the DC Di resource text instead.
                this._lblPValue.Text = string.Format(ThreeLevel.Properties.Resources.TransistorSimulationResultCtrl_lblPValue, this.Label);
                this._lblDCSDValue.Text = ThreeLevel.Properties.Resources.TransistorSimulationResultCtrl_lblDCDiValue;
            }
            // The four Tj captions always embed the plain label number, whatever the switching
            // element.
            this._lblTjCAveValue.Text = string.Format(ThreeLevel.Properties.Resources.TransistorSimulationResultCtrl_lblTjCAveValue, this.Label);
            this._lblTjAveValue.Text = string.Format(ThreeLevel.Properties.Resources.TransistorSimulationResultCtrl_lblTjAveValue, this.Label);
            this._lblTjCMaxValue.Text = string.Format(ThreeLevel.Properties.Resources.TransistorSimulationResultCtrl_lblTjCMaxValue, this.Label);
            this._lblTjMaxValue.Text = string.Format(ThreeLevel.Properties.Resources.TransistorSimulationResultCtrl_lblTjMaxValue, this.Label);
        }

        /// <summary>
        ///     <see cref="ShowAlert"/> プロパティの変更に伴う更新処理を行います。
        /// </summary>
        private void UpdateByShowAlert()
        {
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call. Disposal is skipped on
            // the finalizer path or while components is null.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base Control.Dispose disposes the child controls, including the table panel and
            // everything inside it.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._lblPValue = new System.Windows.Forms.Label();
            this._txtPValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblPValueUnit = new System.Windows.Forms.Label();
            this._lblSwValue = new System.Windows.Forms.Label();
            this._txtSwValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblDcValue = new System.Windows.Forms.Label();
            this._txtDcValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblSwOnValue = new System.Windows.Forms.Label();
            this._txtSwOnValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblSwOffValue = new System.Windows.Forms.Label();
            this._txtSwOffValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblTjCAveValue = new System.Windows.Forms.Label();
            this._txtTjCAveValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblTjAveValue = new System.Windows.Forms.Label();
            this._txtTjAveValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtTjCMaxValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblTjCMaxValue = new System.Windows.Forms.Label();
            this._txtTjMaxValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblTjMaxValue = new System.Windows.Forms.Label();
            this._lblTjCAveValueUnit = new System.Windows.Forms.Label();
            this._lblTjAveValueUnit = new System.Windows.Forms.Label();
            this._lblTjCMaxValueUnit = new System.Windows.Forms.Label();
            this._lblTjMaxValueUnit = new System.Windows.Forms.Label();
            this._tlpnlMain = new System.Windows.Forms.TableLayoutPanel();
            this._lblTsValue = new System.Windows.Forms.Label();
            this._lblTcValue = new System.Windows.Forms.Label();
            this._lblTsValueUnit = new System.Windows.Forms.Label();
            this._lblTcValueUnit = new System.Windows.Forms.Label();
            this._txtTsValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtTcValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblDCSDValue = new System.Windows.Forms.Label();
            this._lblErrValue = new System.Windows.Forms.Label();
            this._txtDCSDValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtErrValue = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._pnlDCSDValueUpperSpace = new System.Windows.Forms.Panel();
            this._pnlErrValueUpperSpace = new System.Windows.Forms.Panel();
            this._tlpnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lblPValue
            // 
            this._lblPValue.AutoSize = true;
            this._lblPValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblPValue.Location = new System.Drawing.Point(0, 5);
            this._lblPValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblPValue.Name = "_lblPValue";
            this._lblPValue.Size = new System.Drawing.Size(117, 25);
            this._lblPValue.TabIndex = 0;
            this._lblPValue.Text = "lblPValue";
            this._lblPValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtPValue
            // 
            this._txtPValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtPValue.Location = new System.Drawing.Point(122, 5);
            this._txtPValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtPValue.Name = "_txtPValue";
            this._txtPValue.ReadOnly = true;
            this._txtPValue.Size = new System.Drawing.Size(100, 25);
            this._txtPValue.TabIndex = 1;
            this._txtPValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblPValueUnit
            // 
            this._lblPValueUnit.AutoSize = true;
            this._lblPValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblPValueUnit.Location = new System.Drawing.Point(227, 5);
            this._lblPValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblPValueUnit.Name = "_lblPValueUnit";
            this._lblPValueUnit.Size = new System.Drawing.Size(146, 25);
            this._lblPValueUnit.TabIndex = 0;
            this._lblPValueUnit.Text = "lblPValueUnit";
            this._lblPValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblSwValue
            // 
            this._lblSwValue.AutoSize = true;
            this._lblSwValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblSwValue.Location = new System.Drawing.Point(0, 35);
            this._lblSwValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblSwValue.Name = "_lblSwValue";
            this._lblSwValue.Size = new System.Drawing.Size(117, 25);
            this._lblSwValue.TabIndex = 0;
            this._lblSwValue.Text = "lblSwValue";
            this._lblSwValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtSwValue
            // 
            this._txtSwValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtSwValue.Location = new System.Drawing.Point(122, 35);
            this._txtSwValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtSwValue.Name = "_txtSwValue";
            this._txtSwValue.ReadOnly = true;
            this._txtSwValue.Size = new System.Drawing.Size(100, 25);
            this._txtSwValue.TabIndex = 2;
            this._txtSwValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblDcValue
            // 
            this._lblDcValue.AutoSize = true;
            this._lblDcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblDcValue.Location = new System.Drawing.Point(0, 65);
            this._lblDcValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblDcValue.Name = "_lblDcValue";
            this._lblDcValue.Size = new System.Drawing.Size(117, 25);
            this._lblDcValue.TabIndex = 0;
            this._lblDcValue.Text = "lblDcValue";
            this._lblDcValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtDcValue
            // 
            this._txtDcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDcValue.Location = new System.Drawing.Point(122, 65);
            this._txtDcValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtDcValue.Name = "_txtDcValue";
            this._txtDcValue.ReadOnly = true;
            this._txtDcValue.Size = new System.Drawing.Size(100, 25);
            this._txtDcValue.TabIndex = 3;
            this._txtDcValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblSwOnValue
            // 
            this._lblSwOnValue.AutoSize = true;
            this._lblSwOnValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblSwOnValue.Location = new System.Drawing.Point(0, 95);
            this._lblSwOnValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblSwOnValue.Name = "_lblSwOnValue";
            this._lblSwOnValue.Size = new System.Drawing.Size(117, 25);
            this._lblSwOnValue.TabIndex = 0;
            this._lblSwOnValue.Text = "lblSwOnValue";
            this._lblSwOnValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtSwOnValue
            // 
            this._txtSwOnValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtSwOnValue.Location = new System.Drawing.Point(122, 95);
            this._txtSwOnValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtSwOnValue.Name = "_txtSwOnValue";
            this._txtSwOnValue.ReadOnly = true;
            this._txtSwOnValue.Size = new System.Drawing.Size(100, 25);
            this._txtSwOnValue.TabIndex = 4;
            this._txtSwOnValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblSwOffValue
            // 
            this._lblSwOffValue.AutoSize = true;
            this._lblSwOffValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblSwOffValue.Location = new System.Drawing.Point(0, 125);
            this._lblSwOffValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblSwOffValue.Name = "_lblSwOffValue";
            this._lblSwOffValue.Size = new System.Drawing.Size(117, 25);
            this._lblSwOffValue.TabIndex = 0;
            this._lblSwOffValue.Text = "lblSwOffValue";
            this._lblSwOffValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtSwOffValue
            // 
            this._txtSwOffValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtSwOffValue.Location = new System.Drawing.Point(122, 125);
            this._txtSwOffValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtSwOffValue.Name = "_txtSwOffValue";
            this._txtSwOffValue.ReadOnly = true;
            this._txtSwOffValue.Size = new System.Drawing.Size(100, 25);
            this._txtSwOffValue.TabIndex = 5;
            this._txtSwOffValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblTjCAveValue
            // 
            this._lblTjCAveValue.AutoSize = true;
            this._lblTjCAveValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjCAveValue.Location = new System.Drawing.Point(0, 277);
            this._lblTjCAveValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTjCAveValue.Name = "_lblTjCAveValue";
            this._lblTjCAveValue.Size = new System.Drawing.Size(117, 25);
            this._lblTjCAveValue.TabIndex = 0;
            this._lblTjCAveValue.Text = "lblTjCAveValue";
            this._lblTjCAveValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtTjCAveValue
            // 
            this._txtTjCAveValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTjCAveValue.Location = new System.Drawing.Point(122, 277);
            this._txtTjCAveValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTjCAveValue.Name = "_txtTjCAveValue";
            this._txtTjCAveValue.ReadOnly = true;
            this._txtTjCAveValue.Size = new System.Drawing.Size(100, 25);
            this._txtTjCAveValue.TabIndex = 6;
            this._txtTjCAveValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblTjAveValue
            // 
            this._lblTjAveValue.AutoSize = true;
            this._lblTjAveValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjAveValue.Location = new System.Drawing.Point(0, 307);
            this._lblTjAveValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTjAveValue.Name = "_lblTjAveValue";
            this._lblTjAveValue.Size = new System.Drawing.Size(117, 25);
            this._lblTjAveValue.TabIndex = 0;
            this._lblTjAveValue.Text = "lblTjAveValue";
            this._lblTjAveValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtTjAveValue
            // 
            this._txtTjAveValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTjAveValue.Location = new System.Drawing.Point(122, 307);
            this._txtTjAveValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTjAveValue.Name = "_txtTjAveValue";
            this._txtTjAveValue.ReadOnly = true;
            this._txtTjAveValue.Size = new System.Drawing.Size(100, 25);
            this._txtTjAveValue.TabIndex = 7;
            this._txtTjAveValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _txtTjCMaxValue
            // 
            this._txtTjCMaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTjCMaxValue.Location = new System.Drawing.Point(122, 337);
            this._txtTjCMaxValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTjCMaxValue.Name = "_txtTjCMaxValue";
            this._txtTjCMaxValue.ReadOnly = true;
            this._txtTjCMaxValue.Size = new System.Drawing.Size(100, 25);
            this._txtTjCMaxValue.TabIndex = 8;
            this._txtTjCMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblTjCMaxValue
            // 
            this._lblTjCMaxValue.AutoSize = true;
            this._lblTjCMaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjCMaxValue.Location = new System.Drawing.Point(0, 337);
            this._lblTjCMaxValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTjCMaxValue.Name = "_lblTjCMaxValue";
            this._lblTjCMaxValue.Size = new System.Drawing.Size(117, 25);
            this._lblTjCMaxValue.TabIndex = 0;
            this._lblTjCMaxValue.Text = "lblTjCMaxValue";
            this._lblTjCMaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtTjMaxValue
            // 
            this._txtTjMaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTjMaxValue.Location = new System.Drawing.Point(122, 367);
            this._txtTjMaxValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTjMaxValue.Name = "_txtTjMaxValue";
            this._txtTjMaxValue.ReadOnly = true;
            this._txtTjMaxValue.Size = new System.Drawing.Size(100, 25);
            this._txtTjMaxValue.TabIndex = 9;
            this._txtTjMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblTjMaxValue
            // 
            this._lblTjMaxValue.AutoSize = true;
            this._lblTjMaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjMaxValue.Location = new System.Drawing.Point(0, 367);
            this._lblTjMaxValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTjMaxValue.Name = "_lblTjMaxValue";
            this._lblTjMaxValue.Size = new System.Drawing.Size(117, 25);
            this._lblTjMaxValue.TabIndex = 0;
            this._lblTjMaxValue.Text = "lblTjMaxValue";
            this._lblTjMaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTjCAveValueUnit
            // 
            this._lblTjCAveValueUnit.AutoSize = true;
            this._lblTjCAveValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjCAveValueUnit.Location = new System.Drawing.Point(227, 277);
            this._lblTjCAveValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTjCAveValueUnit.Name = "_lblTjCAveValueUnit";
            this._lblTjCAveValueUnit.Size = new System.Drawing.Size(146, 25);
            this._lblTjCAveValueUnit.TabIndex = 0;
            this._lblTjCAveValueUnit.Text = "lblTjCAveValueUnit";
            this._lblTjCAveValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTjAveValueUnit
            // 
            this._lblTjAveValueUnit.AutoSize = true;
            this._lblTjAveValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjAveValueUnit.Location = new System.Drawing.Point(227, 307);
            this._lblTjAveValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTjAveValueUnit.Name = "_lblTjAveValueUnit";
            this._lblTjAveValueUnit.Size = new System.Drawing.Size(146, 25);
            this._lblTjAveValueUnit.TabIndex = 0;
            this._lblTjAveValueUnit.Text = "lblTjAveValueUnit";
            this._lblTjAveValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTjCMaxValueUnit
            // 
            this._lblTjCMaxValueUnit.AutoSize = true;
            this._lblTjCMaxValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjCMaxValueUnit.Location = new System.Drawing.Point(227, 337);
            this._lblTjCMaxValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTjCMaxValueUnit.Name = "_lblTjCMaxValueUnit";
            this._lblTjCMaxValueUnit.Size = new System.Drawing.Size(146, 25);
            this._lblTjCMaxValueUnit.TabIndex = 0;
            this._lblTjCMaxValueUnit.Text = "lblTjCMaxValueUnit";
            this._lblTjCMaxValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTjMaxValueUnit
            // 
            this._lblTjMaxValueUnit.AutoSize = true;
            this._lblTjMaxValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjMaxValueUnit.Location = new System.Drawing.Point(227, 367);
            this._lblTjMaxValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTjMaxValueUnit.Name = "_lblTjMaxValueUnit";
            this._lblTjMaxValueUnit.Size = new System.Drawing.Size(146, 25);
            this._lblTjMaxValueUnit.TabIndex = 0;
            this._lblTjMaxValueUnit.Text = "lblTjMaxValueUnit";
            this._lblTjMaxValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tlpnlMain
            // 
            this._tlpnlMain.AutoSize = true;
            this._tlpnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tlpnlMain.ColumnCount = 5;
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpnlMain.Controls.Add(this._lblPValue, 0, 2);
            this._tlpnlMain.Controls.Add(this._lblTjMaxValueUnit, 4, 26);
            this._tlpnlMain.Controls.Add(this._lblSwValue, 0, 4);
            this._tlpnlMain.Controls.Add(this._lblTjCMaxValueUnit, 4, 24);
            this._tlpnlMain.Controls.Add(this._lblDcValue, 0, 6);
            this._tlpnlMain.Controls.Add(this._lblTjAveValueUnit, 4, 22);
            this._tlpnlMain.Controls.Add(this._lblSwOnValue, 0, 8);
            this._tlpnlMain.Controls.Add(this._lblTjCAveValueUnit, 4, 20);
            this._tlpnlMain.Controls.Add(this._lblSwOffValue, 0, 10);
            this._tlpnlMain.Controls.Add(this._lblPValueUnit, 4, 2);
            this._tlpnlMain.Controls.Add(this._txtTjMaxValue, 2, 26);
            this._tlpnlMain.Controls.Add(this._lblTjCAveValue, 0, 20);
            this._tlpnlMain.Controls.Add(this._txtTjCMaxValue, 2, 24);
            this._tlpnlMain.Controls.Add(this._lblTjMaxValue, 0, 26);
            this._tlpnlMain.Controls.Add(this._txtTjAveValue, 2, 22);
            this._tlpnlMain.Controls.Add(this._lblTjAveValue, 0, 22);
            this._tlpnlMain.Controls.Add(this._txtTjCAveValue, 2, 20);
            this._tlpnlMain.Controls.Add(this._lblTjCMaxValue, 0, 24);
            this._tlpnlMain.Controls.Add(this._txtPValue, 2, 2);
            this._tlpnlMain.Controls.Add(this._txtSwValue, 2, 4);
            this._tlpnlMain.Controls.Add(this._txtDcValue, 2, 6);
            this._tlpnlMain.Controls.Add(this._txtSwOnValue, 2, 8);
            this._tlpnlMain.Controls.Add(this._txtSwOffValue, 2, 10);
            this._tlpnlMain.Controls.Add(this._lblTsValue, 0, 16);
            this._tlpnlMain.Controls.Add(this._lblTcValue, 0, 18);
            this._tlpnlMain.Controls.Add(this._lblTsValueUnit, 4, 16);
            this._tlpnlMain.Controls.Add(this._lblTcValueUnit, 4, 18);
            this._tlpnlMain.Controls.Add(this._txtTsValue, 2, 16);
            this._tlpnlMain.Controls.Add(this._txtTcValue, 2, 18);
            this._tlpnlMain.Controls.Add(this._lblDCSDValue, 0, 12);
            this._tlpnlMain.Controls.Add(this._lblErrValue, 0, 14);
            this._tlpnlMain.Controls.Add(this._txtDCSDValue, 2, 12);
            this._tlpnlMain.Controls.Add(this._txtErrValue, 2, 14);
            this._tlpnlMain.Controls.Add(this._pnlDCSDValueUpperSpace, 2, 11);
            this._tlpnlMain.Controls.Add(this._pnlErrValueUpperSpace, 2, 13);
            this._tlpnlMain.Location = new System.Drawing.Point(0, 0);
            this._tlpnlMain.Name = "_tlpnlMain";
            this._tlpnlMain.RowCount = 27;
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.Size = new System.Drawing.Size(373, 392);
            this._tlpnlMain.TabIndex = 1;
            // 
            // _lblTsValue
            // 
            this._lblTsValue.AutoSize = true;
            this._lblTsValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTsValue.Location = new System.Drawing.Point(0, 217);
            this._lblTsValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTsValue.Name = "_lblTsValue";
            this._lblTsValue.Size = new System.Drawing.Size(117, 25);
            this._lblTsValue.TabIndex = 10;
            this._lblTsValue.Text = "lblTsValue";
            this._lblTsValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTcValue
            // 
            this._lblTcValue.AutoSize = true;
            this._lblTcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTcValue.Location = new System.Drawing.Point(0, 247);
            this._lblTcValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTcValue.Name = "_lblTcValue";
            this._lblTcValue.Size = new System.Drawing.Size(117, 25);
            this._lblTcValue.TabIndex = 11;
            this._lblTcValue.Text = "lblTcValue";
            this._lblTcValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTsValueUnit
            // 
            this._lblTsValueUnit.AutoSize = true;
            this._lblTsValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTsValueUnit.Location = new System.Drawing.Point(227, 217);
            this._lblTsValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTsValueUnit.Name = "_lblTsValueUnit";
            this._lblTsValueUnit.Size = new System.Drawing.Size(146, 25);
            this._lblTsValueUnit.TabIndex = 12;
            this._lblTsValueUnit.Text = "lblTsValueUnit";
            this._lblTsValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTcValueUnit
            // 
            this._lblTcValueUnit.AutoSize = true;
            this._lblTcValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTcValueUnit.Location = new System.Drawing.Point(227, 247);
            this._lblTcValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTcValueUnit.Name = "_lblTcValueUnit";
            this._lblTcValueUnit.Size = new System.Drawing.Size(146, 25);
            this._lblTcValueUnit.TabIndex = 13;
            this._lblTcValueUnit.Text = "lblTcValueUnit";
            this._lblTcValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _txtTsValue
            // 
            this._txtTsValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTsValue.Location = new System.Drawing.Point(122, 217);
            this._txtTsValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTsValue.Name = "_txtTsValue";
            this._txtTsValue.ReadOnly = true;
            this._txtTsValue.Size = new System.Drawing.Size(100, 25);
            this._txtTsValue.TabIndex = 14;
            this._txtTsValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _txtTcValue
            // 
            this._txtTcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTcValue.Location = new System.Drawing.Point(122, 247);
            this._txtTcValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTcValue.Name = "_txtTcValue";
            this._txtTcValue.ReadOnly = true;
            this._txtTcValue.Size = new System.Drawing.Size(100, 25);
            this._txtTcValue.TabIndex = 15;
            this._txtTcValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblDCSDValue
            // 
            this._lblDCSDValue.AutoSize = true;
            this._lblDCSDValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblDCSDValue.Location = new System.Drawing.Point(0, 156);
            this._lblDCSDValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblDCSDValue.Name = "_lblDCSDValue";
            this._lblDCSDValue.Size = new System.Drawing.Size(117, 25);
            this._lblDCSDValue.TabIndex = 0;
            this._lblDCSDValue.Text = "lblDCSDValue";
            this._lblDCSDValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblErrValue
            // 
            this._lblErrValue.AutoSize = true;
            this._lblErrValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblErrValue.Location = new System.Drawing.Point(0, 187);
            this._lblErrValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblErrValue.Name = "_lblErrValue";
            this._lblErrValue.Size = new System.Drawing.Size(117, 25);
            this._lblErrValue.TabIndex = 0;
            this._lblErrValue.Text = "lblErrValue";
            this._lblErrValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtDCSDValue
            // 
            this._txtDCSDValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDCSDValue.Location = new System.Drawing.Point(122, 156);
            this._txtDCSDValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtDCSDValue.Name = "_txtDCSDValue";
            this._txtDCSDValue.ReadOnly = true;
            this._txtDCSDValue.Size = new System.Drawing.Size(100, 25);
            this._txtDCSDValue.TabIndex = 5;
            this._txtDCSDValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _txtErrValue
            // 
            this._txtErrValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtErrValue.Location = new System.Drawing.Point(122, 187);
            this._txtErrValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtErrValue.Name = "_txtErrValue";
            this._txtErrValue.ReadOnly = true;
            this._txtErrValue.Size = new System.Drawing.Size(100, 25);
            this._txtErrValue.TabIndex = 5;
            this._txtErrValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _pnlDCSDValueUpperSpace
            // 
            this._pnlDCSDValueUpperSpace.Location = new System.Drawing.Point(125, 153);
            this._pnlDCSDValueUpperSpace.Name = "_pnlDCSDValueUpperSpace";
            this._pnlDCSDValueUpperSpace.Size = new System.Drawing.Size(94, 0);
            this._pnlDCSDValueUpperSpace.TabIndex = 16;
            // 
            // _pnlErrValueUpperSpace
            // 
            this._pnlErrValueUpperSpace.Location = new System.Drawing.Point(125, 184);
            this._pnlErrValueUpperSpace.Name = "_pnlErrValueUpperSpace";
            this._pnlErrValueUpperSpace.Size = new System.Drawing.Size(94, 0);
            this._pnlErrValueUpperSpace.TabIndex = 17;
            // 
            // TransistorSimulationResultCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._tlpnlMain);
            this.Name = "TransistorSimulationResultCtrl";
            this.Size = new System.Drawing.Size(376, 395);
            this._tlpnlMain.ResumeLayout(false);
            this._tlpnlMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
