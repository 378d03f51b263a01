/*
 * Runs a set of converter designs side by side and combines them into one output. Each
 * ParametricConditionCtrl in ParametricConditions wraps a two-level or three-level design form.
 * Load and save move the whole list through one XML document, with one child element per control,
 * in list order. Simulate runs each control's design form in turn and collects one CSV text per
 * control. GetCombinedCsvBodyText joins those texts column-wise into a single file. Three combo
 * boxes pick the graph axes: the X choice decides which Y and Y2 entries exist, and Y and Y2 keep
 * each other's current pick out of their lists.
 */
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.Utility;
using Jp.Co.GalleRex.PowerLossSim.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    public partial class ParametricSimulationForm : BaseForm
    {
        /// <summary>
        /// Backing fields for the three Can* properties, whose setters also switch the matching
        /// button on or off.
        /// </summary>
        private bool _canSave;
        private bool _canSimulate;
        private bool _canAddSimulation;

        /// <summary>
        /// Counter used to title and name each new control, from "Simulation1" upward; it rises by
        /// one per AddSimulationPanel call and is also passed to the control's constructor.
        /// </summary>
        private int _parametricIndex;

        public ParametricSimulationForm() : this(null)
        { }

        /// <summary>
        /// Ordered list of condition controls: item i is written as the i-th child on save and
        /// refilled from the i-th child on load.
        /// </summary>
        public List<ParametricConditionCtrl> ParametricConditions = new List<ParametricConditionCtrl>();

        /// <summary>
        /// View is set before Text because FormName reads View.Name. DisplayMember and ValueMember
        /// are set before any items are added so the lists show each entry's Name.
        /// </summary>
        public ParametricSimulationForm(ParametricSimulationView view)
        {
            InitializeComponent();
            View = view;
            Icon = Resources.AppIcon;
            Text = FormName;
            CanSave = false;
            _parametricIndex = 0;
            _btnAddSimulation.Text = "Add Simulation";
            _btnSimulate.Text = Resources.DesignForm_btnSimulate;
            CanSimulate = false;
            _lblGraphAxisX.Text = Resources.DesignForm_lblGraphAxisX;
            _lblGraphAxisY.Text = Resources.DesignForm_lblGraphAxisY;
            _lblGraphAxisY2.Text = Resources.DesignForm_lblGraphAxisY2;
            _cboGraphXAxisItem.DisplayMember = "Name";
            _cboGraphXAxisItem.ValueMember = "Type";
            _cboGraphYAxisItem.DisplayMember = "Name";
            _cboGraphYAxisItem.ValueMember = "Type";
            _cboGraphY2AxisItem.DisplayMember = "Name";
            _cboGraphY2AxisItem.ValueMember = "Type";
            // Selecting index 0 here fires the X handler, which fills or clears the Y and Y2
            // lists; since Result is first, the form starts in table mode with Y and Y2 disabled.
            UpdateXAxisItems();
            // Starts with three panels: the first is two-level and the other two are three-level,
            // as chosen in AddSimulationPanel.
            for (int i = 0; i < 3; i++)
            {
                AddSimulationPanel();
            }
        }

        public ParametricSimulationView View { get; set; }

        /// <summary>
        /// NotSet is returned when nothing is selected, so callers can compare against
        /// GraphAxisItem values without a null check.
        /// </summary>
        public GraphAxisItem AxisXItem
        {
            get
            {
                var item = (GraphAxisItemEntity)_cboGraphXAxisItem.SelectedItem;
                return item == null ? GraphAxisItem.NotSet : item.AxisItem;
            }
        }

        public GraphAxisItem AxisYItem
        {
            get
            {
                var item = (GraphAxisItemEntity)_cboGraphYAxisItem.SelectedItem;
                return item == null ? GraphAxisItem.NotSet : item.AxisItem;
            }
            set { /* 処理内容は仮定義としている。*/ }
        }

        public GraphAxisItem AxisY2Item
        {
            get
            {
                var item = (GraphAxisItemEntity)_cboGraphY2AxisItem.SelectedItem;
                return item == null ? GraphAxisItem.NotSet : item.AxisItem;
            }
        }

        /// <summary>
        /// Used as the window title and refreshed whenever View.FilePath changes through load or
        /// save-as.
        /// </summary>
        public string FormName => View.Name + " - " + AppEnvironments.AppTitleWithVersion;

        /// <summary>
        /// Serves as the unsaved-changes flag. Load and close ask about saving only while it is
        /// true. SaveDesign clears it only after writing, so callers read it again after SaveDesign
        /// to tell whether the save went through.
        /// </summary>
        public bool CanSave
        {
            get { return _canSave; }
            set
            {
                _canSave = value;
                _btnSaveDesign.Enabled = value;
            }
        }

        public bool CanSimulate
        {
            get { return _canSimulate; }
            set
            {
                _canSimulate = value;
                _btnSimulate.Enabled = value;
            }
        }

        public bool CanAddSimulation
        {
            get { return _canAddSimulation; }
            set
            {
                _canAddSimulation = value;
                _btnAddSimulation.Enabled = value;
            }
        }

        /// <summary>
        /// Asks for an output path, then runs each ready condition in list order. It gathers one
        /// body text per condition and writes them all as one combined CSV file.
        /// </summary>
        private void _btnSimulate_Click(object sender, EventArgs e)
        {
            var bodyTexts = new List<string>();
            _sfdCsvFile.Title = Resources.DesignForm_sfdCsvResultFile;
            _sfdCsvFile.Filter = AppEnvironments.CsvResultFileFilter;

            // Result means a results table, so the default name gets the result suffix; any other
            // X value gets the graph suffix.
            if (AxisXItem == GraphAxisItem.Result)
            {
                _sfdCsvFile.FileName = string.Format(AppEnvironments.DefaultCsvResultFileAndGraphFileNameFormat, DateTime.Now) + string.Format(AppEnvironments.CsvResultFileNameFormat, "");
            }
            else
            {
                _sfdCsvFile.FileName = string.Format(AppEnvironments.DefaultCsvResultFileAndGraphFileNameFormat, DateTime.Now) + string.Format(AppEnvironments.CsvGraphFileNameFormat, "");
            }

            if (_sfdCsvFile.ShowDialog(this) != DialogResult.OK) { return; }

            // The path is rebuilt from the directory and the bare file name, so whatever extension
            // the user typed is replaced by CsvResultFileAndGraphFileExtension.
            var dirPath = Path.GetDirectoryName(_sfdCsvFile.FileName);
            var fileName = Path.GetFileNameWithoutExtension(_sfdCsvFile.FileName);
            var csvFilePath = Path.Combine(dirPath, fileName + AppEnvironments.CsvResultFileAndGraphFileExtension);

            // 計算中ラベルを表示する。
            var calculatingLabel = new PowerLossSim.Forms.CalculatingLabel(this.Width, this.Height);
            Controls.Add(calculatingLabel);
            calculatingLabel.BringToFront();
            // Lets the calculating label paint before the loop below blocks the UI thread.
            Application.DoEvents();

            // Conditions with no design form, or whose form reports it cannot simulate, add no
            // text, so the CSV has no column block for them.
            foreach (var parametricCondition in ParametricConditions)
            {
                if (parametricCondition._circuitLevel == ParametricConditionCtrl.CircuitLevel.Two)
                {
                    // 2レベル変換器シミュレーション条件の場合。
                    if (parametricCondition.TwoLevelDesignForm == null ||
                        !parametricCondition.TwoLevelDesignForm.View.CanSimulate)
                    {
                        continue;
                    }
                    // Pushes this control's parameter values into its design form before running
                    // that form's own simulate handler. Without this step the form would run on
                    // its previous values.
                    parametricCondition.SetParametersToTwoLevelDesignCondition();
                    parametricCondition.TwoLevelDesignForm.SimulateButton_Click(sender, e);
                    if (AxisXItem == GraphAxisItem.Result)
                    {
                        // 解析結果表の場合。
                        bodyTexts.Add(parametricCondition.GetResultBodyText());
                    }
                    else
                    {
                        // グラフの場合。
                        parametricCondition.TwoLevelDesignForm.View.Graph.AxisXItem = AxisXItem;
                        parametricCondition.TwoLevelDesignForm.View.Graph.AxisYItem = AxisYItem;
                        parametricCondition.TwoLevelDesignForm.View.Graph.AxisY2Item = AxisY2Item;
                        parametricCondition.TwoLevelDesignForm.SetupGraphSeries();
                        // The image goes to a MemoryStream that is not kept, so only what
                        // SaveImage does to the chart counts here, before GetGraphBodyText is
                        // read.
                        parametricCondition.TwoLevelDesignForm._chtGraph.SaveImage(new MemoryStream(), ImageFormat.Bmp);
                        bodyTexts.Add(parametricCondition.GetGraphBodyText());
                    }
                }
                else
                {
                    // 3レベル変換器シミュレーション条件の場合。
                    if (parametricCondition.ThreeLevelDesignForm == null ||
                        !parametricCondition.ThreeLevelDesignForm.View.CanSimulate)
                    {
                        continue;
                    }
                    parametricCondition.SetParametersToThreeLevelDesignCondition();
                    parametricCondition.ThreeLevelDesignForm.SimulateButton_Click(sender, e);
                    if (AxisXItem == GraphAxisItem.Result)
                    {
                        // 解析結果表の場合。
                        bodyTexts.Add(parametricCondition.GetResultBodyText());
                    }
                    else
                    {
                        // グラフの場合。
                        parametricCondition.ThreeLevelDesignForm.View.Graph.AxisXItem = AxisXItem;
                        parametricCondition.ThreeLevelDesignForm.View.Graph.AxisYItem = AxisYItem;
                        parametricCondition.ThreeLevelDesignForm.View.Graph.AxisY2Item = AxisY2Item;
                        parametricCondition.ThreeLevelDesignForm.SetupGraphSeries();
                        parametricCondition.ThreeLevelDesignForm._chtGraph.SaveImage(new MemoryStream(), ImageFormat.Bmp);
                        bodyTexts.Add(parametricCondition.GetGraphBodyText());
                    }
                }
            }
            // 計算中ラベルを削除する。
            Controls.Remove(calculatingLabel);

            // If no condition could run, the method returns without creating the file, even though
            // a path was chosen.
            if (bodyTexts.Count == 0)
            {
                return;
            }

            var resultBodyTexts = GetCombinedCsvBodyText(bodyTexts);

            // The second argument false overwrites any existing file. Encoding.UTF8 makes
            // StreamWriter write a byte-order mark first.
            using (StreamWriter sw = new StreamWriter(
                                            csvFilePath,
                                            false,
                                            Encoding.UTF8))
            {
                sw.Write(resultBodyTexts);
            }
        }

        private void _btnLoadDesign_Click(object sender, EventArgs e)
        {
            // 現在のシミュレーション条件を保存するか否かを確認する。
            if (CanSave)
            {
                var result = MessageBoxWrapper.ShowYesNoCancelQuestion(this, AppEnvironments.AppTitle, ResourceUtility.GetMessage("Q0000"));
                // Yes saves first, asking for a path if there is none, and a save that does not
                // complete aborts the load. No falls through and loads, dropping the edits. Cancel
                // aborts the load.
                switch (result)
                {
                    case DialogResult.Yes:
                        if (string.IsNullOrEmpty(View.FilePath))
                        {
                            SaveDesign(true);
                        }
                        else
                        {
                            SaveDesign();
                        }
                        if (CanSave)
                        {
                            return;
                        }
                        break;

                    case DialogResult.Cancel:
                        return;
                }
            }

            _ofdXmlFile.Title = Resources.DesignForm_ofdDesignFile;
            _ofdXmlFile.Filter = AppEnvironments.DesignFileFilterAsTwoLevel;

            if (_ofdXmlFile.ShowDialog(this) != DialogResult.OK) { return; }

            LoadDesign(_ofdXmlFile.FileName);
        }

        /// <summary>
        /// Replaces the controls' contents with the designs from a file. Each child of the
        /// document's last top-level node is rewrapped as a single-design document and handed to
        /// the matching two-level or three-level reader.
        /// </summary>
        public void LoadDesign(string destFilePath)
        {
            var document = new XmlDocument();
            // With no resolver, external DTDs and entities named in the file are not fetched.
            document.XmlResolver = null;

            // ファイル読み込み
            try
            {
                // Only XmlException is caught, so other failures from Load, such as a missing
                // file, go on to the caller.
                document.Load(destFilePath);
            }
            catch (XmlException)
            {
                MessageBoxWrapper.ShowWarning(this, AppEnvironments.AppTitle, Resources.MessageText_W0009);
                return;
            }

            // Parametricか
            if (document.LastChild.Name != "Parametric")
            {
                MessageBoxWrapper.ShowWarning(this, AppEnvironments.AppTitle, Resources.MessageText_W0009);
                return;
            }

            // The path and title are taken over before any child is parsed.
            View.FilePath = destFilePath;
            Text = FormName;

            int type;
            int i = 0;

            // All controls are hidden while they are refilled and shown again at the end. Controls
            // beyond the number of children in the file keep their earlier contents.
            foreach (var ctrl in ParametricConditions)
            {
                ctrl.Visible = false;
            }

            // The foreach casts every child to XmlElement, so every child node of the root has to
            // be an element.
            foreach (XmlElement node in document.LastChild.ChildNodes)
            {
                var tempDocument = new XmlDocument();
                var declaration = tempDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                // The design type ends up in the int type. The attribute below writes it as its
                // number, for example "0", not as the enum name.
                XmlUtility.TryGetAttributeAsEnum<DesignType>(node, "Type", out type);
                var element = tempDocument.CreateElement("Design");
                // Copying only InnerXml and adding a new Type attribute drops any other attributes
                // on the child. The result is a Design root with a declaration, the shape the
                // single-design readers take.
                element.InnerXml = node.InnerXml;
                var attribute = tempDocument.CreateAttribute("Type");
                attribute.Value = type.ToString();
                element.Attributes.Append(attribute);
                tempDocument.AppendChild(declaration);
                tempDocument.AppendChild(element);

                // パラメトリックコントロールの数が足りない場合は追加する
                if (ParametricConditions.Count <= i)
                {
                    AddSimulationPanel();
                }

                ParametricConditions[i].Visible = false;

                // Type 0 goes down the two-level path; any other value goes down the three-level
                // path.
                if (type == 0)
                {
                    // 2レベル変換器の回路条件シートを開いている場合
                    if (ParametricConditions[i].TwoLevelDesignForm == null)
                    {
                        ParametricConditions[i].CreateTwoLevelDesignInstance();
                    }
                    var reader1 = new TwoLevelDesignFileReader();
                    reader1.ReadFile(null, ParametricConditions[i].TwoLevelDesignForm.View, tempDocument);
                    // The unit is read after ReadFile but before LoadTwoLevelDesign, and it is
                    // written to the button afterwards. This overrides any text that
                    // LoadTwoLevelDesign put there.
                    var prevIoValueUnit = ParametricConditions[i].TwoLevelDesignForm._ucConditionCondition.IoValueUnit;
                    ParametricConditions[i].LoadTwoLevelDesign();
                    // A unit equal to Resources.Unit_Ampere is shown as Resources.Unit_Apeak; any
                    // other unit is shown unchanged. The three-level path has no such step.
                    ParametricConditions[i]._btnIoValueUnit.Text = prevIoValueUnit != Resources.Unit_Ampere ?
                                        prevIoValueUnit : Resources.Unit_Apeak;
                }
                else
                {
                    // 3レベル変換器の回路条件シートを開いている場合
                    if (ParametricConditions[i].ThreeLevelDesignForm == null)
                    {
                        ParametricConditions[i].CreateThreeLevelDesignInstance();
                    }
                    var reader2 = new ThreeLevelDesignFileReader();
                    reader2.ReadFile(null, ParametricConditions[i].ThreeLevelDesignForm.View, tempDocument);
                    ParametricConditions[i].LoadThreeLevelDesign();
                }
                ParametricConditions[i].Visible = true;

                i++;
            }

            foreach (var ctrl in ParametricConditions)
            {
                ctrl.Visible = true;
            }

            // A freshly loaded file counts as having no unsaved changes.
            CanSave = false;
        }

        /// <summary>
        /// With no path yet, the save goes through the file dialog like Save As; otherwise it
        /// overwrites View.FilePath.
        /// </summary>
        private void _btnSaveDesign_Click(object sender, EventArgs e)
        {
            if (View.FilePath == null)
            {
                SaveDesign(true);
            }
            else
            {
                SaveDesign();
            }
        }

        private void _btnSaveDesignAs_Click(object sender, EventArgs e)
        {
            SaveDesign(true);
        }

        /// <summary>
        /// Writes every control into one XML document. With createNew it first asks for a path and
        /// takes that path over as the form's file.
        /// </summary>
        private void SaveDesign(bool createNew = false)
        {
            string filePath = string.Empty;
            // _sfdCsvFile is reused for design files by changing its title and filter. The
            // simulate handler sets them back before its own use.
            if (createNew)
            {
                _sfdCsvFile.Title = Resources.DesignForm_sfdDesignFile;
                _sfdCsvFile.Filter = AppEnvironments.DesignFileFilterAsTwoLevel;
                _sfdCsvFile.FileName = View.DefaultFilePath;

                // Cancelling returns before anything changes, so CanSave stays true and
                // View.FilePath keeps its old value; callers rely on this to abort.
                if (_sfdCsvFile.ShowDialog(this) != DialogResult.OK) { return; }
                filePath = _sfdCsvFile.FileName;
                View.FilePath = filePath;
                Text = FormName;
            }
            else
            {
                filePath = View.FilePath;
            }

            // XmlDocumentにDesignを追加していく
            var document = new XmlDocument();
            var isFirst = true;
            // A two-level control with no design form gets one created here before its parameters
            // are pushed. The three-level branch uses ThreeLevelDesignForm as it is.
            foreach (var ctrl in ParametricConditions)
            {
                if (ctrl._circuitLevel == ParametricConditionCtrl.CircuitLevel.Two)
                {
                    // 2レベル変換器の回路条件シートを開いている場合
                    if (ctrl.TwoLevelDesignForm == null)
                    {
                        ctrl.CreateTwoLevelDesignInstance();
                    }
                    ctrl.SetParametersToTwoLevelDesignCondition();
                    var writer1 = new TwoLevelDesignFileWriter();
                    // Each writer receives the shared document and returns it with this control's
                    // design added. isFirst is true only for the first control in the list.
                    document = writer1.GetXmlDocument(ctrl.TwoLevelDesignForm.View, document, true, isFirst);
                }
                else
                {
                    // 3レベル変換器の回路条件シートを開いている場合
                    ctrl.SetParametersToThreeLevelDesignCondition();
                    var writer2 = new ThreeLevelDesignFileWriter();
                    document = writer2.GetXmlDocument(ctrl.ThreeLevelDesignForm.View, document, true, isFirst);
                }
                isFirst = false;
            }

            // ファイルを保存する。
            document.Save(filePath);

            // 最近使った条件ファイルリストへ追加
            AppSettings.Instance.PushRecentDesignFilePath(filePath);

            // Reached only after document.Save returns, so a save that throws leaves CanSave true.
            CanSave = false;
        }

        /// <summary>
        /// Puts the CSV texts next to each other, row by row. Each text gets a column block as wide
        /// as its widest line, and every cell ends with a comma. Example: "a,b\r\nc" and "x\ny,z,w"
        /// have widths 2 and 3 and 2 rows, giving "a,b,x,,,\r\n" and "c,,y,z,w,\r\n".
        /// </summary>
        private string GetCombinedCsvBodyText(List<string> bodyTexts)
        {
            var resultBodyTexts = string.Empty;

            // CSVのカンマ区切りの幅をそろえた単一のCSVボディテキストを作る
            var splittedTexts = new List<List<string>>();
            // CSVファイルの全行の最大長
            var maxLines = 0;
            // CSVファイルそれぞれの行内の最大項目数
            var maxItemsPerLines = new List<int>();

            // CSVファイルごとの構造を調査する
            for (int i = 0; i < bodyTexts.Count; i++)
            {
                // Both CRLF and LF line ends are accepted. A trailing line end yields an empty
                // last line, which still counts toward maxLines and becomes a row of empty cells.
                List<String> stringUnit = bodyTexts[i].Replace("\r\n", "\n").Split('\n').ToList();
                splittedTexts.Add(stringUnit);
                if (splittedTexts[i].Count > maxLines)
                {
                    maxLines = splittedTexts[i].Count;
                }

                // A block's width is its largest comma-split count. Splitting is on every comma,
                // with no regard to quotes.
                maxItemsPerLines.Add(0);
                foreach (var str in stringUnit)
                {
                    List<string> strUnit = str.Split(',').ToList();
                    if (strUnit.Count > maxItemsPerLines[i])
                    {
                        maxItemsPerLines[i] = strUnit.Count;
                    }
                }
            }

            // 列データにあるカンマ区切りの項目数を
            // 各ファイル毎で最大長に合わせて列結合する
            for (int i = 0; i < maxLines; i++)
            {
                // Blocks keep the order of bodyTexts, which is the order of the conditions that
                // produced output.
                for (int j = 0; j < bodyTexts.Count; j++)
                {
                    // Shorter lines are padded with empty cells up to the block width, so later
                    // blocks stay in fixed columns.
                    if (i < splittedTexts[j].Count)
                    {
                        List<string> strUnit = splittedTexts[j][i].Split(',').ToList();
                        for (int k = 0; k < maxItemsPerLines[j]; k++)
                        {
                            if (k < strUnit.Count)
                            {
                                resultBodyTexts += strUnit[k] + ",";
                            }
                            else
                            {
                                resultBodyTexts += ",";
                            }
                        }
                    }
                    else
                    {
                        // A text with fewer lines than maxLines fills its block on the remaining
                        // rows with empty cells only.
                        for (int k = 0; k < maxItemsPerLines[j]; k++)
                        {
                            resultBodyTexts += ",";
                        }
                    }
                }
                // Each output row ends with CRLF, whatever line ends the inputs used.
                resultBodyTexts += "\r\n";
            }

            return resultBodyTexts;
        }

        /// <summary>
        ///Simulate可否状態をアップデートする。
        /// </summary>
        public void UpdateSimulationEnableValue()
        {
            // CanSimulate is true if at least one control can simulate, and the scan stops at the
            // first such control. With no controls it stays false.
            CanSimulate = false;
            foreach (var CtrlSim in ParametricConditions)
            {
                if (CtrlSim.CanSimulate)
                {
                    CanSimulate = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Cancel keeps the form open and No closes it without saving. Yes, or any other result,
        /// saves first; the form then stays open if CanSave is still true, as happens when the save
        /// dialog is cancelled.
        /// </summary>
        private void ParametricSimulationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 回路条件を保存するか否かを確認する。
            if (CanSave)
            {
                var result = MessageBoxWrapper.ShowYesNoCancelQuestion(this, AppEnvironments.AppTitle, ResourceUtility.GetMessage("Q0000"));
                switch (result)
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        return;

                    case DialogResult.No:
                        break;

                    default:
                        if (string.IsNullOrEmpty(View.FilePath))
                        {
                            SaveDesign(true);
                        }
                        else
                        {
                            SaveDesign();
                        }
                        e.Cancel = CanSave;
                        break;
                }
            }
        }

        private void _btnAddSimulation_Click(object sender, EventArgs e)
        {
            AddSimulationPanel();
        }

        /// <summary>
        /// Adds one condition control to the scrolling panel, placed to the right of the ones
        /// already there.
        /// </summary>
        private void AddSimulationPanel()
        {
            var index = ParametricConditions.Count;

            // Only the control at index 0 is two-level; every later control starts as three-level.
            var level = index == 0 ? ParametricConditionCtrl.CircuitLevel.Two : ParametricConditionCtrl.CircuitLevel.Three;
            var ctrl = new ParametricConditionCtrl(level == ParametricConditionCtrl.CircuitLevel.Two, _parametricIndex);
            var position = _pnlSimulations.AutoScrollPosition;

            ctrl.Title = "Simulation" + (_parametricIndex + 1).ToString();
            ctrl.AutoSize = true;
            ctrl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ctrl.CanSimulate = false;
            ctrl.EditingDuty = false;
            ctrl.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            // AutoScrollPosition is zero or negative once the panel is scrolled, so adding it
            // places the control in scrolled coordinates. Example: index 2 with the panel scrolled
            // 100 pixels right gives x = 4 + 606 - 100 = 510.
            ctrl.Location = new System.Drawing.Point(4 + 303 * (index) + position.X, 4 + (position.Y));
            ctrl.Margin = new Padding(4);
            ctrl.Name = "parametricConditionCtrl" + (_parametricIndex + 1).ToString();
            ctrl.TabIndex = index;

            ParametricConditions.Add(ctrl);

            _pnlSimulations.Controls.Add(ctrl);

            _parametricIndex++;

            // The add button is switched off when the count reaches ten. LoadDesign calls this
            // method too, so it can reach that count as well.
            if (ParametricConditions.Count == 10)
            {
                CanAddSimulation = false;
            }
        }

        /// <summary>
        /// Maps Ctrl+O, Ctrl+Shift+S, Ctrl+S and Ctrl+E to their buttons. PerformClick does nothing
        /// on a disabled button, so each shortcut follows the button's Enabled state.
        /// </summary>
        private void ParametricSimulationForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.O)
            {
                _btnLoadDesign.PerformClick();
                e.Handled = true;
            }
            else if (e.Shift && e.Control && e.KeyCode == System.Windows.Forms.Keys.S)
            {
                // Ctrl+Shift+S is tested before plain Ctrl+S; in the other order the plain test
                // would also catch it.
                _btnSaveDesignAs.PerformClick();
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.S)
            {
                _btnSaveDesign.PerformClick();
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.E)
            {
                _btnSimulate.Focus();
                _btnSimulate.PerformClick();
                e.Handled = true;
            }
        }

        /// <summary>
        /// A new X value changes which Y entries exist, so both Y lists are rebuilt.
        /// </summary>
        private void _cboGraphXAxisItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateYAndY2AxisItems();
        }

        /// <summary>
        /// Rebuilding Y2 takes the newly chosen Y entry out of the Y2 list.
        /// </summary>
        private void _cboGraphYAxisItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateY2AxisItems();
        }

        /// <summary>
        /// The true argument tells the Y rebuild to take the Y2 pick out of the Y list.
        /// </summary>
        private void _cboGraphY2AxisItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateYAxisItems(true);
        }

        /// <summary>
        /// Called once from the constructor. A second call would add the X entries to the list
        /// again.
        /// </summary>
        private void UpdateXAxisItems()
        {
            _cboGraphXAxisItem.Items.AddRange(GetXItemList().ToArray());
            _cboGraphXAxisItem.SelectedIndex = 0;
        }

        /// <summary>
        /// Y and Y2 are disabled for Result because the table path in the simulate handler uses
        /// only X.
        /// </summary>
        private void UpdateYAndY2AxisItems()
        {
            _cboGraphYAxisItem.Enabled = AxisXItem == GraphAxisItem.Result ? false : true;
            _cboGraphY2AxisItem.Enabled = AxisXItem == GraphAxisItem.Result ? false : true;

            UpdateYAxisItems();
            UpdateY2AxisItems();
        }

        /// <summary>
        /// Rebuilds the Y list for the current X and keeps the previous pick if it is still
        /// offered, otherwise falls back to the first entry.
        /// </summary>
        private void UpdateYAxisItems(bool isAxisY2ItemChanged = false)
        {
            // The handler is detached so that Clear and the new selection do not start a Y2
            // rebuild, which would rebuild Y again. The Result early return leaves it detached,
            // and the next rebuild for another X attaches it again.
            _cboGraphYAxisItem.SelectedIndexChanged -= _cboGraphYAxisItem_SelectedIndexChanged;

            //選択アイテムを保存しておく
            var y1Item = AxisYItem;

            // The old pick was read above, before Clear, because the list becomes empty here.
            _cboGraphYAxisItem.Items.Clear();
            if (AxisXItem == GraphAxisItem.Result)
            {
                return;
            }

            _cboGraphYAxisItem.Items.AddRange(GetYItemList().ToArray());

            // Y2 is kept out of the Y list only when the rebuild comes from a Y2 change.
            if (isAxisY2ItemChanged)
            {
                if (_cboGraphYAxisItem.Items.Contains(_cboGraphY2AxisItem.SelectedItem))
                {
                    _cboGraphYAxisItem.Items.Remove(_cboGraphY2AxisItem.SelectedItem);
                }
            }

            //保存しておいたアイテムを選択する
            var selectedItem = (GraphAxisItemEntity)_cboGraphYAxisItem.Items[0];
            // For each non-Result X the list here has at least two entries, so Items[0] exists. If
            // several entries match, the last match is chosen.
            foreach (var tempItem in _cboGraphYAxisItem.Items)
            {
                var aTempItem = (GraphAxisItemEntity)tempItem;
                if (aTempItem.AxisItem == y1Item)
                {
                    selectedItem = aTempItem;
                }
            }

            _cboGraphYAxisItem.SelectedItem = selectedItem;

            _cboGraphYAxisItem.SelectedIndexChanged += _cboGraphYAxisItem_SelectedIndexChanged;
        }

        private void UpdateY2AxisItems()
        {
            // The handler is detached so that the rebuild and reselection below do not trigger a Y
            // rebuild.
            _cboGraphY2AxisItem.SelectedIndexChanged -= _cboGraphY2AxisItem_SelectedIndexChanged;

            //選択アイテムを保存しておく
            var Y2Item = AxisY2Item;

            _cboGraphY2AxisItem.Items.Clear();
            if (AxisXItem == GraphAxisItem.Result)
            {
                return;
            }

            // The secondary list starts with NotSet, so Y2 can be left empty.
            _cboGraphY2AxisItem.Items.AddRange(GetYItemList(true).ToArray());

            // The current Y pick is taken out so Y and Y2 cannot show the same quantity.
            if (_cboGraphY2AxisItem.Items.Contains(_cboGraphYAxisItem.SelectedItem))
            {
                _cboGraphY2AxisItem.Items.Remove(_cboGraphYAxisItem.SelectedItem);
            }

            //保存しておいたアイテムを選択する
            var selectedItem = new GraphAxisItemEntity(GraphAxisItem.NotSet);
            // The earlier Y2 pick is kept only when it is still in the list and Y is not
            // CurrentMax; otherwise a new NotSet entry is assigned.
            foreach (var tempItem in _cboGraphY2AxisItem.Items)
            {
                var aTempItem = (GraphAxisItemEntity)tempItem;
                if (aTempItem.AxisItem == Y2Item
                    && AxisYItem != GraphAxisItem.CurrentMax)
                {
                    selectedItem = aTempItem;
                }
            }
            _cboGraphY2AxisItem.SelectedItem = selectedItem;

            // CurrentMax is offered only on the primary list for Fc, and choosing it switches Y2
            // off.
            _cboGraphY2AxisItem.Enabled = AxisYItem == GraphAxisItem.CurrentMax ? false : true;

            _cboGraphY2AxisItem.SelectedIndexChanged += _cboGraphY2AxisItem_SelectedIndexChanged;
        }

        /// <summary>
        /// Result comes first, so index 0, chosen in UpdateXAxisItems, starts the form in table
        /// mode.
        /// </summary>
        private List<GraphAxisItemEntity> GetXItemList()
        {
            var List = new List<GraphAxisItemEntity>();

            List.Clear();
            List.Add(new GraphAxisItemEntity(GraphAxisItem.Result));
            List.Add(new GraphAxisItemEntity(GraphAxisItem.Angle));
            List.Add(new GraphAxisItemEntity(GraphAxisItem.Time));
            List.Add(new GraphAxisItemEntity(GraphAxisItem.Io));
            List.Add(new GraphAxisItemEntity(GraphAxisItem.Fc));

            return List;
        }

        /// <summary>
        /// Builds the Y entries for the current X value; with isSecondary a leading NotSet entry is
        /// added. For Result, or any X without a case here, the list is empty apart from that
        /// NotSet.
        /// </summary>
        private List<GraphAxisItemEntity> GetYItemList(bool isSecondary = false)
        {
            var List = new List<GraphAxisItemEntity>();

            if (isSecondary)
            {
                List.Add(new GraphAxisItemEntity(GraphAxisItem.NotSet));
            }

            switch (AxisXItem)
            {
                case GraphAxisItem.Angle:
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.PowerLoss));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRipple));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseRipple));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.Current));
                    break;
                case GraphAxisItem.Time:
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.PowerLoss));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureAverage));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseAverage));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRipple));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseRipple));
                    break;
                case GraphAxisItem.Io:
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.PowerLoss));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureAverage));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseAverage));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRippleDelta));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRippleMax));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseRippleMax));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.TcMax));
                    break;
                case GraphAxisItem.Fc:
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.PowerLoss));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureAverage));
                    List.Add(new GraphAxisItemEntity(GraphAxisItem.TemperatureRiseAverage));
                    // CurrentMax appears only on the primary list, never as a Y2 entry.
                    if (!isSecondary)
                    {
                        List.Add(new GraphAxisItemEntity(GraphAxisItem.CurrentMax));
                    }
                    break;
            }

            return List;
        }



    }
}
