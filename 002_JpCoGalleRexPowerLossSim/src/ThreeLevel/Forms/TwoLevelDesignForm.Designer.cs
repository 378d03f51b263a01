namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    public partial class TwoLevelDesignForm 
    {
        #region 初期化

        /// <summary>
        /// Docking is applied in reverse of each Controls.Add order, so the control added last
        /// claims its edge first. In _tabpCondition the bottom button panel docks at y 571, then
        /// the 10 px margin at 561, the manual box at 501 and the margin at 491. The two left
        /// panels follow, and the settings panel fills from x 655 onward. Reordering the Add calls
        /// moves these bands.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwoLevelDesignForm));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this._ilstMainTab = new System.Windows.Forms.ImageList(this.components);
            this._ofdDesignFile = new System.Windows.Forms.OpenFileDialog();
            this._sfdDesignFile = new System.Windows.Forms.SaveFileDialog();
            this._sfdPngGraphFile = new System.Windows.Forms.SaveFileDialog();
            this._sfdCsvResultFile = new System.Windows.Forms.SaveFileDialog();
            this._tipGraph = new System.Windows.Forms.ToolTip(this.components);
            this._chtGraph = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._tabMain = new System.Windows.Forms.TabControl();
            this._tabpCircuit = new System.Windows.Forms.TabPage();
            this._pnlCircuit = new System.Windows.Forms.Panel();
            this._grpOthersCircuit = new System.Windows.Forms.GroupBox();
            this._rdoMotorLockModulation = new System.Windows.Forms.RadioButton();
            this._grpSinusoidalCircuit = new System.Windows.Forms.GroupBox();
            this._rdoTwoPhase2Modulation = new System.Windows.Forms.RadioButton();
            this._rdoTwoPhaseModulation = new System.Windows.Forms.RadioButton();
            this._rdoSvpwmModulation = new System.Windows.Forms.RadioButton();
            this._rdoThreePhaseModulation = new System.Windows.Forms.RadioButton();
            this._grpChopperCircuit = new System.Windows.Forms.GroupBox();
            this._rdoDownModulation = new System.Windows.Forms.RadioButton();
            this._rdoBoostModulation = new System.Windows.Forms.RadioButton();
            this._grpSixStepsCircuit = new System.Windows.Forms.GroupBox();
            this._rdoFirstHalfChoppingModulation = new System.Windows.Forms.RadioButton();
            this._rdoHighSideChoppingModulation = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._pnlSelectionCircuit = new System.Windows.Forms.Panel();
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
            this._pnlResultCircuitScroll = new System.Windows.Forms.Panel();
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
            this._pnlGraphCircuitScroll = new System.Windows.Forms.Panel();
            this._pnlGraphCircuit = new System.Windows.Forms.Panel();
            this._lblGraphCircuitName = new System.Windows.Forms.Label();
            this._pnlGraphType = new System.Windows.Forms.Panel();
            this._lblGraphType = new System.Windows.Forms.Label();
            this._cboGraphY2AxisItem = new System.Windows.Forms.ComboBox();
            this._cboGraphYAxisItem = new System.Windows.Forms.ComboBox();
            this._cboGraphXAxisItem = new System.Windows.Forms.ComboBox();
            this._lblGraphAxisY2 = new System.Windows.Forms.Label();
            this._lblGraphAxisY = new System.Windows.Forms.Label();
            this._lblGraphAxisX = new System.Windows.Forms.Label();
            this._pnlGraphMargin4 = new System.Windows.Forms.Panel();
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
            this._flpnlGraphMenu = new System.Windows.Forms.FlowLayoutPanel();
            this._btnSelectGraphDevice = new System.Windows.Forms.Button();
            this._btnCopyGraphAsImage = new System.Windows.Forms.Button();
            this._btnSaveGraphAsPng = new System.Windows.Forms.Button();
            this._btnSaveResultAndGraphAsCsv = new System.Windows.Forms.Button();
            this._pnlGraphMargin5 = new System.Windows.Forms.Panel();
            this._flpnlMenu = new System.Windows.Forms.FlowLayoutPanel();
            this._btnLoadDesign = new System.Windows.Forms.Button();
            this._btnSaveDesign = new System.Windows.Forms.Button();
            this._btnSaveDesignAs = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._chtGraph)).BeginInit();
            this._pnlMain.SuspendLayout();
            this._tabMain.SuspendLayout();
            this._tabpCircuit.SuspendLayout();
            this._pnlCircuit.SuspendLayout();
            this._grpOthersCircuit.SuspendLayout();
            this._grpSinusoidalCircuit.SuspendLayout();
            this._grpChopperCircuit.SuspendLayout();
            this._grpSixStepsCircuit.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this._pnlCircuitButtom.SuspendLayout();
            this._tabpCondition.SuspendLayout();
            this._flpnlConditionSetting.SuspendLayout();
            this._pnlConditionCircuit.SuspendLayout();
            this._pnlConditionBottom.SuspendLayout();
            this._tabpResult.SuspendLayout();
            this._pnlResultLeft.SuspendLayout();
            this._flpnlResultCondition.SuspendLayout();
            this._pnlResultCircuitScroll.SuspendLayout();
            this._pnlResultCircuit.SuspendLayout();
            this._pnlResultRight.SuspendLayout();
            this._pnlSaveResultCSV.SuspendLayout();
            this._tabpGraph.SuspendLayout();
            this._scGraph.Panel1.SuspendLayout();
            this._scGraph.Panel2.SuspendLayout();
            this._scGraph.SuspendLayout();
            this._flpnlGraphCondition.SuspendLayout();
            this._pnlGraphCircuitScroll.SuspendLayout();
            this._pnlGraphCircuit.SuspendLayout();
            this._pnlGraphType.SuspendLayout();
            this._pnlGraphMargin4.SuspendLayout();
            this._pnlGraphRange.SuspendLayout();
            this._flpnlGraphMenu.SuspendLayout();
            this._flpnlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ilstMainTab
            // 
            this._ilstMainTab.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_ilstMainTab.ImageStream")));
            this._ilstMainTab.TransparentColor = System.Drawing.Color.Transparent;
            this._ilstMainTab.Images.SetKeyName(0, "Accepted");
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
            this._chtGraph.TabIndex = 4;
            this._chtGraph.Text = "_chtGraph";
            this._tipGraph.SetToolTip(this._chtGraph, "(0, 0)");
            this._chtGraph.AxisViewChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ViewEventArgs>(this.GraphChart_AxisViewChanged);
            this._chtGraph.PrePaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this._chtGraph_PrePaint);
            this._chtGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this._chtGraph_MouseMove);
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
            this._tabpCircuit.Controls.Add(this._pnlCircuit);
            this._tabpCircuit.Controls.Add(this.groupBox1);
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
            // _pnlCircuit
            // 
            this._pnlCircuit.Controls.Add(this._grpOthersCircuit);
            this._pnlCircuit.Controls.Add(this._grpSinusoidalCircuit);
            this._pnlCircuit.Controls.Add(this._grpChopperCircuit);
            this._pnlCircuit.Controls.Add(this._grpSixStepsCircuit);
            this._pnlCircuit.Location = new System.Drawing.Point(3, 7);
            this._pnlCircuit.Name = "_pnlCircuit";
            this._pnlCircuit.Size = new System.Drawing.Size(292, 485);
            this._pnlCircuit.TabIndex = 11;
            // 
            // _grpOthersCircuit
            // 
            this._grpOthersCircuit.Controls.Add(this._rdoMotorLockModulation);
            this._grpOthersCircuit.Location = new System.Drawing.Point(3, 397);
            this._grpOthersCircuit.Margin = new System.Windows.Forms.Padding(0);
            this._grpOthersCircuit.Name = "_grpOthersCircuit";
            this._grpOthersCircuit.Padding = new System.Windows.Forms.Padding(5, 2, 5, 0);
            this._grpOthersCircuit.Size = new System.Drawing.Size(289, 70);
            this._grpOthersCircuit.TabIndex = 8;
            this._grpOthersCircuit.TabStop = false;
            // 
            // _rdoMotorLockModulation
            // 
            this._rdoMotorLockModulation.AutoSize = true;
            this._rdoMotorLockModulation.Location = new System.Drawing.Point(17, 25);
            this._rdoMotorLockModulation.Margin = new System.Windows.Forms.Padding(0);
            this._rdoMotorLockModulation.Name = "_rdoMotorLockModulation";
            this._rdoMotorLockModulation.Size = new System.Drawing.Size(205, 22);
            this._rdoMotorLockModulation.TabIndex = 6;
            this._rdoMotorLockModulation.TabStop = true;
            this._rdoMotorLockModulation.Text = "rdoMotorLockModulation";
            this._rdoMotorLockModulation.UseVisualStyleBackColor = true;
            this._rdoMotorLockModulation.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _grpSinusoidalCircuit
            // 
            this._grpSinusoidalCircuit.Controls.Add(this._rdoTwoPhase2Modulation);
            this._grpSinusoidalCircuit.Controls.Add(this._rdoTwoPhaseModulation);
            this._grpSinusoidalCircuit.Controls.Add(this._rdoSvpwmModulation);
            this._grpSinusoidalCircuit.Controls.Add(this._rdoThreePhaseModulation);
            this._grpSinusoidalCircuit.Location = new System.Drawing.Point(3, 3);
            this._grpSinusoidalCircuit.Margin = new System.Windows.Forms.Padding(0);
            this._grpSinusoidalCircuit.Name = "_grpSinusoidalCircuit";
            this._grpSinusoidalCircuit.Padding = new System.Windows.Forms.Padding(5, 2, 5, 0);
            this._grpSinusoidalCircuit.Size = new System.Drawing.Size(289, 175);
            this._grpSinusoidalCircuit.TabIndex = 1;
            this._grpSinusoidalCircuit.TabStop = false;
            // 
            // _rdoTwoPhase2Modulation
            // 
            this._rdoTwoPhase2Modulation.AutoSize = true;
            this._rdoTwoPhase2Modulation.Location = new System.Drawing.Point(17, 130);
            this._rdoTwoPhase2Modulation.Margin = new System.Windows.Forms.Padding(0);
            this._rdoTwoPhase2Modulation.Name = "_rdoTwoPhase2Modulation";
            this._rdoTwoPhase2Modulation.Size = new System.Drawing.Size(210, 22);
            this._rdoTwoPhase2Modulation.TabIndex = 3;
            this._rdoTwoPhase2Modulation.TabStop = true;
            this._rdoTwoPhase2Modulation.Text = "rdoTwoPhase2Modulation";
            this._rdoTwoPhase2Modulation.UseVisualStyleBackColor = true;
            this._rdoTwoPhase2Modulation.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _rdoTwoPhaseModulation
            // 
            this._rdoTwoPhaseModulation.AutoSize = true;
            this._rdoTwoPhaseModulation.Location = new System.Drawing.Point(17, 95);
            this._rdoTwoPhaseModulation.Margin = new System.Windows.Forms.Padding(0);
            this._rdoTwoPhaseModulation.Name = "_rdoTwoPhaseModulation";
            this._rdoTwoPhaseModulation.Size = new System.Drawing.Size(202, 22);
            this._rdoTwoPhaseModulation.TabIndex = 2;
            this._rdoTwoPhaseModulation.TabStop = true;
            this._rdoTwoPhaseModulation.Text = "rdoTwoPhaseModulation";
            this._rdoTwoPhaseModulation.UseVisualStyleBackColor = true;
            this._rdoTwoPhaseModulation.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _rdoSvpwmModulation
            // 
            this._rdoSvpwmModulation.AutoSize = true;
            this._rdoSvpwmModulation.Location = new System.Drawing.Point(17, 60);
            this._rdoSvpwmModulation.Margin = new System.Windows.Forms.Padding(0);
            this._rdoSvpwmModulation.Name = "_rdoSvpwmModulation";
            this._rdoSvpwmModulation.Size = new System.Drawing.Size(180, 22);
            this._rdoSvpwmModulation.TabIndex = 1;
            this._rdoSvpwmModulation.TabStop = true;
            this._rdoSvpwmModulation.Text = "rdoSvpwmModulation";
            this._rdoSvpwmModulation.UseVisualStyleBackColor = true;
            this._rdoSvpwmModulation.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _rdoThreePhaseModulation
            // 
            this._rdoThreePhaseModulation.AutoSize = true;
            this._rdoThreePhaseModulation.Location = new System.Drawing.Point(17, 25);
            this._rdoThreePhaseModulation.Margin = new System.Windows.Forms.Padding(0);
            this._rdoThreePhaseModulation.Name = "_rdoThreePhaseModulation";
            this._rdoThreePhaseModulation.Size = new System.Drawing.Size(216, 22);
            this._rdoThreePhaseModulation.TabIndex = 0;
            this._rdoThreePhaseModulation.TabStop = true;
            this._rdoThreePhaseModulation.Text = "rdoThreePhaseModulation";
            this._rdoThreePhaseModulation.UseVisualStyleBackColor = true;
            this._rdoThreePhaseModulation.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _grpChopperCircuit
            // 
            this._grpChopperCircuit.Controls.Add(this._rdoDownModulation);
            this._grpChopperCircuit.Controls.Add(this._rdoBoostModulation);
            this._grpChopperCircuit.Location = new System.Drawing.Point(3, 289);
            this._grpChopperCircuit.Margin = new System.Windows.Forms.Padding(0);
            this._grpChopperCircuit.Name = "_grpChopperCircuit";
            this._grpChopperCircuit.Padding = new System.Windows.Forms.Padding(5, 2, 5, 0);
            this._grpChopperCircuit.Size = new System.Drawing.Size(289, 105);
            this._grpChopperCircuit.TabIndex = 3;
            this._grpChopperCircuit.TabStop = false;
            // 
            // _rdoDownModulation
            // 
            this._rdoDownModulation.AutoSize = true;
            this._rdoDownModulation.Location = new System.Drawing.Point(17, 25);
            this._rdoDownModulation.Margin = new System.Windows.Forms.Padding(0);
            this._rdoDownModulation.Name = "_rdoDownModulation";
            this._rdoDownModulation.Size = new System.Drawing.Size(169, 22);
            this._rdoDownModulation.TabIndex = 6;
            this._rdoDownModulation.TabStop = true;
            this._rdoDownModulation.Text = "rdoDownModulation";
            this._rdoDownModulation.UseVisualStyleBackColor = true;
            this._rdoDownModulation.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _rdoBoostModulation
            // 
            this._rdoBoostModulation.AutoSize = true;
            this._rdoBoostModulation.Location = new System.Drawing.Point(17, 60);
            this._rdoBoostModulation.Margin = new System.Windows.Forms.Padding(0);
            this._rdoBoostModulation.Name = "_rdoBoostModulation";
            this._rdoBoostModulation.Size = new System.Drawing.Size(171, 22);
            this._rdoBoostModulation.TabIndex = 7;
            this._rdoBoostModulation.TabStop = true;
            this._rdoBoostModulation.Text = "rdoBoostModulation";
            this._rdoBoostModulation.UseVisualStyleBackColor = true;
            this._rdoBoostModulation.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _grpSixStepsCircuit
            // 
            this._grpSixStepsCircuit.Controls.Add(this._rdoFirstHalfChoppingModulation);
            this._grpSixStepsCircuit.Controls.Add(this._rdoHighSideChoppingModulation);
            this._grpSixStepsCircuit.Location = new System.Drawing.Point(3, 181);
            this._grpSixStepsCircuit.Margin = new System.Windows.Forms.Padding(0);
            this._grpSixStepsCircuit.Name = "_grpSixStepsCircuit";
            this._grpSixStepsCircuit.Padding = new System.Windows.Forms.Padding(5, 2, 5, 0);
            this._grpSixStepsCircuit.Size = new System.Drawing.Size(289, 105);
            this._grpSixStepsCircuit.TabIndex = 2;
            this._grpSixStepsCircuit.TabStop = false;
            // 
            // _rdoFirstHalfChoppingModulation
            // 
            this._rdoFirstHalfChoppingModulation.AutoSize = true;
            this._rdoFirstHalfChoppingModulation.Location = new System.Drawing.Point(17, 60);
            this._rdoFirstHalfChoppingModulation.Margin = new System.Windows.Forms.Padding(0);
            this._rdoFirstHalfChoppingModulation.Name = "_rdoFirstHalfChoppingModulation";
            this._rdoFirstHalfChoppingModulation.Size = new System.Drawing.Size(258, 22);
            this._rdoFirstHalfChoppingModulation.TabIndex = 5;
            this._rdoFirstHalfChoppingModulation.TabStop = true;
            this._rdoFirstHalfChoppingModulation.Text = "rdoFirstHalfChoppingModulation";
            this._rdoFirstHalfChoppingModulation.UseVisualStyleBackColor = true;
            this._rdoFirstHalfChoppingModulation.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // _rdoHighSideChoppingModulation
            // 
            this._rdoHighSideChoppingModulation.AutoSize = true;
            this._rdoHighSideChoppingModulation.Location = new System.Drawing.Point(17, 25);
            this._rdoHighSideChoppingModulation.Margin = new System.Windows.Forms.Padding(0);
            this._rdoHighSideChoppingModulation.Name = "_rdoHighSideChoppingModulation";
            this._rdoHighSideChoppingModulation.Size = new System.Drawing.Size(263, 22);
            this._rdoHighSideChoppingModulation.TabIndex = 4;
            this._rdoHighSideChoppingModulation.TabStop = true;
            this._rdoHighSideChoppingModulation.Text = "rdoHighSideChoppingModulation";
            this._rdoHighSideChoppingModulation.UseVisualStyleBackColor = true;
            this._rdoHighSideChoppingModulation.CheckedChanged += new System.EventHandler(this.ModulationRadioButton_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.groupBox1.Controls.Add(this._pnlSelectionCircuit);
            this.groupBox1.Location = new System.Drawing.Point(305, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(775, 471);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // _pnlSelectionCircuit
            // 
            this._pnlSelectionCircuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._pnlSelectionCircuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlSelectionCircuit.Location = new System.Drawing.Point(3, 21);
            this._pnlSelectionCircuit.Name = "_pnlSelectionCircuit";
            this._pnlSelectionCircuit.Size = new System.Drawing.Size(769, 447);
            this._pnlSelectionCircuit.TabIndex = 9;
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
            this._pnlCircuitButtom.TabIndex = 8;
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
            this._flpnlConditionSetting.Location = new System.Drawing.Point(655, 10);
            this._flpnlConditionSetting.Name = "_flpnlConditionSetting";
            this._flpnlConditionSetting.Size = new System.Drawing.Size(425, 481);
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
            this._ucConditionCondition.PropertyChanged += new System.EventHandler<Jp.Co.GalleRex.PowerLossSim.PropertyChangedEventArgs>(this.ConditionConditionCtrl_PropertyChanged);
            // 
            // _pnlConditionMargin
            // 
            this._pnlConditionMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlConditionMargin.Location = new System.Drawing.Point(645, 10);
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
            this._pnlConditionCircuit.Size = new System.Drawing.Size(635, 481);
            this._pnlConditionCircuit.TabIndex = 1;
            this._pnlConditionCircuit.Layout += new System.Windows.Forms.LayoutEventHandler(this.ConditionCircuitPanel_Layout);
            // 
            // _lblConditionCircuitName
            // 
            this._lblConditionCircuitName.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblConditionCircuitName.Location = new System.Drawing.Point(0, 0);
            this._lblConditionCircuitName.Name = "_lblConditionCircuitName";
            this._lblConditionCircuitName.Size = new System.Drawing.Size(635, 18);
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
            this._pnlResultLeft.Controls.Add(this._pnlResultCircuitScroll);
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
            this._flpnlResultCondition.Location = new System.Drawing.Point(0, 430);
            this._flpnlResultCondition.Name = "_flpnlResultCondition";
            this._flpnlResultCondition.Size = new System.Drawing.Size(700, 161);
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
            this._pnlResultMargin.Location = new System.Drawing.Point(0, 420);
            this._pnlResultMargin.Name = "_pnlResultMargin";
            this._pnlResultMargin.Size = new System.Drawing.Size(700, 10);
            this._pnlResultMargin.TabIndex = 0;
            // 
            // _pnlResultCircuitScroll
            // 
            this._pnlResultCircuitScroll.AutoScroll = true;
            this._pnlResultCircuitScroll.BackColor = System.Drawing.SystemColors.Control;
            this._pnlResultCircuitScroll.Controls.Add(this._pnlResultCircuit);
            this._pnlResultCircuitScroll.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlResultCircuitScroll.Location = new System.Drawing.Point(0, 0);
            this._pnlResultCircuitScroll.Name = "_pnlResultCircuitScroll";
            this._pnlResultCircuitScroll.Size = new System.Drawing.Size(700, 420);
            this._pnlResultCircuitScroll.TabIndex = 3;
            // 
            // _pnlResultCircuit
            // 
            this._pnlResultCircuit.BackColor = System.Drawing.SystemColors.Control;
            this._pnlResultCircuit.Controls.Add(this._lblResultCircuitName);
            this._pnlResultCircuit.Location = new System.Drawing.Point(0, 0);
            this._pnlResultCircuit.Name = "_pnlResultCircuit";
            this._pnlResultCircuit.Size = new System.Drawing.Size(700, 420);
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
            this._tabResultTransistor.Location = new System.Drawing.Point(0, 20);
            this._tabResultTransistor.Name = "_tabResultTransistor";
            this._tabResultTransistor.SelectedIndex = 0;
            this._tabResultTransistor.Size = new System.Drawing.Size(360, 304);
            this._tabResultTransistor.TabIndex = 1;
            // 
            // _pnlResultMargin3
            // 
            this._pnlResultMargin3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlResultMargin3.Location = new System.Drawing.Point(0, 324);
            this._pnlResultMargin3.Name = "_pnlResultMargin3";
            this._pnlResultMargin3.Size = new System.Drawing.Size(360, 10);
            this._pnlResultMargin3.TabIndex = 0;
            // 
            // _tabResultDiode
            // 
            this._tabResultDiode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._tabResultDiode.Location = new System.Drawing.Point(0, 334);
            this._tabResultDiode.Name = "_tabResultDiode";
            this._tabResultDiode.SelectedIndex = 0;
            this._tabResultDiode.Size = new System.Drawing.Size(360, 227);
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
            this._pnlSaveResultCSV.TabIndex = 0;
            // 
            // _btnSaveResultAsCsv
            // 
            this._btnSaveResultAsCsv.Location = new System.Drawing.Point(0, 0);
            this._btnSaveResultAsCsv.Margin = new System.Windows.Forms.Padding(0);
            this._btnSaveResultAsCsv.Name = "_btnSaveResultAsCsv";
            this._btnSaveResultAsCsv.Size = new System.Drawing.Size(237, 30);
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
            this._lblResultAlert.Size = new System.Drawing.Size(360, 20);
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
            this._scGraph.Panel1.Controls.Add(this._pnlGraphCircuitScroll);
            // 
            // _scGraph.Panel2
            // 
            this._scGraph.Panel2.Controls.Add(this._chtGraph);
            this._scGraph.Panel2.Controls.Add(this._pnlGraphType);
            this._scGraph.Panel2.Controls.Add(this._pnlGraphMargin4);
            this._scGraph.Panel2.Controls.Add(this._pnlGraphMargin5);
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
            this._flpnlGraphCondition.Location = new System.Drawing.Point(0, 430);
            this._flpnlGraphCondition.Name = "_flpnlGraphCondition";
            this._flpnlGraphCondition.Size = new System.Drawing.Size(546, 161);
            this._flpnlGraphCondition.TabIndex = 2;
            this._flpnlGraphCondition.WrapContents = false;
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
            this._pnlGraphMargin.Location = new System.Drawing.Point(0, 420);
            this._pnlGraphMargin.Name = "_pnlGraphMargin";
            this._pnlGraphMargin.Size = new System.Drawing.Size(546, 10);
            this._pnlGraphMargin.TabIndex = 0;
            // 
            // _pnlGraphCircuitScroll
            // 
            this._pnlGraphCircuitScroll.AutoScroll = true;
            this._pnlGraphCircuitScroll.BackColor = System.Drawing.SystemColors.Control;
            this._pnlGraphCircuitScroll.Controls.Add(this._pnlGraphCircuit);
            this._pnlGraphCircuitScroll.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlGraphCircuitScroll.Location = new System.Drawing.Point(0, 0);
            this._pnlGraphCircuitScroll.Name = "_pnlGraphCircuitScroll";
            this._pnlGraphCircuitScroll.Size = new System.Drawing.Size(546, 420);
            this._pnlGraphCircuitScroll.TabIndex = 3;
            // 
            // _pnlGraphCircuit
            // 
            this._pnlGraphCircuit.BackColor = System.Drawing.SystemColors.Control;
            this._pnlGraphCircuit.Controls.Add(this._lblGraphCircuitName);
            this._pnlGraphCircuit.Location = new System.Drawing.Point(0, 0);
            this._pnlGraphCircuit.Name = "_pnlGraphCircuit";
            this._pnlGraphCircuit.Size = new System.Drawing.Size(700, 420);
            this._pnlGraphCircuit.TabIndex = 1;
            this._pnlGraphCircuit.Layout += new System.Windows.Forms.LayoutEventHandler(this.GraphCircuitPanel_Layout);
            // 
            // _lblGraphCircuitName
            // 
            this._lblGraphCircuitName.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblGraphCircuitName.Location = new System.Drawing.Point(0, 0);
            this._lblGraphCircuitName.Name = "_lblGraphCircuitName";
            this._lblGraphCircuitName.Size = new System.Drawing.Size(700, 18);
            this._lblGraphCircuitName.TabIndex = 0;
            this._lblGraphCircuitName.Text = "lblGraphCircuitName";
            this._lblGraphCircuitName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _pnlGraphType
            // 
            this._pnlGraphType.Controls.Add(this._lblGraphType);
            this._pnlGraphType.Controls.Add(this._cboGraphY2AxisItem);
            this._pnlGraphType.Controls.Add(this._cboGraphYAxisItem);
            this._pnlGraphType.Controls.Add(this._cboGraphXAxisItem);
            this._pnlGraphType.Controls.Add(this._lblGraphAxisY2);
            this._pnlGraphType.Controls.Add(this._lblGraphAxisY);
            this._pnlGraphType.Controls.Add(this._lblGraphAxisX);
            this._pnlGraphType.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlGraphType.Location = new System.Drawing.Point(0, 0);
            this._pnlGraphType.Name = "_pnlGraphType";
            this._pnlGraphType.Size = new System.Drawing.Size(509, 59);
            this._pnlGraphType.TabIndex = 5;
            // 
            // _lblGraphType
            // 
            this._lblGraphType.AutoSize = true;
            this._lblGraphType.Location = new System.Drawing.Point(0, 0);
            this._lblGraphType.Margin = new System.Windows.Forms.Padding(0);
            this._lblGraphType.Name = "_lblGraphType";
            this._lblGraphType.Size = new System.Drawing.Size(103, 18);
            this._lblGraphType.TabIndex = 2;
            this._lblGraphType.Text = "lblGraphType";
            // 
            // _cboGraphY2AxisItem
            // 
            this._cboGraphY2AxisItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboGraphY2AxisItem.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._cboGraphY2AxisItem.Location = new System.Drawing.Point(341, 31);
            this._cboGraphY2AxisItem.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._cboGraphY2AxisItem.Name = "_cboGraphY2AxisItem";
            this._cboGraphY2AxisItem.Size = new System.Drawing.Size(157, 24);
            this._cboGraphY2AxisItem.TabIndex = 3;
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
            this._cboGraphYAxisItem.TabIndex = 3;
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
            this._cboGraphXAxisItem.TabIndex = 3;
            this._cboGraphXAxisItem.SelectedIndexChanged += new System.EventHandler(this.GraphXAxisItemComboBox_SelectedIndexChanged);
            // 
            // _lblGraphAxisY2
            // 
            this._lblGraphAxisY2.AutoSize = true;
            this._lblGraphAxisY2.Location = new System.Drawing.Point(308, 35);
            this._lblGraphAxisY2.Name = "_lblGraphAxisY2";
            this._lblGraphAxisY2.Size = new System.Drawing.Size(116, 18);
            this._lblGraphAxisY2.TabIndex = 0;
            this._lblGraphAxisY2.Text = "lblGraphAxisY2";
            // 
            // _lblGraphAxisY
            // 
            this._lblGraphAxisY.AutoSize = true;
            this._lblGraphAxisY.Location = new System.Drawing.Point(122, 35);
            this._lblGraphAxisY.Name = "_lblGraphAxisY";
            this._lblGraphAxisY.Size = new System.Drawing.Size(108, 18);
            this._lblGraphAxisY.TabIndex = 0;
            this._lblGraphAxisY.Text = "lblGraphAxisY";
            // 
            // _lblGraphAxisX
            // 
            this._lblGraphAxisX.AutoSize = true;
            this._lblGraphAxisX.Location = new System.Drawing.Point(3, 35);
            this._lblGraphAxisX.Name = "_lblGraphAxisX";
            this._lblGraphAxisX.Size = new System.Drawing.Size(108, 18);
            this._lblGraphAxisX.TabIndex = 0;
            this._lblGraphAxisX.Text = "lblGraphAxisX";
            // 
            // _pnlGraphMargin4
            // 
            this._pnlGraphMargin4.AutoScroll = true;
            this._pnlGraphMargin4.Controls.Add(this._pnlGraphRange);
            this._pnlGraphMargin4.Controls.Add(this._flpnlGraphMenu);
            this._pnlGraphMargin4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlGraphMargin4.Location = new System.Drawing.Point(0, 461);
            this._pnlGraphMargin4.Name = "_pnlGraphMargin4";
            this._pnlGraphMargin4.Size = new System.Drawing.Size(509, 130);
            this._pnlGraphMargin4.TabIndex = 0;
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
            this._btnResetGraphRange.Size = new System.Drawing.Size(119, 30);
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
            // _flpnlGraphMenu
            // 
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
            this._btnSelectGraphDevice.Size = new System.Drawing.Size(180, 30);
            this._btnSelectGraphDevice.TabIndex = 1;
            this._btnSelectGraphDevice.Text = "btnSelectDevice";
            this._btnSelectGraphDevice.UseVisualStyleBackColor = true;
            this._btnSelectGraphDevice.Click += new System.EventHandler(this.SelectGraphDeviceButton_Click);
            // 
            // _btnCopyGraphAsImage
            // 
            this._flpnlGraphMenu.SetFlowBreak(this._btnCopyGraphAsImage, true);
            this._btnCopyGraphAsImage.Location = new System.Drawing.Point(185, 0);
            this._btnCopyGraphAsImage.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._btnCopyGraphAsImage.Name = "_btnCopyGraphAsImage";
            this._btnCopyGraphAsImage.Size = new System.Drawing.Size(194, 30);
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
            this._btnSaveGraphAsPng.Size = new System.Drawing.Size(180, 30);
            this._btnSaveGraphAsPng.TabIndex = 3;
            this._btnSaveGraphAsPng.Text = "btnSaveGraphAsPng";
            this._btnSaveGraphAsPng.UseVisualStyleBackColor = true;
            this._btnSaveGraphAsPng.Click += new System.EventHandler(this.SaveGraphAsPngButton_Click);
            // 
            // _btnSaveResultAndGraphAsCsv
            // 
            this._btnSaveResultAndGraphAsCsv.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this._btnSaveResultAndGraphAsCsv.Location = new System.Drawing.Point(185, 35);
            this._btnSaveResultAndGraphAsCsv.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this._btnSaveResultAndGraphAsCsv.Name = "_btnSaveResultAndGraphAsCsv";
            this._btnSaveResultAndGraphAsCsv.Size = new System.Drawing.Size(225, 30);
            this._btnSaveResultAndGraphAsCsv.TabIndex = 4;
            this._btnSaveResultAndGraphAsCsv.Text = "btnSaveResultAndGraphAsCsv";
            this._btnSaveResultAndGraphAsCsv.UseVisualStyleBackColor = true;
            this._btnSaveResultAndGraphAsCsv.Click += new System.EventHandler(this.SaveGraphAsCsvButton_Click);
            // 
            // _pnlGraphMargin5
            // 
            this._pnlGraphMargin5.Location = new System.Drawing.Point(0, 461);
            this._pnlGraphMargin5.Name = "_pnlGraphMargin5";
            this._pnlGraphMargin5.Size = new System.Drawing.Size(509, 10);
            this._pnlGraphMargin5.TabIndex = 0;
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
            this._btnLoadDesign.Image = ((System.Drawing.Image)(resources.GetObject("_btnLoadDesign.Image")));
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
            this._btnSaveDesign.Image = ((System.Drawing.Image)(resources.GetObject("_btnSaveDesign.Image")));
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
            this._btnSaveDesignAs.Image = ((System.Drawing.Image)(resources.GetObject("_btnSaveDesignAs.Image")));
            this._btnSaveDesignAs.Location = new System.Drawing.Point(100, 10);
            this._btnSaveDesignAs.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._btnSaveDesignAs.Name = "_btnSaveDesignAs";
            this._btnSaveDesignAs.Size = new System.Drawing.Size(40, 40);
            this._btnSaveDesignAs.TabIndex = 3;
            this._btnSaveDesignAs.UseVisualStyleBackColor = true;
            this._btnSaveDesignAs.Click += new System.EventHandler(this.SaveDesignAsButton_Click);
            // 
            // TwoLevelDesignForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1118, 712);
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._flpnlMenu);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "TwoLevelDesignForm";
            this.Text = "DesignForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TwoLevelDesignForm_FormClosing);
            this.Load += new System.EventHandler(this.TwoLevelDesignForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TwoLevelDesignForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this._chtGraph)).EndInit();
            this._pnlMain.ResumeLayout(false);
            this._tabMain.ResumeLayout(false);
            this._tabpCircuit.ResumeLayout(false);
            this._tabpCircuit.PerformLayout();
            this._pnlCircuit.ResumeLayout(false);
            this._grpOthersCircuit.ResumeLayout(false);
            this._grpOthersCircuit.PerformLayout();
            this._grpSinusoidalCircuit.ResumeLayout(false);
            this._grpSinusoidalCircuit.PerformLayout();
            this._grpChopperCircuit.ResumeLayout(false);
            this._grpChopperCircuit.PerformLayout();
            this._grpSixStepsCircuit.ResumeLayout(false);
            this._grpSixStepsCircuit.PerformLayout();
            this.groupBox1.ResumeLayout(false);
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
            this._pnlResultCircuitScroll.ResumeLayout(false);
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
            this._pnlGraphCircuitScroll.ResumeLayout(false);
            this._pnlGraphCircuit.ResumeLayout(false);
            this._pnlGraphType.ResumeLayout(false);
            this._pnlGraphType.PerformLayout();
            this._pnlGraphMargin4.ResumeLayout(false);
            this._pnlGraphRange.ResumeLayout(false);
            this._pnlGraphRange.PerformLayout();
            this._flpnlGraphMenu.ResumeLayout(false);
            this._flpnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
