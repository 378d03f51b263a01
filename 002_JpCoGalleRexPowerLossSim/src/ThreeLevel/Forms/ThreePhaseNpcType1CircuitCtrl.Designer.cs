namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    partial class ThreePhaseNpcType1CircuitCtrl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this._btnSelectModule1 = new System.Windows.Forms.Button();
            this._btnSelectModule2 = new System.Windows.Forms.Button();
            this._btnSelectModule5 = new System.Windows.Forms.Button();
            this._tlpnlMain = new System.Windows.Forms.TableLayoutPanel();
            this._pnlLeft = new System.Windows.Forms.Panel();
            this._pnlModule6 = new System.Windows.Forms.Panel();
            this._cmbModule6Temp = new System.Windows.Forms.ComboBox();
            this._lblTempData6 = new System.Windows.Forms.Label();
            this._lblModule6PValue = new System.Windows.Forms.Label();
            this._lblModule6Name = new System.Windows.Forms.Label();
            this._pnlModule5 = new System.Windows.Forms.Panel();
            this._cmbModule5Temp = new System.Windows.Forms.ComboBox();
            this._lblTempData5 = new System.Windows.Forms.Label();
            this._ucModule5DataSheet = new DataSheetCtrl();
            this._lblModule5Name = new System.Windows.Forms.Label();
            this._lblModule5PValue = new System.Windows.Forms.Label();
            this._pnlRight = new System.Windows.Forms.Panel();
            this._pnlModule4 = new System.Windows.Forms.Panel();
            this._cmbModule4Temp = new System.Windows.Forms.ComboBox();
            this._lblTempData4 = new System.Windows.Forms.Label();
            this._lblModule4PValue = new System.Windows.Forms.Label();
            this._lblModule4Name = new System.Windows.Forms.Label();
            this._pnlModule3 = new System.Windows.Forms.Panel();
            this._cmbModule3Temp = new System.Windows.Forms.ComboBox();
            this._lblTempData3 = new System.Windows.Forms.Label();
            this._lblModule3PValue = new System.Windows.Forms.Label();
            this._lblModule3Name = new System.Windows.Forms.Label();
            this._pnlModule2 = new System.Windows.Forms.Panel();
            this._cmbModule2Temp = new System.Windows.Forms.ComboBox();
            this._lblTempData2 = new System.Windows.Forms.Label();
            this._lblModule2Name = new System.Windows.Forms.Label();
            this._ucModule2DataSheet = new DataSheetCtrl();
            this._lblModule2PValue = new System.Windows.Forms.Label();
            this._pnlModule1 = new System.Windows.Forms.Panel();
            this._cmbModule1Temp = new System.Windows.Forms.ComboBox();
            this._lblTempData1 = new System.Windows.Forms.Label();
            this._lblModule1Name = new System.Windows.Forms.Label();
            this._ucModule1DataSheet = new DataSheetCtrl();
            this._lblModule1PValue = new System.Windows.Forms.Label();
            this._pnlCircuit = new System.Windows.Forms.Panel();
            this._picModule4 = new System.Windows.Forms.PictureBox();
            this._picModule3 = new System.Windows.Forms.PictureBox();
            this._picModule2 = new System.Windows.Forms.PictureBox();
            this._picModule1 = new System.Windows.Forms.PictureBox();
            this._picCircuit = new System.Windows.Forms.PictureBox();
            this._tlpnlMain.SuspendLayout();
            this._pnlLeft.SuspendLayout();
            this._pnlModule6.SuspendLayout();
            this._pnlModule5.SuspendLayout();
            this._pnlRight.SuspendLayout();
            this._pnlModule4.SuspendLayout();
            this._pnlModule3.SuspendLayout();
            this._pnlModule2.SuspendLayout();
            this._pnlModule1.SuspendLayout();
            this._pnlCircuit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picModule4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picCircuit)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnSelectModule1
            // 
            this._btnSelectModule1.Location = new System.Drawing.Point(0, 21);
            this._btnSelectModule1.Margin = new System.Windows.Forms.Padding(0);
            this._btnSelectModule1.Name = "_btnSelectModule1";
            this._btnSelectModule1.Size = new System.Drawing.Size(170, 25);
            this._btnSelectModule1.TabIndex = 1;
            this._btnSelectModule1.Text = "btnSelectModule1";
            this._btnSelectModule1.UseVisualStyleBackColor = true;
            this._btnSelectModule1.Click += new System.EventHandler(this.SelectModule1Button_Click);
            // 
            // _btnSelectModule2
            // 
            this._btnSelectModule2.Location = new System.Drawing.Point(0, 24);
            this._btnSelectModule2.Margin = new System.Windows.Forms.Padding(0);
            this._btnSelectModule2.Name = "_btnSelectModule2";
            this._btnSelectModule2.Size = new System.Drawing.Size(170, 25);
            this._btnSelectModule2.TabIndex = 1;
            this._btnSelectModule2.Text = "btnSelectModule2";
            this._btnSelectModule2.UseVisualStyleBackColor = true;
            this._btnSelectModule2.Click += new System.EventHandler(this.SelectModule2Button_Click);
            // 
            // _btnSelectModule5
            // 
            this._btnSelectModule5.Location = new System.Drawing.Point(6, 59);
            this._btnSelectModule5.Margin = new System.Windows.Forms.Padding(0);
            this._btnSelectModule5.Name = "_btnSelectModule5";
            this._btnSelectModule5.Size = new System.Drawing.Size(164, 25);
            this._btnSelectModule5.TabIndex = 1;
            this._btnSelectModule5.Text = "btnSelectModule5";
            this._btnSelectModule5.UseVisualStyleBackColor = true;
            this._btnSelectModule5.Click += new System.EventHandler(this.SelectModule5Button_Click);
            // 
            // _tlpnlMain
            // 
            this._tlpnlMain.AutoSize = true;
            this._tlpnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tlpnlMain.ColumnCount = 3;
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpnlMain.Controls.Add(this._pnlLeft, 0, 0);
            this._tlpnlMain.Controls.Add(this._pnlRight, 2, 0);
            this._tlpnlMain.Controls.Add(this._pnlCircuit, 1, 0);
            this._tlpnlMain.Location = new System.Drawing.Point(-2, 0);
            this._tlpnlMain.Margin = new System.Windows.Forms.Padding(0);
            this._tlpnlMain.Name = "_tlpnlMain";
            this._tlpnlMain.RowCount = 1;
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.Size = new System.Drawing.Size(684, 288);
            this._tlpnlMain.TabIndex = 1;
            // 
            // _pnlLeft
            // 
            this._pnlLeft.AutoSize = true;
            this._pnlLeft.Controls.Add(this._pnlModule6);
            this._pnlLeft.Controls.Add(this._pnlModule5);
            this._pnlLeft.Location = new System.Drawing.Point(0, 0);
            this._pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this._pnlLeft.Name = "_pnlLeft";
            this._pnlLeft.Size = new System.Drawing.Size(170, 248);
            this._pnlLeft.TabIndex = 1;
            // 
            // _pnlModule6
            // 
            this._pnlModule6.AutoSize = true;
            this._pnlModule6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlModule6.Controls.Add(this._cmbModule6Temp);
            this._pnlModule6.Controls.Add(this._lblTempData6);
            this._pnlModule6.Controls.Add(this._lblModule6PValue);
            this._pnlModule6.Controls.Add(this._lblModule6Name);
            this._pnlModule6.Location = new System.Drawing.Point(0, 185);
            this._pnlModule6.Margin = new System.Windows.Forms.Padding(0);
            this._pnlModule6.Name = "_pnlModule6";
            this._pnlModule6.Size = new System.Drawing.Size(170, 63);
            this._pnlModule6.TabIndex = 2;
            // 
            // _cmbModule6Temp
            // 
            this._cmbModule6Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule6Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule6Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule6Temp.FormattingEnabled = true;
            this._cmbModule6Temp.ItemHeight = 15;
            this._cmbModule6Temp.Location = new System.Drawing.Point(92, 39);
            this._cmbModule6Temp.Name = "_cmbModule6Temp";
            this._cmbModule6Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule6Temp.TabIndex = 11;
            this._cmbModule6Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            // 
            // _lblTempData6
            // 
            this._lblTempData6.AutoSize = true;
            this._lblTempData6.Location = new System.Drawing.Point(3, 40);
            this._lblTempData6.Name = "_lblTempData6";
            this._lblTempData6.Size = new System.Drawing.Size(104, 18);
            this._lblTempData6.TabIndex = 12;
            this._lblTempData6.Text = "lblTempData6";
            // 
            // _lblModule6PValue
            // 
            this._lblModule6PValue.Location = new System.Drawing.Point(0, -4);
            this._lblModule6PValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule6PValue.Name = "_lblModule6PValue";
            this._lblModule6PValue.Size = new System.Drawing.Size(170, 25);
            this._lblModule6PValue.TabIndex = 0;
            this._lblModule6PValue.Text = "lblModule6PValue";
            this._lblModule6PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblModule6Name
            // 
            this._lblModule6Name.Location = new System.Drawing.Point(0, 17);
            this._lblModule6Name.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule6Name.Name = "_lblModule6Name";
            this._lblModule6Name.Size = new System.Drawing.Size(170, 25);
            this._lblModule6Name.TabIndex = 0;
            this._lblModule6Name.Text = "lblModule6Name";
            this._lblModule6Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlModule5
            // 
            this._pnlModule5.AutoSize = true;
            this._pnlModule5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlModule5.Controls.Add(this._cmbModule5Temp);
            this._pnlModule5.Controls.Add(this._lblTempData5);
            this._pnlModule5.Controls.Add(this._ucModule5DataSheet);
            this._pnlModule5.Controls.Add(this._btnSelectModule5);
            this._pnlModule5.Controls.Add(this._lblModule5Name);
            this._pnlModule5.Controls.Add(this._lblModule5PValue);
            this._pnlModule5.Location = new System.Drawing.Point(0, 40);
            this._pnlModule5.Margin = new System.Windows.Forms.Padding(0);
            this._pnlModule5.Name = "_pnlModule5";
            this._pnlModule5.Size = new System.Drawing.Size(170, 110);
            this._pnlModule5.TabIndex = 1;
            // 
            // _cmbModule5Temp
            // 
            this._cmbModule5Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule5Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule5Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule5Temp.FormattingEnabled = true;
            this._cmbModule5Temp.ItemHeight = 15;
            this._cmbModule5Temp.Location = new System.Drawing.Point(92, 86);
            this._cmbModule5Temp.Name = "_cmbModule5Temp";
            this._cmbModule5Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule5Temp.TabIndex = 10;
            this._cmbModule5Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            this._cmbModule5Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule5Temp_SelectedIndexChanged);
            // 
            // _lblTempData5
            // 
            this._lblTempData5.AutoSize = true;
            this._lblTempData5.Location = new System.Drawing.Point(3, 88);
            this._lblTempData5.Name = "_lblTempData5";
            this._lblTempData5.Size = new System.Drawing.Size(104, 18);
            this._lblTempData5.TabIndex = 9;
            this._lblTempData5.Text = "lblTempData5";
            // 
            // _ucModule5DataSheet
            // 
            this._ucModule5DataSheet.AutoSize = true;
            this._ucModule5DataSheet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucModule5DataSheet.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._ucModule5DataSheet.Location = new System.Drawing.Point(0, 0);
            this._ucModule5DataSheet.Margin = new System.Windows.Forms.Padding(0);
            this._ucModule5DataSheet.Name = "_ucModule5DataSheet";
            this._ucModule5DataSheet.Size = new System.Drawing.Size(158, 55);
            this._ucModule5DataSheet.TabIndex = 2;
            this._ucModule5DataSheet.OpenEnDataSheetLinkLabelClick += new System.EventHandler(this.Module5DataSheetCtrl_OpenEnDataSheetLinkLabelClick);
            this._ucModule5DataSheet.OpenJaDataSheetLinkLabelClick += new System.EventHandler(this.Module5DataSheetCtrl_OpenJaDataSheetLinkLabelClick);
            this._ucModule5DataSheet.OpenEnAppNoteLinkLabelClick += new System.EventHandler(this.Module5DataSheetCtrl_OpenEnAppNoteLinkLabelClick);
            this._ucModule5DataSheet.OpenJaAppNoteLinkLabelClick += new System.EventHandler(this.Module5DataSheetCtrl_OpenJaAppNoteLinkLabelClick);
            // 
            // _lblModule5Name
            // 
            this._lblModule5Name.Location = new System.Drawing.Point(0, 64);
            this._lblModule5Name.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule5Name.Name = "_lblModule5Name";
            this._lblModule5Name.Size = new System.Drawing.Size(170, 25);
            this._lblModule5Name.TabIndex = 0;
            this._lblModule5Name.Text = "lblModule5Name";
            this._lblModule5Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblModule5PValue
            // 
            this._lblModule5PValue.Location = new System.Drawing.Point(0, 40);
            this._lblModule5PValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule5PValue.Name = "_lblModule5PValue";
            this._lblModule5PValue.Size = new System.Drawing.Size(170, 25);
            this._lblModule5PValue.TabIndex = 0;
            this._lblModule5PValue.Text = "lblModule5PValue";
            this._lblModule5PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlRight
            // 
            this._pnlRight.AutoSize = true;
            this._pnlRight.Controls.Add(this._pnlModule4);
            this._pnlRight.Controls.Add(this._pnlModule3);
            this._pnlRight.Controls.Add(this._pnlModule2);
            this._pnlRight.Controls.Add(this._pnlModule1);
            this._pnlRight.Location = new System.Drawing.Point(356, 0);
            this._pnlRight.Margin = new System.Windows.Forms.Padding(0);
            this._pnlRight.Name = "_pnlRight";
            this._pnlRight.Size = new System.Drawing.Size(328, 288);
            this._pnlRight.TabIndex = 2;
            // 
            // _pnlModule4
            // 
            this._pnlModule4.AutoSize = true;
            this._pnlModule4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlModule4.Controls.Add(this._cmbModule4Temp);
            this._pnlModule4.Controls.Add(this._lblTempData4);
            this._pnlModule4.Controls.Add(this._lblModule4PValue);
            this._pnlModule4.Controls.Add(this._lblModule4Name);
            this._pnlModule4.Location = new System.Drawing.Point(0, 226);
            this._pnlModule4.Margin = new System.Windows.Forms.Padding(0);
            this._pnlModule4.Name = "_pnlModule4";
            this._pnlModule4.Size = new System.Drawing.Size(170, 62);
            this._pnlModule4.TabIndex = 6;
            // 
            // _cmbModule4Temp
            // 
            this._cmbModule4Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule4Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule4Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule4Temp.FormattingEnabled = true;
            this._cmbModule4Temp.ItemHeight = 15;
            this._cmbModule4Temp.Location = new System.Drawing.Point(92, 38);
            this._cmbModule4Temp.Name = "_cmbModule4Temp";
            this._cmbModule4Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule4Temp.TabIndex = 11;
            this._cmbModule4Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            // 
            // _lblTempData4
            // 
            this._lblTempData4.AutoSize = true;
            this._lblTempData4.Location = new System.Drawing.Point(3, 39);
            this._lblTempData4.Name = "_lblTempData4";
            this._lblTempData4.Size = new System.Drawing.Size(104, 18);
            this._lblTempData4.TabIndex = 12;
            this._lblTempData4.Text = "lblTempData4";
            // 
            // _lblModule4PValue
            // 
            this._lblModule4PValue.Location = new System.Drawing.Point(0, -4);
            this._lblModule4PValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule4PValue.Name = "_lblModule4PValue";
            this._lblModule4PValue.Size = new System.Drawing.Size(170, 25);
            this._lblModule4PValue.TabIndex = 0;
            this._lblModule4PValue.Text = "lblModule4PValue";
            this._lblModule4PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblModule4Name
            // 
            this._lblModule4Name.Location = new System.Drawing.Point(0, 17);
            this._lblModule4Name.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule4Name.Name = "_lblModule4Name";
            this._lblModule4Name.Size = new System.Drawing.Size(170, 25);
            this._lblModule4Name.TabIndex = 0;
            this._lblModule4Name.Text = "lblModule4Name";
            this._lblModule4Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlModule3
            // 
            this._pnlModule3.AutoSize = true;
            this._pnlModule3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlModule3.Controls.Add(this._cmbModule3Temp);
            this._pnlModule3.Controls.Add(this._lblTempData3);
            this._pnlModule3.Controls.Add(this._lblModule3PValue);
            this._pnlModule3.Controls.Add(this._lblModule3Name);
            this._pnlModule3.Location = new System.Drawing.Point(0, 158);
            this._pnlModule3.Margin = new System.Windows.Forms.Padding(0);
            this._pnlModule3.Name = "_pnlModule3";
            this._pnlModule3.Size = new System.Drawing.Size(170, 64);
            this._pnlModule3.TabIndex = 5;
            // 
            // _cmbModule3Temp
            // 
            this._cmbModule3Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule3Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule3Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule3Temp.FormattingEnabled = true;
            this._cmbModule3Temp.ItemHeight = 15;
            this._cmbModule3Temp.Location = new System.Drawing.Point(92, 40);
            this._cmbModule3Temp.Name = "_cmbModule3Temp";
            this._cmbModule3Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule3Temp.TabIndex = 11;
            this._cmbModule3Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            // 
            // _lblTempData3
            // 
            this._lblTempData3.AutoSize = true;
            this._lblTempData3.Location = new System.Drawing.Point(3, 41);
            this._lblTempData3.Name = "_lblTempData3";
            this._lblTempData3.Size = new System.Drawing.Size(104, 18);
            this._lblTempData3.TabIndex = 12;
            this._lblTempData3.Text = "lblTempData3";
            // 
            // _lblModule3PValue
            // 
            this._lblModule3PValue.Location = new System.Drawing.Point(0, -3);
            this._lblModule3PValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule3PValue.Name = "_lblModule3PValue";
            this._lblModule3PValue.Size = new System.Drawing.Size(170, 25);
            this._lblModule3PValue.TabIndex = 0;
            this._lblModule3PValue.Text = "lblModule3PValue";
            this._lblModule3PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblModule3Name
            // 
            this._lblModule3Name.Location = new System.Drawing.Point(0, 18);
            this._lblModule3Name.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule3Name.Name = "_lblModule3Name";
            this._lblModule3Name.Size = new System.Drawing.Size(170, 25);
            this._lblModule3Name.TabIndex = 0;
            this._lblModule3Name.Text = "lblModule3Name";
            this._lblModule3Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlModule2
            // 
            this._pnlModule2.AutoSize = true;
            this._pnlModule2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlModule2.Controls.Add(this._cmbModule2Temp);
            this._pnlModule2.Controls.Add(this._lblTempData2);
            this._pnlModule2.Controls.Add(this._btnSelectModule2);
            this._pnlModule2.Controls.Add(this._lblModule2Name);
            this._pnlModule2.Controls.Add(this._ucModule2DataSheet);
            this._pnlModule2.Controls.Add(this._lblModule2PValue);
            this._pnlModule2.Location = new System.Drawing.Point(0, 84);
            this._pnlModule2.Margin = new System.Windows.Forms.Padding(0);
            this._pnlModule2.Name = "_pnlModule2";
            this._pnlModule2.Size = new System.Drawing.Size(328, 73);
            this._pnlModule2.TabIndex = 4;
            // 
            // _cmbModule2Temp
            // 
            this._cmbModule2Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule2Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule2Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule2Temp.FormattingEnabled = true;
            this._cmbModule2Temp.ItemHeight = 15;
            this._cmbModule2Temp.Location = new System.Drawing.Point(92, 49);
            this._cmbModule2Temp.Name = "_cmbModule2Temp";
            this._cmbModule2Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule2Temp.TabIndex = 10;
            this._cmbModule2Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            this._cmbModule2Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule2Temp_SelectedIndexChanged);
            // 
            // _lblTempData2
            // 
            this._lblTempData2.AutoSize = true;
            this._lblTempData2.Location = new System.Drawing.Point(3, 51);
            this._lblTempData2.Name = "_lblTempData2";
            this._lblTempData2.Size = new System.Drawing.Size(104, 18);
            this._lblTempData2.TabIndex = 9;
            this._lblTempData2.Text = "lblTempData2";
            // 
            // _lblModule2Name
            // 
            this._lblModule2Name.Location = new System.Drawing.Point(0, 26);
            this._lblModule2Name.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule2Name.Name = "_lblModule2Name";
            this._lblModule2Name.Size = new System.Drawing.Size(170, 25);
            this._lblModule2Name.TabIndex = 0;
            this._lblModule2Name.Text = "lblModule2Name";
            this._lblModule2Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _ucModule2DataSheet
            // 
            this._ucModule2DataSheet.AutoSize = true;
            this._ucModule2DataSheet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucModule2DataSheet.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._ucModule2DataSheet.Location = new System.Drawing.Point(170, 7);
            this._ucModule2DataSheet.Margin = new System.Windows.Forms.Padding(0);
            this._ucModule2DataSheet.Name = "_ucModule2DataSheet";
            this._ucModule2DataSheet.Size = new System.Drawing.Size(158, 55);
            this._ucModule2DataSheet.TabIndex = 2;
            this._ucModule2DataSheet.OpenEnDataSheetLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenEnDataSheetLinkLabelClick);
            this._ucModule2DataSheet.OpenJaDataSheetLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenJaDataSheetLinkLabelClick);
            this._ucModule2DataSheet.OpenEnAppNoteLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenEnAppNoteLinkLabelClick);
            this._ucModule2DataSheet.OpenJaAppNoteLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenJaAppNoteLinkLabelClick);
            // 
            // _lblModule2PValue
            // 
            this._lblModule2PValue.Location = new System.Drawing.Point(0, 3);
            this._lblModule2PValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule2PValue.Name = "_lblModule2PValue";
            this._lblModule2PValue.Size = new System.Drawing.Size(170, 25);
            this._lblModule2PValue.TabIndex = 0;
            this._lblModule2PValue.Text = "lblModule2PValue";
            this._lblModule2PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlModule1
            // 
            this._pnlModule1.AutoSize = true;
            this._pnlModule1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlModule1.Controls.Add(this._cmbModule1Temp);
            this._pnlModule1.Controls.Add(this._lblTempData1);
            this._pnlModule1.Controls.Add(this._btnSelectModule1);
            this._pnlModule1.Controls.Add(this._lblModule1Name);
            this._pnlModule1.Controls.Add(this._ucModule1DataSheet);
            this._pnlModule1.Controls.Add(this._lblModule1PValue);
            this._pnlModule1.Location = new System.Drawing.Point(0, 14);
            this._pnlModule1.Margin = new System.Windows.Forms.Padding(0);
            this._pnlModule1.Name = "_pnlModule1";
            this._pnlModule1.Size = new System.Drawing.Size(328, 71);
            this._pnlModule1.TabIndex = 3;
            // 
            // _cmbModule1Temp
            // 
            this._cmbModule1Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule1Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule1Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule1Temp.FormattingEnabled = true;
            this._cmbModule1Temp.ItemHeight = 15;
            this._cmbModule1Temp.Location = new System.Drawing.Point(92, 47);
            this._cmbModule1Temp.Name = "_cmbModule1Temp";
            this._cmbModule1Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule1Temp.TabIndex = 9;
            this._cmbModule1Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            this._cmbModule1Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule1Temp_SelectedIndexChanged);
            // 
            // _lblTempData1
            // 
            this._lblTempData1.AutoSize = true;
            this._lblTempData1.Location = new System.Drawing.Point(3, 48);
            this._lblTempData1.Name = "_lblTempData1";
            this._lblTempData1.Size = new System.Drawing.Size(104, 18);
            this._lblTempData1.TabIndex = 10;
            this._lblTempData1.Text = "lblTempData1";
            // 
            // _lblModule1Name
            // 
            this._lblModule1Name.Location = new System.Drawing.Point(0, 23);
            this._lblModule1Name.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule1Name.Name = "_lblModule1Name";
            this._lblModule1Name.Size = new System.Drawing.Size(170, 25);
            this._lblModule1Name.TabIndex = 0;
            this._lblModule1Name.Text = "lblModule1Name";
            this._lblModule1Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _ucModule1DataSheet
            // 
            this._ucModule1DataSheet.AutoSize = true;
            this._ucModule1DataSheet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucModule1DataSheet.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._ucModule1DataSheet.Location = new System.Drawing.Point(170, 5);
            this._ucModule1DataSheet.Margin = new System.Windows.Forms.Padding(0);
            this._ucModule1DataSheet.Name = "_ucModule1DataSheet";
            this._ucModule1DataSheet.Size = new System.Drawing.Size(158, 55);
            this._ucModule1DataSheet.TabIndex = 2;
            this._ucModule1DataSheet.OpenEnDataSheetLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenEnDataSheetLinkLabelClick);
            this._ucModule1DataSheet.OpenJaDataSheetLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenJaDataSheetLinkLabelClick);
            this._ucModule1DataSheet.OpenEnAppNoteLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenEnAppNoteLinkLabelClick);
            this._ucModule1DataSheet.OpenJaAppNoteLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenJaAppNoteLinkLabelClick);
            // 
            // _lblModule1PValue
            // 
            this._lblModule1PValue.Location = new System.Drawing.Point(0, 1);
            this._lblModule1PValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule1PValue.Name = "_lblModule1PValue";
            this._lblModule1PValue.Size = new System.Drawing.Size(170, 25);
            this._lblModule1PValue.TabIndex = 0;
            this._lblModule1PValue.Text = "lblModule1PValue";
            this._lblModule1PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlCircuit
            // 
            this._pnlCircuit.Controls.Add(this._picModule4);
            this._pnlCircuit.Controls.Add(this._picModule3);
            this._pnlCircuit.Controls.Add(this._picModule2);
            this._pnlCircuit.Controls.Add(this._picModule1);
            this._pnlCircuit.Controls.Add(this._picCircuit);
            this._pnlCircuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlCircuit.Location = new System.Drawing.Point(173, 3);
            this._pnlCircuit.Name = "_pnlCircuit";
            this._pnlCircuit.Size = new System.Drawing.Size(180, 282);
            this._pnlCircuit.TabIndex = 3;
            // 
            // _picModule4
            // 
            this._picModule4.BackColor = System.Drawing.Color.Transparent;
            this._picModule4.Location = new System.Drawing.Point(82, 210);
            this._picModule4.Name = "_picModule4";
            this._picModule4.Size = new System.Drawing.Size(56, 48);
            this._picModule4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule4.TabIndex = 11;
            this._picModule4.TabStop = false;
            // 
            // _picModule3
            // 
            this._picModule3.BackColor = System.Drawing.Color.Transparent;
            this._picModule3.Location = new System.Drawing.Point(82, 149);
            this._picModule3.Name = "_picModule3";
            this._picModule3.Size = new System.Drawing.Size(56, 48);
            this._picModule3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule3.TabIndex = 10;
            this._picModule3.TabStop = false;
            // 
            // _picModule2
            // 
            this._picModule2.BackColor = System.Drawing.Color.Transparent;
            this._picModule2.Location = new System.Drawing.Point(82, 86);
            this._picModule2.Name = "_picModule2";
            this._picModule2.Size = new System.Drawing.Size(56, 48);
            this._picModule2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule2.TabIndex = 9;
            this._picModule2.TabStop = false;
            // 
            // _picModule1
            // 
            this._picModule1.BackColor = System.Drawing.Color.Transparent;
            this._picModule1.Location = new System.Drawing.Point(82, 24);
            this._picModule1.Name = "_picModule1";
            this._picModule1.Size = new System.Drawing.Size(56, 48);
            this._picModule1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule1.TabIndex = 6;
            this._picModule1.TabStop = false;
            // 
            // _picCircuit
            // 
            this._picCircuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._picCircuit.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ThreePhaseNpcType1CircuitImage_0_0_0;
            this._picCircuit.Location = new System.Drawing.Point(0, 0);
            this._picCircuit.Name = "_picCircuit";
            this._picCircuit.Size = new System.Drawing.Size(180, 282);
            this._picCircuit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picCircuit.TabIndex = 0;
            this._picCircuit.TabStop = false;
            this._picCircuit.Click += new System.EventHandler(this.CircuitPictureBox_Click);
            // 
            // ThreePhaseNpcType1CircuitCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tlpnlMain);
            this.Name = "ThreePhaseNpcType1CircuitCtrl";
            this.Size = new System.Drawing.Size(682, 288);
            this._tlpnlMain.ResumeLayout(false);
            this._tlpnlMain.PerformLayout();
            this._pnlLeft.ResumeLayout(false);
            this._pnlLeft.PerformLayout();
            this._pnlModule6.ResumeLayout(false);
            this._pnlModule6.PerformLayout();
            this._pnlModule5.ResumeLayout(false);
            this._pnlModule5.PerformLayout();
            this._pnlRight.ResumeLayout(false);
            this._pnlRight.PerformLayout();
            this._pnlModule4.ResumeLayout(false);
            this._pnlModule4.PerformLayout();
            this._pnlModule3.ResumeLayout(false);
            this._pnlModule3.PerformLayout();
            this._pnlModule2.ResumeLayout(false);
            this._pnlModule2.PerformLayout();
            this._pnlModule1.ResumeLayout(false);
            this._pnlModule1.PerformLayout();
            this._pnlCircuit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._picModule4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picCircuit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _btnSelectModule1;
        private System.Windows.Forms.Button _btnSelectModule2;
        private System.Windows.Forms.Button _btnSelectModule5;
        private System.Windows.Forms.TableLayoutPanel _tlpnlMain;
        private System.Windows.Forms.Panel _pnlLeft;
        private System.Windows.Forms.Panel _pnlRight;
        private System.Windows.Forms.Panel _pnlModule5;
        private System.Windows.Forms.Panel _pnlModule6;
        private System.Windows.Forms.Panel _pnlModule4;
        private System.Windows.Forms.Panel _pnlModule3;
        private System.Windows.Forms.Panel _pnlModule2;
        private System.Windows.Forms.Panel _pnlModule1;
        private System.Windows.Forms.Label _lblModule3Name;
        private System.Windows.Forms.Label _lblModule4Name;
        private System.Windows.Forms.Label _lblModule6Name;
        private System.Windows.Forms.Label _lblModule1Name;
        private System.Windows.Forms.Label _lblModule2Name;
        private System.Windows.Forms.Label _lblModule5Name;
        private DataSheetCtrl _ucModule1DataSheet;
        private DataSheetCtrl _ucModule2DataSheet;
        private DataSheetCtrl _ucModule5DataSheet;
        private System.Windows.Forms.Label _lblModule1PValue;
        private System.Windows.Forms.Label _lblModule2PValue;
        private System.Windows.Forms.Label _lblModule3PValue;
        private System.Windows.Forms.Label _lblModule4PValue;
        private System.Windows.Forms.Label _lblModule5PValue;
        private System.Windows.Forms.Label _lblModule6PValue;
        private System.Windows.Forms.Label _lblTempData1;
        private System.Windows.Forms.ComboBox _cmbModule1Temp;
        private System.Windows.Forms.Label _lblTempData2;
        private System.Windows.Forms.ComboBox _cmbModule2Temp;
        private System.Windows.Forms.Label _lblTempData5;
        private System.Windows.Forms.ComboBox _cmbModule5Temp;
        private System.Windows.Forms.Label _lblTempData6;
        private System.Windows.Forms.ComboBox _cmbModule6Temp;
        private System.Windows.Forms.Label _lblTempData4;
        private System.Windows.Forms.ComboBox _cmbModule4Temp;
        private System.Windows.Forms.Label _lblTempData3;
        private System.Windows.Forms.ComboBox _cmbModule3Temp;
        private System.Windows.Forms.Panel _pnlCircuit;
        private System.Windows.Forms.PictureBox _picCircuit;
        private System.Windows.Forms.PictureBox _picModule1;
        private System.Windows.Forms.PictureBox _picModule4;
        private System.Windows.Forms.PictureBox _picModule3;
        private System.Windows.Forms.PictureBox _picModule2;
    }
}
