/*
 * A WinForms user control that shows one diode's simulation results as seven read-only numeric
 * text boxes, each with a caption and, for five of them, a unit label, laid out in a table panel.
 * Callers push already-formatted result strings through the seven string properties, which read
 * and write the boxes' Text directly. Number, Label and ShowAlert each have a backing field and
 * call a matching UpdateBy method when their value changes; the constructor also calls all three
 * once. Only UpdateByLabel changes the display, rebuilding five captions around the current Label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// ダイオードのシミュレーション結果を表示するコントロールです。
    /// </summary>
    public class DiodeSimulationResultCtrl : BaseCtrl
    {
        #region メンバ変数

        /// <summary>
        /// Number プロパティ。
        /// </summary>
        private int _number;

        /// <summary>
        /// Label プロパティ。
        /// </summary>
        private int _label;

        /// <summary>
        /// ShowAlert プロパティ。
        /// </summary>
        private bool _showAlert;

        #endregion

        #region 定数

        /// <summary>
        /// 警告用の文字色。
        /// </summary>
        private static readonly Color AlertColor = Color.Red;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 既定値による初期化を行います。
        /// </summary>
        public DiodeSimulationResultCtrl()
        {
            // This must run first because it creates every label and box that the rest of the
            // constructor touches.
            InitializeComponent();

            // In the designer the control returns here, so the designer's placeholder texts stay
            // and Number, Label and ShowAlert remain at their field defaults of 0, 0 and false.
            if ( this.DesignMode )
            {
                return;
            }

            // The unit labels and the SW and DC captions are fixed text set once here. The other
            // five captions depend on Label and are set in UpdateByLabel.
            _lblPValueUnit.Text = Resources.Unit_WattPerDi;
            _lblSwValue.Text = Resources.SimulationResultCtrl_lblSwValue;
            _lblDcValue.Text = Resources.SimulationResultCtrl_lblDcValue;
            _lblTjCAveValueUnit.Text = Resources.Unit_Kelvin;
            _lblTjAveValueUnit.Text = Resources.Unit_DegreeCelsius;
            _lblTjCMaxValueUnit.Text = Resources.Unit_Kelvin;
            _lblTjMaxValueUnit.Text = Resources.Unit_DegreeCelsius;

            // All seven boxes, which InitializeComponent marks ReadOnly, get the
            // SystemColors.Control background.
            _txtPValue.BackColor = SystemColors.Control;
            _txtSwValue.BackColor = SystemColors.Control;
            _txtDcValue.BackColor = SystemColors.Control;
            _txtTjCAveValue.BackColor = SystemColors.Control;
            _txtTjAveValue.BackColor = SystemColors.Control;
            _txtTjCMaxValue.BackColor = SystemColors.Control;
            _txtTjMaxValue.BackColor = SystemColors.Control;

            // These go through the setters, which skip equal values: Number and Label move from 0
            // to 1 and call their update, but ShowAlert already equals false and returns early.
            // The explicit calls below ensure each UpdateBy method runs at least once.
            Number = 1;
            Label = 1;
            ShowAlert = false;

            UpdateByNumber();
            // Label is assigned 1 above, so the captions are formatted with 1 until Label is
            // changed.
            UpdateByLabel();
            // Needed because the ShowAlert = false assignment above never reaches
            // UpdateByShowAlert.
            UpdateByShowAlert();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ダイオードの番号を取得または設定します。
        /// </summary>
        [Description( "ダイオードの番号です。" )]
        [DefaultValue( 1 )]
        public int Number
        {
            get
            {
                return _number;
            }
            set
            {
                // The range check comes before the equality check, so 0 or a negative value always
                // throws and leaves _number unchanged.
                if ( value < 1 )
                {
                    throw new ArgumentOutOfRangeException( "Number", value, "1 より小さい値です。" );
                }

                // Reassigning the current value, for example setting 3 when Number is already 3,
                // returns without calling UpdateByNumber.
                if ( value == _number )
                {
                    return;
                }

                _number = value;

                UpdateByNumber();
            }
        }

        /// <summary>
        /// ダイオードのラベルを取得または設定します。
        /// </summary>
        [Description( "ダイオードのラベル。" )]
        [DefaultValue( 1 )]
        public int Label
        {
            get
            {
                return _label;
            }
            set
            {
                // Same rule as Number: values below 1 throw, naming "Label", before any state
                // changes.
                if ( value < 1 )
                {
                    throw new ArgumentOutOfRangeException( "Label", value, "1 より小さい値です。" );
                }

                if ( value == _label )
                {
                    return;
                }

                _label = value;

                // Runs only on a real change; for example, going from 1 to 2 reformats the five
                // Label-dependent captions with 2.
                UpdateByLabel();
            }
        }

        /// <summary>
        /// 警告を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        [Description( "警告を表示するかどうかを示します。" )]
        [DefaultValue( false )]
        public bool ShowAlert
        {
            get
            {
                return _showAlert;
            }
            set
            {
                // No range check is needed for a bool; only the no-change case is filtered out.
                if ( value == _showAlert )
                {
                    return;
                }

                _showAlert = value;

                UpdateByShowAlert();
            }
        }

        /// <summary>
        /// P の値を取得または設定します。
        /// </summary>
        [Description( "P の値です。" )]
        [DefaultValue( "" )]
        public string PValue
        {
            get
            {
                // There is no backing field: the value is whatever text the box holds. It is
                // neither parsed nor checked here, and the same pattern repeats for the six
                // properties below.
                return _txtPValue.Text;
            }
            set
            {
                // Setting text equal to the box's current text skips the assignment.
                if ( value == _txtPValue.Text )
                {
                    return;
                }

                _txtPValue.Text = value;
            }
        }

        /// <summary>
        /// SW の値を取得または設定します。
        /// </summary>
        [Description( "SW の値です。" )]
        [DefaultValue( "" )]
        public string SwValue
        {
            get
            {
                return _txtSwValue.Text;
            }
            set
            {
                if ( value == _txtSwValue.Text )
                {
                    return;
                }

                _txtSwValue.Text = value;
            }
        }

        /// <summary>
        /// DC の値を取得または設定します。
        /// </summary>
        [Description( "DC の値です。" )]
        [DefaultValue( "" )]
        public string DcValue
        {
            get
            {
                return _txtDcValue.Text;
            }
            set
            {
                if ( value == _txtDcValue.Text )
                {
                    return;
                }

                _txtDcValue.Text = value;
            }
        }

        /// <summary>
        /// Tj-c Ave の値を取得または設定します。
        /// </summary>
        [Description( "Tj-c Ave の値です。" )]
        [DefaultValue( "" )]
        public string TjCAveValue
        {
            get
            {
                return _txtTjCAveValue.Text;
            }
            set
            {
                if ( value == _txtTjCAveValue.Text )
                {
                    return;
                }

                _txtTjCAveValue.Text = value;
            }
        }

        /// <summary>
        /// Tj Ave の値を取得または設定します。
        /// </summary>
        [Description( "Tj Ave の値です。" )]
        [DefaultValue( "" )]
        public string TjAveValue
        {
            get
            {
                return _txtTjAveValue.Text;
            }
            set
            {
                if ( value == _txtTjAveValue.Text )
                {
                    return;
                }

                _txtTjAveValue.Text = value;
            }
        }

        /// <summary>
        /// Tj-c Max の値を取得または設定します。
        /// </summary>
        [Description( "Tj-c Max の値です。" )]
        [DefaultValue( "" )]
        public string TjCMaxValue
        {
            get
            {
                return _txtTjCMaxValue.Text;
            }
            set
            {
                if ( value == _txtTjCMaxValue.Text )
                {
                    return;
                }

                _txtTjCMaxValue.Text = value;
            }
        }

        /// <summary>
        /// Tj Max の値を取得または設定します。
        /// </summary>
        [Description( "Tj Max の値です。" )]
        [DefaultValue( "" )]
        public string TjMaxValue
        {
            get
            {
                return _txtTjMaxValue.Text;
            }
            set
            {
                if ( value == _txtTjMaxValue.Text )
                {
                    return;
                }

                _txtTjMaxValue.Text = value;
            }
        }

        #endregion

        #region イベント ハンドラ

        /// <summary>
        /// Number プロパティが更新された後に処理を行います。
        /// </summary>
        private void UpdateByNumber()
        {
        }

        /// <summary>
        /// Label プロパティが更新された後に処理を行います。
        /// </summary>
        private void UpdateByLabel()
        {
            // Each resource string is used as a composite format string with Label as argument
            // {0}, so the caption changes whenever Label changes. The SW and DC captions are not
            // handled here.
            _lblPValue.Text = string.Format( Resources.DiodeSimulationResultCtrl_lblPValue, Label );
            _lblTjCAveValue.Text = string.Format( Resources.DiodeSimulationResultCtrl_lblTjCAveValue, Label );
            _lblTjAveValue.Text = string.Format( Resources.DiodeSimulationResultCtrl_lblTjAveValue, Label );
            _lblTjCMaxValue.Text = string.Format( Resources.DiodeSimulationResultCtrl_lblTjCMaxValue, Label );
            _lblTjMaxValue.Text = string.Format( Resources.DiodeSimulationResultCtrl_lblTjMaxValue, Label );
        }

        /// <summary>
        /// ShowAlert プロパティが更新された後に処理を行います。
        /// </summary>
        private void UpdateByShowAlert()
        {
        }

        #endregion

        #region 破棄

        /// <summary>
        /// 使用されているリソースを破棄します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer component container only when it exists and disposal is
            // explicit, then lets the base class release the child controls.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The table has five columns: caption (auto width), a 5-pixel gap, the 100-pixel value
        /// box, a 5-pixel gap and the unit label (auto width). Of its 15 rows, the even rows 2 to
        /// 14 hold P, SW, DC, Tj-c Ave, Tj Ave, Tj-c Max and Tj Max in that order, with 5-pixel
        /// spacer rows between them. Row 0 is an empty auto-sized row, and the SW and DC rows have
        /// no unit label.
        /// </summary>
        private System.Windows.Forms.Label _lblPValue;
        /// <summary>
        /// The value boxes are right-aligned and ReadOnly, so the user cannot edit them and they
        /// change only through the string properties.
        /// </summary>
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtPValue;
        private System.Windows.Forms.Label _lblPValueUnit;
        private System.Windows.Forms.Label _lblSwValue;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtSwValue;
        private System.Windows.Forms.Label _lblDcValue;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtDcValue;
        private System.Windows.Forms.Label _lblTjCAveValue;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtTjCAveValue;
        private System.Windows.Forms.Label _lblTjAveValue;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtTjAveValue;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtTjCMaxValue;
        private System.Windows.Forms.Label _lblTjCMaxValue;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtTjMaxValue;
        private System.Windows.Forms.Label _lblTjMaxValue;
        private System.Windows.Forms.Label _lblTjCAveValueUnit;
        private System.Windows.Forms.Label _lblTjAveValueUnit;
        private System.Windows.Forms.Label _lblTjCMaxValueUnit;
        private System.Windows.Forms.Label _lblTjMaxValueUnit;
        /// <summary>
        /// Both the panel and the control use GrowAndShrink auto-sizing, so the control's size
        /// follows the widths of the captions and unit texts set at run time.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel _tlpnlMain;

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
            this._tlpnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lblPValue
            // 
            this._lblPValue.AutoSize = true;
            this._lblPValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblPValue.Location = new System.Drawing.Point( 0, 5 );
            this._lblPValue.Margin = new System.Windows.Forms.Padding( 0 );
            this._lblPValue.Name = "_lblPValue";
            this._lblPValue.Size = new System.Drawing.Size( 117, 25 );
            this._lblPValue.TabIndex = 0;
            this._lblPValue.Text = "lblPValue";
            this._lblPValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtPValue
            // 
            this._txtPValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtPValue.Location = new System.Drawing.Point( 122, 5 );
            this._txtPValue.Margin = new System.Windows.Forms.Padding( 0 );
            this._txtPValue.Name = "_txtPValue";
            this._txtPValue.ReadOnly = true;
            this._txtPValue.Size = new System.Drawing.Size( 100, 25 );
            this._txtPValue.TabIndex = 1;
            this._txtPValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblPValueUnit
            // 
            this._lblPValueUnit.AutoSize = true;
            this._lblPValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblPValueUnit.Location = new System.Drawing.Point( 227, 5 );
            this._lblPValueUnit.Margin = new System.Windows.Forms.Padding( 0 );
            this._lblPValueUnit.Name = "_lblPValueUnit";
            this._lblPValueUnit.Size = new System.Drawing.Size( 146, 25 );
            this._lblPValueUnit.TabIndex = 0;
            this._lblPValueUnit.Text = "lblPValueUnit";
            this._lblPValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblSwValue
            // 
            this._lblSwValue.AutoSize = true;
            this._lblSwValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblSwValue.Location = new System.Drawing.Point( 0, 35 );
            this._lblSwValue.Margin = new System.Windows.Forms.Padding( 0 );
            this._lblSwValue.Name = "_lblSwValue";
            this._lblSwValue.Size = new System.Drawing.Size( 117, 25 );
            this._lblSwValue.TabIndex = 0;
            this._lblSwValue.Text = "lblSwValue";
            this._lblSwValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtSwValue
            // 
            this._txtSwValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtSwValue.Location = new System.Drawing.Point( 122, 35 );
            this._txtSwValue.Margin = new System.Windows.Forms.Padding( 0 );
            this._txtSwValue.Name = "_txtSwValue";
            this._txtSwValue.ReadOnly = true;
            this._txtSwValue.Size = new System.Drawing.Size( 100, 25 );
            this._txtSwValue.TabIndex = 2;
            this._txtSwValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblDcValue
            // 
            this._lblDcValue.AutoSize = true;
            this._lblDcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblDcValue.Location = new System.Drawing.Point( 0, 65 );
            this._lblDcValue.Margin = new System.Windows.Forms.Padding( 0 );
            this._lblDcValue.Name = "_lblDcValue";
            this._lblDcValue.Size = new System.Drawing.Size( 117, 25 );
            this._lblDcValue.TabIndex = 0;
            this._lblDcValue.Text = "lblDcValue";
            this._lblDcValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtDcValue
            // 
            this._txtDcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDcValue.Location = new System.Drawing.Point( 122, 65 );
            this._txtDcValue.Margin = new System.Windows.Forms.Padding( 0 );
            this._txtDcValue.Name = "_txtDcValue";
            this._txtDcValue.ReadOnly = true;
            this._txtDcValue.Size = new System.Drawing.Size( 100, 25 );
            this._txtDcValue.TabIndex = 3;
            this._txtDcValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblTjCAveValue
            // 
            this._lblTjCAveValue.AutoSize = true;
            this._lblTjCAveValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjCAveValue.Location = new System.Drawing.Point( 0, 95 );
            this._lblTjCAveValue.Margin = new System.Windows.Forms.Padding( 0 );
            this._lblTjCAveValue.Name = "_lblTjCAveValue";
            this._lblTjCAveValue.Size = new System.Drawing.Size( 117, 25 );
            this._lblTjCAveValue.TabIndex = 0;
            this._lblTjCAveValue.Text = "lblTjCAveValue";
            this._lblTjCAveValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtTjCAveValue
            // 
            this._txtTjCAveValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTjCAveValue.Location = new System.Drawing.Point( 122, 95 );
            this._txtTjCAveValue.Margin = new System.Windows.Forms.Padding( 0 );
            this._txtTjCAveValue.Name = "_txtTjCAveValue";
            this._txtTjCAveValue.ReadOnly = true;
            this._txtTjCAveValue.Size = new System.Drawing.Size( 100, 25 );
            this._txtTjCAveValue.TabIndex = 4;
            this._txtTjCAveValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblTjAveValue
            // 
            this._lblTjAveValue.AutoSize = true;
            this._lblTjAveValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjAveValue.Location = new System.Drawing.Point( 0, 125 );
            this._lblTjAveValue.Margin = new System.Windows.Forms.Padding( 0 );
            this._lblTjAveValue.Name = "_lblTjAveValue";
            this._lblTjAveValue.Size = new System.Drawing.Size( 117, 25 );
            this._lblTjAveValue.TabIndex = 0;
            this._lblTjAveValue.Text = "lblTjAveValue";
            this._lblTjAveValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtTjAveValue
            // 
            this._txtTjAveValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTjAveValue.Location = new System.Drawing.Point( 122, 125 );
            this._txtTjAveValue.Margin = new System.Windows.Forms.Padding( 0 );
            this._txtTjAveValue.Name = "_txtTjAveValue";
            this._txtTjAveValue.ReadOnly = true;
            this._txtTjAveValue.Size = new System.Drawing.Size( 100, 25 );
            this._txtTjAveValue.TabIndex = 5;
            this._txtTjAveValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _txtTjCMaxValue
            // 
            this._txtTjCMaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTjCMaxValue.Location = new System.Drawing.Point( 122, 155 );
            this._txtTjCMaxValue.Margin = new System.Windows.Forms.Padding( 0 );
            this._txtTjCMaxValue.Name = "_txtTjCMaxValue";
            this._txtTjCMaxValue.ReadOnly = true;
            this._txtTjCMaxValue.Size = new System.Drawing.Size( 100, 25 );
            this._txtTjCMaxValue.TabIndex = 6;
            this._txtTjCMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblTjCMaxValue
            // 
            this._lblTjCMaxValue.AutoSize = true;
            this._lblTjCMaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjCMaxValue.Location = new System.Drawing.Point( 0, 155 );
            this._lblTjCMaxValue.Margin = new System.Windows.Forms.Padding( 0 );
            this._lblTjCMaxValue.Name = "_lblTjCMaxValue";
            this._lblTjCMaxValue.Size = new System.Drawing.Size( 117, 25 );
            this._lblTjCMaxValue.TabIndex = 0;
            this._lblTjCMaxValue.Text = "lblTjCMaxValue";
            this._lblTjCMaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtTjMaxValue
            // 
            this._txtTjMaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTjMaxValue.Location = new System.Drawing.Point( 122, 185 );
            this._txtTjMaxValue.Margin = new System.Windows.Forms.Padding( 0 );
            this._txtTjMaxValue.Name = "_txtTjMaxValue";
            this._txtTjMaxValue.ReadOnly = true;
            this._txtTjMaxValue.Size = new System.Drawing.Size( 100, 25 );
            this._txtTjMaxValue.TabIndex = 7;
            this._txtTjMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _lblTjMaxValue
            // 
            this._lblTjMaxValue.AutoSize = true;
            this._lblTjMaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjMaxValue.Location = new System.Drawing.Point( 0, 185 );
            this._lblTjMaxValue.Margin = new System.Windows.Forms.Padding( 0 );
            this._lblTjMaxValue.Name = "_lblTjMaxValue";
            this._lblTjMaxValue.Size = new System.Drawing.Size( 117, 25 );
            this._lblTjMaxValue.TabIndex = 0;
            this._lblTjMaxValue.Text = "lblTjMaxValue";
            this._lblTjMaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTjCAveValueUnit
            // 
            this._lblTjCAveValueUnit.AutoSize = true;
            this._lblTjCAveValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjCAveValueUnit.Location = new System.Drawing.Point( 227, 95 );
            this._lblTjCAveValueUnit.Margin = new System.Windows.Forms.Padding( 0 );
            this._lblTjCAveValueUnit.Name = "_lblTjCAveValueUnit";
            this._lblTjCAveValueUnit.Size = new System.Drawing.Size( 146, 25 );
            this._lblTjCAveValueUnit.TabIndex = 0;
            this._lblTjCAveValueUnit.Text = "lblTjCAveValueUnit";
            this._lblTjCAveValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTjAveValueUnit
            // 
            this._lblTjAveValueUnit.AutoSize = true;
            this._lblTjAveValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjAveValueUnit.Location = new System.Drawing.Point( 227, 125 );
            this._lblTjAveValueUnit.Margin = new System.Windows.Forms.Padding( 0 );
            this._lblTjAveValueUnit.Name = "_lblTjAveValueUnit";
            this._lblTjAveValueUnit.Size = new System.Drawing.Size( 146, 25 );
            this._lblTjAveValueUnit.TabIndex = 0;
            this._lblTjAveValueUnit.Text = "lblTjAveValueUnit";
            this._lblTjAveValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTjCMaxValueUnit
            // 
            this._lblTjCMaxValueUnit.AutoSize = true;
            this._lblTjCMaxValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjCMaxValueUnit.Location = new System.Drawing.Point( 227, 155 );
            this._lblTjCMaxValueUnit.Margin = new System.Windows.Forms.Padding( 0 );
            this._lblTjCMaxValueUnit.Name = "_lblTjCMaxValueUnit";
            this._lblTjCMaxValueUnit.Size = new System.Drawing.Size( 146, 25 );
            this._lblTjCMaxValueUnit.TabIndex = 0;
            this._lblTjCMaxValueUnit.Text = "lblTjCMaxValueUnit";
            this._lblTjCMaxValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTjMaxValueUnit
            // 
            this._lblTjMaxValueUnit.AutoSize = true;
            this._lblTjMaxValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjMaxValueUnit.Location = new System.Drawing.Point( 227, 185 );
            this._lblTjMaxValueUnit.Margin = new System.Windows.Forms.Padding( 0 );
            this._lblTjMaxValueUnit.Name = "_lblTjMaxValueUnit";
            this._lblTjMaxValueUnit.Size = new System.Drawing.Size( 146, 25 );
            this._lblTjMaxValueUnit.TabIndex = 0;
            this._lblTjMaxValueUnit.Text = "lblTjMaxValueUnit";
            this._lblTjMaxValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tlpnlMain
            // 
            this._tlpnlMain.AutoSize = true;
            this._tlpnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tlpnlMain.ColumnCount = 5;
            this._tlpnlMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this._tlpnlMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 5F ) );
            this._tlpnlMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 100F ) );
            this._tlpnlMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 5F ) );
            this._tlpnlMain.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this._tlpnlMain.Controls.Add( this._lblPValue, 0, 2 );
            this._tlpnlMain.Controls.Add( this._lblTjMaxValueUnit, 4, 14 );
            this._tlpnlMain.Controls.Add( this._lblSwValue, 0, 4 );
            this._tlpnlMain.Controls.Add( this._lblTjCMaxValueUnit, 4, 12 );
            this._tlpnlMain.Controls.Add( this._lblDcValue, 0, 6 );
            this._tlpnlMain.Controls.Add( this._lblTjAveValueUnit, 4, 10 );
            this._tlpnlMain.Controls.Add( this._lblTjCAveValueUnit, 4, 8 );
            this._tlpnlMain.Controls.Add( this._lblPValueUnit, 4, 2 );
            this._tlpnlMain.Controls.Add( this._txtTjMaxValue, 2, 14 );
            this._tlpnlMain.Controls.Add( this._lblTjCAveValue, 0, 8 );
            this._tlpnlMain.Controls.Add( this._txtTjCMaxValue, 2, 12 );
            this._tlpnlMain.Controls.Add( this._lblTjMaxValue, 0, 14 );
            this._tlpnlMain.Controls.Add( this._txtTjAveValue, 2, 10 );
            this._tlpnlMain.Controls.Add( this._lblTjAveValue, 0, 10 );
            this._tlpnlMain.Controls.Add( this._txtTjCAveValue, 2, 8 );
            this._tlpnlMain.Controls.Add( this._lblTjCMaxValue, 0, 12 );
            this._tlpnlMain.Controls.Add( this._txtPValue, 2, 2 );
            this._tlpnlMain.Controls.Add( this._txtSwValue, 2, 4 );
            this._tlpnlMain.Controls.Add( this._txtDcValue, 2, 6 );
            this._tlpnlMain.Location = new System.Drawing.Point( 0, 0 );
            this._tlpnlMain.Name = "_tlpnlMain";
            this._tlpnlMain.RowCount = 15;
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 5F ) );
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 5F ) );
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 5F ) );
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 5F ) );
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 5F ) );
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 5F ) );
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 5F ) );
            this._tlpnlMain.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this._tlpnlMain.Size = new System.Drawing.Size( 373, 210 );
            this._tlpnlMain.TabIndex = 1;
            // 
            // DiodeSimulationResultCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 9F, 18F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add( this._tlpnlMain );
            this.Name = "DiodeSimulationResultCtrl";
            this.Size = new System.Drawing.Size( 376, 213 );
            this._tlpnlMain.ResumeLayout( false );
            this._tlpnlMain.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion
    }
}
