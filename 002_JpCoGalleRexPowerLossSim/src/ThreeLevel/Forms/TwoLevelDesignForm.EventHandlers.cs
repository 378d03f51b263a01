/*
 * Handles the user events of the two-level design form: loading, closing, keyboard shortcuts,
 * circuit acceptance, simulation, graph axis and device choice, graph and result export, and
 * module selection. A simulation run first checks the selected modules and the duty value. It then
 * copies each module's thermal resistances into the transistor condition views and runs the view's
 * simulation behind a calculating label. Afterwards it moves to the result tab, trims result pages
 * for chopper circuits and redraws the graph. The three graph axis combo boxes share View.Graph,
 * and changing one rebuilds another's item list with that box's handler detached. Module selection
 * keeps the last dialog filters in form fields and offers them again the next time the dialog
 * opens.
 */
using Jp.Co.GalleRex.PowerLossSim.Forms;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    public partial class TwoLevelDesignForm : BaseForm
    {
        #region event handler

        /// <summary>
        /// Places each modulation radio button inside the group box of its circuit family:
        /// sinusoidal, six-step, chopper or others.
        /// </summary>
        private void TwoLevelDesignForm_Load(object sender, EventArgs e)
        {
            LayoutModulationRadioButton(_rdoThreePhaseModulation, _grpSinusoidalCircuit);
            LayoutModulationRadioButton(_rdoSvpwmModulation, _grpSinusoidalCircuit);
            LayoutModulationRadioButton(_rdoTwoPhaseModulation, _grpSinusoidalCircuit);
            LayoutModulationRadioButton(_rdoTwoPhase2Modulation, _grpSinusoidalCircuit);
            LayoutModulationRadioButton(_rdoHighSideChoppingModulation, _grpSixStepsCircuit);
            LayoutModulationRadioButton(_rdoFirstHalfChoppingModulation, _grpSixStepsCircuit);
            LayoutModulationRadioButton(_rdoBoostModulation, _grpChopperCircuit);
            LayoutModulationRadioButton(_rdoDownModulation, _grpChopperCircuit);
            LayoutModulationRadioButton(_rdoMotorLockModulation, _grpOthersCircuit);
            //Load時レイアウトが効かないため
            if (_tabMain.SelectedTab == _tabpCircuit)
            {
                // Set only when the circuit tab is already the selected tab at load time, which
                // records that the radio button layout done here has to be applied again.
                _initRadioButtonLayoutFlg = true;
            }
        }

        /// <summary>
        /// Prompts only when the user closes the form and no earlier handler has cancelled, so
        /// closes caused by code or shutdown pass without a prompt. Cancel keeps the form open. Yes
        /// saves, and the form stays open if the save fails. Any other answer lets it close.
        /// </summary>
        private void TwoLevelDesignForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.Cancel)
            {
                return;
            }
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            var result = ConfirmSaveDesign();
            switch (result)
            {
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
                case DialogResult.Yes:
                    if (!SaveDesign())
                    {
                        e.Cancel = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Ctrl+O, Ctrl+S and Ctrl+A click the load, save and save-as buttons, so the same handlers
        /// run as for a mouse click. Ctrl+N and Ctrl+E act only on the circuit and condition tabs.
        /// They are still marked handled on every other tab, so the key is consumed there too.
        /// </summary>
        private void TwoLevelDesignForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.O)
            {
                _btnLoadDesign.PerformClick();
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                _btnSaveDesign.PerformClick();
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.A)
            {
                _btnSaveDesignAs.PerformClick();
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {
                if (_tabMain.SelectedTab == _tabpCircuit)
                {
                    _btnAcceptCircuit.PerformClick();
                }
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.E)
            {
                if (_tabMain.SelectedTab == _tabpCondition)
                {
                    // Moving focus onto the button first takes it off the input being edited, so
                    // that control's Leave and Validating handlers run before the simulation reads
                    // the values.
                    _btnSimulate.Focus();
                    _btnSimulate.PerformClick();
                }
                e.Handled = true;
            }
        }

        public void LoadDesignButton_Click(object sender, EventArgs e)
        {
            LoadDesign();
        }

        public void SaveDesignButton_Click(object sender, EventArgs e)
        {
            SaveDesign();
        }

        public void SaveDesignAsButton_Click(object sender, EventArgs e)
        {
            SaveDesignAs();
        }

        private void AcceptCircuitButton_Click(object sender, EventArgs e)
        {
            View.AcceptCircuit();
            _tabMain.SelectedTab = _tabpCondition;
        }

        /// <summary>
        /// Copies the module's contact, transistor and diode thermal resistance values into the
        /// view as text. It overwrites whatever the view held before.
        /// </summary>
        private void BindTransistorConditionViewsFromModule(Views.TwoLevelDesignTransistorConditionView TrView,  ModuleEntity module)
        {
            TrView.RthCSValue = module.BaseInfo.ThermalContactResistanceValue.ToString();
            TrView.RthTrValue = module.BaseInfo.RthTrValue.ToString();
            TrView.RthDiValue = module.BaseInfo.RthDiValue.ToString();
        }

        public void SimulateButton_Click(object sender, EventArgs e)
        {
            // Kept so the finally block can put the cursor back once the simulation has run.
            System.Windows.Forms.Cursor defaultCursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            var moduleNames = new List<string>();
            // Module 1 is used below without a null check, so a first module must be selected.
            // Module 2 is optional and may be null.
            var module1 = AppEnvironments.ModuleData.FindModule(View.CircuitView.Module1Name, View.CircuitView.Module1TchValue);
            // A MOSFET module with no Id-Vsd on-state data cannot be calculated, so its name is
            // collected for the warning.
            if (module1.SwitchingElement == SwitchingElement.MOSFET)
            {
                if (module1.IdVsdOnInfos.Count == 0)
                {
                    moduleNames.Add(module1.Name);
                }
            }
            var module2 = AppEnvironments.ModuleData.FindModule(View.CircuitView.Module2Name, View.CircuitView.Module2TchValue);
            if (module2 != null)
            {
                if (module2.SwitchingElement == SwitchingElement.MOSFET)
                {
                    if (module2.IdVsdOnInfos.Count == 0)
                    {
                        moduleNames.Add(module2.Name);
                    }
                }
            }
            // Distinct merges the two entries when both slots hold the same module, so the message
            // names it once. With two slots the list holds one or two names.
            moduleNames = moduleNames.Distinct().ToList();
            if (moduleNames.Count != 0)
            {
                string strMsg = string.Empty;
                if (moduleNames.Count == 1)
                {
                    strMsg = string.Format("Data for calculation isn't registered in {0}.", moduleNames[0]);
                }
                else
                {
                    strMsg = string.Format("Data for calculation isn't registered in {0}, {1}.", moduleNames[0], moduleNames[1]);
                }
                MessageBox.Show(strMsg, Resources.App_Title,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Stripping every '0' reduces each spelling of 0 or 1 to a fixed pattern: "0" and
            // "000" become "", "0.0" becomes ".", "1" stays "1" and "1.00" becomes "1.". Any other
            // value keeps at least one non-zero digit.
            var DutyValue = _ucConditionCondition.DutyValue.Replace("0", "");
            // The duty check applies only while the duty box is visible. For example, "0.50"
            // strips to ".5" and passes, while "1.0" strips to "1." and is rejected.
            if(_ucConditionCondition._txtDutyValue.Visible)
            {
                if (DutyValue == string.Empty || DutyValue == "1" || DutyValue == "1." || DutyValue == ".")
                {
                    //Duty 0or1
                    var strMsg = Resources.ResourceManager.GetString("MessageText_W0019");
                    MessageBox.Show("Please input the Duty except 0 and 1", Resources.App_Title,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Forced Vf use is cleared for every circuit except six-step and chopper. For those
            // two, module 2 takes module 1's setting.
            if ((View.CircuitType != CircuitType.SixSteps) &&
                 (View.CircuitType != CircuitType.Chopper))
            {
                module1.UseVfForced = false;
                if (module2 != null)
                {
                    module2.UseVfForced = false;
                }
            }
            else
            {
                if (module2 != null)
                {
                    module2.UseVfForced = module1.UseVfForced;
                }
            }
            // View 0 receives module 1's values. View 1 receives module 1's values first, and
            // these are replaced by module 2's when a second module exists.
            BindTransistorConditionViewsFromModule(View.ConditionView.TransistorConditionViews[0], module1);
            BindTransistorConditionViewsFromModule(View.ConditionView.TransistorConditionViews[1], module1);
            if (module2 != null)
                BindTransistorConditionViewsFromModule(View.ConditionView.TransistorConditionViews[1], module2);
            // The label covers the form, and DoEvents lets it paint before the simulation occupies
            // the UI thread.
            var CalculatingLabel = new CalculatingLabel(this.Width, this.Height);
            this.Controls.Add(CalculatingLabel);
            CalculatingLabel.BringToFront();
            Application.DoEvents();
            try
            {
                // On failure the result is shown and the handler returns. The finally block still
                // restores the cursor and removes the label, and the current tab stays as it is.
                var result = View.TrySimulate();
                if (result.Failed)
                {
                    ShowCommandResult(result);
                    return;
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = defaultCursor;
                this.Controls.Remove(CalculatingLabel);

            }
            _tabMain.SelectedTab = _tabpResult;
            _ucResultCondition.ResetTextBoxColor();
            _ucGraphCondition.ResetTextBoxColor();
            // Pages are removed by index, and each RemoveAt shifts the later pages left. For motor
            // lock, the transistor pages that go are those first at positions 1, 2 and 4 (removals
            // at 1, 1, 2). The diode pages that go are those first at 0, 3 and 5 (removals at 0,
            // 2, 3). The diode tab therefore needs at least six pages.
            if (View.CircuitType == CircuitType.Chopper)
            {
                _tabResultDiode.TabPages.RemoveAt(0);
                _tabResultTransistor.TabPages.RemoveAt(1);
                if (View.ModulationType == ModulationType.MotorLock)
                {
                    _tabResultTransistor.TabPages.RemoveAt(1);
                    _tabResultDiode.TabPages.RemoveAt(2);
                    _tabResultTransistor.TabPages.RemoveAt(2);
                    _tabResultDiode.TabPages.RemoveAt(3);
                }
                // Mono leaves the page that takes the removed selected page's place hidden.
                _tabResultDiode.SelectedTab.Show();
            }
            ShowConditionRangeOverMessage();
            ShowResultRangeOverMessage();
            UpdateResultNotRecommendedAlert();
            _ucResultCondition.TransisterRthVisible(true);
            _ucGraphCondition.TransisterRthVisible(true);
            // Each assignment that changes the selected index raises the axis handlers below,
            // which rebuild the dependent lists and series before DrawGraph runs.
            _cboGraphXAxisItem.SelectedIndex = 0;
            _cboGraphYAxisItem.SelectedIndex = 0;
            _cboGraphY2AxisItem.SelectedIndex = 0;
            DrawGraph();
        }
        

        private void ModulationRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Clears KeepValues on the condition control, passes the form's modulation type to the
            // view, and then refreshes the radio button fonts to match it.
            _ucConditionCondition.KeepValues = false;
            View.ModulationType = ModulationType;
            SelectedRadioButtonTextSizeChange();
        }

        /// <summary>
        /// 選択モジュールのFontだけ大きくする
        /// </summary>
        private void SelectedRadioButtonTextSizeChange()
        {
            // Every modulation radio button gets the bold base font. Only the one matching
            // View.ModulationType then gets the size scaled by SelectedCircuitFontScale, and a
            // type with no case leaves all of them at the base size. Two new Font objects are
            // created on each call.
            var Font = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
            var FontBig = new Font(this.Font.FontFamily, this.Font.Size * SelectedCircuitFontScale, FontStyle.Bold);

            _rdoThreePhaseModulation.Font = Font;
            _rdoSvpwmModulation.Font = Font;
            _rdoTwoPhaseModulation.Font = Font;
            _rdoTwoPhase2Modulation.Font = Font;
            _rdoHighSideChoppingModulation.Font = Font;
            _rdoFirstHalfChoppingModulation.Font = Font;
            _rdoBoostModulation.Font = Font;
            _rdoDownModulation.Font = Font;
            _rdoMotorLockModulation.Font = Font;
            switch (View.ModulationType)
            {
                case ModulationType.ThreePhase:
                    _rdoThreePhaseModulation.Font = FontBig;
                    break;
                case ModulationType.Svpwm:
                    _rdoSvpwmModulation.Font = FontBig;
                    break;
                case ModulationType.TwoPhase:
                    _rdoTwoPhaseModulation.Font = FontBig;
                    break;
                case ModulationType.TwoPhase2:
                    _rdoTwoPhase2Modulation.Font = FontBig;
                    break;
                case ModulationType.HighSideChopping:
                    _rdoHighSideChoppingModulation.Font = FontBig;
                    break;
                case ModulationType.FirstHalfChopping:
                    _rdoFirstHalfChoppingModulation.Font = FontBig;
                    break;
                case ModulationType.Boost:
                    _rdoBoostModulation.Font = FontBig;
                    break;
                case ModulationType.Down:
                    _rdoDownModulation.Font = FontBig;
                    break;
                case ModulationType.MotorLock:
                    _rdoMotorLockModulation.Font = FontBig;
                    break;
            }
        }

        private void ConditionCircuitPanel_Layout(object sender, LayoutEventArgs e)
        {
            LayoutConditionCircuitCtrl();
        }

        private void ResultCircuitPanel_Layout(object sender, LayoutEventArgs e)
        {
            LayoutResultCircuitCtrl();
        }

        private void GraphCircuitPanel_Layout(object sender, LayoutEventArgs e)
        {
            LayoutGraphCircuitCtrl();
        }

        private void ResultRightPanel_Layout(object sender, LayoutEventArgs e)
        {
            // The diode result tabs get half of what remains after the margin panel and, when
            // shown, the alert label. Integer division drops an odd pixel, so 601 gives 300.
            var height = _pnlResultRight.Height - _pnlResultMargin3.Height;
            if (_lblResultAlert.Visible)
            {
                height -= _lblResultAlert.Height;
            }
            _tabResultDiode.Height = height / 2;
        }

        private void GraphXAxisItemComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each axis handler returns early while its combo box is empty, has no selection or
            // has no ValueMember, as during binding or a rebuild of its list.
            if (_cboGraphXAxisItem.Items.Count == 0)
            {
                return;
            }
            if (_cboGraphXAxisItem.SelectedItem == null)
            {
                return;
            }
            if (_cboGraphXAxisItem.ValueMember == String.Empty)
            {
                return;
            }
            var selected = (GraphAxisItemEntity)_cboGraphXAxisItem.SelectedItem;
            View.Graph.AxisXItem = selected.AxisItem;
            // A new X item rebuilds both Y lists through the view, then rebuilds the chart series
            // and their enabled state.
            View.UpdateYAndY2AxisItems();
            SetupGraphSeries();
            UpdateGraphSeriesEnabled();
        }

        private void GraphYAxisItemComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_cboGraphYAxisItem.Items.Count == 0)
            {
                return;
            }
            if (_cboGraphYAxisItem.SelectedItem == null)
            {
                return;
            }
            if (_cboGraphYAxisItem.ValueMember == String.Empty)
            {
                return;
            }
            var selected = (GraphAxisItemEntity)_cboGraphYAxisItem.SelectedItem;
            View.Graph.AxisYItem = selected.AxisItem;
            // Detaching the Y2 handler stops the rebuild of the Y2 list from re-entering and
            // overwriting View.Graph.AxisY2Item. It is attached again before the reset below, so
            // that reset does raise it.
            _cboGraphY2AxisItem.SelectedIndexChanged -= GraphY2AxisItemComboBox_SelectedIndexChanged;
            View.UpdateY2AxisItems();
            _cboGraphY2AxisItem.SelectedIndexChanged += GraphY2AxisItemComboBox_SelectedIndexChanged;
            // With CurrentMax on Y, Y2 is forced to its first item and disabled. Any other Y item
            // enables Y2 again.
            if (selected.AxisItem == GraphAxisItem.CurrentMax)
            {
                _cboGraphY2AxisItem.SelectedIndex = 0;
            }
            _cboGraphY2AxisItem.Enabled = (selected.AxisItem == GraphAxisItem.CurrentMax) ? false : true;
            SetupGraphSeries();
            UpdateGraphSeriesEnabled();
        }

        private void GraphY2AxisItemComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_cboGraphY2AxisItem.Items.Count == 0)
            {
                return;
            }
            if (_cboGraphY2AxisItem.SelectedItem == null)
            {
                return;
            }
            if (_cboGraphY2AxisItem.ValueMember == String.Empty)
            {
                return;
            }
            var selected = (GraphAxisItemEntity)_cboGraphY2AxisItem.SelectedItem;
            View.Graph.AxisY2Item = selected.AxisItem;
            // Mirrors the Y handler: the Y handler is detached while the view rebuilds the Y list,
            // so that rebuild does not feed back into this handler.
            _cboGraphYAxisItem.SelectedIndexChanged -= GraphYAxisItemComboBox_SelectedIndexChanged;
            View.UpdateYAxisItems();
            _cboGraphYAxisItem.SelectedIndexChanged += GraphYAxisItemComboBox_SelectedIndexChanged;
            SetupGraphSeries();
            UpdateGraphSeriesEnabled();
        }

        private void SelectGraphDeviceButton_Click(object sender, EventArgs e)
        {
            // Fills the dialog with the elements of the circuit for the current modulation,
            // ticking those already in View.GraphDevices. The graph devices are replaced only when
            // the dialog returns OK.
            var dialog = new SelectGraphDeviceDialog();
            foreach (var circuitElement in CircuitFactory.Create(View.ModulationType).Elements)
            {
                // Chopper circuits leave out Tr2, Tr3, Tr5, Di1, Di4 and Di6.
                if ((View.CircuitType == CircuitType.Chopper)
                    && ((circuitElement.Name == "Tr2")
                        || (circuitElement.Name == "Tr3")
                        || (circuitElement.Name == "Tr5")
                        || (circuitElement.Name == "Di1")
                        || (circuitElement.Name == "Di4")
                        || (circuitElement.Name == "Di6")))
                {
                    continue;
                }

                {
                    //RC-IGBT,MOSFET+SBDはダイオードグラフ出力しない。
                    var module = AppEnvironments.ModuleData.FindModule(View.CircuitView.Module1Name, View.CircuitView.Module1TchValue);
                    // Outside chopper circuits, an RC-IGBT or MOSFET in module 1 hides every
                    // element whose name contains "Di". Only module 1's switching element is
                    // checked.
                    if (((module.SwitchingElement == SwitchingElement.RCIGBT) || (module.SwitchingElement == SwitchingElement.MOSFET)) &&
                        (View.CircuitType != CircuitType.Chopper) &&
                        (circuitElement.Name.Contains("Di"))) //チョッパーはDが出力される
                    {
                        continue;
                    }

                }
                var selected = View.GraphDevices.Any(item => item.Name == circuitElement.Name);
                dialog.AddDevice(circuitElement.Name, selected);
            }

            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            View.SetGraphDevices(dialog.SelectedDeviceNames);
        }

        private void CopyGraphAsPngButton_Click(object sender, EventArgs e)
        {
                // 直接ImagePNG化するとnullになり化
                using (var stream = new MemoryStream())
            {
                // The chart is written to memory as BMP and read back as a Bitmap for the
                // clipboard. The stream must stay open while that Bitmap exists, which the nested
                // using blocks ensure.
                _chtGraph.SaveImage(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                using (var image = new Bitmap(stream))
                {
                    Clipboard.SetImage(image);
                }
            }
        }

        private void SaveGraphAsPngButton_Click(object sender, EventArgs e)
        {
            // The default file name is filled from the current time. Whatever extension the user
            // types is replaced below, so "graph.foo" produces "graph" with the PNG extension and
            // "graph" with the CSV extension, in the same folder.
            _sfdPngGraphFile.FileName = string.Format(AppEnvironments.DefaultPngGraphFileNameFormat, DateTime.Now);
            if (_sfdPngGraphFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            var directoryName = Path.GetDirectoryName(_sfdPngGraphFile.FileName);
            var saveFileNameWithoutExtension = Path.GetFileNameWithoutExtension(_sfdPngGraphFile.FileName);
            var pngGraphFilePath = Path.Combine(directoryName, saveFileNameWithoutExtension + AppEnvironments.PngGraphFileExtension);
            var csvGraphFilePath = Path.Combine(directoryName, saveFileNameWithoutExtension + AppEnvironments.CsvResultFileAndGraphFileExtension);
            var graphSeriesView = CreateGraphSeriesViews();
            DialogResult dialogResult;
            // The CSV is written first, and the PNG only after it succeeds. After a failure,
            // ShowCommandResult2 can return Retry to try again, and any other answer ends the loop
            // without writing the PNG. dialogResult is read only after a failed attempt has
            // assigned it, because success leaves through break.
            do
            {
                var result = View.TrySaveGraphAsCsv(csvGraphFilePath, graphSeriesView);
                if (!result.Failed)
                {
                    _chtGraph.SaveImage(pngGraphFilePath, ImageFormat.Png);
                    break;
                }
                dialogResult = ShowCommandResult2(result);
            } while (dialogResult == DialogResult.Retry);
        }

        public void SaveGraphAsCsvButton_Click(object sender, EventArgs e)
        {
            // The default name joins the timestamped base format with the graph suffix format,
            // filled with an empty argument. Only the CSV is written here, and a failure is shown
            // once with no retry.
            _sfdCsvResultFile.FileName = string.Format(AppEnvironments.DefaultCsvResultFileAndGraphFileNameFormat, DateTime.Now) + string.Format(AppEnvironments.CsvGraphFileNameFormat, "");
            if (_sfdCsvResultFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            var directoryName = Path.GetDirectoryName(_sfdCsvResultFile.FileName);
            var saveFileNameWithoutExtension = Path.GetFileNameWithoutExtension(_sfdCsvResultFile.FileName);
            var csvGraphFilePath = Path.Combine(directoryName, saveFileNameWithoutExtension + AppEnvironments.CsvResultFileAndGraphFileExtension);
            var graphSeriesView = CreateGraphSeriesViews();

            var result = View.TrySaveGraphAsCsv(csvGraphFilePath, graphSeriesView);
            if (result.Failed)
            {
                ShowCommandResult(result);
                return;
            }
        }

        private List<GraphSeriesView> CreateGraphSeriesViews()
        {
            // Takes a snapshot of the enabled chart series, keeping each one's name, whether it
            // uses the secondary Y axis, and each point's X and first Y value. Disabled series are
            // left out, and the chart's series order is kept.
            var graphSeriesView = new List<GraphSeriesView>();
            foreach (var series in _chtGraph.Series)
            {
                if (!series.Enabled)
                {
                    continue;
                }
                var graphSeriesViewItem = new GraphSeriesView(series.Name);
                graphSeriesViewItem.IsAxisYSecondary = series.YAxisType == AxisType.Secondary;
                foreach (var point in series.Points)
                {
                    graphSeriesViewItem.Points.Add(new GraphSeriesPointView(point.XValue, point.YValues[0]));
                }
                graphSeriesView.Add(graphSeriesViewItem);
            }
            return graphSeriesView;
        }

        public void SaveResultAsCsvButton_Click(object sender, EventArgs e)
        {
            // Uses the same naming scheme as the graph export but with the result suffix format.
            // The typed extension is replaced by the CSV one.
            _sfdCsvResultFile.FileName = string.Format(AppEnvironments.DefaultCsvResultFileAndGraphFileNameFormat, DateTime.Now) + string.Format(AppEnvironments.CsvResultFileNameFormat, "");
            if (_sfdCsvResultFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            var directoryName = Path.GetDirectoryName(_sfdCsvResultFile.FileName);
            var saveFileNameWithoutExtension = Path.GetFileNameWithoutExtension(_sfdCsvResultFile.FileName);
            var csvResultFilePath = Path.Combine(directoryName, saveFileNameWithoutExtension + AppEnvironments.CsvResultFileAndGraphFileExtension);
            var result = View.TrySaveResultAsCsv(csvResultFilePath);
            if (result.Failed)
            {
                ShowCommandResult(result);
                return;
            }
        }

        private void CircuitCtrl_SelectModuleButtonClick(object sender, ModuleSelectEventArgs e)
        {
            // Read before the dialog opens, so a module already in this slot can be preselected.
            var prevModuleName = _ucConditionCircuit.GetModuleName(e.Number);
            var dialog = new SelectModuleDialog();
            // The dialog lists only the module segments that the circuit control allows for this
            // slot, as carried by the event arguments.
            var criteria = new SelectModuleCriteria();
            criteria.IncludeOneInOneSegment = e.AllowOneInOneSegment;
            criteria.IncludeOneInOneDiodeSegment = e.AllowOneInOneDiodeSegment;
            criteria.IncludeTwoInOneSegment = e.AllowTwoInOneSegment;
            criteria.IncludeTwoInOneCCommonSegment = e.AllowTwoInOneCCommonSegment;
            criteria.IncludeTwoInOneECommonSegment = e.AllowTwoInOneECommonSegment;
            criteria.IncludeTwoInOneDiodeSegment = e.AllowTwoInOneDiodeSegment;
            criteria.IncludeChopperH_IGBTSegment = e.AllowChopperH_IGBTSegment;
            criteria.IncludeChopperL_IGBTSegment = e.AllowChopperL_IGBTSegment;
            criteria.IncludeChopperDSeparateSegment = e.AllowChopperDSeparateSegment;
            criteria.IncludeFourInOneSegment = e.AllowFourInOneSegment;
            criteria.IncludeFourInOneWithOneChopperSegment = e.AllowFourInOneWithOneChopperSegment;
            criteria.IncludeFourInOneWithTwoChopperSegment = e.AllowFourInOneWithTwoChopperSegment;
            criteria.IncludeSixInOneSegment = e.AllowSixInOneSegment;
            criteria.IncludeSevenInOneSegment = e.AllowSevenInOneSegment;
            criteria.IncludeCIBSegment = e.AllowCIBSegment;

            dialog.Criteria = criteria;
            dialog.Modules = AppEnvironments.ModuleData.Modules;
            // Current and voltage limits are restored only when the previous dialog closed in
            // ByVoltage mode. An empty saved value leaves that field at the dialog's own default.
            if (_prevSelectionMode == ModuleSelectionMode.ByVoltage)
            {
                dialog.SelectionMode = ModuleSelectionMode.ByVoltage;
                if (_prevCurrentMin != string.Empty)
                {
                    dialog.CurrentMin = _prevCurrentMin;
                }
                if (_prevCurrentMax != string.Empty)
                {
                    dialog.CurrentMax = _prevCurrentMax;
                }
                if (_prevVoltageMin != string.Empty)
                {
                    dialog.VoltageMin = _prevVoltageMin;
                }
                if (_prevVoltageMax != string.Empty)
                {
                    dialog.VoltageMax = _prevVoltageMax;
                }
            }
            // A module already in the slot takes precedence. Otherwise the last division and
            // series are restored, but only when both are non-empty.
            if (prevModuleName != string.Empty)
            {
                dialog.ModuleName = prevModuleName;
            }
            else if ((_prevDivisionName != string.Empty) && (_prevSeriesName != string.Empty))
            {
                dialog.SetDivisionAndSeries(_prevDivisionName, _prevSeriesName);
            }
            // Cancelling leaves the slot, the remembered filters and the manual text unchanged.
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            var moduleEntity = AppEnvironments.ModuleData.FindModule(dialog.ModuleName, null);
            _ucConditionCircuit.SetModuleName(e.Number, dialog.ModuleName);
            // The circuit control is cast to the type that matches the modulation before its
            // temperature list is updated. For the sinusoidal group only numbers 1 and 2 do
            // anything, while the other groups treat any number other than 1 as module 2.
            switch (ModulationType)
            {
                case ModulationType.ThreePhase:
                case ModulationType.TwoPhase:
                case ModulationType.Svpwm:
                case ModulationType.TwoPhase2:

                    var circuitCtrl = (SinusoidalCircuitCtrl)_ucConditionCircuit;
                    if (e.Number == 1)
                    {
                        circuitCtrl.UpdateTempComboBoxForModule1(moduleEntity);
                    }
                    else if (e.Number == 2)
                    {
                        circuitCtrl.UpdateTempComboBoxForModule2(moduleEntity);
                    }
                    break;

                case ModulationType.HighSideChopping:
                case ModulationType.FirstHalfChopping:

                    var sixStepscircuitCtrl = (SixStepsCircuitCtrl)_ucConditionCircuit;
                    if (e.Number == 1)
                    {
                        sixStepscircuitCtrl.UpdateTempComboBoxForModule1(moduleEntity);
                    }
                    else
                    {
                        sixStepscircuitCtrl.UpdateTempComboBoxForModule2(moduleEntity);
                    }
                    break;

                case ModulationType.Boost:
                case ModulationType.Down:
                    var chopperCircuitCtrl = (ChopperCircuitCtrl)_ucConditionCircuit;
                    if (e.Number == 1)
                    {
                        chopperCircuitCtrl.UpdateTempComboBoxForModule1(moduleEntity);
                    }
                    else
                    {
                        chopperCircuitCtrl.UpdateTempComboBoxForModule2(moduleEntity);
                    }
                    break;

                case ModulationType.MotorLock:

                    var motorLockCircuitCtrl = (MotorLockCircuitCtrl)_ucConditionCircuit;
                    if (e.Number == 1)
                    {
                        motorLockCircuitCtrl.UpdateTempComboBoxForModule1(moduleEntity);
                    }
                    else
                    {
                        motorLockCircuitCtrl.UpdateTempComboBoxForModule2(moduleEntity);
                    }
                    break;
            }
            // Stored only after OK, so the next time the dialog opens it shows these filters.
            _prevDivisionName = dialog.DivisionName;
            _prevSeriesName = dialog.SeriesName;
            _prevSelectionMode = dialog.SelectionMode;
            _prevCurrentMin = dialog.CurrentMin;
            _prevCurrentMax = dialog.CurrentMax;
            _prevVoltageMin = dialog.VoltageMin;
            _prevVoltageMax = dialog.VoltageMax;
            SetModule(moduleEntity, e.Number);
            // A module with comments shows them in the manual box. An empty comment puts back the
            // default text from the resources.
            if (moduleEntity.BaseInfo.Comments != "")
            {
                _txtConditionManual.Text = moduleEntity.BaseInfo.Comments;
            }
            else
            {
                _txtConditionManual.Text = Resources.TwoLevelDesignForm_txtConditionManual;
            }
        }

        #endregion
    }
}
