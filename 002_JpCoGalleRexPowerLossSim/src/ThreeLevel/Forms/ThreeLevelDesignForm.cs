/*
 * Windows Forms screen for designing a three-level circuit, organised as circuit, condition,
 * result and graph tabs. The constructor builds the designer controls, fills their captions,
 * tooltips and file-dialog filters from resources, and styles the chart's titles, axes and
 * colours. It then hands the view to BindingManager and registers one handler per view property
 * path. It runs every handler once and drops the three OriginalModule bindings. The properties
 * convert between the three circuit radio buttons and CircuitType, and between the axis-range text
 * boxes and nullable doubles, clamping negative X values to zero.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Jp.Co.GalleRex.PowerLossSim.Forms;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using Jp.Co.GalleRex.PowerLossSim.Utility;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// Design form for three-level circuits .
    /// </summary>
    public partial class ThreeLevelDesignForm : BaseForm
    {
        #region Private fields

        /// <summary>
        /// View for this Form .
        /// </summary>
        private ThreeLevelDesignView _view;

        /// <summary>
        /// Circuit UserControl on the condition tab .
        /// </summary>
        public CircuitCtrl _ucConditionCircuit;

        /// <summary>
        /// Circuit UserControl on the result tab .
        /// </summary>
        private CircuitCtrl _ucResultCircuit;

        /// <summary>
        /// Circuit UserControl on the graph tab .
        /// </summary>
        private CircuitCtrl _ucGraphCircuit;

        /// <summary>
        /// Graph data tables, one per name suffix; the constructor creates each as an empty table
        /// outside design mode, so readers need not test them for null there.
        /// </summary>
        private DataTable _graphDataAngle;
        private DataTable _graphDataIo;
        private DataTable _graphDataIo2;
        private DataTable _graphDataFc;
        private DataTable _graphDataRg;
        /// <summary>
        /// Both name fields start as empty strings in the constructor, so they can be compared
        /// without a null check once the form is built.
        /// </summary>
        private string _prevDivisionName;
        private string _prevSeriesName;
        /// <summary>
        /// Never set in the constructor, so it holds the enum's default value until first assigned.
        /// </summary>
        private ModuleSelectionMode _prevSelectionMode;
        /// <summary>
        /// Unlike the two name fields above, these four range strings are not initialised in the
        /// constructor and stay null until assigned; comparisons against them must allow null.
        /// </summary>
        private string _prevCurrentMin;
        private string _prevCurrentMax;
        private string _prevVoltageMin;
        private string _prevVoltageMax;

        /// <summary>
        /// <see cref="T:System.Action"/> to fill initial graph data .
        /// </summary>
        private Action<GraphAxisItem, string> _fillGraphData;

        /// <summary>
        /// <see cref="T:System.Action"/> to fill initial graph element data .
        /// </summary>
        private Action<int, GraphAxisItem, string> _fillGraphElementData;

        #endregion

        #region Designer fields

        /// <summary>
        /// Controls created by InitializeComponent; captions, tooltips and dialog filters are
        /// applied by the constructor from resources rather than kept in the designer.
        /// </summary>
        private IContainer components;
        private FlowLayoutPanel _flpnlMenu;
        private Button _btnSaveDesign;
        private Button _btnLoadDesign;
        private Panel _pnlMain;
        private TabControl _tabMain;
        private TabPage _tabpCircuit;
        private TabPage _tabpCondition;
        private TabPage _tabpResult;
        private TabPage _tabpGraph;
        private TableLayoutPanel _tlpnlCircuit;
        private RadioButton _rdoThreePhaseNpcType1Circuit;
        private RadioButton _rdoThreePhaseNpcType2Circuit;
        private GroupBox _grpThreePhaseNpcType1Circuit;
        private GroupBox _grpThreePhaseNpcType2Circuit;
        private Panel _pnlCircuitMargin;
        private TextBox _txtCircuitManual;
        private Panel _pnlCircuitMargin2;
        private Panel _pnlCircuitButtom;
        private Button _btnAcceptCircuit;
        private GroupBox _grpThreePhaseAnpcCircuit;
        private RadioButton _rdoThreePhaseAnpcCircuit;
        private Panel _pnlConditionMargin2;
        private TextBox _txtConditionManual;
        private Panel _pnlConditionMargin3;
        private Panel _pnlConditionBottom;
        private Button _btnSimulate;
        private Panel _pnlConditionCircuit;
        private Panel _pnlConditionMargin;
        private FlowLayoutPanel _flpnlConditionSetting;
        private Panel _pnlResultLeft;
        private TabControl _tabResultDiode;
        private Panel _pnlResultMargin3;
        private TabControl _tabResultTransistor;
        private Panel _pnlResultMargin2;
        private Panel _pnlResultCircuit;
        private OpenFileDialog _ofdDesignFile;
        private SaveFileDialog _sfdDesignFile;
        private Panel _pnlResultMargin;
        private ImageList _ilstMainTab;
        private Panel _pnlResultRight;
        private Panel _pnlGraphMargin;
        private Panel _pnlGraphCircuit;
        private FlowLayoutPanel _flpnlGraphMenu;
        private Button _btnSelectGraphDevice;
        private Button _btnCopyGraphAsImage;
        private Button _btnSaveGraphAsPng;
        private Button _btnSaveResultAndGraphAsCsv;
        private Label _lblGraphType;
        /// <summary>
        /// Public condition control on the condition tab; only this instance gets KeepValuesVisible
        /// set to true in the constructor, not the result or graph instances.
        /// </summary>
        public ConditionCtrl _ucConditionCondition;
        private Label _lblConditionCircuitName;
        private Label _lblResultCircuitName;
        private FlowLayoutPanel _flpnlGraphCondition;
        private ConditionCtrl _ucGraphCondition;
        private FlowLayoutPanel _flpnlResultCondition;
        private ConditionCtrl _ucResultCondition;
        private Label _lblGraphCircuitName;
        private SaveFileDialog _sfdPngGraphFile;
        private SaveFileDialog _sfdCsvResultFile;
        /// <summary>
        /// Public chart; the constructor appends six titles in a fixed order (main, AC current, DC
        /// voltage, carrier frequency, gate resistance, warning), so any code that indexes Titles
        /// depends on that order.
        /// </summary>
        public Chart _chtGraph;
        private ThreePhaseNpcType1CircuitCtrl _ucThreePhaseNpcType1Circuit;
        private ThreePhaseAnpcCircuitCtrl _ucThreePhaseAnpcCircuit;
        private ThreePhaseNpcType2CircuitCtrl _ucThreePhaseNpcType2Circuit;
        private Panel _pnlGraphRange;
        private Panel _pnlGraphMargin4;
        /// <summary>
        /// Range boxes are read through DoubleValue by the GraphAxis*Range properties, which also
        /// format values back into their Text.
        /// </summary>
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtGraphAxisYMaxRange;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtGraphAxisXMaxRange;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtGraphAxisYMinRange;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtGraphAxisXMinRange;
        private Label _lblGraphAxisYMaxRange;
        private Label _lblGraphAxisXMaxRange;
        private Label _lblGraphAxisYMinRange;
        private Label _lblGraphAxisXMinRange;
        private Label _lblResultAlert;
        private Button _btnResetGraphRange;
        private SplitContainer _scGraph;
        private Button _btnSaveDesignAs;
        private Panel _pnlThreePhaseNpcType1Circuit;
        private Panel _pnlThreePhaseNpcType2Circuit;
        private Panel _pnlThreePhaseAnpcCircuit;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtGraphAxisY2MaxRange;
        private Jp.Co.GalleRex.PowerLossSim.Forms.NumericTextBox _txtGraphAxisY2MinRange;
        private Label _lblGraphAxisY2MaxRange;
        private Label _lblGraphAxisY2MinRange;
        private Panel _pnlSaveResultCSV;
        private Button _btnSaveResultAsCsv;
        private ToolTip _tipGraph;
        private Panel _pnlGraphType;
        /// <summary>
        /// Axis item selectors for the graph; bindings for GraphXItemList, GraphYItemList and
        /// GraphY2ItemList are registered in the constructor.
        /// </summary>
        private ComboBox _cboGraphY2AxisItem;
        private ComboBox _cboGraphYAxisItem;
        private ComboBox _cboGraphXAxisItem;
        private Label _lblGraphAxisY2;
        private Label _lblGraphAxisY;
        private Label _lblGraphAxisX;

        #endregion

        #region Public constructors

        /// <summary>
        /// Initializes a new instance of the ThreeLevelDesignForm class .
        /// </summary>
        public ThreeLevelDesignForm()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ThreeLevelDesignForm class .
        /// </summary>
        /// <param name="view">View .</param>
        public ThreeLevelDesignForm(ThreeLevelDesignView view)
        {
            // Must run first: every statement below dereferences controls that InitializeComponent
            // creates.
            InitializeComponent();

            // For DesignMode .
            if (this.DesignMode)
            {
                // Returning here skips field setup, resource text and the View setter. The
                // designer can therefore host the form through the parameterless constructor,
                // which passes a null view, without the setter throwing; outside design mode that
                // null view makes the setter throw ArgumentNullException.
                return;
            }

            // Initialize private field .
            _ucConditionCircuit = null;
            // The three circuit controls start null while the graph tables start empty, so code
            // touching the circuit controls must handle their being unset.
            _ucResultCircuit = null;
            _ucGraphCircuit = null;
            _graphDataAngle = new DataTable();
            _graphDataIo = new DataTable();
            _graphDataIo2 = new DataTable();
            _graphDataFc = new DataTable();
            _graphDataRg = new DataTable();
            _prevDivisionName = string.Empty;
            _prevSeriesName = string.Empty;

            // Initialize style of this .
            this.Icon = Properties.Resources.AppIcon;
            // The window caption starts empty.
            this.Text = string.Empty;

            // Initialize control style .
            _tabpCircuit.Text = Properties.Resources.DesignForm_tabpCircuit;
            _tabpCondition.Text = Properties.Resources.DesignForm_tabpCondition;
            _tabpResult.Text = Properties.Resources.DesignForm_tabpResult;
            _tabpGraph.Text = Properties.Resources.DesignForm_tabpGraph;
            // The resource text is a format string whose placeholders 0, 1 and 2 receive the NPC
            // type 1, NPC type 2 and ANPC circuit names in that order; a placeholder index of 3 or
            // more would make string.Format throw FormatException.
            _txtCircuitManual.Text = string.Format(
                Properties.Resources.ThreeLevelDesignForm_txtCircuitManual,
                Properties.Resources.CircuitName_ThreePhaseNpcType1,
                Properties.Resources.CircuitName_ThreePhaseNpcType2,
                Properties.Resources.CircuitName_ThreePhaseAnpc);
            // Giving the manual text boxes the control background colour makes them blend with the
            // surrounding panel.
            _txtCircuitManual.BackColor = SystemColors.Control;
            _txtConditionManual.Text = Properties.Resources.ThreeLevelDesignForm_txtConditionManual;
            _txtConditionManual.BackColor = SystemColors.Control;
            _rdoThreePhaseNpcType1Circuit.Text = Properties.Resources.CircuitName_ThreePhaseNpcType1;
            _rdoThreePhaseNpcType2Circuit.Text = Properties.Resources.CircuitName_ThreePhaseNpcType2;
            _rdoThreePhaseAnpcCircuit.Text = Properties.Resources.CircuitName_ThreePhaseAnpc;
            _btnAcceptCircuit.Text = Properties.Resources.DesignForm_btnAcceptCircuit;
            _btnSimulate.Text = Properties.Resources.DesignForm_btnSimulate;
            DefaultToolTip.SetToolTip(_btnAcceptCircuit, Properties.Resources.DesignForm_btnAcceptCircuit_ToolTip);
            DefaultToolTip.SetToolTip(_btnSimulate, Properties.Resources.DesignForm_btnSimulate_ToolTip);
            DefaultToolTip.SetToolTip(_btnLoadDesign, Properties.Resources.DesignForm_btnLoadDesign_ToolTip);
            DefaultToolTip.SetToolTip(_btnSaveDesign, Properties.Resources.DesignForm_btnSaveDesign_ToolTip);
            DefaultToolTip.SetToolTip(_btnSaveDesignAs, Properties.Resources.DesignForm_btnSaveDesignAs_ToolTip);
            // Only the condition-tab instance keeps its values visible; the result and graph
            // instances keep their default setting.
            _ucConditionCondition.KeepValuesVisible = true;
            _lblResultAlert.Text = Properties.Resources.DesignForm_lblResultAlert;
            _lblGraphType.Text = Properties.Resources.DesignForm_lblGraphType;
            _lblGraphAxisX.Text = Properties.Resources.DesignForm_lblGraphAxisX;
            _lblGraphAxisY.Text = Properties.Resources.DesignForm_lblGraphAxisY;
            _lblGraphAxisY2.Text = Properties.Resources.DesignForm_lblGraphAxisY2;
            _lblGraphAxisXMinRange.Text = Properties.Resources.DesignForm_lblGraphAxisXMinRange;
            _lblGraphAxisXMaxRange.Text = Properties.Resources.DesignForm_lblGraphAxisXMaxRange;
            _lblGraphAxisYMinRange.Text = Properties.Resources.DesignForm_lblGraphAxisYMinRange;
            _lblGraphAxisYMaxRange.Text = Properties.Resources.DesignForm_lblGraphAxisYMaxRange;
            _lblGraphAxisY2MinRange.Text = Properties.Resources.DesignForm_lblGraphAxisY2MinRange;
            _lblGraphAxisY2MaxRange.Text = Properties.Resources.DesignForm_lblGraphAxisY2MaxRange;
            _btnResetGraphRange.Text = Properties.Resources.DesignForm_btnResetGraphRange;
            _btnSelectGraphDevice.Text = Properties.Resources.DesignForm_btnSelectGraphDevice;
            _btnCopyGraphAsImage.Text = Properties.Resources.DesignForm_btnCopyGraphAsImage;
            _btnSaveGraphAsPng.Text = Properties.Resources.DesignForm_btnSaveGraphAsPng;
            _btnSaveResultAndGraphAsCsv.Text = Properties.Resources.DesignForm_btnSaveResultAndGraphAsCsv;
            _btnSaveResultAsCsv.Text = Properties.Resources.DesignForm_btnSaveResultAsCsv;
            // Opening and saving design files share the same filter from AppEnvironments, so a
            // file saved here matches the open dialog's filter.
            _ofdDesignFile.Title = Properties.Resources.DesignForm_ofdDesignFile;
            _ofdDesignFile.Filter = AppEnvironments.DesignFileFilter;
            _sfdDesignFile.Title = Properties.Resources.DesignForm_sfdDesignFile;
            _sfdDesignFile.Filter = AppEnvironments.DesignFileFilter;
            _sfdPngGraphFile.Title = Properties.Resources.DesignForm_sfdPngGraphFile;
            _sfdPngGraphFile.Filter = AppEnvironments.PngGraphFileFilter;
            _sfdCsvResultFile.Title = Properties.Resources.DesignForm_sfdCsvResultFile;
            _sfdCsvResultFile.Filter = AppEnvironments.CsvResultFileFilter;

            // Initialize graph .
            _chtGraph.Titles.Add(string.Empty);
            // Titles[0] is the main chart title: same font family and style as the form, enlarged
            // to 16 points.
            _chtGraph.Titles[0].Font = new Font(Font.FontFamily, 16, Font.Style);
            // The four condition titles (AC current, DC voltage, carrier frequency, gate
            // resistance) share a transparent back colour with a light diagonal gray hatch and
            // start hidden; they are added at indexes 1 to 4.
            var graphAcCurrent = new Title();
            graphAcCurrent.BackColor = Color.Transparent;
            graphAcCurrent.BackHatchStyle = ChartHatchStyle.LightDownwardDiagonal;
            graphAcCurrent.BackSecondaryColor = Color.Gray;
            graphAcCurrent.Visible = false;
            _chtGraph.Titles.Add(graphAcCurrent);
            var graphDcVoltage = new Title();
            graphDcVoltage.BackColor = Color.Transparent;
            graphDcVoltage.BackHatchStyle = ChartHatchStyle.LightDownwardDiagonal;
            graphDcVoltage.BackSecondaryColor = Color.Gray;
            graphDcVoltage.Visible = false;
            _chtGraph.Titles.Add(graphDcVoltage);
            var graphCarrierFreq = new Title();
            graphCarrierFreq.BackColor = Color.Transparent;
            graphCarrierFreq.BackHatchStyle = ChartHatchStyle.LightDownwardDiagonal;
            graphCarrierFreq.BackSecondaryColor = Color.Gray;
            graphCarrierFreq.Visible = false;
            _chtGraph.Titles.Add(graphCarrierFreq);
            var graphGateResistance = new Title();
            graphGateResistance.BackColor = Color.Transparent;
            graphGateResistance.BackHatchStyle = ChartHatchStyle.LightDownwardDiagonal;
            graphGateResistance.BackSecondaryColor = Color.Gray;
            graphGateResistance.Visible = false;
            _chtGraph.Titles.Add(graphGateResistance);
            // The warning title goes last, at index 5, anchored top-left, with no hatch, and
            // starts hidden.
            var warning = new Title();
            warning.BackColor = Color.Transparent;
            warning.Alignment = ContentAlignment.TopLeft;
            warning.Visible = false;
            _chtGraph.Titles.Add(warning);

            // Initialize chart area .
            GraphChartArea.CursorX.IsUserEnabled = true;
            // Turning on user cursors and user selection on both axes lets the user place a cursor
            // and drag-select a range with the mouse.
            GraphChartArea.CursorX.IsUserSelectionEnabled = true;
            GraphChartArea.CursorY.IsUserEnabled = true;
            GraphChartArea.CursorY.IsUserSelectionEnabled = true;
            GraphChartArea.AxisX.TitleFont = Font;
            GraphChartArea.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
            GraphChartArea.AxisX.MajorGrid.LineWidth = 1;
            GraphChartArea.AxisX.MajorGrid.LineColor = Color.Black;
            GraphChartArea.AxisX.MajorTickMark.Enabled = true;
            GraphChartArea.AxisX.MinorTickMark.Enabled = true;
            GraphChartArea.AxisX.IsMarginVisible = false;
            // Labels show at most two decimals, dropping trailing zeros: 12.3456 shows as "12.35",
            // 4.50 as "4.5" and 3.0 as "3".
            GraphChartArea.AxisX.LabelStyle.Format = "{0:0.##}";
            GraphChartArea.AxisY.TitleFont = Font;
            GraphChartArea.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
            GraphChartArea.AxisY.MajorGrid.LineWidth = 1;
            GraphChartArea.AxisY.MajorGrid.LineColor = Color.Black;
            // Only the Y axis gets dashed light-gray minor grid lines; the X axis keeps major grid
            // lines and tick marks only.
            GraphChartArea.AxisY.MinorGrid.LineDashStyle = ChartDashStyle.Dash;
            GraphChartArea.AxisY.MinorGrid.LineWidth = 1;
            GraphChartArea.AxisY.MinorGrid.LineColor = Color.LightGray;
            GraphChartArea.AxisY.MinorGrid.Enabled = true;
            GraphChartArea.AxisY.MajorTickMark.Enabled = true;
            GraphChartArea.AxisY.MinorTickMark.Enabled = true;
            GraphChartArea.AxisY.LabelStyle.Format = "{0:0.##}";
            GraphChartArea.AxisY2.TitleFont = Font;
            GraphChartArea.AxisY2.LabelStyle.Format = "{0:0.##}";
            // The secondary Y axis draws no grid, so the only grid lines are those of the primary
            // axes.
            GraphChartArea.AxisY2.MajorGrid.Enabled = false;
            // With the built-in palette switched off, series take their colours from this 16-entry
            // custom list, bright colours first and then their dark variants.
            _chtGraph.Palette = ChartColorPalette.None;
            _chtGraph.PaletteCustomColors = new[]
            {
                Color.Red,
                Color.Blue,
                Color.Green,
                Color.Gold,
                Color.Magenta,
                Color.Cyan,
                Color.Orange,
                Color.Gray,
                Color.DarkRed,
                Color.DarkBlue,
                Color.DarkGreen,
                Color.DarkGoldenrod,
                Color.DarkMagenta,
                Color.DarkCyan,
                Color.DarkOrange,
                Color.DarkGray
            };

            // Resolve dependency .
            View = view;

            // Association between view and form .
            BindingManager.View = View;
            // BindingManager gets the view before any binding is added. Each AddBinding pairs a
            // view property path with a handler, and slashes mark nested members such as
            // "ConditionView/VccValue".
            BindingManager.AddBinding(
                "Name",
                BindName);
            BindingManager.AddBinding(
                "Phase",
                BindPhase);
            BindingManager.AddBinding(
                "GraphXItemList",
                BindGraphXItemList);
            BindingManager.AddBinding(
                "GraphYItemList",
                BindGraphYItemList);
            BindingManager.AddBinding(
                "GraphY2ItemList",
                BindGraphY2ItemList);
            BindingManager.AddBinding(
                "CircuitType",
                BindCircuitType);
            // Module bindings cover modules 1, 2, 3 and 5 only, each with a name path and a Tch
            // value path.
            BindingManager.AddBinding(
                "CircuitView/Module1Name",
                BindCircuitViewModule1Name);
            BindingManager.AddBinding(
                "CircuitView/Module1TchValue",
                BindCircuitViewModule1TchValue);
            BindingManager.AddBinding(
                "CircuitView/Module2Name",
                BindCircuitViewModule2Name);
            BindingManager.AddBinding(
                "CircuitView/Module2TchValue",
                BindCircuitViewModule2TchValue);
            BindingManager.AddBinding(
                "CircuitView/Module3Name",
                BindCircuitViewModule3Name);
            BindingManager.AddBinding(
                "CircuitView/Module3TchValue",
                BindCircuitViewModule3TchValue);
            BindingManager.AddBinding(
                "CircuitView/Module5Name",
                BindCircuitViewModule5Name);
            BindingManager.AddBinding(
                "CircuitView/Module5TchValue",
                BindCircuitViewModule5TchValue);
            // These three OriginalModule bindings are removed right after ExecuteAll below, so
            // they take part in the initial pass but not in any later dispatch by the manager.
            BindingManager.AddBinding(
                "CircuitView/OriginalModule2Name",
                BindCircuitViewOriginalModule2Name);
            BindingManager.AddBinding(
                "CircuitView/OriginalModule3Name",
                BindCircuitViewOriginalModule3Name);
            BindingManager.AddBinding(
                "CircuitView/OriginalModule5Name",
                BindCircuitViewOriginalModule5Name);
            BindingManager.AddBinding(
                "ConditionView/VccValue",
                BindConditionViewVccValue);
            BindingManager.AddBinding(
                "ConditionView/IoValue",
                BindConditionViewIoValue);
            BindingManager.AddBinding(
                "ConditionView/PfValue",
                BindConditionViewPfValue);
            BindingManager.AddBinding(
                "ConditionView/MValue",
                BindConditionViewMValue);
            BindingManager.AddBinding(
                "ConditionView/FcValue",
                BindConditionViewFcValue);
            BindingManager.AddBinding(
                "ConditionView/FoValue",
                BindConditionViewFoValue);
            BindingManager.AddBinding(
                "ConditionView/TcValue",
                BindConditionViewTcValue);
            BindingManager.AddBinding(
                "ConditionView/TjValue",
                BindConditionViewTjValue);
            // The collection binding comes before its per-item paths (RgOn, RgOff, RthTr, RthDi,
            // RthCS, CanChangeValues), which reach into each transistor condition view.
            BindingManager.AddBinding(
                "ConditionView/TransistorConditionViews",
                BindTransistorConditionViews);
            BindingManager.AddBinding(
                "ConditionView/TransistorConditionViews/RgOnValue",
                BindTransistorConditionViewsRgOnValue);
            BindingManager.AddBinding(
                "ConditionView/TransistorConditionViews/RgOffValue",
                BindTransistorConditionViewsRgOffValue);
            BindingManager.AddBinding(
                "ConditionView/TransistorConditionViews/RthTrValue",
                BindTransistorConditionViewsRthTrValue);
            BindingManager.AddBinding(
                "ConditionView/TransistorConditionViews/RthDiValue",
                BindTransistorConditionViewsRthDiValue);
            BindingManager.AddBinding(
                "ConditionView/TransistorConditionViews/RthCSValue",
                BindTransistorConditionViewsRthCSValue);
            BindingManager.AddBinding(
                "ConditionView/TransistorConditionViews/CanChangeValues",
                BindTransistorConditionViewsCanChangeValues);
            BindingManager.AddBinding(
                "SimulationResult",
                BindSimulationResult);
            BindingManager.AddBinding(
                "GraphDevices",
                BindGraphDevices);
            BindingManager.AddBinding(
                "GraphCurrentPut",
                BindGraphCurrentPut);
            // The CanSave, CanAcceptCircuit and CanSimulate paths get their own handlers, separate
            // from the data bindings above.
            BindingManager.AddBinding(
                "CanSave",
                BindCanSave);
            BindingManager.AddBinding(
                "CanAcceptCircuit",
                BindCanAcceptCircuit);
            BindingManager.AddBinding(
                "CanSimulate",
                BindCanSimulate);
            // Runs every registered handler once so the controls reflect the view's starting state
            // before the form is shown.
            BindingManager.ExecuteAll();
            // Removal must follow ExecuteAll; removing earlier would mean the original module
            // names are never applied.
            BindingManager.RemoveBinding("CircuitView/OriginalModule2Name");
            BindingManager.RemoveBinding("CircuitView/OriginalModule3Name");
            BindingManager.RemoveBinding("CircuitView/OriginalModule5Name");
        }

        #endregion

        #region Properties

        /// <summary>
        /// View for this Form .
        /// </summary>
        public ThreeLevelDesignView View
        {
            get
            {
                // Returns the view set by the constructor, or null if construction returned early
                // in design mode.
                return _view;
            }

            // Private setter: the view can be assigned only inside this class, which here means
            // only during construction.
            private set
            {
                // A null view is rejected with ArgumentNullException, whose parameter name is
                // "View".
                if (value == null)
                {
                    throw new ArgumentNullException("View");
                }

                _view = value;
            }
        }

        /// <summary>
        /// Maps the radio buttons to a circuit type.
        /// </summary>
        private CircuitType CircuitType
        {
            get
            {
                // Buttons are tested in the order NPC type 1, NPC type 2, ANPC, and the first
                // checked one wins; with none checked the result is NotSet.
                if (_rdoThreePhaseNpcType1Circuit.Checked)
                {
                    return CircuitType.ThreePhaseNpcType1;
                }
                else if (_rdoThreePhaseNpcType2Circuit.Checked)
                {
                    return CircuitType.ThreePhaseNpcType2;
                }
                else if (_rdoThreePhaseAnpcCircuit.Checked)
                {
                    return CircuitType.ThreePhaseAnpc;
                }

                return CircuitType.NotSet;
            }

            set
            {
                // Each named type checks exactly its matching radio button and leaves the other
                // two as they are.
                switch (value)
                {
                    case CircuitType.ThreePhaseNpcType1:
                        {
                            _rdoThreePhaseNpcType1Circuit.Checked = true;
                            break;
                        }

                    case CircuitType.ThreePhaseNpcType2:
                        {
                            _rdoThreePhaseNpcType2Circuit.Checked = true;
                            break;
                        }

                    case CircuitType.ThreePhaseAnpc:
                        {
                            _rdoThreePhaseAnpcCircuit.Checked = true;
                            break;
                        }

                    // NotSet or any other value clears all three buttons, so the getter then
                    // returns NotSet.
                    default:
                        {
                            _rdoThreePhaseNpcType1Circuit.Checked = false;
                            _rdoThreePhaseNpcType2Circuit.Checked = false;
                            _rdoThreePhaseAnpcCircuit.Checked = false;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Chart area for graph .
        /// </summary>
        private ChartArea GraphChartArea
        {
            get
            {
                // The chart's first chart area; the constructor's axis and cursor styling assumes
                // the designer created at least one.
                return _chtGraph.ChartAreas[0];
            }
        }

        /// <summary>
        /// X-axis Minimum range for graph .
        /// </summary>
        private double? GraphAxisXMinRange
        {
            get
            {
                // Returns whatever the numeric text box parses from its text.
                return _txtGraphAxisXMinRange.DoubleValue;
            }

            set
            {
                // Negative X minimums are clamped to zero: setting -5 writes "0". A null value
                // skips the clamp, because null < 0 is false, and clears the text.
                if (value < 0)
                {
                    value = 0;
                }

                // Non-null values are formatted with ConvertUtility.DoubleToString; null becomes
                // an empty string.
                _txtGraphAxisXMinRange.Text = value.HasValue ?
                    ConvertUtility.DoubleToString(value) : string.Empty;
            }
        }

        /// <summary>
        /// X-axis Maximum range for graph .
        /// </summary>
        private double? GraphAxisXMaxRange
        {
            get
            {
                return _txtGraphAxisXMaxRange.DoubleValue;
            }

            set
            {
                // Same clamping as the minimum: -0.1 becomes 0, and null passes through and clears
                // the box.
                if (value < 0)
                {
                    value = 0;
                }

                _txtGraphAxisXMaxRange.Text = value.HasValue ?
                    ConvertUtility.DoubleToString(value) : string.Empty;
            }
        }

        /// <summary>
        /// Y-axis Minimum range for graph .
        /// </summary>
        private double? GraphAxisYMinRange
        {
            get
            {
                return _txtGraphAxisYMinRange.DoubleValue;
            }

            set
            {
                // Unlike the X-axis setters, the Y-axis range setters do not clamp, so a negative
                // value such as -20 is written unchanged; null clears the box.
                _txtGraphAxisYMinRange.Text = value.HasValue ?
                    ConvertUtility.DoubleToString(value) : string.Empty;
            }
        }

        /// <summary>
        /// Y-axis Maximum range for graph .
        /// </summary>
        private double? GraphAxisYMaxRange
        {
            get
            {
                return _txtGraphAxisYMaxRange.DoubleValue;
            }

            set
            {
                // Same conversion as the Y minimum: non-null values go through DoubleToString and
                // null leaves the box empty.
                _txtGraphAxisYMaxRange.Text = value.HasValue ?
                    ConvertUtility.DoubleToString(value) : string.Empty;
            }
        }

        #endregion
    }
}
