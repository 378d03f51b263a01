/*
 * Sets up the two-level design form after designer initialization. It resets the form's
 * per-instance state, records where the nine modulation radio buttons were placed and moves them
 * onto the circuit panel, and fills captions, tooltips, file-dialog filters and chart styling from
 * resources. It then hands the supplied view to the binding manager, registers one handler per
 * view property path, and runs all of them once before dropping the two "Original" paths. The same
 * class maps the selected modulation onto the radio buttons, both when reading and when writing.
 * It also keeps the graph axis ranges only as text in their boxes, with no separate field behind
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using Jp.Co.GalleRex.PowerLossSim.Utility;

using Resources = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
	/// <summary>
	/// 二電平設計画面フォームクラスです。
	/// </summary>
	public partial class TwoLevelDesignForm : BaseForm
	{
		#region Constructor

		/// <summary>
		/// TwoLevelDesignFormクラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="view">二電平回路フォーム設計ビュー。</param>
		public TwoLevelDesignForm(TwoLevelDesignView view)
		{
			// デザイナによって必要なコードです。
			this.InitializeComponent();

			// When DesignMode is true, everything after InitializeComponent is skipped, so the
			// fields below keep their default values and no binding is registered.
			if (this.DesignMode)
			{
				return;
			}

			//以下InitializeComponet後の処理
			_ucConditionCircuit = null;
			// The three circuit user-control references start as null; only the five graph
			// DataTables below get empty instances here.
			_ucResultCircuit = null;
			_ucGraphCircuit = null;
			_graphDataAngle = new DataTable();
			_graphDataIo = new DataTable();
			_graphDataIo2 = new DataTable();
			_graphDataFc = new DataTable();
			_graphDataRg = new DataTable();
			_prevDivisionName = string.Empty;
			_prevSeriesName = string.Empty;
			// Locations are captured here, before the buttons are reparented onto _pnlCircuit
			// further down, so these are the designer-time Location values. Dictionary.Add throws
			// on a duplicate key, so each button may be entered only once.
			_defaultLocations = new Dictionary<Control, Point>();
			_initRadioButtonLayoutFlg = false;

			_defaultLocations.Add(_rdoThreePhaseModulation, _rdoThreePhaseModulation.Location);
			_defaultLocations.Add(_rdoSvpwmModulation, _rdoSvpwmModulation.Location);
			_defaultLocations.Add(_rdoTwoPhaseModulation, _rdoTwoPhaseModulation.Location);
			_defaultLocations.Add(_rdoTwoPhase2Modulation, _rdoTwoPhase2Modulation.Location);
			_defaultLocations.Add(_rdoHighSideChoppingModulation, _rdoHighSideChoppingModulation.Location);
			_defaultLocations.Add(_rdoFirstHalfChoppingModulation, _rdoFirstHalfChoppingModulation.Location);
			_defaultLocations.Add(_rdoBoostModulation, _rdoBoostModulation.Location);
			_defaultLocations.Add(_rdoDownModulation, _rdoDownModulation.Location);
			_defaultLocations.Add(_rdoMotorLockModulation, _rdoMotorLockModulation.Location);

			this.Icon = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.AppIcon;
			this.Text = string.Empty;     // 画面切替で文字列変更アニメーションが発生するので、開いた直後にセットしない。

			// 回路タブ
			this._tabpCircuit.Text = Resources.DesignForm_tabpCircuit;
			this._tabpCondition.Text = Resources.DesignForm_tabpCondition;
			this._tabpResult.Text = Resources.DesignForm_tabpResult;
			this._tabpGraph.Text = Resources.DesignForm_tabpGraph;
			this._grpSinusoidalCircuit.Text = Resources.CircuitName_Sinusoidal;
			this._grpSixStepsCircuit.Text = Resources.CircuitName_SixSteps;
			this._grpChopperCircuit.Text = Resources.CircuitName_Chopper;
			this._grpOthersCircuit.Text = Resources.CircuitName_Others;
			this._txtCircuitManual.Text = Resources.TwoLevelDesignForm_txtCircuitManual;
			this._txtCircuitManual.BackColor = SystemColors.Control; // ReadOnly = trueで入力不可。だが背景色は白くなるので、背景色を指定

			// 運転条件タブ
			this._txtConditionManual.Text = Resources.TwoLevelDesignForm_txtConditionManual;
			this._txtConditionManual.BackColor = SystemColors.Control;
			this._rdoThreePhaseModulation.Text = Resources.ModulationName_ThreePhase;
			// Each modulation button is moved onto _pnlCircuit and brought to the front so it
			// draws above the panel's other children. With all nine sharing one container,
			// WinForms treats them as a single radio group when AutoCheck is on, so at most one is
			// checked at a time.
			this._rdoThreePhaseModulation.Parent = _pnlCircuit;
			this._rdoThreePhaseModulation.BringToFront();
			this._rdoSvpwmModulation.Text = Resources.ModulationName_Svpwm;
			this._rdoSvpwmModulation.Parent = _pnlCircuit;
			this._rdoSvpwmModulation.BringToFront();
			this._rdoTwoPhaseModulation.Text = Resources.ModulationName_TwoPhase;
			this._rdoTwoPhaseModulation.Parent = _pnlCircuit;
			this._rdoTwoPhaseModulation.BringToFront();
			this._rdoTwoPhase2Modulation.Text = Resources.ModulationName_TwoPhase2;
			this._rdoTwoPhase2Modulation.Parent = _pnlCircuit;
			this._rdoTwoPhase2Modulation.BringToFront();
			this._rdoHighSideChoppingModulation.Text = Resources.ModulationName_HighSideChopping;
			this._rdoHighSideChoppingModulation.Parent = _pnlCircuit;
			this._rdoHighSideChoppingModulation.BringToFront();
			this._rdoFirstHalfChoppingModulation.Text = Resources.ModulationName_FirstHalfChopping;
			this._rdoFirstHalfChoppingModulation.Parent = _pnlCircuit;
			this._rdoFirstHalfChoppingModulation.BringToFront();
			this._rdoBoostModulation.Text = Resources.ModulationName_Boost;
			this._rdoBoostModulation.Parent = _pnlCircuit;
			this._rdoBoostModulation.BringToFront();
			this._rdoDownModulation.Text = Resources.ModulationName_Down;
			this._rdoDownModulation.Parent = _pnlCircuit;
			this._rdoDownModulation.BringToFront();
			this._rdoMotorLockModulation.Text = Resources.ModulationName_MotorLock;
			this._rdoMotorLockModulation.Parent = _pnlCircuit;
			this._rdoMotorLockModulation.BringToFront();

			// 共通部分
			this._btnAcceptCircuit.Text = Resources.DesignForm_btnAcceptCircuit;
			this._btnSimulate.Text = Resources.DesignForm_btnSimulate;
			// Tooltips are attached through the shared DefaultToolTip, which covers the accept and
			// simulate buttons and the three design load/save buttons.
			DefaultToolTip.SetToolTip(_btnAcceptCircuit, Resources.DesignForm_btnAcceptCircuit_ToolTip);
			DefaultToolTip.SetToolTip(_btnSimulate, Resources.DesignForm_btnSimulate_ToolTip);
			DefaultToolTip.SetToolTip(_btnLoadDesign, Resources.DesignForm_btnLoadDesign_ToolTip);
			DefaultToolTip.SetToolTip(_btnSaveDesign, Resources.DesignForm_btnSaveDesign_ToolTip);
			DefaultToolTip.SetToolTip(_btnSaveDesignAs, Resources.DesignForm_btnSaveDesignAs_ToolTip);

			// 結果タブ
			_ucConditionCondition.KeepValuesVisible = true; // Handle生成前に値保持を設定しないと、値はクリアされないが表示もされない。
			// All three condition controls start with a NotSet circuit and modulation. No circuit-
			// or modulation-specific layout is built until real types are chosen.
			_ucConditionCondition.SetTableLayoutPanel(CircuitType.NotSet, ModulationType.NotSet);
			_ucResultCondition.SetTableLayoutPanel(CircuitType.NotSet, ModulationType.NotSet);
			_ucGraphCondition.SetTableLayoutPanel(CircuitType.NotSet, ModulationType.NotSet);
			_lblResultAlert.Text = Resources.DesignForm_lblResultAlert;

			// グラフタブ
			_lblGraphType.Text = Resources.DesignForm_lblGraphType;
			_lblGraphAxisX.Text = Resources.DesignForm_lblGraphAxisX;
			_lblGraphAxisY.Text = Resources.DesignForm_lblGraphAxisY;
			_lblGraphAxisY2.Text = Resources.DesignForm_lblGraphAxisY2;
			_lblGraphAxisXMinRange.Text = Resources.DesignForm_lblGraphAxisXMinRange;
			_lblGraphAxisXMaxRange.Text = Resources.DesignForm_lblGraphAxisXMaxRange;
			_lblGraphAxisYMinRange.Text = Resources.DesignForm_lblGraphAxisYMinRange;
			_lblGraphAxisYMaxRange.Text = Resources.DesignForm_lblGraphAxisYMaxRange;
			_lblGraphAxisY2MinRange.Text = Resources.DesignForm_lblGraphAxisY2MinRange;
			_lblGraphAxisY2MaxRange.Text = Resources.DesignForm_lblGraphAxisY2MaxRange;
			_btnResetGraphRange.Text = Resources.DesignForm_btnResetGraphRange;
			_btnSelectGraphDevice.Text = Resources.DesignForm_btnSelectGraphDevice;
			_btnCopyGraphAsImage.Text = Resources.DesignForm_btnCopyGraphAsImage;
			_btnSaveGraphAsPng.Text = Resources.DesignForm_btnSaveGraphAsPng;
			_btnSaveResultAndGraphAsCsv.Text = Resources.DesignForm_btnSaveResultAndGraphAsCsv;
			_btnSaveResultAsCsv.Text = Resources.DesignForm_btnSaveResultAsCsv;

			// ファイルダイアログ
			_ofdDesignFile.Title = Resources.DesignForm_ofdDesignFile;
			_ofdDesignFile.Filter = AppEnvironments.DesignFileFilterAsTwoLevel;
			_sfdDesignFile.Title = Resources.DesignForm_sfdDesignFile;
			_sfdDesignFile.Filter = AppEnvironments.DesignFileFilterAsTwoLevel;
			_sfdPngGraphFile.Title = Resources.DesignForm_sfdPngGraphFile;
			_sfdPngGraphFile.Filter = AppEnvironments.PngGraphFileFilter;
			_sfdCsvResultFile.Title = Resources.DesignForm_sfdCsvResultFile;
			_sfdCsvResultFile.Filter = AppEnvironments.CsvResultFileFilter;

			// グラフコントロール
			_chtGraph.Titles.Add(string.Empty);
			_chtGraph.Titles[0].Font = new Font(Font.FontFamily, 16, Font.Style);
			_chtGraph.Titles.Add(new Title() { BackColor = Color.Transparent, BackHatchStyle = ChartHatchStyle.LightDownwardDiagonal, BackSecondaryColor = Color.Gray, Visible = false });
			_chtGraph.Titles.Add(new Title() { BackColor = Color.Transparent, BackHatchStyle = ChartHatchStyle.LightDownwardDiagonal, BackSecondaryColor = Color.Gray, Visible = false });
			_chtGraph.Titles.Add(new Title() { BackColor = Color.Transparent, BackHatchStyle = ChartHatchStyle.LightDownwardDiagonal, BackSecondaryColor = Color.Gray, Visible = false });
			_chtGraph.Titles.Add(new Title() { BackColor = Color.Transparent, BackHatchStyle = ChartHatchStyle.LightDownwardDiagonal, BackSecondaryColor = Color.Gray, Visible = false });
			_chtGraph.Titles.Add(new Title() { BackColor = Color.Transparent, Alignment = ContentAlignment.TopLeft, Visible = false });

			// Enabling the cursor and selection on both X and Y lets the user place a cursor and
			// drag out a range selection on the plot area.
			this.GraphChartArea.CursorX.IsUserEnabled = true;
			this.GraphChartArea.CursorX.IsUserSelectionEnabled = true;
			this.GraphChartArea.CursorY.IsUserEnabled = true;
			this.GraphChartArea.CursorY.IsUserSelectionEnabled = true;
			this.GraphChartArea.AxisX.TitleFont = this.Font;
			this.GraphChartArea.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
			this.GraphChartArea.AxisX.MajorGrid.LineWidth = 1;
			this.GraphChartArea.AxisX.MajorGrid.LineColor = Color.Black;
			this.GraphChartArea.AxisX.MajorTickMark.Enabled = true;
			this.GraphChartArea.AxisX.MinorTickMark.Enabled = true;
			this.GraphChartArea.AxisX.IsMarginVisible = false;
			// The label format shows at most two decimals and drops trailing zeros. For example,
			// 1.234 becomes "1.23" and 2.0 becomes "2".
			this.GraphChartArea.AxisX.LabelStyle.Format = "{0:0.##}";
			this.GraphChartArea.AxisY.TitleFont = this.Font;
			this.GraphChartArea.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
			this.GraphChartArea.AxisY.MajorGrid.LineWidth = 1;
			this.GraphChartArea.AxisY.MajorGrid.LineColor = Color.Black;
			// Only the Y axis gets a dashed light-gray minor grid; the X axis has major grid lines
			// only.
			this.GraphChartArea.AxisY.MinorGrid.LineDashStyle = ChartDashStyle.Dash;
			this.GraphChartArea.AxisY.MinorGrid.LineWidth = 1;
			this.GraphChartArea.AxisY.MinorGrid.LineColor = Color.LightGray;
			this.GraphChartArea.AxisY.MinorGrid.Enabled = true;
			this.GraphChartArea.AxisY.MajorTickMark.Enabled = true;
			this.GraphChartArea.AxisY.MinorTickMark.Enabled = true;
			this.GraphChartArea.AxisY.LabelStyle.Format = "{0:0.##}";
			this.GraphChartArea.AxisY2.TitleFont = this.Font;
			this.GraphChartArea.AxisY2.LabelStyle.Format = "{0:0.##}";
			// The secondary Y axis draws no major grid, so its lines cannot clash with the primary
			// Y grid when the two scales differ.
			this.GraphChartArea.AxisY2.MajorGrid.Enabled = false;

			// Setting Palette to None makes the chart use only PaletteCustomColors. Series take
			// their colours from these 16 in order: eight bright colours first, then their darker
			// counterparts.
			_chtGraph.Palette = ChartColorPalette.None;
			_chtGraph.PaletteCustomColors = new Color[]
			{
				Color.Red, Color.Blue, Color.Green, Color.Gold, Color.Magenta, Color.Cyan, Color.Orange, Color.Gray,
				Color.DarkRed, Color.DarkBlue, Color.DarkGreen, Color.DarkGoldenrod, Color.DarkMagenta, Color.DarkCyan, Color.DarkOrange, Color.DarkGray
			};

			#region Binding

			// The View setter throws ArgumentNullException for a null view. Because that happens
			// here, construction stops before BindingManager is given a view or any binding is
			// added.
			this.View = view;

			// Bindingの初期化
			this.BindingManager.View = this.View;
			// Each AddBinding pairs a path string with a Bind handler of this form, with nested
			// properties separated by "/". The path strings are the keys that RemoveBinding uses
			// later.
			this.BindingManager.AddBinding("Name", BindName);
			this.BindingManager.AddBinding("Phase", BindPhase);
			this.BindingManager.AddBinding("GraphXItemList", BindGraphXItemList);
			this.BindingManager.AddBinding("GraphYItemList", BindGraphYItemList);
			this.BindingManager.AddBinding("GraphY2ItemList", BindGraphY2ItemList);
			this.BindingManager.AddBinding("ModulationType", BindModulationType);
			this.BindingManager.AddBinding("CircuitView/Module1Name", BindCircuitViewModule1Name);
			this.BindingManager.AddBinding("CircuitView/Module1TchValue", BindCircuitViewModule1TchValue);
			this.BindingManager.AddBinding("CircuitView/Module2Name", BindCircuitViewModule2Name);
			this.BindingManager.AddBinding("CircuitView/Module2TchValue", BindCircuitViewModule2TchValue);
			this.BindingManager.AddBinding("CircuitView/OriginalModule2Name", BindCircuitViewOriginalModule2Name);
			this.BindingManager.AddBinding("ConditionView/VccValue", BindConditionViewVccValue);
			this.BindingManager.AddBinding("ConditionView/IoValue", BindConditionViewIoValue);
			this.BindingManager.AddBinding("ConditionView/IoValueUnit", BindConditionViewIoValueUnit);
			this.BindingManager.AddBinding("ConditionView/OriginalIoValueUnit", BindConditionViewOriginalIoValueUnit);
			this.BindingManager.AddBinding("ConditionView/PfValue", BindConditionViewPfValue);
			this.BindingManager.AddBinding("ConditionView/MValue", BindConditionViewMValue);
			this.BindingManager.AddBinding("ConditionView/FcValue", BindConditionViewFcValue);
			this.BindingManager.AddBinding("ConditionView/FoValue", BindConditionViewFoValue);
			this.BindingManager.AddBinding("ConditionView/TsValue", BindConditionViewTsValue);
			this.BindingManager.AddBinding("ConditionView/TcValue", BindConditionViewTcValue);
			this.BindingManager.AddBinding("ConditionView/TjValue", BindConditionViewTjValue);
			this.BindingManager.AddBinding("ConditionView/DutyValue", BindConditionViewDutyValue);
			this.BindingManager.AddBinding("ConditionView/ViValue", BindConditionViewViValue);
			this.BindingManager.AddBinding("ConditionView/VoValue", BindConditionViewVoValue);
			this.BindingManager.AddBinding("ConditionView/IiValue", BindConditionViewIiValue);
			// The TransistorConditionViews path is registered before its sub-property paths
			// (RgOnValue, RgOffValue and so on).
			this.BindingManager.AddBinding("ConditionView/TransistorConditionViews", BindTransistorConditionViews);
			this.BindingManager.AddBinding("ConditionView/TransistorConditionViews/RgOnValue", BindTransistorConditionViewsRgOnValue);
			this.BindingManager.AddBinding("ConditionView/TransistorConditionViews/RgOffValue", BindTransistorConditionViewsRgOffValue);
			this.BindingManager.AddBinding("ConditionView/TransistorConditionViews/RthTrValue", BindTransistorConditionViewsRthTrValue);
			this.BindingManager.AddBinding("ConditionView/TransistorConditionViews/RthDiValue", BindTransistorConditionViewsRthDiValue);
			this.BindingManager.AddBinding("ConditionView/TransistorConditionViews/RthCSValue", BindTransistorConditionViewsRthCSValue);
			this.BindingManager.AddBinding("ConditionView/TransistorConditionViews/CanChangeValues", BindTransistorConditionViewsCanChangeValues);
			this.BindingManager.AddBinding("SimulationResult", BindSimulationResult);
			this.BindingManager.AddBinding("GraphDevices", BindGraphDevices);
			this.BindingManager.AddBinding("GraphCurrentPut", BindGraphCurrentPut);
			this.BindingManager.AddBinding("CanSave", BindCanSave);
			this.BindingManager.AddBinding("CanAcceptCircuit", BindCanAcceptCircuit);
			this.BindingManager.AddBinding("CanSimulate", BindCanSimulate);
			// ExecuteAll comes only after every path is registered, including the two Original
			// paths that are removed right afterwards.
			this.BindingManager.ExecuteAll();

			// The removal has to use exactly the same path strings as the AddBinding calls above.
			this.BindingManager.RemoveBinding("CircuitView/OriginalModule2Name"); // 1度だけBindして解除するためのプロパティ
			this.BindingManager.RemoveBinding("ConditionView/OriginalIoValueUnit");  // 1度だけBindして解除するためのプロパティ

			// 各Viweの初期化
			this.View.IsEdited = false;
			this.View.CanSave = false;

			#endregion Binding
		}

		#endregion Constructor

		#region プロパティ

		/// <summary>
		/// 二電平回路フォームの設計ビューを取得または設定します。
		/// </summary>
		public TwoLevelDesignView View
		{
			get
			{
				return this._view;
			}

			private set
			{
				// Null is rejected, which lets every other member read _view without checking it
				// first.
				if (value == null)
				{
					throw new ArgumentNullException("View");
				}

				this._view = value;
			}
		}

		/// <summary>
		/// 選択中の変調タイプを取得または設定します。
		/// </summary>
		public ModulationType ModulationType
		{
			get
			{
				// The buttons are tested in a fixed order and the first checked one wins. For
				// example, if only _rdoBoostModulation is checked, the first six tests fail and
				// Boost is returned.
				if (_rdoThreePhaseModulation.Checked)
				{
					return ModulationType.ThreePhase;
				}
				else if (_rdoSvpwmModulation.Checked)
				{
					return ModulationType.Svpwm;
				}
				else if (_rdoTwoPhaseModulation.Checked)
				{
					return ModulationType.TwoPhase;
				}
				else if (_rdoTwoPhase2Modulation.Checked)
				{
					return ModulationType.TwoPhase2;
				}
				else if (_rdoHighSideChoppingModulation.Checked)
				{
					return ModulationType.HighSideChopping;
				}
				else if (_rdoFirstHalfChoppingModulation.Checked)
				{
					return ModulationType.FirstHalfChopping;
				}
				else if (_rdoBoostModulation.Checked)
				{
					return ModulationType.Boost;
				}
				else if (_rdoDownModulation.Checked)
				{
					return ModulationType.Down;
				}
				else if (_rdoMotorLockModulation.Checked)
				{
					return ModulationType.MotorLock;
				}
				// This is reached when no button is checked, which is also the state the setter's
				// default branch leaves behind.
				return ModulationType.NotSet;
			}
			set
			{
				// Each named case only checks its own button. Unchecking the previous selection is
				// left to the radio grouping on _pnlCircuit.
				switch (value)
				{
					case ModulationType.ThreePhase:
						_rdoThreePhaseModulation.Checked = true;
						break;
					case ModulationType.Svpwm:
						_rdoSvpwmModulation.Checked = true;
						break;
					case ModulationType.TwoPhase:
						_rdoTwoPhaseModulation.Checked = true;
						break;
					case ModulationType.TwoPhase2:
						_rdoTwoPhase2Modulation.Checked = true;
						break;
					case ModulationType.HighSideChopping:
						_rdoHighSideChoppingModulation.Checked = true;
						break;
					case ModulationType.FirstHalfChopping:
						_rdoFirstHalfChoppingModulation.Checked = true;
						break;
					case ModulationType.Boost:
						_rdoBoostModulation.Checked = true;
						break;
					case ModulationType.Down:
						_rdoDownModulation.Checked = true;
						break;
					case ModulationType.MotorLock:
						_rdoMotorLockModulation.Checked = true;
						break;
					// NotSet, and any value not listed above, clears all nine buttons. The getter
					// then returns NotSet.
					default:
						_rdoThreePhaseModulation.Checked = false;
						_rdoSvpwmModulation.Checked = false;
						_rdoTwoPhaseModulation.Checked = false;
						_rdoTwoPhase2Modulation.Checked = false;
						_rdoHighSideChoppingModulation.Checked = false;
						_rdoFirstHalfChoppingModulation.Checked = false;
						_rdoBoostModulation.Checked = false;
						_rdoDownModulation.Checked = false;
						_rdoMotorLockModulation.Checked = false;
						break;
				}
			}
		}

		/// <summary>
		/// グラフのエリアを取得します。
		/// </summary>
		private ChartArea GraphChartArea
		{
			// The chart's first ChartArea is returned every time. If the chart has no area, the
			// indexer throws.
			get { return _chtGraph.ChartAreas[0]; }
		}

		/// <summary>
		/// グラフのX軸最小値を取得または設定します。
		/// </summary>
		private double? GraphAxisXMinRange
		{
			get
			{
				// The range exists only as text in the box. This getter returns whatever the box's
				// DoubleValue yields, with no cached copy.
				return _txtGraphAxisXMinRange.DoubleValue;
			}
			set
			{
				// Negative X minimums are clamped to zero, so -5 is written as "0". A null value
				// passes through because a lifted comparison with null is false.
				if (value < 0) value = 0;
				// Null clears the box to an empty string; any other value is formatted by
				// ConvertUtility.DoubleToString.
				_txtGraphAxisXMinRange.Text = (value.HasValue) ? ConvertUtility.DoubleToString(value) : string.Empty;
			}
		}

		/// <summary>
		/// グラフのX軸最大値を取得または設定します。
		/// </summary>
		private double? GraphAxisXMaxRange
		{
			get
			{
				return _txtGraphAxisXMaxRange.DoubleValue;
			}
			set
			{
				// The X maximum uses the same clamp as the minimum, so -0.5 becomes 0. No check
				// keeps the maximum above the minimum.
				if (value < 0) value = 0;
				_txtGraphAxisXMaxRange.Text = (value.HasValue) ? ConvertUtility.DoubleToString(value) : string.Empty;
			}
		}

		/// <summary>
		/// グラフのY軸最小値を取得または設定します。
		/// </summary>
		private double? GraphAxisYMinRange
		{
			get
			{
				return _txtGraphAxisYMinRange.DoubleValue;
			}
			set
			{
				// Unlike the X-axis setters, the Y setters have no clamp, so negative Y minimums
				// are written as they are.
				_txtGraphAxisYMinRange.Text = (value.HasValue) ? ConvertUtility.DoubleToString(value) : string.Empty;
			}
		}

		/// <summary>
		/// グラフのY軸最大値を取得または設定します。
		/// </summary>
		private double? GraphAxisYMaxRange
		{
			get
			{
				return _txtGraphAxisYMaxRange.DoubleValue;
			}
			set
			{
				// Negative Y maximums are also kept as they are, and nothing compares this value
				// with the Y minimum.
				_txtGraphAxisYMaxRange.Text = (value.HasValue) ? ConvertUtility.DoubleToString(value) : string.Empty;
			}
		}

		/// <summary>
		/// グラフのY2軸最小値を取得または設定します。
		/// </summary>
		private double? GraphAxisY2MinRange
		{
			get
			{
				return _txtGraphAxisY2MinRange.DoubleValue;
			}
			set
			{
				// The secondary-axis minimum follows the primary Y rule: no clamp, and null
				// becomes empty text.
				_txtGraphAxisY2MinRange.Text = (value.HasValue) ? ConvertUtility.DoubleToString(value) : string.Empty;
			}
		}

		/// <summary>
		/// グラフのY2軸最大値を取得または設定します。
		/// </summary>
		private double? GraphAxisY2MaxRange
		{
			get
			{
				return _txtGraphAxisY2MaxRange.DoubleValue;
			}
			set
			{
				// Like the other range setters, this writes only to the text box. It does not
				// change the chart axis itself.
				_txtGraphAxisY2MaxRange.Text = (value.HasValue) ? ConvertUtility.DoubleToString(value) : string.Empty;
			}
		}

		#endregion プロパティ
	}
}
