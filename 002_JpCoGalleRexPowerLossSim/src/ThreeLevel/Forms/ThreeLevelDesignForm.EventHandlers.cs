/*
 * Handles the user events of the three-level design form: the save prompt on closing, keyboard
 * shortcuts, accepting a circuit, running the simulation, choosing graph axes and devices,
 * exporting graphs and results, and choosing modules for circuit slots. Most handlers read or
 * write the shared View object and then refresh the tab controls from it. The usual order is
 * accept the circuit, then simulate, then work with the graph. A successful simulation resets all
 * three axis combo boxes to their first item before the graph is drawn. The _prev* fields carry
 * the module dialog's filter choices from one opening to the next.
 */
namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    using Jp.Co.GalleRex.PowerLossSim.Forms;
    using Jp.Co.GalleRex.PowerLossSim.Models;
    using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;
    using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
    using Jp.Co.GalleRex.PowerLossSim.Utility;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using Resources = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources;

    public partial class ThreeLevelDesignForm : BaseForm
    {
        /// <summary>
        /// Y2 axis lower bound, read from the text box's DoubleValue. Assigning null clears the
        /// box; any other value is written through ConvertUtility.DoubleToString.
        /// </summary>
        private double? GraphAxisY2MinRange
        {
            get
            {
                return _txtGraphAxisY2MinRange.DoubleValue;
            }
            set
            {
                _txtGraphAxisY2MinRange.Text = value.HasValue ? ConvertUtility.DoubleToString(value) : string.Empty;
            }
        }

        /// <summary>
        /// Y2 axis upper bound, with the same null-to-empty-text rule as the lower bound.
        /// </summary>
        private double? GraphAxisY2MaxRange
        {
            get
            {
                return _txtGraphAxisY2MaxRange.DoubleValue;
            }
            set
            {
                _txtGraphAxisY2MaxRange.Text = value.HasValue ? ConvertUtility.DoubleToString(value) : string.Empty;
            }
        }

        #region [event.Form]

        /// <summary>
        /// Asks about saving only when the user closes the form. The form stays open when the user
        /// cancels or when saving fails.
        /// </summary>
        private void ThreeLevelDesignForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // cancel close by other controls
            if (e.Cancel) return;

            // Alt+F4 or close button
            if (e.CloseReason != CloseReason.UserClosing)
            {
                // Other close reasons skip the prompt and let the close go ahead.
                return;
            }

            // The user's answer picks the branch. Cancel keeps the form open, Yes tries to save,
            // and No or any other result lets it close.
            var messageResult = ConfirmSaveDesign();
            switch (messageResult)
            {
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;

                case DialogResult.Yes:
                    // If SaveDesign returns false, the close is cancelled so unsaved work is not
                    // lost.
                    if (!SaveDesign())
                    {
                        e.Cancel = true;
                        return;
                    }
                    break;

                default:
                case DialogResult.No:
                    break;
            }
        }

        #endregion

        #region [event.Circuit]

        /// <summary>
        /// Maps Ctrl+O, Ctrl+S and Ctrl+A to the load, save and save-as buttons through
        /// PerformClick, so each shortcut runs the same path as a click.
        /// </summary>
        private void ThreeLevelDesignForm_KeyDown(object sender, KeyEventArgs e)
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
                // Ctrl+N accepts the circuit only while the circuit tab is shown. The key is
                // marked handled on every tab.
                if (_tabMain.SelectedTab == _tabpCircuit)
                {
                    _btnAcceptCircuit.PerformClick();
                }
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.E)
            {
                // Ctrl+E runs the simulation only from the condition tab. As with Ctrl+N, the key
                // is marked handled on any tab.
                if (_tabMain.SelectedTab == _tabpCondition)
                {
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
            // Once View has accepted the circuit, the form moves to the condition tab. The Tj box
            // there is locked to the fixed text "125".
            View.AcceptCircuit();
            _tabMain.SelectedTab = _tabpCondition;
            _ucConditionCondition._txtTjValue.ReadOnly = true;
            _ucConditionCondition._txtTjValue.Text = "125";
        }

        #endregion

        #region [event.Condition]

        /// <summary>
        /// Before simulating, this checks that each MOSFET module used has Id-Vsd on-state data. It
        /// then copies each module's thermal resistances into the transistor condition views and
        /// runs View.TrySimulate behind a calculating overlay. On success it shows the result tab
        /// and draws the graph.
        /// </summary>
        public void SimulateButton_Click(object sender, EventArgs e)
        {
            // Keeps the current cursor so the finally block can restore it after the wait cursor.
            var crrDef = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Check MOSFET module.
            var unregisteredModuleNames = new List<string>();

            // Each module is found by its name and Tch value from the circuit view. Modules 2, 3
            // and 5 are null-checked below because their slots can be empty.
            var module1 = AppEnvironments.ModuleData.FindModule(
                View.CircuitView.Module1Name, View.CircuitView.Module1TchValue);
            if (module1.SwitchingElement == SwitchingElement.MOSFET && module1.IdVsdOnInfos.Count == 0)
            {
                unregisteredModuleNames.Add(module1.Name);
            }

            var module2 = AppEnvironments.ModuleData.FindModule(View.CircuitView.Module2Name, View.CircuitView.Module2TchValue);
            if (module2 != null)
            {
                if (module2.SwitchingElement == SwitchingElement.MOSFET && module2.IdVsdOnInfos.Count == 0)
                {
                    unregisteredModuleNames.Add(module2.Name);
                }
            }
            var module3 = AppEnvironments.ModuleData.FindModule(View.CircuitView.Module3Name, View.CircuitView.Module3TchValue);
            if (module3 != null)
            {
                if (module3.SwitchingElement == SwitchingElement.MOSFET && module3.IdVsdOnInfos.Count == 0)
                {
                    unregisteredModuleNames.Add(module3.Name);
                }
            }
            var module5 = AppEnvironments.ModuleData.FindModule(View.CircuitView.Module5Name, View.CircuitView.Module5TchValue);
            if (module5 != null)
            {
                if (module5.SwitchingElement == SwitchingElement.MOSFET && module5.IdVsdOnInfos.Count == 0)
                {
                    unregisteredModuleNames.Add(module5.Name);
                }
            }

            // The same module can sit in more than one slot, so duplicates are removed. For
            // example, if slots 1 and 3 hold the same module, its name is reported once.
            unregisteredModuleNames = unregisteredModuleNames.Distinct().ToList();

            // When any MOSFET lacks data, a warning is shown and nothing is simulated.
            if (unregisteredModuleNames.Count != 0)
            {
                string errorMessage = string.Empty;

                if (unregisteredModuleNames.Count == 1)
                {
                    errorMessage = String.Format("Data for calculation isn't registered in {0}.", unregisteredModuleNames[0]);
                }
                else if (unregisteredModuleNames.Count == 2)
                {
                    errorMessage = String.Format("Data for calculation isn't registered in {0}, {1}.", unregisteredModuleNames[0], unregisteredModuleNames[1]);
                }
                else
                {
                    // With three or more names, the message lists the first three.
                    errorMessage = String.Format("Data for calculation isn't registered in {0}, {1}, {2}.", unregisteredModuleNames[0], unregisteredModuleNames[1], unregisteredModuleNames[2]);
                }

                MessageBox.Show(
                    errorMessage, Resources.App_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // When every module passes the check, UseVfForced is reset to false on each module
                // found.
                module1.UseVfForced = false;
                if (module2 != null)
                {
                    module2.UseVfForced = false;
                }
                if (module3 != null)
                {
                    module3.UseVfForced = false;
                }
                if (module5 != null)
                {
                    module5.UseVfForced = false;
                }
            }

            // Not to refer TransistorConditionViews to be binded under calculating because slow.
            BindTransistorConditionViewsFromModule(View.ConditionView.TransistorConditionViews[0], module1);
            // Order matters here. All four views start with module1's values, and later calls
            // overwrite them. The result is: view 0 always from module1; view 1 from module2 if
            // present; view 2 from module3, else module2, else module1; view 3 from module5 (only
            // for NPC type 1), else module3, else module1.
            BindTransistorConditionViewsFromModule(View.ConditionView.TransistorConditionViews[1], module1);
            BindTransistorConditionViewsFromModule(View.ConditionView.TransistorConditionViews[2], module1);
            BindTransistorConditionViewsFromModule(View.ConditionView.TransistorConditionViews[3], module1);

            if (module2 != null)
            {
                BindTransistorConditionViewsFromModule(View.ConditionView.TransistorConditionViews[1], module2);
                BindTransistorConditionViewsFromModule(View.ConditionView.TransistorConditionViews[2], module2);
            }
            if (module3 != null)
            {
                BindTransistorConditionViewsFromModule(View.ConditionView.TransistorConditionViews[2], module3);
                BindTransistorConditionViewsFromModule(View.ConditionView.TransistorConditionViews[3], module3);
            }
            if (CircuitType == CircuitType.ThreePhaseNpcType1 && module5 != null)
            {
                BindTransistorConditionViewsFromModule(View.ConditionView.TransistorConditionViews[3], module5);
            }

            // The overlay is added and brought to the front. Application.DoEvents lets it paint
            // before TrySimulate runs on the UI thread.
            var calculatingLabel = new CalculatingLabel(Width, Height);
            Controls.Add(calculatingLabel);
            calculatingLabel.BringToFront();
            Application.DoEvents();
            try
            {
                // On failure the result is reported and the tabs are left as they are. The finally
                // block still restores the cursor and removes the overlay, even if an exception is
                // thrown.
                var simulateResult = View.TrySimulate();
                if (simulateResult.Failed)
                {
                    ShowCommandResult(simulateResult);
                    return;
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = crrDef;
                Controls.Remove(calculatingLabel);
            }

            // These steps run only after a successful simulation. They show the result tab, clear
            // old text box highlighting, and show any range-over or not-recommended messages.
            _tabMain.SelectedTab = _tabpResult;
            _ucResultCondition.ResetTextBoxColor();
            _ucGraphCondition.ResetTextBoxColor();
            ShowConditionRangeOverMessage();
            ShowResultRangeOverMessage();
            UpdateResultNotRecommendedAlert();

            _ucResultCondition.TransisterRthVisible(true);
            _ucGraphCondition.TransisterRthVisible(true);

            // Setting each axis to index 0 raises the SelectedIndexChanged handlers below whenever
            // the index actually changes, so View.Graph's axis items are updated before DrawGraph.
            _cboGraphXAxisItem.SelectedIndex = 0;
            _cboGraphYAxisItem.SelectedIndex = 0;
            _cboGraphY2AxisItem.SelectedIndex = 0;

            DrawGraph();
        }

        /// <summary>
        /// Copies the contact, transistor and diode thermal resistances of the module into the view
        /// as strings, using ToString on each value.
        /// </summary>
        private void BindTransistorConditionViewsFromModule(ThreeLevelDesignTransistorConditionView TrView, ModuleEntity module)
        {
            // NOTE: Don't refer TransistorConditionViews somewhere. It's too slow.
            TrView.RthCSValue = module.BaseInfo.ThermalContactResistanceValue.ToString();
            TrView.RthTrValue = module.BaseInfo.RthTrValue.ToString();
            TrView.RthDiValue = module.BaseInfo.RthDiValue.ToString();
        }
        #endregion

        #region [event.Result]
        /// <summary>
        /// KeepValues is cleared first, so the condition panel rebuilds for the new circuit type
        /// instead of keeping its old entries. The condition, result and graph panels are rebuilt
        /// with ModulationType.NotSet, and then View takes the new type.
        /// </summary>
        private void CircuitRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            _ucConditionCondition.KeepValues = false;
            _ucConditionCondition.SetTableLayoutPanel(CircuitType, ModulationType.NotSet);
            _ucResultCondition.SetTableLayoutPanel(CircuitType, ModulationType.NotSet);
            _ucGraphCondition.SetTableLayoutPanel(CircuitType, ModulationType.NotSet);
            View.CircuitType = CircuitType;
        }
        /// <summary>
        /// Clicking a circuit picture sets View.CircuitType directly, without rebuilding the panels
        /// as the radio button handler does.
        /// </summary>
        private void ThreePhaseNpcType1CircuitPanel_Click(object sender, EventArgs e)
        {
            View.CircuitType = CircuitType.ThreePhaseNpcType1;
        }

        private void ThreePhaseNpcType2CircuitPanel_Click(object sender, EventArgs e)
        {
            View.CircuitType = CircuitType.ThreePhaseNpcType2;
        }

        private void ThreePhaseAnpcCircuitPanel_Click(object sender, EventArgs e)
        {
            View.CircuitType = CircuitType.ThreePhaseAnpc;
        }

        /// <summary>
        /// Each circuit panel layout event re-centres its circuit control inside the panel.
        /// </summary>
        private void ThreePhaseNpcType1CircuitPanel_Layout(object sender, LayoutEventArgs e)
        {
            LayoutCenter(_pnlThreePhaseNpcType1Circuit, _ucThreePhaseNpcType1Circuit);
        }

        private void ThreePhaseNpcType2CircuitPanel_Layout(object sender, LayoutEventArgs e)
        {
            LayoutCenter(_pnlThreePhaseNpcType2Circuit, _ucThreePhaseNpcType2Circuit);
        }

        private void ThreePhaseAnpcCircuitPanel_Layout(object sender, LayoutEventArgs e)
        {
            LayoutCenter(_pnlThreePhaseAnpcCircuit, _ucThreePhaseAnpcCircuit);
        }

        /// <summary>
        /// The condition, result and graph panels delegate layout to their own Layout*CircuitCtrl
        /// methods.
        /// </summary>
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
            // The diode tab gets half of the space left in the right panel. For example, a 600 px
            // panel with a 40 px margin leaves 560 px. A visible 30 px alert leaves 530 px, so the
            // diode tab becomes 265 px high.
            int resultHeight = _pnlResultRight.Height - _pnlResultMargin3.Height;
            
            if (_lblResultAlert.Visible)
            {
                resultHeight = resultHeight - _lblResultAlert.Height;
            }
            _tabResultDiode.Height = resultHeight / 2;
        }
        #endregion

        #region [event.Graph]

        /// <summary>
        /// Returns early while the combo box has no items, no selection, or no ValueMember yet, so
        /// the cast to GraphAxisItemEntity only runs on a real selection.
        /// </summary>
        private void GraphXAxisItemComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_cboGraphXAxisItem.Items.Count == 0)
            {
                return;
            }
            if (_cboGraphXAxisItem.SelectedItem == null)
            {
                return;
            }
            if (_cboGraphXAxisItem.ValueMember == string.Empty)
            {
                return;
            }

            var axisItem = (GraphAxisItemEntity)_cboGraphXAxisItem.SelectedItem;
            // A new X axis changes which Y and Y2 items are valid, so both lists are refreshed
            // before the series are rebuilt.
            View.Graph.AxisXItem = axisItem.AxisItem;

            View.UpdateYAndY2AxisItems();
            SetupGraphSeries();
            UpdateGraphSeriesEnabled();
        }

        /// <summary>
        /// Uses the same guards as the X handler. It then stores the new Y item and refreshes the
        /// Y2 choices to match.
        /// </summary>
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
            if (_cboGraphYAxisItem.ValueMember == string.Empty)
            {
                return;
            }

            var axisItem = (GraphAxisItemEntity)_cboGraphYAxisItem.SelectedItem;
            View.Graph.AxisYItem = axisItem.AxisItem;

            // The Y2 handler is detached while View refills the Y2 list. Otherwise the refill
            // would raise that handler, and it would refill the Y list in turn.
            _cboGraphY2AxisItem.SelectedIndexChanged -= new System.EventHandler(this.GraphY2AxisItemComboBox_SelectedIndexChanged);
            View.UpdateY2AxisItems();
            _cboGraphY2AxisItem.SelectedIndexChanged += new System.EventHandler(this.GraphY2AxisItemComboBox_SelectedIndexChanged);

            // For CurrentMax, Y2 is reset to its first item and disabled. The handler is attached
            // again by this point, so setting index 0 still runs the Y2 handler when the index
            // changes.
            if (axisItem.AxisItem == GraphAxisItem.CurrentMax)
            {
                _cboGraphY2AxisItem.SelectedIndex = 0;
            }
            _cboGraphY2AxisItem.Enabled = (axisItem.AxisItem != GraphAxisItem.CurrentMax);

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
            if (_cboGraphY2AxisItem.ValueMember == string.Empty)
            {
                return;
            }

            // Mirrors the Y handler. It stores the Y2 item and refreshes the Y list with the Y
            // handler detached, so the two combo boxes do not update each other in a loop.
            var axisItem = (GraphAxisItemEntity)_cboGraphY2AxisItem.SelectedItem;
            View.Graph.AxisY2Item = axisItem.AxisItem;

            _cboGraphYAxisItem.SelectedIndexChanged -= new System.EventHandler(this.GraphYAxisItemComboBox_SelectedIndexChanged);
            View.UpdateYAxisItems();
            _cboGraphYAxisItem.SelectedIndexChanged += new System.EventHandler(this.GraphYAxisItemComboBox_SelectedIndexChanged);

            SetupGraphSeries();
            UpdateGraphSeriesEnabled();
        }

        /// <summary>
        /// Lists every element of a freshly created circuit of the current type. Each element is
        /// pre-checked when View.GraphDevices already holds an item with the same name. Only OK
        /// replaces the graph devices.
        /// </summary>
        private void SelectGraphDeviceButton_Click(object sender, EventArgs e)
        {
            var form = new SelectGraphDeviceDialog();
            var circuit = CircuitFactory.Create(CircuitType);
            foreach (var circuitElement in circuit.Elements)
            {
                var isSelected = View.GraphDevices.Any(item => item.Name == circuitElement.Name);
                form.AddDevice(circuitElement.Name, isSelected);
            }
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            View.SetGraphDevices(form.SelectedDeviceNames);
        }

        /// <summary>
        /// The chart is rendered as BMP into memory and loaded back as a Bitmap, which is placed on
        /// the clipboard.
        /// </summary>
        private void CopyGraphAsPngButton_Click(object sender, EventArgs e)
        {
            using (var ms = new MemoryStream())
            {
                _chtGraph.SaveImage(ms, ImageFormat.Bmp);
                using (var bmp = new Bitmap(ms))
                {
                    Clipboard.SetImage(bmp);
                }
            }
        }

        private void SaveGraphAsPngButton_Click(object sender, EventArgs e)
        {
            // The default file name is built from a format string filled with the current time.
            _sfdPngGraphFile.FileName = String.Format(AppEnvironments.DefaultPngGraphFileNameFormat, DateTime.Now);
            if (_sfdPngGraphFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // The chosen path is split and rebuilt with fixed extensions, so the PNG and the CSV
            // share one base name whatever extension the user typed.
            var filePath = Path.GetDirectoryName(_sfdPngGraphFile.FileName);
            var fileName = Path.GetFileNameWithoutExtension(_sfdPngGraphFile.FileName);
            var pngFilePath = Path.Combine(filePath, fileName + AppEnvironments.PngGraphFileExtension);
            var csvFilePath = Path.Combine(filePath, fileName + AppEnvironments.CsvResultFileAndGraphFileExtension);
            var graphSeries = CreateGraphSeriesViews();

            // The CSV is written first, and the PNG only after the CSV succeeds. On failure
            // ShowCommandResult2 is shown, and choosing Retry tries the CSV again.
            DialogResult tryAgain;
            do
            {
                var saveGraphAsCsvResult = View.TrySaveGraphAsCsv(csvFilePath, graphSeries);
                if (!saveGraphAsCsvResult.Failed)
                {
                    _chtGraph.SaveImage(pngFilePath, ImageFormat.Png);
                    return;
                }

                tryAgain = ShowCommandResult2(saveGraphAsCsvResult);
            }
            while (tryAgain == DialogResult.Retry);
        }

        public void SaveGraphAsCsvButton_Click(object sender, EventArgs e)
        {
            // The default name joins the shared result-and-graph format, filled with the current
            // time, with the graph-file suffix format filled with an empty string.
            _sfdCsvResultFile.FileName = String.Format(AppEnvironments.DefaultCsvResultFileAndGraphFileNameFormat, DateTime.Now)
                + String.Format(AppEnvironments.CsvGraphFileNameFormat, "");
            if (_sfdCsvResultFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            var filePath = Path.GetDirectoryName(_sfdCsvResultFile.FileName);
            var fileName = Path.GetFileNameWithoutExtension(_sfdCsvResultFile.FileName);
            // The extension is replaced with the CSV extension whatever the user typed.
            var csvFilePath = Path.Combine(filePath, fileName + AppEnvironments.CsvResultFileAndGraphFileExtension);
            var graphSeries = CreateGraphSeriesViews();

            var saveGraphAsCsvResult = View.TrySaveGraphAsCsv(csvFilePath, graphSeries);
            if (saveGraphAsCsvResult.Failed)
            {
                ShowCommandResult(saveGraphAsCsvResult);
                return;
            }
        }

        /// <summary>
        /// Copies the enabled chart series, each with its Y-axis side and the first Y value of
        /// every point, into views for CSV export. Disabled series are left out.
        /// </summary>
        private List<GraphSeriesView> CreateGraphSeriesViews()
        {
            var graphSeries = new List<GraphSeriesView>();

            foreach (var series in _chtGraph.Series)
            {
                if (series.Enabled)
                {
                    var graphSery = new GraphSeriesView(series.Name);
                    graphSery.IsAxisYSecondary = series.YAxisType == AxisType.Secondary;
                    foreach (var point in series.Points)
                    {
                        graphSery.Points.Add(new GraphSeriesPointView(point.XValue, point.YValues[0]));
                    }
                    graphSeries.Add(graphSery);
                }
            }
            return graphSeries;
        }
        #endregion

        #region [event.Result]
        public void SaveResultAsCsvButton_Click(object sender, EventArgs e)
        {
            // Builds the default name like the graph CSV, but with the result-file suffix format.
            _sfdCsvResultFile.FileName = String.Format(AppEnvironments.DefaultCsvResultFileAndGraphFileNameFormat, DateTime.Now)
                + String.Format(AppEnvironments.CsvResultFileNameFormat, "");
            if (_sfdCsvResultFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            var filePath = Path.GetDirectoryName(_sfdCsvResultFile.FileName);
            var fileName = Path.GetFileNameWithoutExtension(_sfdCsvResultFile.FileName);
            var csvFilePath = Path.Combine(filePath, fileName + AppEnvironments.CsvResultFileAndGraphFileExtension);

            var saveResultAsCsvResult = View.TrySaveResultAsCsv(csvFilePath);
            if (saveResultAsCsvResult.Failed)
            {
                ShowCommandResult(saveResultAsCsvResult);
                return;
            }
        }

        /// <summary>
        /// Opens the module dialog for the slot numbered e.Number. On OK it stores the chosen
        /// module in the circuit control, updates that slot's temperature combo box and remembers
        /// the dialog's filters for the next opening.
        /// </summary>
        private void CircuitCtrl_SelectModuleButtonClick(object sender, ModuleSelectEventArgs e)
        {
            var moduleName = _ucConditionCircuit.GetModuleName(e.Number);

            var form = new SelectModuleDialog();
            var criteria = new SelectModuleCriteria();
            // Each segment type the slot allows is copied one-to-one from the event arguments into
            // the dialog's criteria.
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
            criteria.IncludeFourInOneTtypeINVSegment = e.AllowFourInOneTtypeINV;
            criteria.IncludeFourInOneTtypeACSWSegment = e.AllowFourInOneTtypeACSW;
            criteria.IncludeSixInOneSegment = e.AllowSixInOneSegment;
            criteria.IncludeSevenInOneSegment = e.AllowSevenInOneSegment;
            criteria.IncludeCIBSegment = e.AllowCIBSegment;
            form.Criteria = criteria;
            form.Modules = AppEnvironments.ModuleData.Modules;

            // The previous current and voltage bounds are restored only when the last search was
            // by voltage. Empty bounds are skipped, so the dialog keeps its own defaults for them.
            if (_prevSelectionMode == ModuleSelectionMode.ByVoltage)
            {
                form.SelectionMode = ModuleSelectionMode.ByVoltage;
                if (_prevCurrentMin != string.Empty) form.CurrentMin = _prevCurrentMin;
                if (_prevCurrentMax != string.Empty) form.CurrentMax = _prevCurrentMax;
                if (_prevVoltageMin != string.Empty) form.VoltageMin = _prevVoltageMin;
                if (_prevVoltageMax != string.Empty) form.VoltageMax = _prevVoltageMax;
            }

            // A slot that already holds a module opens with that module selected. An empty slot
            // restores the previous division and series only when both are known.
            if (moduleName != string.Empty)
            {
                form.ModuleName = moduleName;
            }
            else
            {
                if (_prevDivisionName != string.Empty && _prevSeriesName != string.Empty)
                {
                    form.SetDivisionAndSeries(_prevDivisionName, _prevSeriesName);
                }
            }
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // The chosen module is looked up by name with a null Tch value, and its name is
            // written into the slot.
            var module = AppEnvironments.ModuleData.FindModule(form.ModuleName, null);
            _ucConditionCircuit.SetModuleName(e.Number, form.ModuleName);

            // Only some slots have a temperature combo box: 1, 2 and 5 for NPC type 1, 1 and 2 for
            // NPC type 2, and 1 and 3 for ANPC. Other slot numbers skip this step.
            switch (CircuitType)
            {
                case CircuitType.ThreePhaseNpcType1:
                    var tpnType1CircuitCtrl = (ThreePhaseNpcType1CircuitCtrl)_ucConditionCircuit;
                    if (e.Number == 1)
                    {
                        tpnType1CircuitCtrl.UpdateTempComboBoxForModule1(module);
                    }
                    else if (e.Number == 2)
                    {
                        tpnType1CircuitCtrl.UpdateTempComboBoxForModule2(module);
                    }
                    else if (e.Number == 5)
                    {
                        tpnType1CircuitCtrl.UpdateTempComboBoxForModule5(module);
                    }
                    break;

                case CircuitType.ThreePhaseNpcType2:
                    var tpnType2CircuitCtrl = (ThreePhaseNpcType2CircuitCtrl)_ucConditionCircuit;
                    if (e.Number == 1)
                    {
                        tpnType2CircuitCtrl.UpdateTempComboBoxForModule1(module);
                    }
                    else if (e.Number == 2)
                    {
                        tpnType2CircuitCtrl.UpdateTempComboBoxForModule2(module);
                    }
                    break;

                case CircuitType.ThreePhaseAnpc:
                    var tpAnpcCircuitard = (ThreePhaseAnpcCircuitCtrl)_ucConditionCircuit;
                    if (e.Number == 1)
                    {
                        tpAnpcCircuitard.UpdateTempComboBoxForModule1(module);
                    }
                    else if (e.Number == 3)
                    {
                        tpAnpcCircuitard.UpdateTempComboBoxForModule3(module);
                    }
                    break;
            }
            // The dialog's division, series, mode and bounds are saved after every OK. They seed
            // the next opening, even for a different slot.
            _prevDivisionName = form.DivisionName;
            _prevSeriesName = form.SeriesName;
            _prevSelectionMode = form.SelectionMode;
            _prevCurrentMin = form.CurrentMin;
            _prevCurrentMax = form.CurrentMax;
            _prevVoltageMin = form.VoltageMin;
            _prevVoltageMax = form.VoltageMax;

            SetModule(module, e.Number);

            // The manual text box shows the module's comments, or the default resource text when
            // the comments are empty.
            if (module.BaseInfo.Comments != "")
            {
                _txtConditionManual.Text = module.BaseInfo.Comments;
            }
            else
            {
                _txtConditionManual.Text = Resources.ThreeLevelDesignForm_txtConditionManual;
            }

        }

        #endregion
    }
}
