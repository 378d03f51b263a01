/*
 * Declares the state and controls of a tabbed WinForms design form built on BaseForm. It holds
 * four CircuitCtrl instances, one each for the circuit-selection, condition, result and graph
 * tabs, and several DataTables that feed the chart. It also keeps strings and a mode recording
 * earlier selections, plus the controls themselves. Two Action delegates hold graph-filling
 * routines that take an axis item and a string. The parameterless constructor does no work of its
 * own and passes null to another constructor of the form, so all setup happens there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using Jp.Co.GalleRex.PowerLossSim.Forms;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms {
    /// <summary>
    /// 三相インバータ設計画面
    /// </summary>
    public partial class TwoLevelDesignForm : BaseForm {

        #region フィールド

        /// <summary>
        /// Typed as TwoLevelDesignView and private, so code outside this form can reach it only
        /// through this class's members.
        /// </summary>
        private TwoLevelDesignView _view;
        /// <summary>選択画面のインスタンス</summary>
        private CircuitCtrl _ucSelectionCircuit;
        /// <summary>条件画面のインスタンス</summary>
        public CircuitCtrl _ucConditionCircuit;
        /// <summary>結果画面のインスタンス</summary>
        private CircuitCtrl _ucResultCircuit;
        /// <summary>グラフ表示画面のインスタンス</summary>
        private CircuitCtrl _ucGraphCircuit;

        /// <summary>
        /// グラフ出力用データテーブル
        /// </summary>
        private DataTable _graphDataAngle;
        /// <summary>
        /// _graphDataIo and _graphDataIo2 carry the same note but are separate tables, so filling
        /// one leaves the other unchanged.
        /// </summary>
        private DataTable _graphDataIo;   //Ioutグラフ用データテーブル
        private DataTable _graphDataIo2;   //Ioutグラフ用データテーブル
        private DataTable _graphDataFc;
        private DataTable _graphDataRg;

        /// <summary>
        /// These seven fields keep the previous division, series, selection mode and current and
        /// voltage limits. The limits are held as strings, not numbers, so equal values written
        /// differently, such as 10 and 10.0, are different strings.
        /// </summary>
        private string _prevDivisionName;       //切換えイベント有無
        private string _prevSeriesName;         //切換えイベント有無
        private ModuleSelectionMode _prevSelectionMode;      //切換えイベント有無
        private string _prevCurrentMin;         //切換えイベント有無
        private string _prevCurrentMax;         //切換えイベント有無
        private string _prevVoltageMin;         //切換えイベント有無
        private string _prevVoltageMax;         //切換えイベント有無

        /// <summary>
        /// 画面が初回表示時点でのコントロールの座標を記録する連想配列
        /// </summary>
        private Dictionary<Control, Point> _defaultLocations;
        /// <summary>初期レイアウト判定</summary>
        private bool _initRadioButtonLayoutFlg;

        /// <summary>Action デリゲートクラス</summary>
        private Action<GraphAxisItem, string> _fillGraphData;
        /// <summary>
        /// Takes the same axis item and string as _fillGraphData, plus a leading int, so the two
        /// delegates cannot hold the same method.
        /// </summary>
        private Action<int, GraphAxisItem, string> _fillGraphElementData;
        #endregion

        #region コントロール

        private FlowLayoutPanel _flpnlMenu;
        private Button _btnSaveDesign;
        private Button _btnLoadDesign;
        private Panel _pnlMain;
        private TabControl _tabMain;
        private TabPage _tabpCircuit;
        private TabPage _tabpCondition;
        private TabPage _tabpResult;
        private TabPage _tabpGraph;
        /// <summary>
        /// In WinForms, radio buttons that share a parent container form one exclusive group.
        /// Moving a modulation button into a different group box changes which other buttons it
        /// clears when checked.
        /// </summary>
        private RadioButton _rdoHighSideChoppingModulation;
        private GroupBox _grpSixStepsCircuit;
        private Panel _pnlCircuitMargin;
        private TextBox _txtCircuitManual;
        private Panel _pnlCircuitMargin2;
        private Panel _pnlCircuitButtom;
        private Button _btnAcceptCircuit;
        private GroupBox _grpChopperCircuit;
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
        private Panel _pnlGraphMargin5;
        private FlowLayoutPanel _flpnlGraphMenu;
        private Button _btnSelectGraphDevice;
        private Button _btnCopyGraphAsImage;
        private Button _btnSaveGraphAsPng;
        private Button _btnSaveResultAndGraphAsCsv;
        /// <summary>
        /// Public, like _ucConditionCircuit, while the result and graph ConditionCtrl fields stay
        /// private. Making it private breaks any code outside this form that reaches it.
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
        private Panel _pnlGraphRange;
        private Panel _pnlGraphMargin4;
        /// <summary>
        /// Each axis has a min and max box: X and Y here, and the second Y axis in the Y2 fields,
        /// which pair with _cboGraphY2AxisItem.
        /// </summary>
        private NumericTextBox _txtGraphAxisYMaxRange;
        private NumericTextBox _txtGraphAxisXMaxRange;
        private NumericTextBox _txtGraphAxisYMinRange;
        private NumericTextBox _txtGraphAxisXMinRange;
        private Label _lblGraphAxisYMaxRange;
        private Label _lblGraphAxisXMaxRange;
        private Label _lblGraphAxisYMinRange;
        private Label _lblGraphAxisXMinRange;
        private Label _lblResultAlert;
        private Button _btnResetGraphRange;
        /// <summary>
        /// A SplitContainer, so the user can drag its divider to resize its two panels at run time.
        /// </summary>
        private SplitContainer _scGraph;
        private Button _btnSaveDesignAs;
        private NumericTextBox _txtGraphAxisY2MaxRange;
        private NumericTextBox _txtGraphAxisY2MinRange;
        private Label _lblGraphAxisY2MaxRange;
        private Label _lblGraphAxisY2MinRange;
        private RadioButton _rdoBoostModulation;
        private RadioButton _rdoFirstHalfChoppingModulation;
        private RadioButton _rdoDownModulation;
        private Panel _pnlSelectionCircuit;
        private Panel _pnlSaveResultCSV;
        private Button _btnSaveResultAsCsv;
        /// <summary>
        /// Keeps the designer's default name, unlike the prefixed fields around it, so any
        /// reference to it uses groupBox1 as written.
        /// </summary>
        private GroupBox groupBox1;
        /// <summary>
        /// This is public, unlike the other graph controls. Renaming or hiding it affects any code
        /// outside this form that uses it.
        /// The one series is bound to "ChartArea1" and "Legend1" by name, so renaming the area or
        /// legend means renaming them in the series too.
        /// </summary>
        public Chart _chtGraph;
        /// <summary>
        /// One of four GroupBox containers, with _grpSixStepsCircuit, _grpChopperCircuit and
        /// _grpOthersCircuit. Each container bounds one exclusive group of the radio buttons placed
        /// in it.
        /// </summary>
        private GroupBox _grpSinusoidalCircuit;
        private RadioButton _rdoTwoPhaseModulation;
        private RadioButton _rdoThreePhaseModulation;
        private Panel _pnlCircuit;
        /// <summary>
        /// A single ToolTip component can serve many controls. Each control's tip text is set on
        /// this component, keyed by control, rather than on the control itself.
        /// </summary>
        private ToolTip _tipGraph;
        private Panel _pnlGraphType;
        private Label _lblGraphType;
        private ComboBox _cboGraphXAxisItem;
        private RadioButton _rdoTwoPhase2Modulation;
        private RadioButton _rdoSvpwmModulation;
        private Panel _pnlResultCircuitScroll;
        private Panel _pnlGraphCircuitScroll;
        /// <summary>
        /// The second Y axis has its own item combo box, beside _cboGraphYAxisItem and
        /// _cboGraphXAxisItem, so the chart can show two Y quantities against one X.
        /// </summary>
        private ComboBox _cboGraphY2AxisItem;
        private ComboBox _cboGraphYAxisItem;
        private Label _lblGraphAxisY2;
        private Label _lblGraphAxisY;
        private Label _lblGraphAxisX;
        private GroupBox _grpOthersCircuit;
        private RadioButton _rdoMotorLockModulation;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TwoLevelDesignForm()
            : this(null) {
        }

        #endregion
    }
}
