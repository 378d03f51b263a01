namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    public partial class ThreeLevelDesignForm : BaseForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThreeLevelDesignForm));
            Models.ThreePhaseAnpcCircuitEntity threePhaseAnpcCircuitEntity1 = new Models.ThreePhaseAnpcCircuitEntity();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this._ilstMainTab = new System.Windows.Forms.ImageList(this.components);
            this._ofdDesignFile = new System.Windows.Forms.OpenFileDialog();
            this._sfdDesignFile = new System.Windows.Forms.SaveFileDialog();
            this._sfdPngGraphFile = new System.Windows.Forms.SaveFileDialog();
            this._sfdCsvResultFile = new System.Windows.Forms.SaveFileDialog();
            this._tipGraph = new System.Windows.Forms.ToolTip(this.components);
            this._pnlMain = new System.Windows.Forms.Panel();
            this._tabMain = new System.Windows.Forms.TabControl();
            this._tabpCircuit = new System.Windows.Forms.TabPage();
            this._tlpnlCircuit = new System.Windows.Forms.TableLayoutPanel();
            this._grpThreePhaseAnpcCircuit = new System.Windows.Forms.GroupBox();
            this._pnlThreePhaseAnpcCircuit = new System.Windows.Forms.Panel();
            this._ucThreePhaseAnpcCircuit = new Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms.ThreePhaseAnpcCircuitCtrl();
            this._rdoThreePhaseAnpcCircuit = new System.Windows.Forms.RadioButton();
            this._rdoThreePhaseNpcType1Circuit = new System.Windows.Forms.RadioButton();
            this._rdoThreePhaseNpcType2Circuit = new System.Windows.Forms.RadioButton();
            this._grpThreePhaseNpcType1Circuit = new System.Windows.Forms.GroupBox();
            this._pnlThreePhaseNpcType1Circuit = new System.Windows.Forms.Panel();
            this._ucThreePhaseNpcType1Circuit = new Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms.ThreePhaseNpcType1CircuitCtrl();
            this._grpThreePhaseNpcType2Circuit = new System.Windows.Forms.GroupBox();
            this._pnlThreePhaseNpcType2Circuit = new System.Windows.Forms.Panel();
            this._ucThreePhaseNpcType2Circuit = new Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms.ThreePhaseNpcType2CircuitCtrl();
            this._pnlCircuitMargin = new System.Windows.Forms.Panel();
            this._txtCircuitManual = new System.Windows.Forms.TextBox();
            this._pnlCircuitMargin2 = new System.Windows.Forms.Panel();
            this._pnlCircuitButtom = new System.Windows.Forms.Panel();
            this._btnAcceptCircuit = new System.Windows.Forms.Button();
            this._tabpCondition = new System.Windows.Forms.TabPage();
            this._flpnlConditionSetting = new System.Windows.Forms.FlowLayoutPanel();
            this._ucConditionCondition = new Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms.ConditionCtrl();
            this._pnlConditionMargin = new System.Windows.Forms.Panel();
            this._pnlConditionCircuit = new System.Windows.Forms.Panel();
            this._lblConditionCircuitName = new System.Windows.Forms.Label();
            this._pnlConditionMargin2 = new System.Windows.Forms.Panel();
            this._txtConditionManual = new System.Windows.Forms.TextBox();
            this._pnlConditionMargin3 = new System.Windows.Forms.Panel();
            this._pnlConditionBottom = new System.Windows.Forms.Panel();
            this._btnSimulate = new System.Windows.Forms.Button();
            this._tabpResult = new System.Windows.Forms.TabPage();
            this._pnlResultLeft = new System.Windows.Forms.Panel();
            this._flpnlResultCondition = new System.Windows.Forms.FlowLayoutPanel();
            this._ucResultCondition = new Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms.ConditionCtrl();
            this._pnlResultMargin = new System.Windows.Forms.Panel();
            this._pnlResultCircuit = new System.Windows.Forms.Panel();
            this._lblResultCircuitName = new System.Windows.Forms.Label();
            this._pnlResultMargin2 = new System.Windows.Forms.Panel();
            this._pnlResultRight = new System.Windows.Forms.Panel();
            this._tabResultTransistor = new System.Windows.Forms.TabControl();
            this._pnlResultMargin3 = new System.Windows.Forms.Panel();
            this._tabResultDiode = new System.Windows.Forms.TabControl();
            this._pnlSaveResultCSV = new System.Windows.Forms.Panel();
            this._btnSaveResultAsCsv = new System.Windows.Forms.Button();
            this._lblResultAlert = new System.Windows.Forms.Label();
            this._tabpGraph = new System.Windows.Forms.TabPage();
            this._scGraph = new System.Windows.Forms.SplitContainer();
            this._flpnlGraphCondition = new System.Windows.Forms.FlowLayoutPanel();
            this._ucGraphCondition = new Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms.ConditionCtrl();
            this._pnlGraphMargin = new System.Windows.Forms.Panel();
            this._pnlGraphCircuit = new System.Windows.Forms.Panel();
            this._lblGraphCircuitName = new System.Windows.Forms.Label();
            this._chtGraph = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this._pnlGraphType = new System.Windows.Forms.Panel();
            this._cboGraphY2AxisItem = new System.Windows.Forms.ComboBox();
            this._cboGraphYAxisItem = new System.Windows.Forms.ComboBox();
            this._cboGraphXAxisItem = new System.Windows.Forms.ComboBox();
            this._lblGraphAxisY2 = new System.Windows.Forms.Label();
            this._lblGraphAxisY = new System.Windows.Forms.Label();
            this._lblGraphAxisX = new System.Windows.Forms.Label();
            this._lblGraphType = new System.Windows.Forms.Label();
            this._pnlGraphMargin4 = new System.Windows.Forms.Panel();
            this._flpnlGraphMenu = new System.Windows.Forms.FlowLayoutPanel();
            this._btnSelectGraphDevice = new System.Windows.Forms.Button();
            this._btnCopyGraphAsImage = new System.Windows.Forms.Button();
            this._btnSaveGraphAsPng = new System.Windows.Forms.Button();
            this._btnSaveResultAndGraphAsCsv = new System.Windows.Forms.Button();
            this._pnlGraphRange = new System.Windows.Forms.Panel();
            this._btnResetGraphRange = new System.Windows.Forms.Button();
            this._txtGraphAxisY2MaxRange = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtGraphAxisY2MinRange = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblGraphAxisY2MaxRange = new System.Windows.Forms.Label();
            this._lblGraphAxisY2MinRange = new System.Windows.Forms.Label();
            this._txtGraphAxisYMaxRange = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtGraphAxisXMaxRange = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtGraphAxisYMinRange = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._txtGraphAxisXMinRange = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox();
            this._lblGraphAxisYMaxRange = new System.Windows.Forms.Label();
            this._lblGraphAxisXMaxRange = new System.Windows.Forms.Label();
            this._lblGraphAxisYMinRange = new System.Windows.Forms.Label();
            this._lblGraphAxisXMinRange = new System.Windows.Forms.Label();
            this._flpnlMenu = new System.Windows.Forms.FlowLayoutPanel();
            this._btnLoadDesign = new System.Windows.Forms.Button();
            this._btnSaveDesign = new System.Windows.Forms.Button();
            this._btnSaveDesignAs = new System.Windows.Forms.Button();
            this._pnlMain.SuspendLayout();
            this._tabMain.SuspendLayout();
            this._tabpCircuit.SuspendLayout();
            this._tlpnlCircuit.SuspendLayout();
            this._grpThreePhaseAnpcCircuit.SuspendLayout();
            this._pnlThreePhaseAnpcCircuit.SuspendLayout();
            this._grpThreePhaseNpcType1Circuit.SuspendLayout();
            this._pnlThreePhaseNpcType1Circuit.SuspendLayout();
            this._grpThreePhaseNpcType2Circuit.SuspendLayout();
            this._pnlThreePhaseNpcType2Circuit.SuspendLayout();
            this._pnlCircuitButtom.SuspendLayout();
            this._tabpCondition.SuspendLayout();
            this._flpnlConditionSetting.SuspendLayout();
            this._pnlConditionCircuit.SuspendLayout();
            this._pnlConditionBottom.SuspendLayout();
            this._tabpResult.SuspendLayout();
            this._pnlResultLeft.SuspendLayout();
            this._flpnlResultCondition.SuspendLayout();
            this._pnlResultCircuit.SuspendLayout();
            this._pnlResultRight.SuspendLayout();
            this._pnlSaveResultCSV.SuspendLayout();
            this._tabpGraph.SuspendLayout();
            this._scGraph.Panel1.SuspendLayout();
            this._scGraph.Panel2.SuspendLayout();
            this._scGraph.SuspendLayout();
            this._flpnlGraphCondition.SuspendLayout();
            this._pnlGraphCircuit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._chtGraph)).BeginInit();
            this._pnlGraphType.SuspendLayout();
            this._pnlGraphMargin4.SuspendLayout();
            this._flpnlGraphMenu.SuspendLayout();
            this._pnlGraphRange.SuspendLayout();
            this._flpnlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ilstMainTab
            // 
            this._ilstMainTab.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_ilstMainTab.ImageStream")));
            this._ilstMainTab.TransparentColor = System.Drawing.Color.Transparent;
            this._ilstMainTab.Images.SetKeyName(0, "Accepted");
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._tabMain);
            this._pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlMain.Location = new System.Drawing.Point(0, 50);
            this._pnlMain.Name = "_pnlMain";
            this._pnlMain.Padding = new System.Windows.Forms.Padding(10);
            this._pnlMain.Size = new System.Drawing.Size(1118, 662);
            this._pnlMain.TabIndex = 1;
            // 
            // _tabMain
            // 
            this._tabMain.Controls.Add(this._tabpCircuit);
            this._tabMain.Controls.Add(this._tabpCondition);
            this._tabMain.Controls.Add(this._tabpResult);
            this._tabMain.Controls.Add(this._tabpGraph);
            this._tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabMain.ImageList = this._ilstMainTab;
            this._tabMain.Location = new System.Drawing.Point(10, 10);
            this._tabMain.Name = "_tabMain";
            this._tabMain.SelectedIndex = 0;
            this._tabMain.Size = new System.Drawing.Size(1098, 642);
            this._tabMain.TabIndex = 1;
            this._tabMain.SelectedIndexChanged += new System.EventHandler(this.MainTabControl_SelectedIndexChanged);
            this._tabMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.MainTabControl_Selecting);
            // 
            // _tabpCircuit
            // 
            this._tabpCircuit.Controls.Add(this._tlpnlCircuit);
            this._tabpCircuit.Controls.Add(this._pnlCircuitMargin);
            this._tabpCircuit.Controls.Add(this._txtCircuitManual);
            this._tabpCircuit.Controls.Add(this._pnlCircuitMargin2);
            this._tabpCircuit.Controls.Add(this._pnlCircuitButtom);
            this._tabpCircuit.Location = new System.Drawing.Point(4, 27);
            this._tabpCircuit.Name = "_tabpCircuit";
            this._tabpCircuit.Padding = new System.Windows.Forms.Padding(10);
            this._tabpCircuit.Size = new System.Drawing.Size(1090, 611);
            this._tabpCircuit.TabIndex = 1;
            this._tabpCircuit.Text = "tabpCircuit";
            this._tabpCircuit.UseVisualStyleBackColor = true;
            // 
            // _tlpnlCircuit
            // 
            this._tlpnlCircuit.ColumnCount = 5;
            this._tlpnlCircuit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this._tlpnlCircuit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this._tlpnlCircuit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this._tlpnlCircuit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this._tlpnlCircuit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this._tlpnlCircuit.Controls.Add(this._grpThreePhaseAnpcCircuit, 4, 1);
            this._tlpnlCircuit.Controls.Add(this._rdoThreePhaseAnpcCircuit, 4, 0);
            this._tlpnlCircuit.Controls.Add(this._rdoThreePhaseNpcType1Circuit, 0, 0);
            this._tlpnlCircuit.Controls.Add(this._rdoThreePhaseNpcType2Circuit, 2, 0);
            this._tlpnlCircuit.Controls.Add(this._grpThreePhaseNpcType1Circuit, 0, 1);
            this._tlpnlCircuit.Controls.Add(this._grpThreePhaseNpcType2Circuit, 2, 1);
            this._tlpnlCircuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tlpnlCircuit.Location = new System.Drawing.Point(10, 10);
            this._tlpnlCircuit.Name = "_tlpnlCircuit";
            this._tlpnlCircuit.RowCount = 2;
            this._tlpnlCircuit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this._tlpnlCircuit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpnlCircuit.Size = new System.Drawing.Size(1070, 481);
            this._tlpnlCircuit.TabIndex = 1;
            // 
            // _grpThreePhaseAnpcCircuit
            // 
            this._grpThreePhaseAnpcCircuit.Controls.Add(this._pnlThreePhaseAnpcCircuit);
            this._grpThreePhaseAnpcCircuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grpThreePhaseAnpcCircuit.Location = new System.Drawing.Point(712, 30);
            this._grpThreePhaseAnpcCircuit.Margin = new System.Windows.Forms.Padding(0);
            this._grpThreePhaseAnpcCircuit.Name = "_grpThreePhaseAnpcCircuit";
            this._grpThreePhaseAnpcCircuit.Padding = new System.Windows.Forms.Padding(0);
            this._grpThreePhaseAnpcCircuit.Size = new System.Drawing.Size(358, 451);
            this._grpThreePhaseAnpcCircuit.TabIndex = 6;
            this._grpThreePhaseAnpcCircuit.TabStop = false;
            // 
            // _pnlThreePhaseAnpcCircuit
            // 
            this._pnlThreePhaseAnpcCircuit.BackColor = System.Drawing.Color.Transparent;
            this._pnlThreePhaseAnpcCircuit.Controls.Add(this._ucThreePhaseAnpcCircuit);
            this._pnlThreePhaseAnpcCircuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlThreePhaseAnpcCircuit.Location = new System.Drawing.Point(0, 18);
            this._pnlThreePhaseAnpcCircuit.Margin = new System.Windows.Forms.Padding(0);
            this._pnlThreePhaseAnpcCircuit.Name = "_pnlThreePhaseAnpcCircuit";
            this._pnlThreePhaseAnpcCircuit.Size = new System.Drawing.Size(358, 433);
            this._pnlThreePhaseAnpcCircuit.TabIndex = 0;
            this._pnlThreePhaseAnpcCircuit.Click += new System.EventHandler(this.ThreePhaseAnpcCircuitPanel_Click);
            this._pnlThreePhaseAnpcCircuit.Layout += new System.Windows.Forms.LayoutEventHandler(this.ThreePhaseAnpcCircuitPanel_Layout);
            // 
            // _ucThreePhaseAnpcCircuit
            // 
            this._ucThreePhaseAnpcCircuit.AutoSize = true;
            this._ucThreePhaseAnpcCircuit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            threePhaseAnpcCircuitEntity1.ModulationType = ModulationType.NotSet;
            this._ucThreePhaseAnpcCircuit.Circuit = threePhaseAnpcCircuitEntity1;
            this._ucThreePhaseAnpcCircuit.DuplicatedModules = null;
            this._ucThreePhaseAnpcCircuit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._ucThreePhaseAnpcCircuit.Location = new System.Drawing.Point(0, 0);
            this._ucThreePhaseAnpcCircuit.Margin = new System.Windows.Forms.Padding(4);
            this._ucThreePhaseAnpcCircuit.Module1Name = "";
            this._ucThreePhaseAnpcCircuit.Module1PValue = "";
            this._ucThreePhaseAnpcCircuit.Module1TchValue = "";
            this._ucThreePhaseAnpcCircuit.Module2PValue = "";
            this._ucThreePhaseAnpcCircuit.Module3Name = "";
            this._ucThreePhaseAnpcCircuit.Module3PValue = "";
            this._ucThreePhaseAnpcCircuit.Module3TchValue = "";
            this._ucThreePhaseAnpcCircuit.ModuleData = null;
            this._ucThreePhaseAnpcCircuit.Name = "_ucThreePhaseAnpcCircuit";
            this._ucThreePhaseAnpcCircuit.Size = new System.Drawing.Size(325, 257);
            this._ucThreePhaseAnpcCircuit.TabIndex = 0;
            this._ucThreePhaseAnpcCircuit.TabStop = false;
            this._ucThreePhaseAnpcCircuit.ImageClick += new System.EventHandler(this.ThreePhaseAnpcCircuitPanel_Click);
            // 
            // _rdoThreePhaseAnpcCircuit
            // 
            this._rdoThreePhaseAnpcCircuit.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this._rdoThreePhaseAnpcCircuit.AutoSize = true;
            this._rdoThreePhaseAnpcCircuit.Location = new System.Drawing.Point(712, 0);
            this._rdoThreePhaseAnpcCircuit.Margin = new System.Windows.Forms.Padding(0);
            this._rdoThreePhaseAnpcCircuit.Name = "_rdoThreePhaseAnpcCircuit";
            this._rdoThreePhaseAnpcCircuit.Size = new System.Drawing.Size(219, 22);
            this._rdoThreePhaseAnpcCircuit.TabIndex = 3;
            this._rdoThreePhaseAnpcCircuit.TabStop = true;
            this._rdoThreePhaseAnpcCircuit.Text = "rdoThreePhaseAnpcCircuit";
            this._rdoThreePhaseAnpcCircuit.UseVisualStyleBackColor = true;
            this._rdoThreePhaseAnpcCircuit.CheckedChanged += new System.EventHandler(this.CircuitRadioButton_CheckedChanged);
            // 
            // _rdoThreePhaseNpcType1Circuit
            // 
            this._rdoThreePhaseNpcType1Circuit.AutoSize = true;
            this._rdoThreePhaseNpcType1Circuit.Location = new System.Drawing.Point(0, 0);
            this._rdoThreePhaseNpcType1Circuit.Margin = new System.Windows.Forms.Padding(0);
            this._rdoThreePhaseNpcType1Circuit.Name = "_rdoThreePhaseNpcType1Circuit";
            this._rdoThreePhaseNpcType1Circuit.Size = new System.Drawing.Size(254, 22);
            this._rdoThreePhaseNpcType1Circuit.TabIndex = 1;
            this._rdoThreePhaseNpcType1Circuit.TabStop = true;
            this._rdoThreePhaseNpcType1Circuit.Text = "rdoThreePhaseNpcType1Circuit";
            this._rdoThreePhaseNpcType1Circuit.UseVisualStyleBackColor = true;
            this._rdoThreePhaseNpcType1Circuit.CheckedChanged += new System.EventHandler(this.CircuitRadioButton_CheckedChanged);
            // 
            // _rdoThreePhaseNpcType2Circuit
            // 
            this._rdoThreePhaseNpcType2Circuit.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this._rdoThreePhaseNpcType2Circuit.AutoSize = true;
            this._rdoThreePhaseNpcType2Circuit.Location = new System.Drawing.Point(356, 0);
            this._rdoThreePhaseNpcType2Circuit.Margin = new System.Windows.Forms.Padding(0);
            this._rdoThreePhaseNpcType2Circuit.Name = "_rdoThreePhaseNpcType2Circuit";
            this._rdoThreePhaseNpcType2Circuit.Size = new System.Drawing.Size(254, 22);
            this._rdoThreePhaseNpcType2Circuit.TabIndex = 2;
            this._rdoThreePhaseNpcType2Circuit.TabStop = true;
            this._rdoThreePhaseNpcType2Circuit.Text = "rdoThreePhaseNpcType2Circuit";
            this._rdoThreePhaseNpcType2Circuit.UseVisualStyleBackColor = true;
            this._rdoThreePhaseNpcType2Circuit.CheckedChanged += new System.EventHandler(this.CircuitRadioButton_CheckedChanged);
            // 
            // _grpThreePhaseNpcType1Circuit
            // 
            this._grpThreePhaseNpcType1Circuit.Controls.Add(this._pnlThreePhaseNpcType1Circuit);
            this._grpThreePhaseNpcType1Circuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grpThreePhaseNpcType1Circuit.Location = new System.Drawing.Point(0, 30);
            this._grpThreePhaseNpcType1Circuit.Margin = new System.Windows.Forms.Padding(0);
            this._grpThreePhaseNpcType1Circuit.Name = "_grpThreePhaseNpcType1Circuit";
            this._grpThreePhaseNpcType1Circuit.Padding = new System.Windows.Forms.Padding(0);
            this._grpThreePhaseNpcType1Circuit.Size = new System.Drawing.Size(346, 451);
            this._grpThreePhaseNpcType1Circuit.TabIndex = 4;
            this._grpThreePhaseNpcType1Circuit.TabStop = false;
            // 
            // _pnlThreePhaseNpcType1Circuit
            // 
            this._pnlThreePhaseNpcType1Circuit.BackColor = System.Drawing.Color.Transparent;
            this._pnlThreePhaseNpcType1Circuit.Controls.Add(this._ucThreePhaseNpcType1Circuit);
            this._pnlThreePhaseNpcType1Circuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlThreePhaseNpcType1Circuit.Location = new System.Drawing.Point(0, 18);
            this._pnlThreePhaseNpcType1Circuit.Margin = new System.Windows.Forms.Padding(0);
            this._pnlThreePhaseNpcType1Circuit.Name = "_pnlThreePhaseNpcType1Circuit";
            this._pnlThreePhaseNpcType1Circuit.Size = new System.Drawing.Size(346, 433);
            this._pnlThreePhaseNpcType1Circuit.TabIndex = 0;
            this._pnlThreePhaseNpcType1Circuit.Click += new System.EventHandler(this.ThreePhaseNpcType1CircuitPanel_Click);
            this._pnlThreePhaseNpcType1Circuit.Layout += new System.Windows.Forms.LayoutEventHandler(this.ThreePhaseNpcType1CircuitPanel_Layout);
            // 
            // _ucThreePhaseNpcType1Circuit
            // 
            this._ucThreePhaseNpcType1Circuit.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this._ucThreePhaseNpcType1Circuit.AutoSize = true;
            this._ucThreePhaseNpcType1Circuit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucThreePhaseNpcType1Circuit.DuplicatedModules = null;
            this._ucThreePhaseNpcType1Circuit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._ucThreePhaseNpcType1Circuit.Location = new System.Drawing.Point(0, 0);
            this._ucThreePhaseNpcType1Circuit.Margin = new System.Windows.Forms.Padding(4);
            this._ucThreePhaseNpcType1Circuit.Module1Name = "";
            this._ucThreePhaseNpcType1Circuit.Module1PValue = "";
            this._ucThreePhaseNpcType1Circuit.Module1TchValue = "";
            this._ucThreePhaseNpcType1Circuit.Module2Name = "";
            this._ucThreePhaseNpcType1Circuit.Module2PValue = "";
            this._ucThreePhaseNpcType1Circuit.Module2TchValue = "";
            this._ucThreePhaseNpcType1Circuit.Module3PValue = "";
            this._ucThreePhaseNpcType1Circuit.Module4PValue = "";
            this._ucThreePhaseNpcType1Circuit.Module5Name = "";
            this._ucThreePhaseNpcType1Circuit.Module5PValue = "";
            this._ucThreePhaseNpcType1Circuit.Module5TchValue = "";
            this._ucThreePhaseNpcType1Circuit.Module6PValue = "";
            this._ucThreePhaseNpcType1Circuit.ModuleData = null;
            this._ucThreePhaseNpcType1Circuit.Name = "_ucThreePhaseNpcType1Circuit";
            this._ucThreePhaseNpcType1Circuit.Size = new System.Drawing.Size(184, 288);
            this._ucThreePhaseNpcType1Circuit.TabIndex = 0;
            this._ucThreePhaseNpcType1Circuit.TabStop = false;
            this._ucThreePhaseNpcType1Circuit.ImageClick += new System.EventHandler(this.ThreePhaseNpcType1CircuitPanel_Click);
            // 
            // _grpThreePhaseNpcType2Circuit
            // 
            this._grpThreePhaseNpcType2Circuit.Controls.Add(this._pnlThreePhaseNpcType2Circuit);
            this._grpThreePhaseNpcType2Circuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grpThreePhaseNpcType2Circuit.Location = new System.Drawing.Point(356, 30);
            this._grpThreePhaseNpcType2Circuit.Margin = new System.Windows.Forms.Padding(0);
            this._grpThreePhaseNpcType2Circuit.Name = "_grpThreePhaseNpcType2Circuit";
            this._grpThreePhaseNpcType2Circuit.Padding = new System.Windows.Forms.Padding(0);
            this._grpThreePhaseNpcType2Circuit.Size = new System.Drawing.Size(346, 451);
            this._grpThreePhaseNpcType2Circuit.TabIndex = 5;
            this._grpThreePhaseNpcType2Circuit.TabStop = false;
            // 
            // _pnlThreePhaseNpcType2Circuit
            // 
            this._pnlThreePhaseNpcType2Circuit.BackColor = System.Drawing.Color.Transparent;
            this._pnlThreePhaseNpcType2Circuit.Controls.Add(this._ucThreePhaseNpcType2Circuit);
            this._pnlThreePhaseNpcType2Circuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlThreePhaseNpcType2Circuit.Location = new System.Drawing.Point(0, 18);
            this._pnlThreePhaseNpcType2Circuit.Margin = new System.Windows.Forms.Padding(0);
            this._pnlThreePhaseNpcType2Circuit.Name = "_pnlThreePhaseNpcType2Circuit";
            this._pnlThreePhaseNpcType2Circuit.Size = new System.Drawing.Size(346, 433);
            this._pnlThreePhaseNpcType2Circuit.TabIndex = 0;
            this._pnlThreePhaseNpcType2Circuit.Click += new System.EventHandler(this.ThreePhaseNpcType2CircuitPanel_Click);
            this._pnlThreePhaseNpcType2Circuit.Layout += new System.Windows.Forms.LayoutEventHandler(this.ThreePhaseNpcType2CircuitPanel_Layout);
            // 
            // _ucThreePhaseNpcType2Circuit
            // 
            this._ucThreePhaseNpcType2Circuit.AutoSize = true;
            this._ucThreePhaseNpcType2Circuit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucThreePhaseNpcType2Circuit.DuplicatedModules = null;
            this._ucThreePhaseNpcType2Circuit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._ucThreePhaseNpcType2Circuit.Location = new System.Drawing.Point(0, 0);
            this._ucThreePhaseNpcType2Circuit.Margin = new System.Windows.Forms.Padding(4);
            this._ucThreePhaseNpcType2Circuit.Module1Name = "";
            this._ucThreePhaseNpcType2Circuit.Module1PValue = "";
            this._ucThreePhaseNpcType2Circuit.Module1TchValue = "";
            this._ucThreePhaseNpcType2Circuit.Module2Name = "";
            this._ucThreePhaseNpcType2Circuit.Module2PValue = "";
            this._ucThreePhaseNpcType2Circuit.Module2TchValue = "";
            this._ucThreePhaseNpcType2Circuit.Module3PValue = "";
            this._ucThreePhaseNpcType2Circuit.Module4PValue = "";
            this._ucThreePhaseNpcType2Circuit.ModuleData = null;
            this._ucThreePhaseNpcType2Circuit.Name = "_ucThreePhaseNpcType2Circuit";
            this._ucThreePhaseNpcType2Circuit.Size = new System.Drawing.Size(186, 288);
            this._ucThreePhaseNpcType2Circuit.TabIndex = 0;
            this._ucThreePhaseNpcType2Circuit.TabStop = false;
            this._ucThreePhaseNpcType2Circuit.ImageClick += new System.EventHandler(this.ThreePhaseNpcType2CircuitPanel_Click);
            // 
            // _pnlCircuitMargin
            // 
            this._pnlCircuitMargin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlCircuitMargin.Location = new System.Drawing.Point(10, 491);
            this._pnlCircuitMargin.Name = "_pnlCircuitMargin";
            this._pnlCircuitMargin.Size = new System.Drawing.Size(1070, 10);
            this._pnlCircuitMargin.TabIndex = 0;
            // 
            // _txtCircuitManual
            // 
            this._txtCircuitManual.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._txtCircuitManual.ForeColor = System.Drawing.Color.Blue;
            this._txtCircuitManual.Location = new System.Drawing.Point(10, 501);
            this._txtCircuitManual.Multiline = true;
            this._txtCircuitManual.Name = "_txtCircuitManual";
            this._txtCircuitManual.ReadOnly = true;
            this._txtCircuitManual.Size = new System.Drawing.Size(1070, 60);
            this._txtCircuitManual.TabIndex = 0;
            this._txtCircuitManual.TabStop = false;
            // 
            // _pnlCircuitMargin2
            // 
            this._pnlCircuitMargin2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlCircuitMargin2.Location = new System.Drawing.Point(10, 561);
            this._pnlCircuitMargin2.Name = "_pnlCircuitMargin2";
            this._pnlCircuitMargin2.Size = new System.Drawing.Size(1070, 10);
            this._pnlCircuitMargin2.TabIndex = 0;
            // 
            // _pnlCircuitButtom
            // 
            this._pnlCircuitButtom.Controls.Add(this._btnAcceptCircuit);
            this._pnlCircuitButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlCircuitButtom.Location = new System.Drawing.Point(10, 571);
            this._pnlCircuitButtom.Name = "_pnlCircuitButtom";
            this._pnlCircuitButtom.Size = new System.Drawing.Size(1070, 30);
            this._pnlCircuitButtom.TabIndex = 2;
            // 
            // _btnAcceptCircuit
            // 
            this._btnAcceptCircuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnAcceptCircuit.Location = new System.Drawing.Point(950, 0);
            this._btnAcceptCircuit.Name = "_btnAcceptCircuit";
            this._btnAcceptCircuit.Size = new System.Drawing.Size(120, 30);
            this._btnAcceptCircuit.TabIndex = 1;
            this._btnAcceptCircuit.Text = "btnAcceptCircuit";
            this._btnAcceptCircuit.UseVisualStyleBackColor = true;
            this._btnAcceptCircuit.Click += new System.EventHandler(this.AcceptCircuitButton_Click);
            // 
            // _tabpCondition
            // 
            this._tabpCondition.Controls.Add(this._flpnlConditionSetting);
            this._tabpCondition.Controls.Add(this._pnlConditionMargin);
            this._tabpCondition.Controls.Add(this._pnlConditionCircuit);
            this._tabpCondition.Controls.Add(this._pnlConditionMargin2);
            this._tabpCondition.Controls.Add(this._txtConditionManual);
            this._tabpCondition.Controls.Add(this._pnlConditionMargin3);
            this._tabpCondition.Controls.Add(this._pnlConditionBottom);
            this._tabpCondition.Location = new System.Drawing.Point(4, 27);
            this._tabpCondition.Name = "_tabpCondition";
            this._tabpCondition.Padding = new System.Windows.Forms.Padding(10);
            this._tabpCondition.Size = new System.Drawing.Size(1090, 611);
            this._tabpCondition.TabIndex = 2;
            this._tabpCondition.Text = "tabpCondition";
            this._tabpCondition.UseVisualStyleBackColor = true;
            // 
            // _flpnlConditionSetting
            // 
            this._flpnlConditionSetting.AutoScroll = true;
            this._flpnlConditionSetting.Controls.Add(this._ucConditionCondition);
            this._flpnlConditionSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flpnlConditionSetting.Location = new System.Drawing.Point(700, 10);
            this._flpnlConditionSetting.Name = "_flpnlConditionSetting";
            this._flpnlConditionSetting.Size = new System.Drawing.Size(380, 481);
            this._flpnlConditionSetting.TabIndex = 2;
            // 
            // _ucConditionCondition
            // 
            this._ucConditionCondition.AutoSize = true;
            this._ucConditionCondition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucConditionCondition.EditingDuty = false;
            this._ucConditionCondition.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._ucConditionCondition.IoValueUnit = "Arms";
            this._ucConditionCondition.Location = new System.Drawing.Point(0, 0);
            this._ucConditionCondition.Margin = new System.Windows.Forms.Padding(0);
            this._ucConditionCondition.Name = "_ucConditionCondition";
            this._ucConditionCondition.Size = new System.Drawing.Size(255, 291);
            this._ucConditionCondition.TabIndex = 1;
            this._ucConditionCondition.TjValuesVisible = true;
            this._ucConditionCondition.PropertyChanged += new System.EventHandler<PropertyChangedEventArgs>(this.ConditionConditionCtrl_PropertyChanged);
            // 
            // _pnlConditionMargin
            // 
            this._pnlConditionMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlConditionMargin.Location = new System.Drawing.Point(690, 10);
            this._pnlConditionMargin.Name = "_pnlConditionMargin";
            this._pnlConditionMargin.Size = new System.Drawing.Size(10, 481);
            this._pnlConditionMargin.TabIndex = 0;
            // 
            // _pnlConditionCircuit
            // 
            this._pnlConditionCircuit.BackColor = System.Drawing.SystemColors.Control;
            this._pnlConditionCircuit.Controls.Add(this._lblConditionCircuitName);
            this._pnlConditionCircuit.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlConditionCircuit.Location = new System.Drawing.Point(10, 10);
            this._pnlConditionCircuit.Name = "_pnlConditionCircuit";
            this._pnlConditionCircuit.Size = new System.Drawing.Size(680, 481);
            this._pnlConditionCircuit.TabIndex = 1;
            this._pnlConditionCircuit.Layout += new System.Windows.Forms.LayoutEventHandler(this.ConditionCircuitPanel_Layout);
            // 
            // _lblConditionCircuitName
            // 
            this._lblConditionCircuitName.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblConditionCircuitName.Location = new System.Drawing.Point(0, 0);
            this._lblConditionCircuitName.Name = "_lblConditionCircuitName";
            this._lblConditionCircuitName.Size = new System.Drawing.Size(680, 18);
            this._lblConditionCircuitName.TabIndex = 0;
            this._lblConditionCircuitName.Text = "lblConditionCircuitName";
            this._lblConditionCircuitName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _pnlConditionMargin2
            // 
            this._pnlConditionMargin2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlConditionMargin2.Location = new System.Drawing.Point(10, 491);
            this._pnlConditionMargin2.Name = "_pnlConditionMargin2";
            this._pnlConditionMargin2.Size = new System.Drawing.Size(1070, 10);
            this._pnlConditionMargin2.TabIndex = 0;
            // 
            // _txtConditionManual
            // 
            this._txtConditionManual.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._txtConditionManual.ForeColor = System.Drawing.Color.Blue;
            this._txtConditionManual.Location = new System.Drawing.Point(10, 501);
            this._txtConditionManual.Multiline = true;
            this._txtConditionManual.Name = "_txtConditionManual";
            this._txtConditionManual.ReadOnly = true;
            this._txtConditionManual.Size = new System.Drawing.Size(1070, 60);
            this._txtConditionManual.TabIndex = 0;
            this._txtConditionManual.TabStop = false;
            // 
            // _pnlConditionMargin3
            // 
            this._pnlConditionMargin3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlConditionMargin3.Location = new System.Drawing.Point(10, 561);
            this._pnlConditionMargin3.Name = "_pnlConditionMargin3";
            this._pnlConditionMargin3.Size = new System.Drawing.Size(1070, 10);
            this._pnlConditionMargin3.TabIndex = 0;
            // 
            // _pnlConditionBottom
            // 
            this._pnlConditionBottom.Controls.Add(this._btnSimulate);
            this._pnlConditionBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlConditionBottom.Location = new System.Drawing.Point(10, 571);
            this._pnlConditionBottom.Name = "_pnlConditionBottom";
            this._pnlConditionBottom.Size = new System.Drawing.Size(1070, 30);
            this._pnlConditionBottom.TabIndex = 3;
            // 
            // _btnSimulate
            // 
            this._btnSimulate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSimulate.Location = new System.Drawing.Point(950, 0);
            this._btnSimulate.Name = "_btnSimulate";
            this._btnSimulate.Size = new System.Drawing.Size(120, 30);
            this._btnSimulate.TabIndex = 1;
            this._btnSimulate.Text = "btnSimulate";
            this._btnSimulate.UseVisualStyleBackColor = true;
            this._btnSimulate.Click += new System.EventHandler(this.SimulateButton_Click);
            // 
            // _tabpResult
            // 
            this._tabpResult.Controls.Add(this._pnlResultLeft);
            this._tabpResult.Controls.Add(this._pnlResultMargin2);
            this._tabpResult.Controls.Add(this._pnlResultRight);
            this._tabpResult.Location = new System.Drawing.Point(4, 27);
            this._tabpResult.Name = "_tabpResult";
            this._tabpResult.Padding = new System.Windows.Forms.Padding(10);
            this._tabpResult.Size = new System.Drawing.Size(1090, 611);
            this._tabpResult.TabIndex = 3;
            this._tabpResult.Text = "tabpResult";
            this._tabpResult.UseVisualStyleBackColor = true;
            // 
            // _pnlResultLeft
            // 
            this._pnlResultLeft.Controls.Add(this._flpnlResultCondition);
            this._pnlResultLeft.Controls.Add(this._pnlResultMargin);
            this._pnlResultLeft.Controls.Add(this._pnlResultCircuit);
            this._pnlResultLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlResultLeft.Location = new System.Drawing.Point(10, 10);
            this._pnlResultLeft.Name = "_pnlResultLeft";
            this._pnlResultLeft.Size = new System.Drawing.Size(700, 591);
            this._pnlResultLeft.TabIndex = 1;
            // 
            // _flpnlResultCondition
            // 
            this._flpnlResultCondition.AutoScroll = true;
            this._flpnlResultCondition.Controls.Add(this._ucResultCondition);
            this._flpnlResultCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flpnlResultCondition.Location = new System.Drawing.Point(0, 360);
            this._flpnlResultCondition.Name = "_flpnlResultCondition";
            this._flpnlResultCondition.Size = new System.Drawing.Size(700, 231);
            this._flpnlResultCondition.TabIndex = 2;
            // 
            // _ucResultCondition
            // 
            this._ucResultCondition.AutoSize = true;
            this._ucResultCondition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucResultCondition.EditingDuty = false;
            this._ucResultCondition.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._ucResultCondition.IoValueUnit = "Arms";
            this._ucResultCondition.Location = new System.Drawing.Point(0, 0);
            this._ucResultCondition.Margin = new System.Windows.Forms.Padding(0);
            this._ucResultCondition.Name = "_ucResultCondition";
            this._ucResultCondition.ReadOnly = true;
            this._ucResultCondition.Size = new System.Drawing.Size(255, 291);
            this._ucResultCondition.TabIndex = 1;
            // 
            // _pnlResultMargin
            // 
            this._pnlResultMargin.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlResultMargin.Location = new System.Drawing.Point(0, 350);
            this._pnlResultMargin.Name = "_pnlResultMargin";
            this._pnlResultMargin.Size = new System.Drawing.Size(700, 10);
            this._pnlResultMargin.TabIndex = 0;
            // 
            // _pnlResultCircuit
            // 
            this._pnlResultCircuit.AutoScroll = true;
            this._pnlResultCircuit.BackColor = System.Drawing.SystemColors.Control;
            this._pnlResultCircuit.Controls.Add(this._lblResultCircuitName);
            this._pnlResultCircuit.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlResultCircuit.Location = new System.Drawing.Point(0, 0);
            this._pnlResultCircuit.Name = "_pnlResultCircuit";
            this._pnlResultCircuit.Size = new System.Drawing.Size(700, 350);
            this._pnlResultCircuit.TabIndex = 1;
            this._pnlResultCircuit.Layout += new System.Windows.Forms.LayoutEventHandler(this.ResultCircuitPanel_Layout);
            // 
            // _lblResultCircuitName
            // 
            this._lblResultCircuitName.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblResultCircuitName.Location = new System.Drawing.Point(0, 0);
            this._lblResultCircuitName.Name = "_lblResultCircuitName";
            this._lblResultCircuitName.Size = new System.Drawing.Size(700, 18);
            this._lblResultCircuitName.TabIndex = 0;
            this._lblResultCircuitName.Text = "lblResultCircuitName";
            this._lblResultCircuitName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _pnlResultMargin2
            // 
            this._pnlResultMargin2.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnlResultMargin2.Location = new System.Drawing.Point(710, 10);
            this._pnlResultMargin2.Name = "_pnlResultMargin2";
            this._pnlResultMargin2.Size = new System.Drawing.Size(10, 591);
            this._pnlResultMargin2.TabIndex = 0;
            // 
            // _pnlResultRight
            // 
            this._pnlResultRight.Controls.Add(this._tabResultTransistor);
            this._pnlResultRight.Controls.Add(this._pnlResultMargin3);
            this._pnlResultRight.Controls.Add(this._tabResultDiode);
            this._pnlResultRight.Controls.Add(this._pnlSaveResultCSV);
            this._pnlResultRight.Controls.Add(this._lblResultAlert);
            this._pnlResultRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnlResultRight.Location = new System.Drawing.Point(720, 10);
            this._pnlResultRight.Name = "_pnlResultRight";
            this._pnlResultRight.Size = new System.Drawing.Size(360, 591);
            this._pnlResultRight.TabIndex = 2;
            this._pnlResultRight.Layout += new System.Windows.Forms.LayoutEventHandler(this.ResultRightPanel_Layout);
            // 
            // _tabResultTransistor
            // 
            this._tabResultTransistor.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabResultTransistor.Location = new System.Drawing.Point(0, 25);
            this._tabResultTransistor.Name = "_tabResultTransistor";
            this._tabResultTransistor.SelectedIndex = 0;
            this._tabResultTransistor.Size = new System.Drawing.Size(360, 270);
            this._tabResultTransistor.TabIndex = 1;
            // 
            // _pnlResultMargin3
            // 
            this._pnlResultMargin3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlResultMargin3.Location = new System.Drawing.Point(0, 295);
            this._pnlResultMargin3.Name = "_pnlResultMargin3";
            this._pnlResultMargin3.Size = new System.Drawing.Size(360, 10);
            this._pnlResultMargin3.TabIndex = 0;
            // 
            // _tabResultDiode
            // 
            this._tabResultDiode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._tabResultDiode.Location = new System.Drawing.Point(0, 305);
            this._tabResultDiode.Name = "_tabResultDiode";
            this._tabResultDiode.SelectedIndex = 0;
            this._tabResultDiode.Size = new System.Drawing.Size(360, 256);
            this._tabResultDiode.TabIndex = 2;
            // 
            // _pnlSaveResultCSV
            // 
            this._pnlSaveResultCSV.AutoSize = true;
            this._pnlSaveResultCSV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlSaveResultCSV.Controls.Add(this._btnSaveResultAsCsv);
            this._pnlSaveResultCSV.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlSaveResultCSV.Location = new System.Drawing.Point(0, 561);
            this._pnlSaveResultCSV.Name = "_pnlSaveResultCSV";
            this._pnlSaveResultCSV.Size = new System.Drawing.Size(360, 30);
            this._pnlSaveResultCSV.TabIndex = 3;
            // 
            // _btnSaveResultAsCsv
            // 
            this._btnSaveResultAsCsv.Location = new System.Drawing.Point(0, 0);
            this._btnSaveResultAsCsv.Margin = new System.Windows.Forms.Padding(0);
            this._btnSaveResultAsCsv.Name = "_btnSaveResultAsCsv";
            this._btnSaveResultAsCsv.Size = new System.Drawing.Size(230, 30);
            this._btnSaveResultAsCsv.TabIndex = 2;
            this._btnSaveResultAsCsv.Text = "btnSaveResultAsCsv";
            this._btnSaveResultAsCsv.UseVisualStyleBackColor = true;
            this._btnSaveResultAsCsv.Click += new System.EventHandler(this.SaveResultAsCsvButton_Click);
            // 
            // _lblResultAlert
            // 
            this._lblResultAlert.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblResultAlert.ForeColor = System.Drawing.Color.Red;
            this._lblResultAlert.Location = new System.Drawing.Point(0, 0);
            this._lblResultAlert.Name = "_lblResultAlert";
            this._lblResultAlert.Size = new System.Drawing.Size(360, 25);
            this._lblResultAlert.TabIndex = 0;
            this._lblResultAlert.Text = "lblResultAlert";
            this._lblResultAlert.Visible = false;
            // 
            // _tabpGraph
            // 
            this._tabpGraph.Controls.Add(this._scGraph);
            this._tabpGraph.Location = new System.Drawing.Point(4, 27);
            this._tabpGraph.Name = "_tabpGraph";
            this._tabpGraph.Padding = new System.Windows.Forms.Padding(10);
            this._tabpGraph.Size = new System.Drawing.Size(1090, 611);
            this._tabpGraph.TabIndex = 4;
            this._tabpGraph.Text = "tabpGraph";
            this._tabpGraph.UseVisualStyleBackColor = true;
            // 
            // _scGraph
            // 
            this._scGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scGraph.Location = new System.Drawing.Point(10, 10);
            this._scGraph.Name = "_scGraph";
            // 
            // _scGraph.Panel1
            // 
            this._scGraph.Panel1.Controls.Add(this._flpnlGraphCondition);
            this._scGraph.Panel1.Controls.Add(this._pnlGraphMargin);
            this._scGraph.Panel1.Controls.Add(this._pnlGraphCircuit);
            // 
            // _scGraph.Panel2
            // 
            this._scGraph.Panel2.AutoScroll = true;
            this._scGraph.Panel2.Controls.Add(this._chtGraph);
            this._scGraph.Panel2.Controls.Add(this._pnlGraphType);
            this._scGraph.Panel2.Controls.Add(this._pnlGraphMargin4);
            this._scGraph.Size = new System.Drawing.Size(1070, 591);
            this._scGraph.SplitterDistance = 546;
            this._scGraph.SplitterWidth = 15;
            this._scGraph.TabIndex = 1;
            // 
            // _flpnlGraphCondition
            // 
            this._flpnlGraphCondition.AutoScroll = true;
            this._flpnlGraphCondition.Controls.Add(this._ucGraphCondition);
            this._flpnlGraphCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flpnlGraphCondition.Location = new System.Drawing.Point(0, 360);
            this._flpnlGraphCondition.Name = "_flpnlGraphCondition";
            this._flpnlGraphCondition.Size = new System.Drawing.Size(546, 231);
            this._flpnlGraphCondition.TabIndex = 2;
            // 
            // _ucGraphCondition
            // 
            this._ucGraphCondition.AutoSize = true;
            this._ucGraphCondition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucGraphCondition.EditingDuty = false;
            this._ucGraphCondition.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._ucGraphCondition.IoValueUnit = "Arms";
            this._ucGraphCondition.Location = new System.Drawing.Point(0, 0);
            this._ucGraphCondition.Margin = new System.Windows.Forms.Padding(0);
            this._ucGraphCondition.Name = "_ucGraphCondition";
            this._ucGraphCondition.ReadOnly = true;
            this._ucGraphCondition.Size = new System.Drawing.Size(255, 291);
            this._ucGraphCondition.TabIndex = 0;
            this._ucGraphCondition.TabStop = false;
            // 
            // _pnlGraphMargin
            // 
            this._pnlGraphMargin.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlGraphMargin.Location = new System.Drawing.Point(0, 350);
            this._pnlGraphMargin.Name = "_pnlGraphMargin";
            this._pnlGraphMargin.Size = new System.Drawing.Size(546, 10);
            this._pnlGraphMargin.TabIndex = 0;
            // 
            // _pnlGraphCircuit
            // 
            this._pnlGraphCircuit.AutoScroll = true;
            this._pnlGraphCircuit.BackColor = System.Drawing.SystemColors.Control;
            this._pnlGraphCircuit.Controls.Add(this._lblGraphCircuitName);
            this._pnlGraphCircuit.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlGraphCircuit.Location = new System.Drawing.Point(0, 0);
            this._pnlGraphCircuit.Name = "_pnlGraphCircuit";
            this._pnlGraphCircuit.Size = new System.Drawing.Size(546, 350);
            this._pnlGraphCircuit.TabIndex = 1;
            this._pnlGraphCircuit.Layout += new System.Windows.Forms.LayoutEventHandler(this.GraphCircuitPanel_Layout);
            // 
            // _lblGraphCircuitName
            // 
            this._lblGraphCircuitName.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblGraphCircuitName.Location = new System.Drawing.Point(0, 0);
            this._lblGraphCircuitName.Name = "_lblGraphCircuitName";
            this._lblGraphCircuitName.Size = new System.Drawing.Size(546, 18);
            this._lblGraphCircuitName.TabIndex = 0;
            this._lblGraphCircuitName.Text = "lblGraphCircuitName";
            this._lblGraphCircuitName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _chtGraph
            // 
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "ChartArea1";
            this._chtGraph.ChartAreas.Add(chartArea1);
            this._chtGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this._chtGraph.Legends.Add(legend1);
            this._chtGraph.Location = new System.Drawing.Point(0, 59);
            this._chtGraph.Name = "_chtGraph";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this._chtGraph.Series.Add(series1);
            this._chtGraph.Size = new System.Drawing.Size(509, 402);
            this._chtGraph.TabIndex = 0;
            this._chtGraph.TabStop = false;
            this._chtGraph.Text = "chtResult";
            this._chtGraph.AxisViewChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ViewEventArgs>(this.GraphChart_AxisViewChanged);
            this._chtGraph.PrePaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this._chtGraph_PrePaint);
            this._chtGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this._chtGraph_MouseMove);
            // 
            // _pnlGraphType
            // 
            this._pnlGraphType.Controls.Add(this._cboGraphY2AxisItem);
            this._pnlGraphType.Controls.Add(this._cboGraphYAxisItem);
            this._pnlGraphType.Controls.Add(this._cboGraphXAxisItem);
            this._pnlGraphType.Controls.Add(this._lblGraphAxisY2);
            this._pnlGraphType.Controls.Add(this._lblGraphAxisY);
            this._pnlGraphType.Controls.Add(this._lblGraphAxisX);
            this._pnlGraphType.Controls.Add(this._lblGraphType);
            this._pnlGraphType.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlGraphType.Location = new System.Drawing.Point(0, 0);
            this._pnlGraphType.Name = "_pnlGraphType";
            this._pnlGraphType.Size = new System.Drawing.Size(509, 59);
            this._pnlGraphType.TabIndex = 4;
            // 
            // _cboGraphY2AxisItem
            // 
            this._cboGraphY2AxisItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboGraphY2AxisItem.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._cboGraphY2AxisItem.Location = new System.Drawing.Point(341, 31);
            this._cboGraphY2AxisItem.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._cboGraphY2AxisItem.Name = "_cboGraphY2AxisItem";
            this._cboGraphY2AxisItem.Size = new System.Drawing.Size(157, 24);
            this._cboGraphY2AxisItem.TabIndex = 7;
            this._cboGraphY2AxisItem.SelectedIndexChanged += new System.EventHandler(this.GraphY2AxisItemComboBox_SelectedIndexChanged);
            // 
            // _cboGraphYAxisItem
            // 
            this._cboGraphYAxisItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboGraphYAxisItem.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._cboGraphYAxisItem.Location = new System.Drawing.Point(148, 31);
            this._cboGraphYAxisItem.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._cboGraphYAxisItem.Name = "_cboGraphYAxisItem";
            this._cboGraphYAxisItem.Size = new System.Drawing.Size(157, 24);
            this._cboGraphYAxisItem.TabIndex = 8;
            this._cboGraphYAxisItem.SelectedIndexChanged += new System.EventHandler(this.GraphYAxisItemComboBox_SelectedIndexChanged);
            // 
            // _cboGraphXAxisItem
            // 
            this._cboGraphXAxisItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboGraphXAxisItem.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._cboGraphXAxisItem.Location = new System.Drawing.Point(29, 31);
            this._cboGraphXAxisItem.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._cboGraphXAxisItem.Name = "_cboGraphXAxisItem";
            this._cboGraphXAxisItem.Size = new System.Drawing.Size(90, 24);
            this._cboGraphXAxisItem.TabIndex = 9;
            this._cboGraphXAxisItem.SelectedIndexChanged += new System.EventHandler(this.GraphXAxisItemComboBox_SelectedIndexChanged);
            // 
            // _lblGraphAxisY2
            // 
            this._lblGraphAxisY2.AutoSize = true;
            this._lblGraphAxisY2.Location = new System.Drawing.Point(308, 35);
            this._lblGraphAxisY2.Name = "_lblGraphAxisY2";
            this._lblGraphAxisY2.Size = new System.Drawing.Size(116, 18);
            this._lblGraphAxisY2.TabIndex = 5;
            this._lblGraphAxisY2.Text = "lblGraphAxisY2";
            // 
            // _lblGraphAxisY
            // 
            this._lblGraphAxisY.AutoSize = true;
            this._lblGraphAxisY.Location = new System.Drawing.Point(122, 35);
            this._lblGraphAxisY.Name = "_lblGraphAxisY";
            this._lblGraphAxisY.Size = new System.Drawing.Size(108, 18);
            this._lblGraphAxisY.TabIndex = 4;
            this._lblGraphAxisY.Text = "lblGraphAxisY";
            // 
            // _lblGraphAxisX
            // 
            this._lblGraphAxisX.AutoSize = true;
            this._lblGraphAxisX.Location = new System.Drawing.Point(3, 35);
            this._lblGraphAxisX.Name = "_lblGraphAxisX";
            this._lblGraphAxisX.Size = new System.Drawing.Size(108, 18);
            this._lblGraphAxisX.TabIndex = 6;
            this._lblGraphAxisX.Text = "lblGraphAxisX";
            // 
            // _lblGraphType
            // 
            this._lblGraphType.AutoSize = true;
            this._lblGraphType.Location = new System.Drawing.Point(0, 0);
            this._lblGraphType.Margin = new System.Windows.Forms.Padding(0);
            this._lblGraphType.Name = "_lblGraphType";
            this._lblGraphType.Size = new System.Drawing.Size(103, 18);
            this._lblGraphType.TabIndex = 0;
            this._lblGraphType.Text = "lblGraphType";
            // 
            // _pnlGraphMargin4
            // 
            this._pnlGraphMargin4.AutoScroll = true;
            this._pnlGraphMargin4.Controls.Add(this._flpnlGraphMenu);
            this._pnlGraphMargin4.Controls.Add(this._pnlGraphRange);
            this._pnlGraphMargin4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlGraphMargin4.Location = new System.Drawing.Point(0, 461);
            this._pnlGraphMargin4.Name = "_pnlGraphMargin4";
            this._pnlGraphMargin4.Size = new System.Drawing.Size(509, 130);
            this._pnlGraphMargin4.TabIndex = 0;
            // 
            // _flpnlGraphMenu
            // 
            this._flpnlGraphMenu.AutoSize = true;
            this._flpnlGraphMenu.Controls.Add(this._btnSelectGraphDevice);
            this._flpnlGraphMenu.Controls.Add(this._btnCopyGraphAsImage);
            this._flpnlGraphMenu.Controls.Add(this._btnSaveGraphAsPng);
            this._flpnlGraphMenu.Controls.Add(this._btnSaveResultAndGraphAsCsv);
            this._flpnlGraphMenu.Location = new System.Drawing.Point(0, 65);
            this._flpnlGraphMenu.Name = "_flpnlGraphMenu";
            this._flpnlGraphMenu.Size = new System.Drawing.Size(509, 65);
            this._flpnlGraphMenu.TabIndex = 5;
            // 
            // _btnSelectGraphDevice
            // 
            this._btnSelectGraphDevice.Location = new System.Drawing.Point(0, 0);
            this._btnSelectGraphDevice.Margin = new System.Windows.Forms.Padding(0);
            this._btnSelectGraphDevice.Name = "_btnSelectGraphDevice";
            this._btnSelectGraphDevice.Size = new System.Drawing.Size(169, 30);
            this._btnSelectGraphDevice.TabIndex = 1;
            this._btnSelectGraphDevice.Text = "btnSelectDevice";
            this._btnSelectGraphDevice.UseVisualStyleBackColor = true;
            this._btnSelectGraphDevice.Click += new System.EventHandler(this.SelectGraphDeviceButton_Click);
            // 
            // _btnCopyGraphAsImage
            // 
            this._flpnlGraphMenu.SetFlowBreak(this._btnCopyGraphAsImage, true);
            this._btnCopyGraphAsImage.Location = new System.Drawing.Point(174, 0);
            this._btnCopyGraphAsImage.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._btnCopyGraphAsImage.Name = "_btnCopyGraphAsImage";
            this._btnCopyGraphAsImage.Size = new System.Drawing.Size(195, 30);
            this._btnCopyGraphAsImage.TabIndex = 2;
            this._btnCopyGraphAsImage.Text = "btnCopyGraphAsPng";
            this._btnCopyGraphAsImage.UseVisualStyleBackColor = true;
            this._btnCopyGraphAsImage.Click += new System.EventHandler(this.CopyGraphAsPngButton_Click);
            // 
            // _btnSaveGraphAsPng
            // 
            this._btnSaveGraphAsPng.Location = new System.Drawing.Point(0, 35);
            this._btnSaveGraphAsPng.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._btnSaveGraphAsPng.Name = "_btnSaveGraphAsPng";
            this._btnSaveGraphAsPng.Size = new System.Drawing.Size(169, 30);
            this._btnSaveGraphAsPng.TabIndex = 3;
            this._btnSaveGraphAsPng.Text = "btnSaveGraphAsPng";
            this._btnSaveGraphAsPng.UseVisualStyleBackColor = true;
            this._btnSaveGraphAsPng.Click += new System.EventHandler(this.SaveGraphAsPngButton_Click);
            // 
            // _btnSaveResultAndGraphAsCsv
            // 
            this._btnSaveResultAndGraphAsCsv.Location = new System.Drawing.Point(174, 35);
            this._btnSaveResultAndGraphAsCsv.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this._btnSaveResultAndGraphAsCsv.Name = "_btnSaveResultAndGraphAsCsv";
            this._btnSaveResultAndGraphAsCsv.Size = new System.Drawing.Size(222, 30);
            this._btnSaveResultAndGraphAsCsv.TabIndex = 4;
            this._btnSaveResultAndGraphAsCsv.Text = "btnSaveResultAndGraphAsCsv";
            this._btnSaveResultAndGraphAsCsv.UseVisualStyleBackColor = true;
            this._btnSaveResultAndGraphAsCsv.Click += new System.EventHandler(this.SaveGraphAsCsvButton_Click);
            // 
            // _pnlGraphRange
            // 
            this._pnlGraphRange.Controls.Add(this._btnResetGraphRange);
            this._pnlGraphRange.Controls.Add(this._txtGraphAxisY2MaxRange);
            this._pnlGraphRange.Controls.Add(this._txtGraphAxisY2MinRange);
            this._pnlGraphRange.Controls.Add(this._lblGraphAxisY2MaxRange);
            this._pnlGraphRange.Controls.Add(this._lblGraphAxisY2MinRange);
            this._pnlGraphRange.Controls.Add(this._txtGraphAxisYMaxRange);
            this._pnlGraphRange.Controls.Add(this._txtGraphAxisXMaxRange);
            this._pnlGraphRange.Controls.Add(this._txtGraphAxisYMinRange);
            this._pnlGraphRange.Controls.Add(this._txtGraphAxisXMinRange);
            this._pnlGraphRange.Controls.Add(this._lblGraphAxisYMaxRange);
            this._pnlGraphRange.Controls.Add(this._lblGraphAxisXMaxRange);
            this._pnlGraphRange.Controls.Add(this._lblGraphAxisYMinRange);
            this._pnlGraphRange.Controls.Add(this._lblGraphAxisXMinRange);
            this._pnlGraphRange.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlGraphRange.Location = new System.Drawing.Point(0, 0);
            this._pnlGraphRange.Name = "_pnlGraphRange";
            this._pnlGraphRange.Size = new System.Drawing.Size(509, 55);
            this._pnlGraphRange.TabIndex = 4;
            // 
            // _btnResetGraphRange
            // 
            this._btnResetGraphRange.Location = new System.Drawing.Point(380, 25);
            this._btnResetGraphRange.Margin = new System.Windows.Forms.Padding(0);
            this._btnResetGraphRange.Name = "_btnResetGraphRange";
            this._btnResetGraphRange.Size = new System.Drawing.Size(117, 30);
            this._btnResetGraphRange.TabIndex = 7;
            this._btnResetGraphRange.Text = "btnResetGraphRange";
            this._btnResetGraphRange.UseVisualStyleBackColor = true;
            this._btnResetGraphRange.Click += new System.EventHandler(this.ResetGraphRangeButton_Click);
            // 
            // _txtGraphAxisY2MaxRange
            // 
            this._txtGraphAxisY2MaxRange.Location = new System.Drawing.Point(173, 30);
            this._txtGraphAxisY2MaxRange.Margin = new System.Windows.Forms.Padding(0);
            this._txtGraphAxisY2MaxRange.Name = "_txtGraphAxisY2MaxRange";
            this._txtGraphAxisY2MaxRange.Size = new System.Drawing.Size(70, 25);
            this._txtGraphAxisY2MaxRange.TabIndex = 6;
            this._txtGraphAxisY2MaxRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtGraphAxisY2MaxRange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GraphAxisY2MaxRangeTextBox_KeyPress);
            this._txtGraphAxisY2MaxRange.Leave += new System.EventHandler(this.GraphAxisY2MaxRangeTextBox_Leave);
            // 
            // _txtGraphAxisY2MinRange
            // 
            this._txtGraphAxisY2MinRange.Location = new System.Drawing.Point(50, 30);
            this._txtGraphAxisY2MinRange.Margin = new System.Windows.Forms.Padding(0);
            this._txtGraphAxisY2MinRange.Name = "_txtGraphAxisY2MinRange";
            this._txtGraphAxisY2MinRange.Size = new System.Drawing.Size(70, 25);
            this._txtGraphAxisY2MinRange.TabIndex = 5;
            this._txtGraphAxisY2MinRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtGraphAxisY2MinRange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GraphAxisY2MinRangeTextBox_KeyPress);
            this._txtGraphAxisY2MinRange.Leave += new System.EventHandler(this.GraphAxisY2MinRangeTextBox_Leave);
            // 
            // _lblGraphAxisY2MaxRange
            // 
            this._lblGraphAxisY2MaxRange.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this._lblGraphAxisY2MaxRange.AutoSize = true;
            this._lblGraphAxisY2MaxRange.Location = new System.Drawing.Point(121, 33);
            this._lblGraphAxisY2MaxRange.Name = "_lblGraphAxisY2MaxRange";
            this._lblGraphAxisY2MaxRange.Size = new System.Drawing.Size(183, 18);
            this._lblGraphAxisY2MaxRange.TabIndex = 0;
            this._lblGraphAxisY2MaxRange.Text = "lblGraphAxisYMaxRange";
            // 
            // _lblGraphAxisY2MinRange
            // 
            this._lblGraphAxisY2MinRange.AutoSize = true;
            this._lblGraphAxisY2MinRange.Location = new System.Drawing.Point(0, 33);
            this._lblGraphAxisY2MinRange.Name = "_lblGraphAxisY2MinRange";
            this._lblGraphAxisY2MinRange.Size = new System.Drawing.Size(183, 18);
            this._lblGraphAxisY2MinRange.TabIndex = 0;
            this._lblGraphAxisY2MinRange.Text = "lblGraphAxisXMaxRange";
            // 
            // _txtGraphAxisYMaxRange
            // 
            this._txtGraphAxisYMaxRange.Location = new System.Drawing.Point(425, 0);
            this._txtGraphAxisYMaxRange.Margin = new System.Windows.Forms.Padding(0);
            this._txtGraphAxisYMaxRange.Name = "_txtGraphAxisYMaxRange";
            this._txtGraphAxisYMaxRange.Size = new System.Drawing.Size(70, 25);
            this._txtGraphAxisYMaxRange.TabIndex = 4;
            this._txtGraphAxisYMaxRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtGraphAxisYMaxRange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GraphAxisYMaxRangeTextBox_KeyPress);
            this._txtGraphAxisYMaxRange.Leave += new System.EventHandler(this.GraphAxisYMaxRangeTextBox_Leave);
            // 
            // _txtGraphAxisXMaxRange
            // 
            this._txtGraphAxisXMaxRange.Location = new System.Drawing.Point(173, 0);
            this._txtGraphAxisXMaxRange.Margin = new System.Windows.Forms.Padding(0);
            this._txtGraphAxisXMaxRange.Name = "_txtGraphAxisXMaxRange";
            this._txtGraphAxisXMaxRange.Size = new System.Drawing.Size(70, 25);
            this._txtGraphAxisXMaxRange.TabIndex = 2;
            this._txtGraphAxisXMaxRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtGraphAxisXMaxRange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GraphAxisXMaxRangeTextBox_KeyPress);
            this._txtGraphAxisXMaxRange.Leave += new System.EventHandler(this.GraphAxisXMaxRangeTextBox_Leave);
            // 
            // _txtGraphAxisYMinRange
            // 
            this._txtGraphAxisYMinRange.Location = new System.Drawing.Point(302, 0);
            this._txtGraphAxisYMinRange.Margin = new System.Windows.Forms.Padding(0);
            this._txtGraphAxisYMinRange.Name = "_txtGraphAxisYMinRange";
            this._txtGraphAxisYMinRange.Size = new System.Drawing.Size(70, 25);
            this._txtGraphAxisYMinRange.TabIndex = 3;
            this._txtGraphAxisYMinRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtGraphAxisYMinRange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GraphAxisYMinRangeTextBox_KeyPress);
            this._txtGraphAxisYMinRange.Leave += new System.EventHandler(this.GraphAxisYMinRangeTextBox_Leave);
            // 
            // _txtGraphAxisXMinRange
            // 
            this._txtGraphAxisXMinRange.Location = new System.Drawing.Point(50, 0);
            this._txtGraphAxisXMinRange.Margin = new System.Windows.Forms.Padding(0);
            this._txtGraphAxisXMinRange.Name = "_txtGraphAxisXMinRange";
            this._txtGraphAxisXMinRange.Size = new System.Drawing.Size(70, 25);
            this._txtGraphAxisXMinRange.TabIndex = 1;
            this._txtGraphAxisXMinRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtGraphAxisXMinRange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GraphAxisXMinRangeTextBox_KeyPress);
            this._txtGraphAxisXMinRange.Leave += new System.EventHandler(this.GraphAxisXMinRangeTextBox_Leave);
            // 
            // _lblGraphAxisYMaxRange
            // 
            this._lblGraphAxisYMaxRange.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this._lblGraphAxisYMaxRange.AutoSize = true;
            this._lblGraphAxisYMaxRange.Location = new System.Drawing.Point(373, 3);
            this._lblGraphAxisYMaxRange.Name = "_lblGraphAxisYMaxRange";
            this._lblGraphAxisYMaxRange.Size = new System.Drawing.Size(183, 18);
            this._lblGraphAxisYMaxRange.TabIndex = 0;
            this._lblGraphAxisYMaxRange.Text = "lblGraphAxisYMaxRange";
            // 
            // _lblGraphAxisXMaxRange
            // 
            this._lblGraphAxisXMaxRange.AutoSize = true;
            this._lblGraphAxisXMaxRange.Location = new System.Drawing.Point(121, 3);
            this._lblGraphAxisXMaxRange.Name = "_lblGraphAxisXMaxRange";
            this._lblGraphAxisXMaxRange.Size = new System.Drawing.Size(183, 18);
            this._lblGraphAxisXMaxRange.TabIndex = 0;
            this._lblGraphAxisXMaxRange.Text = "lblGraphAxisXMaxRange";
            // 
            // _lblGraphAxisYMinRange
            // 
            this._lblGraphAxisYMinRange.AutoSize = true;
            this._lblGraphAxisYMinRange.Location = new System.Drawing.Point(252, 3);
            this._lblGraphAxisYMinRange.Name = "_lblGraphAxisYMinRange";
            this._lblGraphAxisYMinRange.Size = new System.Drawing.Size(180, 18);
            this._lblGraphAxisYMinRange.TabIndex = 0;
            this._lblGraphAxisYMinRange.Text = "lblGraphAxisYMinRange";
            // 
            // _lblGraphAxisXMinRange
            // 
            this._lblGraphAxisXMinRange.AutoSize = true;
            this._lblGraphAxisXMinRange.Location = new System.Drawing.Point(0, 3);
            this._lblGraphAxisXMinRange.Name = "_lblGraphAxisXMinRange";
            this._lblGraphAxisXMinRange.Size = new System.Drawing.Size(180, 18);
            this._lblGraphAxisXMinRange.TabIndex = 0;
            this._lblGraphAxisXMinRange.Text = "lblGraphAxisXMinRange";
            // 
            // _flpnlMenu
            // 
            this._flpnlMenu.AutoSize = true;
            this._flpnlMenu.Controls.Add(this._btnLoadDesign);
            this._flpnlMenu.Controls.Add(this._btnSaveDesign);
            this._flpnlMenu.Controls.Add(this._btnSaveDesignAs);
            this._flpnlMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this._flpnlMenu.Location = new System.Drawing.Point(0, 0);
            this._flpnlMenu.Name = "_flpnlMenu";
            this._flpnlMenu.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this._flpnlMenu.Size = new System.Drawing.Size(1118, 50);
            this._flpnlMenu.TabIndex = 2;
            // 
            // _btnLoadDesign
            // 
            this._btnLoadDesign.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.OpenDesignImage;
            this._btnLoadDesign.Location = new System.Drawing.Point(10, 10);
            this._btnLoadDesign.Margin = new System.Windows.Forms.Padding(0);
            this._btnLoadDesign.Name = "_btnLoadDesign";
            this._btnLoadDesign.Size = new System.Drawing.Size(40, 40);
            this._btnLoadDesign.TabIndex = 1;
            this._btnLoadDesign.UseVisualStyleBackColor = true;
            this._btnLoadDesign.Click += new System.EventHandler(this.LoadDesignButton_Click);
            // 
            // _btnSaveDesign
            // 
            this._btnSaveDesign.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.SaveDesignImage;
            this._btnSaveDesign.Location = new System.Drawing.Point(55, 10);
            this._btnSaveDesign.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._btnSaveDesign.Name = "_btnSaveDesign";
            this._btnSaveDesign.Size = new System.Drawing.Size(40, 40);
            this._btnSaveDesign.TabIndex = 2;
            this._btnSaveDesign.UseVisualStyleBackColor = true;
            this._btnSaveDesign.Click += new System.EventHandler(this.SaveDesignButton_Click);
            // 
            // _btnSaveDesignAs
            // 
            this._btnSaveDesignAs.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.SaveDesignAsImage;
            this._btnSaveDesignAs.Location = new System.Drawing.Point(100, 10);
            this._btnSaveDesignAs.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._btnSaveDesignAs.Name = "_btnSaveDesignAs";
            this._btnSaveDesignAs.Size = new System.Drawing.Size(40, 40);
            this._btnSaveDesignAs.TabIndex = 3;
            this._btnSaveDesignAs.UseVisualStyleBackColor = true;
            this._btnSaveDesignAs.Click += new System.EventHandler(this.SaveDesignAsButton_Click);
            // 
            // ThreeLevelDesignForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1118, 712);
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._flpnlMenu);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "ThreeLevelDesignForm";
            this.Text = "DesignForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ThreeLevelDesignForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ThreeLevelDesignForm_KeyDown);
            this._pnlMain.ResumeLayout(false);
            this._tabMain.ResumeLayout(false);
            this._tabpCircuit.ResumeLayout(false);
            this._tabpCircuit.PerformLayout();
            this._tlpnlCircuit.ResumeLayout(false);
            this._tlpnlCircuit.PerformLayout();
            this._grpThreePhaseAnpcCircuit.ResumeLayout(false);
            this._pnlThreePhaseAnpcCircuit.ResumeLayout(false);
            this._pnlThreePhaseAnpcCircuit.PerformLayout();
            this._grpThreePhaseNpcType1Circuit.ResumeLayout(false);
            this._pnlThreePhaseNpcType1Circuit.ResumeLayout(false);
            this._pnlThreePhaseNpcType1Circuit.PerformLayout();
            this._grpThreePhaseNpcType2Circuit.ResumeLayout(false);
            this._pnlThreePhaseNpcType2Circuit.ResumeLayout(false);
            this._pnlThreePhaseNpcType2Circuit.PerformLayout();
            this._pnlCircuitButtom.ResumeLayout(false);
            this._tabpCondition.ResumeLayout(false);
            this._tabpCondition.PerformLayout();
            this._flpnlConditionSetting.ResumeLayout(false);
            this._flpnlConditionSetting.PerformLayout();
            this._pnlConditionCircuit.ResumeLayout(false);
            this._pnlConditionBottom.ResumeLayout(false);
            this._tabpResult.ResumeLayout(false);
            this._pnlResultLeft.ResumeLayout(false);
            this._flpnlResultCondition.ResumeLayout(false);
            this._flpnlResultCondition.PerformLayout();
            this._pnlResultCircuit.ResumeLayout(false);
            this._pnlResultRight.ResumeLayout(false);
            this._pnlResultRight.PerformLayout();
            this._pnlSaveResultCSV.ResumeLayout(false);
            this._tabpGraph.ResumeLayout(false);
            this._scGraph.Panel1.ResumeLayout(false);
            this._scGraph.Panel2.ResumeLayout(false);
            this._scGraph.ResumeLayout(false);
            this._flpnlGraphCondition.ResumeLayout(false);
            this._flpnlGraphCondition.PerformLayout();
            this._pnlGraphCircuit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._chtGraph)).EndInit();
            this._pnlGraphType.ResumeLayout(false);
            this._pnlGraphType.PerformLayout();
            this._pnlGraphMargin4.ResumeLayout(false);
            this._pnlGraphMargin4.PerformLayout();
            this._flpnlGraphMenu.ResumeLayout(false);
            this._pnlGraphRange.ResumeLayout(false);
            this._pnlGraphRange.PerformLayout();
            this._flpnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
