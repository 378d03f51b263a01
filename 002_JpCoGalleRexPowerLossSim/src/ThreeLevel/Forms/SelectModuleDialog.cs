/*
 * Lets the user pick one power module in one of two ways: through cascading division, series and
 * module lists, or through a module list narrowed by rated current and voltage ranges. Once both
 * Criteria and Modules are assigned, SetupModules filters the application's module catalogue by
 * segment flags and recommendation status, refills the typed dataset tables and rebuilds the four
 * range lists. Selection state is held in string id fields. Their setters compare the new value
 * with the old one and, on a change, call an UpdateBy* method that moves the combo boxes and
 * re-runs the Filter* methods. Those filters can write an id back, and the equality checks are
 * what end the cascade. Ids are built from names joined by underscores, and an empty string marks
 * the blank first row of every table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Jp.Co.GalleRex.PowerLossSim.Forms;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// Modal selection form derived from BaseForm. It owns the dataset _ds and every view over it,
    /// and most list updates are skipped while Modules is null.
    /// </summary>
    public class SelectModuleDialog
        : BaseForm
    {
        /// <summary>
        /// Sentinel for "nothing selected". It is also the id of the blank row that FillDivisions
        /// adds first to the Divisions table, so picking that row and clearing the selection are
        /// the same state.
        /// </summary>
        private static readonly string EmptyDivisionId = string.Empty;
        /// <summary>
        /// Same role for series. The blank series row also carries the blank division id.
        /// </summary>
        private static readonly string EmptySeriesId = string.Empty;
        /// <summary>
        /// Same role for modules. The blank module row carries blank division and series ids as
        /// well.
        /// </summary>
        private static readonly string EmptyModuleId = string.Empty;

        #region メンバ変数

        /// <summary>
        /// Module list the dialog works on. After SetupModules it holds the segment-filtered,
        /// optionally non-deprecated list drawn from AppEnvironments.ModuleData.Modules, not the
        /// object assigned through Modules.
        /// </summary>
        private IList<ModuleEntity> _modules;
        /// <summary>
        /// Segment flags that decide which module segments SetupModules keeps. SetupModules reads
        /// it, so it must be non-null when SetupModules runs.
        /// </summary>
        private SelectModuleCriteria _criteria;
        /// <summary>
        /// By-series selection ids. Always change them through the DivisionId, SeriesId and
        /// ModuleId properties so the dependent lists follow.
        /// </summary>
        private string _divisionId;
        private string _seriesId;
        private string _moduleId;

        /// <summary>
        /// One sorted view per by-series combo box. The boxes bind to these views, so changing a
        /// view's RowFilter changes what a list shows without touching the tables.
        /// </summary>
        private DataView _divisionView;
        private DataView _seriesView;
        private DataView _moduleBySeriesView;

        /// <summary>
        /// A second view over the same Modules table. Its filter comes from the current and voltage
        /// bounds and is kept separate from _moduleBySeriesView.
        /// </summary>
        private DataView _moduleByCurrentVoltageView;

        /// <summary>
        /// These start as views over _ds.Voltages and _ds.Currents. Each Filter* method disposes
        /// its view and replaces it with a view over a freshly built table of distinct values.
        /// </summary>
        private DataView _voltageMinView;
        private DataView _voltageMaxView;
        private DataView _currentMinView;
        private DataView _currentMaxView;

        /// <summary>
        /// Range bounds stored as combo box text. Null or empty means unbounded; any other value
        /// must parse with decimal.Parse in the GetWhere* methods.
        /// </summary>
        private string _voltageMin;
        private string _voltageMax;
        private string _currentMin;
        private string _currentMax;

        /// <summary>
        /// Module id chosen in range mode. It is kept apart from _moduleId so each mode remembers
        /// its own choice.
        /// </summary>
        private string _moduleIdByCurrentVoltage;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Binds each combo box to its view and fills the localized captions, then pushes the
        /// initial values through the property setters. The backing fields start null, so assigning
        /// string.Empty counts as a change. Every UpdateBy* method still returns early while
        /// Modules is null, so only the fields get set.
        /// </summary>
        public SelectModuleDialog()
        {
            InitializeComponent();

            // In the designer, stop right after InitializeComponent so no resources or application
            // settings are read.
            if (DesignMode)
            {
                return;
            }

            Text = Resources.SelectModuleDialog;

            _rdoBySeries.Text = Resources.SelectModuleDialog_rdoBySeries;
            _rdoByVoltage.Text = Resources.SelectModuleDialog_rdoByVoltage;

            _lblDivisionBySeries.Text = Resources.SelectModuleDialog_lblDivisionBySeries + ":";
            _lblSeriesBySeries.Text = Resources.SelectModuleDialog_lblSeriesBySeries + ":";
            _lblModuleBySeries.Text = Resources.SelectModuleDialog_lblModuleBySeries + ":";

            _btnClear.Text = Resources.Form_btnClear;
            _btnAccept.Text = Resources.Form_btnAccept;
            _btnCancel.Text = Resources.Form_btnCancel;

            _divisionView = new DataView(_ds.Divisions);
            _divisionView.Sort = _ds.Divisions.NameColumn.ColumnName;

            _seriesView = new DataView(_ds.Series);
            _seriesView.Sort = _ds.Series.NameColumn.ColumnName;

            _moduleBySeriesView = new DataView(_ds.Modules);
            // Sorting by DivisionId and then Name puts the blank row first, since both its
            // DivisionId and Name are empty. Index 0 of the view is therefore the blank entry
            // whenever that row passes the filter.
            _moduleBySeriesView.Sort = _ds.Modules.DivisionIdColumn.ColumnName + "," + _ds.Modules.NameColumn.ColumnName;

            _cboDivisionBySeries.DataSource = _divisionView;
            _cboDivisionBySeries.DisplayMember = _ds.Divisions.NameColumn.ColumnName;
            _cboDivisionBySeries.ValueMember = _ds.Divisions.DivisionIdColumn.ColumnName;

            _cboSeriesBySeries.DataSource = _seriesView;
            _cboSeriesBySeries.DisplayMember = _ds.Series.NameColumn.ColumnName;
            _cboSeriesBySeries.ValueMember = _ds.Series.SeriesIdColumn.ColumnName;

            _cboModuleBySeries.DataSource = _moduleBySeriesView;
            _cboModuleBySeries.DisplayMember = _ds.Modules.DisplayValueColumn.ColumnName;
            _cboModuleBySeries.ValueMember = _ds.Modules.ModuleIdColumn.ColumnName;

            _lblVoltageByVoltage.Text = Resources.SelectModuleDialog_lblVoltageByVoltage + ":";
            _lblVoltageMinUnitByVoltage.Text = Resources.Unit_Volt;
            _lblVoltageFromToByVoltage.Text = Resources.SelectModuleDialog_lblVoltageFromToByVoltage;
            _lblVoltageMaxUnitByVoltage.Text = Resources.Unit_Volt;

            _lblCurrentByVoltage.Text = Resources.SelectModuleDialog_lblCurrentByVoltage + ":";
            _lblCurrentMinUnitByVoltage.Text = Resources.Unit_Ampere;
            _lblCurrentFromToByVoltage.Text = Resources.SelectModuleDialog_lblCurrentFromToByVoltage;
            _lblCurrentMaxUnitByVoltage.Text = Resources.Unit_Ampere;

            _lblModuleByVoltage.Text = Resources.SelectModuleDialog_lblModuleByVoltage + ":";

            // Uses the same sort as the by-series module view, so the blank module is also the
            // first row here whenever it is visible.
            _moduleByCurrentVoltageView = new DataView(_ds.Modules);
            _moduleByCurrentVoltageView.Sort = _ds.Modules.DivisionIdColumn.ColumnName + "," + _ds.Modules.NameColumn.ColumnName;

            // Each minimum and maximum gets its own view, so the two lists of a pair can be
            // filtered differently.
            _voltageMinView = new DataView(_ds.Voltages);
            _voltageMinView.Sort = _ds.Voltages.ValueColumn.ColumnName;
            _voltageMaxView = new DataView(_ds.Voltages);
            _voltageMaxView.Sort = _ds.Voltages.ValueColumn.ColumnName;
            _currentMinView = new DataView(_ds.Currents);
            _currentMinView.Sort = _ds.Currents.ValueColumn.ColumnName;
            _currentMaxView = new DataView(_ds.Currents);
            _currentMaxView.Sort = _ds.Currents.ValueColumn.ColumnName;

            _cboModuleByVoltage.DataSource = _moduleByCurrentVoltageView;
            _cboModuleByVoltage.DisplayMember = _ds.Modules.DisplayValueColumn.ColumnName;
            _cboModuleByVoltage.ValueMember = _ds.Modules.ModuleIdColumn.ColumnName;

            _chkEliminateNotRecommended.Text = Resources.SelectModuleDialog_chkEliminateNotRecommended;
            // Setting Checked may raise CheckedChanged. The handler returns at once because
            // _modules is still null at this point.
            _chkEliminateNotRecommended.Checked = AppEnvironments.IsEliminateNonRecommend;

            // _criteria is still unset, so this assignment does not run SetupModules.
            Modules = null;
            // Shows the by-series panel and hides the range panel.
            SelectionMode = ModuleSelectionMode.BySeries;
            DivisionId = EmptyDivisionId;
            SeriesId = EmptySeriesId;
            ModuleId = EmptyModuleId;
            CurrentMin = string.Empty;
            CurrentMax = string.Empty;
            VoltageMin = string.Empty;
            VoltageMax = string.Empty;
            ModuleIdByCurrentVoltage = string.Empty;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Setting Criteria rebuilds every list if Modules was already assigned. With the Modules
        /// setter, this means SetupModules runs on whichever of the two assignments comes second,
        /// in either order.
        /// </summary>
        public SelectModuleCriteria Criteria
        {
            get
            {
                return _criteria;
            }
            set
            {
                _criteria = value;
                if (_modules != null)
                {
                    SetupModules();
                }
            }
        }

        /// <summary>
        /// Runs SetupModules when Criteria is already set. That call replaces _modules with a list
        /// taken from AppEnvironments.ModuleData.Modules, so the getter then returns the filtered
        /// list.
        /// </summary>
        public IList<ModuleEntity> Modules
        {
            get
            {
                return _modules;
            }
            set
            {
                _modules = value;
                if (_criteria != null)
                {
                    SetupModules();
                }
            }
        }

        /// <summary>
        /// Rebuilds everything the dialog shows. Example: with only IncludeTwoInOneSegment set, a
        /// module whose Segment is TwoInOne returns true at the third check, while a SixInOne
        /// module falls through every check to return false.
        /// </summary>
        private void SetupModules()
        {
            // 指定されたモジュールに条件フィルタを適用
            _modules = AppEnvironments.ModuleData.Modules
                .Where((m) =>
                    {
                        // 条件
                        if (m.Segment == ModuleSegment.OneInOne && _criteria.IncludeOneInOneSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.OneInOneDiode && _criteria.IncludeOneInOneDiodeSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.TwoInOne && _criteria.IncludeTwoInOneSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.TwoInOneCCommon && _criteria.IncludeTwoInOneCCommonSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.TwoInOneECommon && _criteria.IncludeTwoInOneECommonSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.TwoInOneDiode && _criteria.IncludeTwoInOneDiodeSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.ChopperH_IGBT && _criteria.IncludeChopperH_IGBTSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.ChopperL_IGBT && _criteria.IncludeChopperL_IGBTSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.FourInOne && _criteria.IncludeFourInOneSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.FourInOneWithOneChopper && _criteria.IncludeFourInOneWithOneChopperSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.FourInOneWithTwoChopper && _criteria.IncludeFourInOneWithTwoChopperSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.FourInOneTtypeINV && _criteria.IncludeFourInOneTtypeINVSegment)
                        {
                            return true;
                        }
                        if (m.Segment == ModuleSegment.FourInOneTtypeACSW && _criteria.IncludeFourInOneTtypeACSWSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.SixInOne && _criteria.IncludeSixInOneSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.SevenInOne && _criteria.IncludeSevenInOneSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.CIB && _criteria.IncludeCIBSegment)
                        {
                            return true;
                        }

                        if (m.Segment == ModuleSegment.ChopperDSeparate && _criteria.IncludeChopperDSeparateSegment)
                        {
                            return true;
                        }
                        return false;
                    })
                .ToList();

            // The checkbox is read on every rebuild, so toggling it and calling SetupModules again
            // narrows or widens the list. Only modules whose BaseInfo.Deprecation equals 0 are
            // kept.
            if (_chkEliminateNotRecommended.Checked)
            {
                _modules = _modules.Where(m => m.BaseInfo.Deprecation == 0).ToList();
            }

            // Divisions and series are built from the Modules list, not the Modules table. So the
            // rows that FillModules deletes as duplicates do not take their division or series
            // with them.
            FillModules();
            FillDivisions();
            FillSeries();

            // Only the four range lists are rebuilt from the new table. The module views keep
            // their current RowFilters, and the selected ids are left unchanged.
            FilterCurrentMin();
            FilterCurrentMax();
            FilterVoltageMin();
            FilterVoltageMax();
        }

        /// <summary>
        /// 選択モードを取得または設定
        /// </summary>
        public ModuleSelectionMode SelectionMode
        {
            // Derives the mode from the radio buttons, so user clicks are reflected without a
            // separate field.
            get
            {
                if (_rdoBySeries.Checked)
                {
                    return ModuleSelectionMode.BySeries;
                }
                else if (_rdoByVoltage.Checked)
                {
                    return ModuleSelectionMode.ByVoltage;
                }
                else
                {
                    return ModuleSelectionMode.NotSet;
                }
            }
            set
            {
                // Maps each mode onto the radio buttons, then syncs panel visibility to the
                // resulting Checked states.
                switch (value)
                {
                    case ModuleSelectionMode.NotSet:
                        // Unchecks both buttons, which hides both panels below.
                        _rdoBySeries.Checked = false;
                        _rdoByVoltage.Checked = false;
                        break;

                    // Both radio buttons sit in _flpnlSelectionMode, so checking one unchecks the
                    // other. Only the chosen button needs setting.
                    case ModuleSelectionMode.BySeries:
                        _rdoBySeries.Checked = true;
                        break;

                    case ModuleSelectionMode.ByVoltage:
                        _rdoByVoltage.Checked = true;
                        break;

                    // Any value outside the three members throws, for example
                    // (ModuleSelectionMode)99.
                    default:
                        throw new InvalidEnumArgumentException("SelectionMode", (int)value, typeof(ModuleSelectionMode));
                }

                // The two panels occupy the same location. Exactly one shows in either selection
                // mode, and neither shows in NotSet.
                _tlpnlSeries.Visible = _rdoBySeries.Checked;
                _tlpnlVoltage.Visible = _rdoByVoltage.Checked;
            }
        }

        /// <summary>
        /// 選択されたディビジョン名を取得
        /// </summary>
        public string DivisionName
        {
            // Returns an empty string when the blank division is selected. Otherwise it returns
            // the Name of the matching Divisions row, which equals DivisionId because
            // CreateDivisionId returns the name unchanged.
            get
            {
                if (!IsDivisionSelected)
                {
                    return string.Empty;
                }

                return _ds.Divisions.FindByDivisionId(DivisionId).Name;
            }
        }

        /// <summary>
        /// 選択されたシリーズ名を取得
        /// </summary>
        public string SeriesName
        {
            get
            {
                if (!IsSeriesSelected)
                {
                    return string.Empty;
                }

                return _ds.Series.FindBySeriesId(SeriesId).Name;
            }
        }

        /// <summary>
        /// 選択されたモジュール名を取得
        /// </summary>
        public string ModuleName
        {
            // Reads the id of the active mode: ModuleId in by-series mode,
            // ModuleIdByCurrentVoltage otherwise. The two ids can point at different modules.
            get
            {
                if (!IsModuleSelected)
                {
                    return string.Empty;
                }

                if (_rdoBySeries.Checked)
                {
                    return _ds.Modules.FindByModuleId(ModuleId).Name;
                }
                else
                {
                    return _ds.Modules.FindByModuleId(ModuleIdByCurrentVoltage).Name;
                }
            }
            // Selects a module by its plain name in both modes. If several rows share the name,
            // the first one in table order wins; an unknown name leaves every selection untouched.
            set
            {
                var module = _ds.Modules
                    .OfType<SelectModuleDialogDataSet.ModulesRow>()
                    .Where(item => item.Name == value)
                    .FirstOrDefault();
                if (module == null)
                {
                    return;
                }

                // Division and series are set first, so their cascades have already filtered the
                // series and module lists when ModuleId is assigned.
                DivisionId = module.DivisionId;
                SeriesId = module.SeriesId;
                ModuleId = module.ModuleId;
                // The range-mode id gets the same module, so both modes start from it.
                // UpdateByModuleId then writes it into both module combo boxes.
                ModuleIdByCurrentVoltage = module.ModuleId;
            }
        }

        /// <summary>
        /// Private; it changes through the combo box, ModuleName, SetDivisionAndSeries, the Clear
        /// button and fallbacks in the filters. UpdateBySeriesId and UpdateByModuleId write
        /// DivisionId back, and the equality check ends that loop.
        /// </summary>
        private string DivisionId
        {
            get
            {
                return _divisionId;
            }
            // A repeated value returns before UpdateByDivisionId, so re-assigning the same
            // division never refilters.
            set
            {
                if (value == _divisionId)
                {
                    return;
                }

                _divisionId = value;
                UpdateByDivisionId();
            }
        }

        /// <summary>
        /// Same pattern as DivisionId. UpdateByModuleId writes this back when a module is picked in
        /// by-series mode.
        /// </summary>
        private string SeriesId
        {
            get
            {
                return _seriesId;
            }
            set
            {
                if (value == _seriesId)
                {
                    return;
                }

                _seriesId = value;
                UpdateBySeriesId();
            }
        }

        /// <summary>
        /// Same pattern. FilterModuleBySeries assigns this when the selected module leaves the
        /// view.
        /// </summary>
        private string ModuleId
        {
            get
            {
                return _moduleId;
            }
            set
            {
                if (value == _moduleId)
                {
                    return;
                }

                _moduleId = value;
                UpdateByModuleId();
            }
        }

        /// <summary>
        /// Setting it from code behaves like a user pick: the combo box text is updated, a
        /// conflicting maximum is cleared, and the other lists and the module list are refiltered.
        /// Null and empty are different values for the equality check, so switching between them
        /// runs the update once more.
        /// </summary>
        public string CurrentMin
        {
            get
            {
                return _currentMin;
            }
            set
            {
                if (value == _currentMin)
                {
                    return;
                }

                _currentMin = value;
                UpdateByCurrentMin();
            }
        }

        /// <summary>
        /// Mirror of CurrentMin for the upper current bound, driving UpdateByCurrentMax.
        /// </summary>
        public string CurrentMax
        {
            get
            {
                return _currentMax;
            }
            set
            {
                if (value == _currentMax)
                {
                    return;
                }

                _currentMax = value;
                UpdateByCurrentMax();
            }
        }

        /// <summary>
        /// Lower voltage bound with the same change-then-update pattern, driving
        /// UpdateByVoltageMin.
        /// </summary>
        public string VoltageMin
        {
            get
            {
                return _voltageMin;
            }
            set
            {
                if (value == _voltageMin)
                {
                    return;
                }

                _voltageMin = value;
                UpdateByVoltageMin();
            }
        }

        /// <summary>
        /// Upper voltage bound, driving UpdateByVoltageMax.
        /// </summary>
        public string VoltageMax
        {
            get
            {
                return _voltageMax;
            }
            set
            {
                if (value == _voltageMax)
                {
                    return;
                }

                _voltageMax = value;
                UpdateByVoltageMax();
            }
        }

        /// <summary>
        /// Filled by RemoveDuplicatedModuleFromDisplayedList with every module whose Name repeats
        /// an earlier one in Modules. The first occurrence of each name is not included.
        /// </summary>
        public List<ModuleEntity> DuplicatedModules
        {
            get;
            set;
        }

        /// <summary>
        /// Shares UpdateByModuleId with ModuleId, so a change to either id rewrites both module
        /// combo boxes.
        /// </summary>
        private string ModuleIdByCurrentVoltage
        {
            get
            {
                return _moduleIdByCurrentVoltage;
            }
            set
            {
                if (value == _moduleIdByCurrentVoltage)
                {
                    return;
                }

                _moduleIdByCurrentVoltage = value;
                UpdateByModuleId();
            }
        }

        /// <summary>
        /// True for any id other than the exact empty string.
        /// </summary>
        private bool IsDivisionSelected
        {
            get
            {
                return DivisionId != EmptyDivisionId;
            }
        }

        private bool IsSeriesSelected
        {
            get
            {
                return SeriesId != EmptySeriesId;
            }
        }

        /// <summary>
        /// Checks the id of the active mode only. A module picked in the other mode does not count.
        /// </summary>
        private bool IsModuleSelected
        {
            get
            {
                if (_rdoBySeries.Checked)
                {
                    return ModuleId != EmptyModuleId;
                }
                else
                {
                    return ModuleIdByCurrentVoltage != EmptyModuleId;
                }
            }
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// Wired only to _rdoBySeries. It still fires when the other button is picked, because that
        /// unchecks _rdoBySeries. Re-assigning SelectionMode leaves Checked as it is and only
        /// refreshes panel visibility.
        /// </summary>
        void SelectionModeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_rdoBySeries.Checked)
            {
                SelectionMode = ModuleSelectionMode.BySeries;
            }
            else if (_rdoByVoltage.Checked)
            {
                SelectionMode = ModuleSelectionMode.ByVoltage;
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user picks. The SelectedValue writes made in the
        /// UpdateBy* and Filter* methods therefore do not come back through these handlers.
        /// </summary>
        private void DivisionBySeriesComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            DivisionId = (string)_cboDivisionBySeries.SelectedValue;
        }

        private void SeriesBySeriesComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SeriesId = (string)_cboSeriesBySeries.SelectedValue;
        }

        private void ModuleBySeriesComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ModuleId = (string)_cboModuleBySeries.SelectedValue;
        }

        private void ModuleByVoltageComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ModuleIdByCurrentVoltage = (string)_cboModuleByVoltage.SelectedValue;
        }

        /// <summary>
        /// Compares text so the update runs only when the shown value differs. A null CurrentMin
        /// never equals the text, so the first pick after a clear always applies.
        /// </summary>
        private void CurrentMinComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!_cboCurrentMinByVoltage.Text.Equals(CurrentMin))
            {
                CurrentMin = _cboCurrentMinByVoltage.Text;
            }
        }

        private void CurrentMaxComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!_cboCurrentMaxByVoltage.Text.Equals(CurrentMax))
            {
                CurrentMax = _cboCurrentMaxByVoltage.Text;
            }
        }

        private void VoltageMinComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!_cboVoltageMinByVoltage.Text.Equals(VoltageMin))
            {
                VoltageMin = _cboVoltageMinByVoltage.Text;
            }
        }

        private void VoltageMaxComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!_cboVoltageMaxByVoltage.Text.Equals(VoltageMax))
            {
                VoltageMax = _cboVoltageMaxByVoltage.Text;
            }
        }

        /// <summary>
        /// Clears only the active mode. In range mode the bounds become null, which GetWhere* reads
        /// as 0 and decimal.MaxValue, and each setter refilters the lists before the module id is
        /// cleared.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            if (_rdoBySeries.Checked)
            {
                DivisionId = EmptyDivisionId;
                SeriesId = EmptySeriesId;
                ModuleId = EmptyModuleId;
            }
            else
            {
                // Null rather than empty: after a constructor-set empty string this still counts
                // as a change, so the update runs.
                CurrentMin = null;
                CurrentMax = null;
                VoltageMin = null;
                VoltageMax = null;
                ModuleIdByCurrentVoltage = EmptyModuleId;
            }
        }

        /// <summary>
        /// Refuses to close until the active mode has a non-blank module. The warning text comes
        /// from the resource key W0005.
        /// </summary>
        private void AcceptButton_Click(object sender, EventArgs e)
        {
            if (!IsModuleSelected)
            {
                MessageBoxWrapper.ShowWarning(this, AppEnvironments.AppTitle, ResourceUtility.GetMessage("W0005")); // モジュールを選択して下さい
                return;
            }

            // Copies the range combo box's value into ModuleIdByCurrentVoltage in either mode. It
            // runs after the check, so it has no effect on whether accepting is allowed.
            ModuleIdByCurrentVoltage = (string)_cboModuleByVoltage.SelectedValue;

            // Stores the checkbox as the new default and saves the settings, so the next dialog's
            // constructor starts with it. This happens only on accept.
            AppEnvironments.IsEliminateNonRecommend = _chkEliminateNotRecommended.Checked;
            AppSettings.Instance.Save();

            // For a dialog shown with ShowDialog, setting DialogResult closes it and reports OK to
            // the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes without touching the settings or DialogResult.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region リスト更新
        /// <summary>
        /// Refreshes every range list and the range module list, then selects the first division in
        /// _divisionView and refilters the by-series modules.
        /// </summary>
        private void UpdateByModules()
        {
            FilterCurrentMin();
            FilterCurrentMax();
            FilterVoltageMin();
            FilterVoltageMax();
            FilterModuleByCurrentVoltage();

            // 定格電流の値が変わると選択可能なディビジョンも変わるので１番目を選択
            DivisionId = ((SelectModuleDialogDataSet.DivisionsRow)_divisionView[0].Row).DivisionId;
            // 選択したディビジョンにあうシリーズ・モーションリストをフィルタ
            FilterModuleBySeries();
        }

        /// <summary>
        /// Guards on Modules because the constructor's initial assignments run before any data
        /// exists. Shows the id in the combo box, then narrows series to that division and modules
        /// to the division and series.
        /// </summary>
        private void UpdateByDivisionId()
        {
            if (Modules == null)
            {
                return;
            }

            _cboDivisionBySeries.SelectedValue = DivisionId;

            FilterSeries();
            FilterModuleBySeries();
        }

        /// <summary>
        /// A real series forces its own division, which re-runs UpdateByDivisionId and
        /// FilterSeries. The chosen series survives that filter because it belongs to the division.
        /// </summary>
        private void UpdateBySeriesId()
        {
            if (Modules == null)
            {
                return;
            }

            _cboSeriesBySeries.SelectedValue = SeriesId;

            if (IsSeriesSelected)
            {
                var sereis = _ds.Series.FindBySeriesId(SeriesId);
                DivisionId = sereis.DivisionId;
            }

            FilterModuleBySeries();
        }

        /// <summary>
        /// Both combo boxes are written whichever id changed.
        /// </summary>
        private void UpdateByModuleId()
        {
            if (Modules == null)
            {
                return;
            }
            _cboModuleBySeries.SelectedValue = ModuleId;
            _cboModuleByVoltage.SelectedValue = ModuleIdByCurrentVoltage;

            // Only in by-series mode does a chosen module pull its division and series along. In
            // range mode they stay as they were, and the blank module pulls nothing because it is
            // not counted as selected.
            if (IsModuleSelected)
            {
                if (_rdoBySeries.Checked)
                {
                    var module = _ds.Modules.FindByModuleId(ModuleId);

                    DivisionId = module.DivisionId;
                    SeriesId = module.SeriesId;
                }
            }
        }

        /// <summary>
        /// 指定されたCurrentMinから絞り込みを行う
        /// </summary>
        private void UpdateByCurrentMin()
        {
            if (Modules == null)
            {
                return;
            }

            _cboCurrentMinByVoltage.Text = CurrentMin;

            // A new minimum above a set maximum clears the maximum through its field, not the
            // property, so UpdateByCurrentMax is not triggered. Example: CurrentMax "100" and new
            // CurrentMin "150" give 150 > 100, so the max box and _currentMax become empty.
            if ( (!string.IsNullOrEmpty(CurrentMax)) && (GetWhereCurrentMin() > GetWhereCurrentMax()) )
            {
                _cboCurrentMaxByVoltage.Text = string.Empty;
                _currentMax = string.Empty;
            }

            // The minimum's own list is not rebuilt. The three lists it constrains are, so
            // FilterCurrentMax now offers only currents at or above the new minimum.
            FilterCurrentMax();
            FilterVoltageMin();
            FilterVoltageMax();
            FilterModuleByCurrentVoltage();
        }

        /// <summary>
        /// Mirror of UpdateByCurrentMin: a set minimum above the new maximum is cleared through its
        /// field, then the minimum list, both voltage lists and the module list are refiltered.
        /// </summary>
        private void UpdateByCurrentMax()
        {
            if (Modules == null)
            {
                return;
            }

            _cboCurrentMaxByVoltage.Text = CurrentMax;

            if ( (!string.IsNullOrEmpty(CurrentMin)) && (GetWhereCurrentMin() > GetWhereCurrentMax()) )
            {
                _cboCurrentMinByVoltage.Text = string.Empty;
                _currentMin = string.Empty;
            }

            FilterCurrentMin();
            FilterVoltageMin();
            FilterVoltageMax();
            FilterModuleByCurrentVoltage();
        }

        /// <summary>
        /// Voltage counterpart of UpdateByCurrentMin. A conflicting maximum is cleared, and every
        /// list except the voltage minimum's own is refiltered.
        /// </summary>
        private void UpdateByVoltageMin()
        {
            if (Modules == null)
            {
                return;
            }

            _cboVoltageMinByVoltage.Text = VoltageMin;

            if ( (!string.IsNullOrEmpty(VoltageMax)) && (GetWhereVoltageMin() > GetWhereVoltageMax()) )
            {
                _cboVoltageMaxByVoltage.Text = string.Empty;
                _voltageMax = string.Empty;
            }

            FilterCurrentMin();
            FilterCurrentMax();
            FilterVoltageMax();
            FilterModuleByCurrentVoltage();
        }

        /// <summary>
        /// Voltage counterpart of UpdateByCurrentMax.
        /// </summary>
        private void UpdateByVoltageMax()
        {
            if (Modules == null)
            {
                return;
            }

            _cboVoltageMaxByVoltage.Text = VoltageMax;

            if ( (!string.IsNullOrEmpty(VoltageMin)) && (GetWhereVoltageMin() > GetWhereVoltageMax()) )
            {
                _cboVoltageMinByVoltage.Text = string.Empty;
                _voltageMin = string.Empty;
            }

            FilterCurrentMin();
            FilterCurrentMax();
            FilterVoltageMin();
            FilterModuleByCurrentVoltage();
        }

        #endregion

        #region フィルタ処理

        /// <summary>
        /// ディビジョンをフィルタ
        /// </summary>
        private void FilterDivision()
        {
            // Builds a filter from an empty node plus an Or node on the blank DivisionId. If the
            // selected division drops out of the view, the first visible division is selected
            // instead.
            var builder = new FilterBuilder();

            // 指定値の絞込み
            {
                FilterNode node = new FilterNode();
                builder.Node.ChildNodes.Add(node);
            }

            // 空のディビジョン
            {
                FilterNode node = new FilterNode(FilterNodeOperator.Or, "{0} = '{1}'", _ds.Divisions.DivisionIdColumn.ColumnName, EmptyDivisionId);
                builder.Node.ChildNodes.Add(node);
            }

            _divisionView.RowFilter = builder.ToString();

            // フィルタの結果、選択していた項目が消えたら移動
            if ( !_divisionView.OfType<DataRowView>().Where(item => ((SelectModuleDialogDataSet.DivisionsRow)item.Row).DivisionId == DivisionId).Any() )
            {
                DivisionId = ((SelectModuleDialogDataSet.DivisionsRow)_divisionView[0].Row).DivisionId;
            }

            _cboDivisionBySeries.SelectedValue = DivisionId;
        }

        /// <summary>
        /// シリーズをフィルタ
        /// </summary>
        private void FilterSeries()
        {
            // With no division chosen, nothing is added to the nested node and no Or node is
            // added. With a division chosen, the list shows that division's series plus the blank
            // series.
            var builder = new FilterBuilder();

            // 指定値の絞込み
            {
                FilterNode nodeFilter = new FilterNode();
                builder.Node.ChildNodes.Add(nodeFilter);

                // ディビジョン
                if (IsDivisionSelected)
                {
                    // Single quotes are doubled because the id sits inside a quoted literal of a
                    // DataView filter expression. A division named A'B becomes 'A''B'.
                    FilterNode node = new FilterNode(FilterNodeOperator.And, "{0} = '{1}'", _ds.Series.DivisionIdColumn.ColumnName, DivisionId.Replace("'", "''"));
                    nodeFilter.ChildNodes.Add(node);

                    // 空のシリーズ
                    FilterNode nodeEmpty = new FilterNode(FilterNodeOperator.Or, "{0} = '{1}'", _ds.Series.SeriesIdColumn.ColumnName, EmptySeriesId);
                    builder.Node.ChildNodes.Add(nodeEmpty);
                }
            }

            // Applying RowFilter changes only what the combo box lists; the Series table keeps
            // every row.
            _seriesView.RowFilter = builder.ToString();

            // フィルタの結果、選択していた項目が消えたら移動
            if ( !_seriesView.OfType<DataRowView>().Where(item => ((SelectModuleDialogDataSet.SeriesRow)item.Row).SeriesId == SeriesId).Any() )
            {
                // Falls back to the first visible row. With the view sorted by Name, that is the
                // blank series whenever it is visible. Assigning SeriesId re-enters
                // UpdateBySeriesId.
                SeriesId = ((SelectModuleDialogDataSet.SeriesRow)_seriesView[0].Row).SeriesId;
            }

            _cboSeriesBySeries.SelectedValue = SeriesId;
        }

        /// <summary>
        /// モジュールをフィルタ
        /// </summary>
        private void FilterModuleBySeries()
        {
            var builder = new FilterBuilder();

            // 指定値の絞込み
            {
                FilterNode nodeFilter = new FilterNode();
                builder.Node.ChildNodes.Add(nodeFilter);

                // ディビジョン
                if (IsDivisionSelected)
                {
                    // Division and series conditions use quote doubling, as in FilterSeries, and
                    // are added independently, so either one alone narrows the list.
                    FilterNode node = new FilterNode(FilterNodeOperator.And, "{0} = '{1}'", _ds.Modules.DivisionIdColumn.ColumnName, DivisionId.Replace("'", "''"));
                    nodeFilter.ChildNodes.Add(node);
                }
                // シリーズ
                if (IsSeriesSelected)
                {
                    FilterNode node = new FilterNode(FilterNodeOperator.And, "{0} = '{1}'", _ds.Modules.SeriesIdColumn.ColumnName, SeriesId.Replace("'", "''"));
                    nodeFilter.ChildNodes.Add(node);
                }

                // The blank module is added as an Or alternative only when at least one of
                // division or series is chosen.
                if (IsDivisionSelected || IsSeriesSelected)
                {
                    // 空のモジュール
                    FilterNode node = new FilterNode(FilterNodeOperator.Or, "{0} = '{1}'", _ds.Modules.ModuleIdColumn.ColumnName, EmptyModuleId);
                    builder.Node.ChildNodes.Add(node);
                }
            }

            // Filters the by-series module view only; the range view over the same table keeps its
            // own filter.
            _moduleBySeriesView.RowFilter = builder.ToString();

            // フィルタの結果、選択していた項目が消えたら移動
            if ( !_moduleBySeriesView.OfType<DataRowView>().Where(item => ((SelectModuleDialogDataSet.ModulesRow)item.Row).ModuleId == ModuleId).Any() )
            {
                // Falls back to the first visible row, which is the blank module when it passes
                // the filter. Setting ModuleId runs UpdateByModuleId, which may write DivisionId
                // and SeriesId back in by-series mode.
                ModuleId = ((SelectModuleDialogDataSet.ModulesRow)_moduleBySeriesView[0].Row).ModuleId;
            }

            _cboModuleBySeries.SelectedValue = ModuleId;
        }

        /// <summary>
        /// An empty or null bound becomes 0 for a minimum and decimal.MaxValue for a maximum,
        /// leaving that side open. For example, CurrentMin null with CurrentMax "300" gives the
        /// range 0 to 300. Other text goes through decimal.Parse with the current culture, which
        /// throws FormatException if the text is not a number.
        /// </summary>
        private decimal GetWhereCurrentMin()
        {
            if (string.IsNullOrEmpty(CurrentMin))
            {
                return 0;
            }
            return decimal.Parse(CurrentMin);
        }

        private decimal GetWhereCurrentMax()
        {
            if (string.IsNullOrEmpty(CurrentMax))
            {
                return decimal.MaxValue;
            }
            return decimal.Parse(CurrentMax);
        }

        /// <summary>
        /// Voltage bounds use the same 0 and decimal.MaxValue defaults as the current bounds.
        /// </summary>
        private decimal GetWhereVoltageMin()
        {
            if (string.IsNullOrEmpty(VoltageMin))
            {
                return 0;
            }
            return decimal.Parse(VoltageMin);
        }

        private decimal GetWhereVoltageMax()
        {
            if (string.IsNullOrEmpty(VoltageMax))
            {
                return decimal.MaxValue;
            }
            return decimal.Parse(VoltageMax);
        }

        /// <summary>
        /// 定格電流(MIN)をフィルタ
        /// </summary>
        private void FilterCurrentMin()
        {
            // The old view is disposed before a new one replaces it, and the combo box is rebound
            // below.
            _currentMinView.Dispose();

            // Candidate minimums are the distinct Current values of modules that meet the other
            // three bounds: current at or below the maximum, and voltage inside the voltage range
            // unless the module has none. The minimum itself is not applied, so every lower choice
            // stays listed. Example: currents 100, 200 and 300 with CurrentMax "200" give 100 and
            // 200.
            var filteredModules = _ds.Modules
                .Where(t =>
                    {
                        if (t.IsCurrentNull())
                        {
                            return false;
                        }

                        return GetWhereCurrentMax().CompareTo(t.Current) >= 0
                            && (t.IsVoltageNull()
                                || (GetWhereVoltageMin().CompareTo(t.Voltage) <= 0 && GetWhereVoltageMax().CompareTo(t.Voltage) >= 0));
                    })
                .Select(t => t.Current);
            var currents = filteredModules.Distinct();

            // A fresh table whose first row has a null Value supplies the blank choice. Sorting
            // the view by Value puts that null row ahead of the numbers.
            var currentsTable = new SelectModuleDialogDataSet.CurrentsDataTable();
            {
                var newRow = currentsTable.NewCurrentsRow();
                newRow.SetValueNull();
                currentsTable.AddCurrentsRow(newRow);
            }
            foreach (var current in currents)
            {
                var newRow = currentsTable.NewCurrentsRow();
                newRow.Value = current;
                currentsTable.AddCurrentsRow(newRow);
            }

            // 絞込み対象リストの更新
            _currentMinView = new DataView(currentsTable);
            _currentMinView.Sort = currentsTable.ValueColumn.ColumnName;

            // Rebinding DataSource replaces the items, so the stored text is applied again below.
            _cboCurrentMinByVoltage.DataSource = _currentMinView;
            _cboCurrentMinByVoltage.DisplayMember = currentsTable.ValueColumn.ColumnName;
            _cboCurrentMinByVoltage.ValueMember = currentsTable.ValueColumn.ColumnName;

            // 選択値の絞込み
            if (GetWhereCurrentMin() > GetWhereCurrentMax())
            {
                // On conflicting bounds only the field is cleared. This bypasses CurrentMin's
                // setter and its cascade and leaves the combo box text as set by the rebind.
                _currentMin = string.Empty;
            }
            else
            {
                _cboCurrentMinByVoltage.Text = _currentMin;
            }
        }

        /// <summary>
        /// 定格電流(MAX)をフィルタ
        /// </summary>
        private void FilterCurrentMax()
        {
            // Same rebuild as FilterCurrentMin for the maximum list.
            _currentMaxView.Dispose();

            var filteredModules = _ds.Modules
                .Where(t =>
                    {
                        if (t.IsCurrentNull())
                        {
                            return false;
                        }

                        // Keeps currents at or above the minimum, so every higher choice stays
                        // listed. Example: currents 100, 200 and 300 with CurrentMin "200" give
                        // 200 and 300.
                        return GetWhereCurrentMin().CompareTo(t.Current) <= 0
                            && (t.IsVoltageNull()
                                || (GetWhereVoltageMin().CompareTo(t.Voltage) <= 0 && GetWhereVoltageMax().CompareTo(t.Voltage) >= 0));
                    })
                .Select(t => t.Current);
            var currents = filteredModules.Distinct();

            var currentsTable = new SelectModuleDialogDataSet.CurrentsDataTable();
            {
                var newRow = currentsTable.NewCurrentsRow();
                newRow.SetValueNull();
                currentsTable.AddCurrentsRow(newRow);
            }
            foreach (var current in currents)
            {
                var newRow = currentsTable.NewCurrentsRow();
                newRow.Value = current;
                currentsTable.AddCurrentsRow(newRow);
            }

            // 絞込み対象リストの更新
            _currentMaxView = new DataView(currentsTable);
            _currentMaxView.Sort = currentsTable.ValueColumn.ColumnName;

            _cboCurrentMaxByVoltage.DataSource = _currentMaxView;
            _cboCurrentMaxByVoltage.DisplayMember = currentsTable.ValueColumn.ColumnName;
            _cboCurrentMaxByVoltage.ValueMember = currentsTable.ValueColumn.ColumnName;

            // 選択値の絞込み
            if (GetWhereCurrentMin() > GetWhereCurrentMax())
            {
                _currentMax = string.Empty;
            }
            else
            {
                _cboCurrentMaxByVoltage.Text = _currentMax;
            }
        }

        /// <summary>
        /// 定格電圧(MIN)をフィルタ
        /// </summary>
        private void FilterVoltageMin()
        {
            // Voltage counterpart of FilterCurrentMin. A module needs a voltage; its current
            // bounds apply only when it has a current.
            _voltageMinView.Dispose();

            var filteredModules = _ds.Modules
                .Where(t =>
                    {
                        if (t.IsVoltageNull())
                        {
                            return false;
                        }

                        // Voltages at or below the maximum, inside the current range unless the
                        // module has no current.
                        return GetWhereVoltageMax().CompareTo(t.Voltage) >= 0
                            && (t.IsCurrentNull()
                                || (GetWhereCurrentMin().CompareTo(t.Current) <= 0 && GetWhereCurrentMax().CompareTo(t.Current) >= 0));
                    })
                .Select(t => t.Voltage);
            var voltages = filteredModules.Distinct();

            // Voltage values are stored in a CurrentsDataTable, reusing its single Value column.
            var voltagesTable = new SelectModuleDialogDataSet.CurrentsDataTable();
            {
                var newRow = voltagesTable.NewCurrentsRow();
                newRow.SetValueNull();
                voltagesTable.AddCurrentsRow(newRow);
            }
            foreach (var voltage in voltages)
            {
                var newRow = voltagesTable.NewCurrentsRow();
                newRow.Value = voltage;
                voltagesTable.AddCurrentsRow(newRow);
            }

            // 絞込み対象リストの更新
            _voltageMinView = new DataView(voltagesTable);
            _voltageMinView.Sort = voltagesTable.ValueColumn.ColumnName;

            _cboVoltageMinByVoltage.DataSource = _voltageMinView;
            _cboVoltageMinByVoltage.DisplayMember = voltagesTable.ValueColumn.ColumnName;
            _cboVoltageMinByVoltage.ValueMember = voltagesTable.ValueColumn.ColumnName;

            // 選択値の絞込み
            if (GetWhereVoltageMin() > GetWhereVoltageMax())
            {
                _voltageMin = string.Empty;
            }
            else
            {
                _cboVoltageMinByVoltage.Text = _voltageMin;
            }
        }

        /// <summary>
        /// 定格電圧(MAX)をフィルタ
        /// </summary>
        private void FilterVoltageMax()
        {
            // Voltage counterpart of FilterCurrentMax.
            _voltageMaxView.Dispose();

            var filteredModules = _ds.Modules
                .Where(t =>
                    {
                        if (t.IsVoltageNull())
                        {
                            return false;
                        }

                        // Voltages at or above the minimum, with the same current-range condition
                        // as FilterVoltageMin.
                        return GetWhereVoltageMin().CompareTo(t.Voltage) <= 0
                            && (t.IsCurrentNull()
                                || (GetWhereCurrentMin().CompareTo(t.Current) <= 0 && GetWhereCurrentMax().CompareTo(t.Current) >= 0));
                    })
                .Select(t => t.Voltage);
            var voltages = filteredModules.Distinct();

            var voltagesTable = new SelectModuleDialogDataSet.CurrentsDataTable();
            {
                var newRow = voltagesTable.NewCurrentsRow();
                newRow.SetValueNull();
                voltagesTable.AddCurrentsRow(newRow);
            }
            foreach (var voltage in voltages)
            {
                var newRow = voltagesTable.NewCurrentsRow();
                newRow.Value = voltage;
                voltagesTable.AddCurrentsRow(newRow);
            }

            // 絞込み対象リストの更新
            _voltageMaxView = new DataView(voltagesTable);
            _voltageMaxView.Sort = voltagesTable.ValueColumn.ColumnName;

            _cboVoltageMaxByVoltage.DataSource = _voltageMaxView;
            _cboVoltageMaxByVoltage.DisplayMember = voltagesTable.ValueColumn.ColumnName;
            _cboVoltageMaxByVoltage.ValueMember = voltagesTable.ValueColumn.ColumnName;

            // 選択値の絞込み
            if (GetWhereVoltageMin() > GetWhereVoltageMax())
            {
                _voltageMax = string.Empty;
            }
            else
            {
                _cboVoltageMaxByVoltage.Text = _voltageMax;
            }
        }

        /// <summary>
        /// 指定された電圧電流で絞込み
        /// </summary>
        private void FilterModuleByCurrentVoltage()
        {
            // Narrows the range-mode module list to the chosen current and voltage bounds.
            var builder = new FilterBuilder();

            // 指定値の絞込み
            {
                FilterNode nodeFilter = new FilterNode();
                builder.Node.ChildNodes.Add(nodeFilter);

                // 定格電流
                if (!string.IsNullOrEmpty(CurrentMin))
                {
                    // Bounds go into the expression as raw numbers without quotes, so the
                    // comparison is numeric. A CurrentMin of "150" produces the current column
                    // name followed by >= 150.
                    FilterNode node = new FilterNode(FilterNodeOperator.And, "{0} >= {1}", _ds.Modules.CurrentColumn.ColumnName, CurrentMin);
                    builder.Node.ChildNodes.Add(node);
                }
                if (!string.IsNullOrEmpty(CurrentMax))
                {
                    FilterNode node = new FilterNode(FilterNodeOperator.And, "{0} <= {1}", _ds.Modules.CurrentColumn.ColumnName, CurrentMax);
                    builder.Node.ChildNodes.Add(node);
                }

                // 定格電圧
                if (!string.IsNullOrEmpty(VoltageMin))
                {
                    FilterNode node = new FilterNode(FilterNodeOperator.And, "{0} >= {1}", _ds.Modules.VoltageColumn.ColumnName, VoltageMin);
                    builder.Node.ChildNodes.Add(node);
                }
                if (!string.IsNullOrEmpty(VoltageMax))
                {
                    FilterNode node = new FilterNode(FilterNodeOperator.And, "{0} <= {1}", _ds.Modules.VoltageColumn.ColumnName, VoltageMax);
                    builder.Node.ChildNodes.Add(node);
                }

                // The blank-module Or node is added only when some bound produced filter text.
                // With no bounds, RowFilter becomes empty and the view shows every row.
                if (builder.ToString().Length > 0)
                {
                    // 空のモジュール
                    FilterNode nodeEmpty = new FilterNode(FilterNodeOperator.Or, "{0} = '{1}'", _ds.Modules.ModuleIdColumn.ColumnName, EmptyModuleId);
                    builder.Node.ChildNodes.Add(nodeEmpty);
                }
            }

            _moduleByCurrentVoltageView.RowFilter = builder.ToString();

            // フィルタの結果、選択していた項目が消えたら移動
            if ( !_moduleByCurrentVoltageView.OfType<DataRowView>().Where(item => ((SelectModuleDialogDataSet.ModulesRow)item.Row).ModuleId == ModuleIdByCurrentVoltage).Any() )
            {
                // Falls back to the first visible row, which is the blank module whenever it
                // passes the filter. The assignment re-enters UpdateByModuleId.
                ModuleIdByCurrentVoltage = ((SelectModuleDialogDataSet.ModulesRow)_moduleByCurrentVoltageView[0].Row).ModuleId;
            }

            _cboModuleByVoltage.SelectedValue = ModuleIdByCurrentVoltage;
        }

        #endregion

        #region モジュール情報操作

        /// <summary>
        /// DataSetにディビジョン一式をセットする
        /// </summary>
        private void FillDivisions()
        {
            // Clears the table and adds the blank row first, so the blank division exists before
            // any filter or fallback reads index 0.
            _ds.Divisions.Clear();

            // 空のディビジョン
            {
                SelectModuleDialogDataSet.DivisionsRow row = _ds.Divisions.NewDivisionsRow();
                row.DivisionId = EmptyDivisionId;
                row.Name = string.Empty;
                _ds.Divisions.AddDivisionsRow(row);
            }

            // Each division name is added only once: the id is the name, and FindByDivisionId is
            // checked before adding.
            foreach (var division in Modules.Select(m => m.OwningSeries.OwningDivision))
            {
                string divisionId = CreateDivisionId(division.Name);
                _ds.Divisions.FindByDivisionId(divisionId);
                if (_ds.Divisions.FindByDivisionId(divisionId) == null)
                {
                    SelectModuleDialogDataSet.DivisionsRow row = _ds.Divisions.NewDivisionsRow();
                    row.DivisionId = divisionId;
                    row.Name = division.Name;
                    _ds.Divisions.AddDivisionsRow(row);
                }
            }
        }

        /// <summary>
        /// DataSetにシリーズ一式をセットする
        /// </summary>
        private void FillSeries()
        {
            // The blank series belongs to the blank division. Filtering by a real division drops
            // it unless the Or node in FilterSeries lets it back in.
            _ds.Series.Clear();

            // 空のシリーズ
            {
                SelectModuleDialogDataSet.SeriesRow row = _ds.Series.NewSeriesRow();
                row.SeriesId = EmptySeriesId;
                row.Name = string.Empty;
                row.DivisionId = EmptyDivisionId;
                _ds.Series.AddSeriesRow(row);
            }

            foreach (var division in Modules.Select(m => m.OwningSeries))
            {
                // The series id joins the division and series names, so division "D" and series
                // "S" give "D_S". Equal series names under two divisions stay separate rows.
                string seriesId = CreateSeriesId(division.OwningDivision.Name, division.Name);
                if (_ds.Series.FindBySeriesId(seriesId) == null)
                {
                    SelectModuleDialogDataSet.SeriesRow row = _ds.Series.NewSeriesRow();
                    row.SeriesId = seriesId;
                    // Links each series row to its division so FilterSeries and UpdateBySeriesId
                    // can match them.
                    row.DivisionId = CreateDivisionId(division.OwningDivision.Name);
                    row.Name = division.Name;
                    _ds.Series.AddSeriesRow(row);
                }
            }
        }

        /// <summary>
        /// DataSetにモジュール一式をセットする
        /// </summary>
        private void FillModules()
        {
            // Rebuilds the Modules table from Modules, blank row first, then removes rows that
            // repeat a name.
            _ds.Modules.Clear();

            // 空のモジュール
            {
                SelectModuleDialogDataSet.ModulesRow row = _ds.Modules.NewModulesRow();
                row.ModuleId = EmptyModuleId;
                row.SeriesId = EmptySeriesId;
                row.DivisionId = EmptyDivisionId;
                row.Name = string.Empty;
                row.DisplayValue = string.Empty;
                _ds.Modules.AddModulesRow(row);
            }

            // Ids already added. List.Contains is a linear search, so each check scans every
            // earlier id.
            List<string> moduleNames = new List<string>();

            foreach (var module in Modules)
            {

                SelectModuleDialogDataSet.ModulesRow row = _ds.Modules.NewModulesRow();
                // Module id "D_S_M" for division D, series S and module M. Two modules with the
                // same three names produce the same id.
                row.ModuleId = CreateModuleId(module.OwningSeries.OwningDivision.Name, module.OwningSeries.Name, module.Name);
                row.SeriesId = CreateSeriesId(module.OwningSeries.OwningDivision.Name, module.OwningSeries.Name);
                row.DivisionId = CreateDivisionId(module.OwningSeries.OwningDivision.Name);
                row.Name = module.Name;
                // The display text shown by both module combo boxes prefixes the division, for
                // example "D: M".
                row.DisplayValue = string.Format("{0}: {1}", module.OwningSeries.OwningDivision.Name, module.Name);
                // These two values feed every range filter: IcpMaxValue as the current and
                // RatedVoltageValue as the voltage.
                row.Current = module.BaseInfo.IcpMaxValue;
                row.Voltage = module.BaseInfo.RatedVoltageValue;

                if (!moduleNames.Contains(row.ModuleId))
                {
                    _ds.Modules.AddModulesRow(row);
                    moduleNames.Add(row.ModuleId);
                }
                else
                {
                    // Moduleの名称がかぶると表示上ComboBoxに追加できないので一意な文字を足す
                    row.ModuleId = row.ModuleId + "_" + Guid.NewGuid().ToString();
                    // The suffix is random, so such a row's id changes on every SetupModules run
                    // and cannot be rebuilt from names.
                    _ds.Modules.AddModulesRow(row);
                }
            }

            // Runs after every row is added. It deletes rows through _moduleBySeriesView, which
            // takes them out of _ds.Modules and therefore out of the range-mode list as well.
            RemoveDuplicatedModuleFromDisplayedList();
        }

        /// <summary>
        /// DataSetから型番が同じ物を除く
        /// </summary>
        private void RemoveDuplicatedModuleFromDisplayedList()
        {
            // First pass over Modules: a module whose Name was already seen goes to
            // DuplicatedModules. Names are compared exactly, ignoring division and series.
            List<string> moduleNamesByBaseInfo = new List<string>();
            List<ModuleEntity> duplicatedModules = new List<ModuleEntity>();
            foreach (var module in Modules)
            {
                if (!moduleNamesByBaseInfo.Contains(module.Name))
                {
                    moduleNamesByBaseInfo.Add(module.Name);
                }
                else
                {
                    duplicatedModules.Add(module);
                }
            }
            DuplicatedModules = duplicatedModules;

            // DataSet内モジュールのtableを型数から取得
            // 重複を探すように'i'を入れていく
            moduleNamesByBaseInfo.Clear();
            // Second pass over the by-series view, reusing the cleared name list to find rows to
            // delete.
            List<int> removeIndexes = new List<int>();
            {
                int i = 0;
                // Walks the view in its current sort and filter. Each row's value at column index
                // 3 is compared with those seen before, and the position of every repeat is
                // recorded.
                foreach (var module in _moduleBySeriesView)
                {
                    var moduleName = ((DataRowView)module).Row.ItemArray[3].ToString();
                    if (!moduleNamesByBaseInfo.Contains(moduleName))
                    {
                        moduleNamesByBaseInfo.Add(moduleName);
                    }
                    else
                    {
                        removeIndexes.Add(i);
                    }
                    i++;
                }
            }

            removeIndexes.Reverse(); // 後ろから掃除して下さい
            // Deleting by position shifts later rows up, so deleting from the highest index down
            // keeps each stored index on its intended row. Example: recorded indexes 2 and 5 are
            // deleted as 5, then 2.
            foreach (int removeIndex in removeIndexes)
            {
                // The rows were added since the table was cleared, so deleting them removes them
                // from the table entirely.
                _moduleBySeriesView.Delete(removeIndex);
            }
        }

        /// <summary>
        /// The division id is the division name itself. Series and module ids build on it with "_"
        /// separators.
        /// </summary>
        private string CreateDivisionId(string divisionName)
        {
            return divisionName;
        }

        private string CreateSeriesId(string divisionName, string seriesName)
        {
            return CreateDivisionId(divisionName) + "_" + seriesName;
        }

        private string CreateModuleId( string divisionName, string seriesName, string moduleName)
        {
            return CreateSeriesId( divisionName, seriesName) + "_" + moduleName;
        }

        #endregion

        /// <summary>
        /// 指定されたディビジョン、シリーズを選択する
        /// </summary>
        public void SetDivisionAndSeries(string divisionName, string seriesName)
        {
            // ディビジョンの選択
            string divisionId = null;
            // Searches only the rows visible in _divisionView, in sort order, and takes the first
            // one whose Name matches.
            for (int i = 0; i < _divisionView.Count; i++)
            {
                SelectModuleDialogDataSet.DivisionsRow row = (SelectModuleDialogDataSet.DivisionsRow)_divisionView[i].Row;
                if (row.Name == divisionName)
                {
                    divisionId = row.DivisionId;
                    break;
                }
            }
            if (divisionId != null)
            {
                DivisionId = divisionId;
            }
            else
            {
                // An unknown division clears the division and returns without touching the series.
                DivisionId = EmptyDivisionId;
                return;
            }

            // シリーズの選択
            string seriesId = null;
            // Series must match on both division id and name, among the rows left visible after
            // the division assignment above narrowed _seriesView.
            for (int i = 0; i < _seriesView.Count; i++)
            {
                SelectModuleDialogDataSet.SeriesRow row = (SelectModuleDialogDataSet.SeriesRow)_seriesView[i].Row;
                if (row.DivisionId == divisionId && row.Name == seriesName)
                {
                    seriesId = row.SeriesId;
                    break;
                }
            }
            if (seriesId != null)
            {
                SeriesId = seriesId;
            }
            else
            {
                // An unknown series falls back to the blank series and keeps the division.
                SeriesId = EmptySeriesId;
            }
        }

        /// <summary>
        /// 指定されたディビジョン、シリーズ、モジュールを選択する
        /// </summary>
        public void SelectModule(string divisionName, string seriesName, string moduleName)
        {
            // Throws ArgumentNullException for any null name, then ArgumentException when no
            // Divisions row has the name or no Series row with the name belongs to that division.
            // These lookups use the tables, not the filtered views.
            if (divisionName == null)
            {
                throw new ArgumentNullException("divisionName");
            }

            if (seriesName == null)
            {
                throw new ArgumentNullException("seriesName");
            }

            if (moduleName == null)
            {
                throw new ArgumentNullException("moduleName");
            }

            // ディビジョンを検索
            string divisionId = _ds.Divisions.OfType<SelectModuleDialogDataSet.DivisionsRow>().Where(item => item.Name == divisionName).Select(item => item.DivisionId).FirstOrDefault();
            if (divisionId == null)
            {
                throw new ArgumentException("ディビジョンが存在しません。", "divisionName");
            }

            // シリーズを検索
            string seriesId = _ds.Series.OfType<SelectModuleDialogDataSet.SeriesRow>().Where(item => item.DivisionId == divisionId && item.Name == seriesName).Select(item => item.SeriesId).FirstOrDefault();
            if (seriesId == null)
            {
                throw new ArgumentException("シリーズが存在しません。", "seriesName");
            }
        }

        /// <summary>
        /// Widens the drop-down to 11 pixels per character of the longest DisplayValue; a longest
        /// entry of 30 characters gives 330. Each item is cast to a Modules row, and in
        /// InitializeComponent the handler is wired only to the two module combo boxes.
        /// </summary>
        private void DropDownOpened(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBox;

            // An empty list leaves the width unchanged.
            if(comboBox.Items.Count == 0) return;

            int maxLen = 0;
            foreach(var item in comboBox.Items)
            {
                maxLen = Math.Max((((item as DataRowView).Row) as SelectModuleDialogDataSet.ModulesRow).DisplayValue.Length, maxLen);
            }

            // If every entry is empty, for example only the blank module is listed, the width also
            // stays as it was.
            if(maxLen > 0)
            {
                comboBox.DropDownWidth = maxLen * 11;
            }
        }

        /// <summary>
        /// Clears both modes' selections before rebuilding, then runs SetupModules with the new
        /// checkbox state.
        /// </summary>
        private void _chkEliminateNotRecommended_CheckedChanged(object sender, EventArgs e)
        {
            // Returns while Modules is unset, which covers the Checked assignment in the
            // constructor.
            if (_modules == null)
            {
                return;
            }

            // コンボボックスの値をクリア
            DivisionId = EmptyDivisionId;
            // Each assignment goes through its setter, so the dependent lists are refiltered
            // against the old data before the rebuild.
            SeriesId = EmptySeriesId;
            ModuleId = EmptyModuleId;
            CurrentMin = null;
            CurrentMax = null;
            VoltageMin = null;
            VoltageMax = null;
            ModuleIdByCurrentVoltage = EmptyModuleId;

            // リストの再選定
            _chkEliminateNotRecommended.Enabled = false;
            // The checkbox is disabled for the duration of the rebuild and re-enabled once
            // SetupModules returns.
            SetupModules();
            _chkEliminateNotRecommended.Enabled = true;
        }

        #region Windows フォーム デザイナ

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called with disposing set to true, then
            // lets BaseForm release the rest.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            _ds = new SelectModuleDialogDataSet();
            this._btnAccept = new System.Windows.Forms.Button();
            this._flpnlSelectionMode = new System.Windows.Forms.FlowLayoutPanel();
            this._rdoBySeries = new System.Windows.Forms.RadioButton();
            this._rdoByVoltage = new System.Windows.Forms.RadioButton();
            this._tlpnlVoltage = new System.Windows.Forms.TableLayoutPanel();
            this._lblCurrentMaxUnitByVoltage = new System.Windows.Forms.Label();
            this._lblVoltageFromToByVoltage = new System.Windows.Forms.Label();
            this._lblCurrentMinUnitByVoltage = new System.Windows.Forms.Label();
            this._cboCurrentMinByVoltage = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericComboBox();
            this._cboCurrentMaxByVoltage = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericComboBox();
            this._lblCurrentByVoltage = new System.Windows.Forms.Label();
            this._cboModuleByVoltage = new System.Windows.Forms.ComboBox();
            this._lblModuleByVoltage = new System.Windows.Forms.Label();
            this._lblVoltageByVoltage = new System.Windows.Forms.Label();
            this._cboVoltageMinByVoltage = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericComboBox();
            this._lblVoltageMinUnitByVoltage = new System.Windows.Forms.Label();
            this._lblCurrentFromToByVoltage = new System.Windows.Forms.Label();
            this._cboVoltageMaxByVoltage = new Jp.Co.GalleRex.PowerLossSim.Forms.NumericComboBox();
            this._lblVoltageMaxUnitByVoltage = new System.Windows.Forms.Label();
            this._tlpnlSeries = new System.Windows.Forms.TableLayoutPanel();
            this._lblDivisionBySeries = new System.Windows.Forms.Label();
            this._lblSeriesBySeries = new System.Windows.Forms.Label();
            this._cboModuleBySeries = new System.Windows.Forms.ComboBox();
            this._lblModuleBySeries = new System.Windows.Forms.Label();
            this._cboDivisionBySeries = new System.Windows.Forms.ComboBox();
            this._cboSeriesBySeries = new System.Windows.Forms.ComboBox();
            this._btnClear = new System.Windows.Forms.Button();
            this._chkEliminateNotRecommended = new System.Windows.Forms.CheckBox();
            this._btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._ds)).BeginInit();
            this._flpnlSelectionMode.SuspendLayout();
            this._tlpnlVoltage.SuspendLayout();
            this._tlpnlSeries.SuspendLayout();
            this.SuspendLayout();
            //
            // _ds
            //
            this._ds.DataSetName = "SelectModuleDialogDataSet";
            this._ds.Locale = new System.Globalization.CultureInfo("en");
            this._ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // _btnAccept
            //
            this._btnAccept.Location = new System.Drawing.Point(260, 211);
            this._btnAccept.Name = "_btnAccept";
            this._btnAccept.Size = new System.Drawing.Size(100, 30);
            this._btnAccept.TabIndex = 3;
            this._btnAccept.Text = "btnAccept";
            this._btnAccept.UseVisualStyleBackColor = true;
            this._btnAccept.Click += new System.EventHandler(this.AcceptButton_Click);
            //
            // _flpnlSelectionMode
            //
            this._flpnlSelectionMode.AutoSize = true;
            this._flpnlSelectionMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._flpnlSelectionMode.Controls.Add(this._rdoBySeries);
            this._flpnlSelectionMode.Controls.Add(this._rdoByVoltage);
            this._flpnlSelectionMode.Location = new System.Drawing.Point(20, 20);
            this._flpnlSelectionMode.Name = "_flpnlSelectionMode";
            this._flpnlSelectionMode.Size = new System.Drawing.Size(246, 28);
            this._flpnlSelectionMode.TabIndex = 1;
            //
            // _rdoBySeries
            //
            this._rdoBySeries.AutoSize = true;
            this._rdoBySeries.Location = new System.Drawing.Point(3, 3);
            this._rdoBySeries.Name = "_rdoBySeries";
            this._rdoBySeries.Size = new System.Drawing.Size(114, 22);
            this._rdoBySeries.TabIndex = 1;
            this._rdoBySeries.TabStop = true;
            this._rdoBySeries.Text = "rdoBySeries";
            this._rdoBySeries.UseVisualStyleBackColor = true;
            this._rdoBySeries.CheckedChanged += new System.EventHandler(this.SelectionModeRadioButton_CheckedChanged);
            //
            // _rdoByVoltage
            //
            this._rdoByVoltage.AutoSize = true;
            this._rdoByVoltage.Location = new System.Drawing.Point(123, 3);
            this._rdoByVoltage.Name = "_rdoByVoltage";
            this._rdoByVoltage.Size = new System.Drawing.Size(120, 22);
            this._rdoByVoltage.TabIndex = 2;
            this._rdoByVoltage.TabStop = true;
            this._rdoByVoltage.Text = "rdoByVoltage";
            this._rdoByVoltage.UseVisualStyleBackColor = true;
            //
            // _tlpnlVoltage
            //
            this._tlpnlVoltage.ColumnCount = 7;
            this._tlpnlVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this._tlpnlVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this._tlpnlVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this._tlpnlVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tlpnlVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpnlVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this._tlpnlVoltage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tlpnlVoltage.Controls.Add(this._lblCurrentMaxUnitByVoltage, 6, 0);
            this._tlpnlVoltage.Controls.Add(this._lblVoltageFromToByVoltage, 4, 2);
            this._tlpnlVoltage.Controls.Add(this._lblCurrentMinUnitByVoltage, 3, 0);
            this._tlpnlVoltage.Controls.Add(this._cboCurrentMinByVoltage, 2, 0);
            this._tlpnlVoltage.Controls.Add(this._cboCurrentMaxByVoltage, 5, 0);
            this._tlpnlVoltage.Controls.Add(this._lblCurrentByVoltage, 0, 0);
            this._tlpnlVoltage.Controls.Add(this._cboModuleByVoltage, 2, 4);
            this._tlpnlVoltage.Controls.Add(this._lblModuleByVoltage, 0, 4);
            this._tlpnlVoltage.Controls.Add(this._lblVoltageByVoltage, 0, 2);
            this._tlpnlVoltage.Controls.Add(this._cboVoltageMinByVoltage, 2, 2);
            this._tlpnlVoltage.Controls.Add(this._lblVoltageMinUnitByVoltage, 3, 2);
            this._tlpnlVoltage.Controls.Add(this._lblCurrentFromToByVoltage, 4, 0);
            this._tlpnlVoltage.Controls.Add(this._cboVoltageMaxByVoltage, 5, 2);
            this._tlpnlVoltage.Controls.Add(this._lblVoltageMaxUnitByVoltage, 6, 2);
            this._tlpnlVoltage.Location = new System.Drawing.Point(38, 69);
            this._tlpnlVoltage.Name = "_tlpnlVoltage";
            this._tlpnlVoltage.RowCount = 6;
            this._tlpnlVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tlpnlVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tlpnlVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlVoltage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpnlVoltage.Size = new System.Drawing.Size(400, 118);
            this._tlpnlVoltage.TabIndex = 2;
            //
            // _lblCurrentMaxUnitByVoltage
            //
            this._lblCurrentMaxUnitByVoltage.Location = new System.Drawing.Point(380, 0);
            this._lblCurrentMaxUnitByVoltage.Margin = new System.Windows.Forms.Padding(0);
            this._lblCurrentMaxUnitByVoltage.Name = "_lblCurrentMaxUnitByVoltage";
            this._lblCurrentMaxUnitByVoltage.Size = new System.Drawing.Size(20, 26);
            this._lblCurrentMaxUnitByVoltage.TabIndex = 0;
            this._lblCurrentMaxUnitByVoltage.Text = "lblCurrentMaxUnitByVoltage";
            this._lblCurrentMaxUnitByVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // _lblVoltageFromToByVoltage
            //
            this._lblVoltageFromToByVoltage.Location = new System.Drawing.Point(230, 46);
            this._lblVoltageFromToByVoltage.Margin = new System.Windows.Forms.Padding(0);
            this._lblVoltageFromToByVoltage.Name = "_lblVoltageFromToByVoltage";
            this._lblVoltageFromToByVoltage.Size = new System.Drawing.Size(40, 26);
            this._lblVoltageFromToByVoltage.TabIndex = 0;
            this._lblVoltageFromToByVoltage.Text = "lblVoltageFromToByVoltage";
            this._lblVoltageFromToByVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // _lblCurrentMinUnitByVoltage
            //
            this._lblCurrentMinUnitByVoltage.Location = new System.Drawing.Point(210, 0);
            this._lblCurrentMinUnitByVoltage.Margin = new System.Windows.Forms.Padding(0);
            this._lblCurrentMinUnitByVoltage.Name = "_lblCurrentMinUnitByVoltage";
            this._lblCurrentMinUnitByVoltage.Size = new System.Drawing.Size(20, 26);
            this._lblCurrentMinUnitByVoltage.TabIndex = 0;
            this._lblCurrentMinUnitByVoltage.Text = "lblCurrentMinUnitByVoltage";
            this._lblCurrentMinUnitByVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // _cboCurrentMinByVoltage
            //
            this._cboCurrentMinByVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboCurrentMinByVoltage.Location = new System.Drawing.Point(100, 0);
            this._cboCurrentMinByVoltage.Margin = new System.Windows.Forms.Padding(0);
            this._cboCurrentMinByVoltage.Name = "_cboCurrentMinByVoltage";
            this._cboCurrentMinByVoltage.Size = new System.Drawing.Size(110, 26);
            this._cboCurrentMinByVoltage.TabIndex = 1;
            this._cboCurrentMinByVoltage.SelectionChangeCommitted += new System.EventHandler(this.CurrentMinComboBox_SelectionChangeCommitted);
            //
            // _cboCurrentMaxByVoltage
            //
            this._cboCurrentMaxByVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboCurrentMaxByVoltage.Location = new System.Drawing.Point(270, 0);
            this._cboCurrentMaxByVoltage.Margin = new System.Windows.Forms.Padding(0);
            this._cboCurrentMaxByVoltage.Name = "_cboCurrentMaxByVoltage";
            this._cboCurrentMaxByVoltage.Size = new System.Drawing.Size(110, 26);
            this._cboCurrentMaxByVoltage.TabIndex = 2;
            this._cboCurrentMaxByVoltage.SelectionChangeCommitted += new System.EventHandler(this.CurrentMaxComboBox_SelectionChangeCommitted);
            //
            // _lblCurrentByVoltage
            //
            this._lblCurrentByVoltage.Location = new System.Drawing.Point(0, 0);
            this._lblCurrentByVoltage.Margin = new System.Windows.Forms.Padding(0);
            this._lblCurrentByVoltage.Name = "_lblCurrentByVoltage";
            this._lblCurrentByVoltage.Size = new System.Drawing.Size(90, 26);
            this._lblCurrentByVoltage.TabIndex = 0;
            this._lblCurrentByVoltage.Text = "lblCurrentByVoltage";
            this._lblCurrentByVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _cboModuleByVoltage
            //
            this._tlpnlVoltage.SetColumnSpan(this._cboModuleByVoltage, 5);
            this._cboModuleByVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this._cboModuleByVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboModuleByVoltage.Location = new System.Drawing.Point(100, 92);
            this._cboModuleByVoltage.Margin = new System.Windows.Forms.Padding(0);
            this._cboModuleByVoltage.Name = "_cboModuleByVoltage";
            this._cboModuleByVoltage.Size = new System.Drawing.Size(300, 26);
            this._cboModuleByVoltage.TabIndex = 5;
            this._cboModuleByVoltage.DropDown += new System.EventHandler(this.DropDownOpened);
            this._cboModuleByVoltage.SelectionChangeCommitted += new System.EventHandler(this.ModuleByVoltageComboBox_SelectionChangeCommitted);
            //
            // _lblModuleByVoltage
            //
            this._lblModuleByVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblModuleByVoltage.Location = new System.Drawing.Point(0, 92);
            this._lblModuleByVoltage.Margin = new System.Windows.Forms.Padding(0);
            this._lblModuleByVoltage.Name = "_lblModuleByVoltage";
            this._lblModuleByVoltage.Size = new System.Drawing.Size(90, 26);
            this._lblModuleByVoltage.TabIndex = 0;
            this._lblModuleByVoltage.Text = "lblModuleByVoltage";
            this._lblModuleByVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _lblVoltageByVoltage
            //
            this._lblVoltageByVoltage.Location = new System.Drawing.Point(0, 46);
            this._lblVoltageByVoltage.Margin = new System.Windows.Forms.Padding(0);
            this._lblVoltageByVoltage.Name = "_lblVoltageByVoltage";
            this._lblVoltageByVoltage.Size = new System.Drawing.Size(90, 26);
            this._lblVoltageByVoltage.TabIndex = 0;
            this._lblVoltageByVoltage.Text = "lblVoltageByVoltage";
            this._lblVoltageByVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _cboVoltageMinByVoltage
            //
            this._cboVoltageMinByVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboVoltageMinByVoltage.Location = new System.Drawing.Point(100, 46);
            this._cboVoltageMinByVoltage.Margin = new System.Windows.Forms.Padding(0);
            this._cboVoltageMinByVoltage.Name = "_cboVoltageMinByVoltage";
            this._cboVoltageMinByVoltage.Size = new System.Drawing.Size(110, 26);
            this._cboVoltageMinByVoltage.TabIndex = 3;
            this._cboVoltageMinByVoltage.SelectionChangeCommitted += new System.EventHandler(this.VoltageMinComboBox_SelectionChangeCommitted);
            //
            // _lblVoltageMinUnitByVoltage
            //
            this._lblVoltageMinUnitByVoltage.Location = new System.Drawing.Point(210, 46);
            this._lblVoltageMinUnitByVoltage.Margin = new System.Windows.Forms.Padding(0);
            this._lblVoltageMinUnitByVoltage.Name = "_lblVoltageMinUnitByVoltage";
            this._lblVoltageMinUnitByVoltage.Size = new System.Drawing.Size(20, 26);
            this._lblVoltageMinUnitByVoltage.TabIndex = 0;
            this._lblVoltageMinUnitByVoltage.Text = "lblVoltageMinUnitByVoltage";
            this._lblVoltageMinUnitByVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // _lblCurrentFromToByVoltage
            //
            this._lblCurrentFromToByVoltage.Location = new System.Drawing.Point(230, 0);
            this._lblCurrentFromToByVoltage.Margin = new System.Windows.Forms.Padding(0);
            this._lblCurrentFromToByVoltage.Name = "_lblCurrentFromToByVoltage";
            this._lblCurrentFromToByVoltage.Size = new System.Drawing.Size(40, 26);
            this._lblCurrentFromToByVoltage.TabIndex = 0;
            this._lblCurrentFromToByVoltage.Text = "lblCurrentFromToByVoltage";
            this._lblCurrentFromToByVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // _cboVoltageMaxByVoltage
            //
            this._cboVoltageMaxByVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboVoltageMaxByVoltage.Location = new System.Drawing.Point(270, 46);
            this._cboVoltageMaxByVoltage.Margin = new System.Windows.Forms.Padding(0);
            this._cboVoltageMaxByVoltage.Name = "_cboVoltageMaxByVoltage";
            this._cboVoltageMaxByVoltage.Size = new System.Drawing.Size(110, 26);
            this._cboVoltageMaxByVoltage.TabIndex = 4;
            this._cboVoltageMaxByVoltage.SelectionChangeCommitted += new System.EventHandler(this.VoltageMaxComboBox_SelectionChangeCommitted);
            //
            // _lblVoltageMaxUnitByVoltage
            //
            this._lblVoltageMaxUnitByVoltage.Location = new System.Drawing.Point(380, 46);
            this._lblVoltageMaxUnitByVoltage.Margin = new System.Windows.Forms.Padding(0);
            this._lblVoltageMaxUnitByVoltage.Name = "_lblVoltageMaxUnitByVoltage";
            this._lblVoltageMaxUnitByVoltage.Size = new System.Drawing.Size(20, 26);
            this._lblVoltageMaxUnitByVoltage.TabIndex = 0;
            this._lblVoltageMaxUnitByVoltage.Text = "lblVoltageMaxUnitByVoltage";
            this._lblVoltageMaxUnitByVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // _tlpnlSeries
            //
            this._tlpnlSeries.ColumnCount = 3;
            this._tlpnlSeries.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this._tlpnlSeries.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this._tlpnlSeries.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpnlSeries.Controls.Add(this._lblDivisionBySeries, 0, 0);
            this._tlpnlSeries.Controls.Add(this._lblSeriesBySeries, 0, 2);
            this._tlpnlSeries.Controls.Add(this._cboModuleBySeries, 2, 4);
            this._tlpnlSeries.Controls.Add(this._lblModuleBySeries, 0, 4);
            this._tlpnlSeries.Controls.Add(this._cboDivisionBySeries, 2, 0);
            this._tlpnlSeries.Controls.Add(this._cboSeriesBySeries, 2, 2);
            this._tlpnlSeries.Location = new System.Drawing.Point(38, 69);
            this._tlpnlSeries.Name = "_tlpnlSeries";
            this._tlpnlSeries.RowCount = 6;
            this._tlpnlSeries.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlSeries.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tlpnlSeries.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlSeries.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tlpnlSeries.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlSeries.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpnlSeries.Size = new System.Drawing.Size(400, 118);
            this._tlpnlSeries.TabIndex = 2;
            //
            // _lblDivisionBySeries
            //
            this._lblDivisionBySeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblDivisionBySeries.Location = new System.Drawing.Point(0, 0);
            this._lblDivisionBySeries.Margin = new System.Windows.Forms.Padding(0);
            this._lblDivisionBySeries.Name = "_lblDivisionBySeries";
            this._lblDivisionBySeries.Size = new System.Drawing.Size(90, 26);
            this._lblDivisionBySeries.TabIndex = 0;
            this._lblDivisionBySeries.Text = "lblDivisionBySeries";
            this._lblDivisionBySeries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _lblSeriesBySeries
            //
            this._lblSeriesBySeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblSeriesBySeries.Location = new System.Drawing.Point(0, 46);
            this._lblSeriesBySeries.Margin = new System.Windows.Forms.Padding(0);
            this._lblSeriesBySeries.Name = "_lblSeriesBySeries";
            this._lblSeriesBySeries.Size = new System.Drawing.Size(90, 26);
            this._lblSeriesBySeries.TabIndex = 0;
            this._lblSeriesBySeries.Text = "blSeriesBySeries";
            this._lblSeriesBySeries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _cboModuleBySeries
            //
            this._cboModuleBySeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._cboModuleBySeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboModuleBySeries.Location = new System.Drawing.Point(100, 92);
            this._cboModuleBySeries.Margin = new System.Windows.Forms.Padding(0);
            this._cboModuleBySeries.Name = "_cboModuleBySeries";
            this._cboModuleBySeries.Size = new System.Drawing.Size(300, 26);
            this._cboModuleBySeries.TabIndex = 3;
            this._cboModuleBySeries.DropDown += new System.EventHandler(this.DropDownOpened);
            this._cboModuleBySeries.SelectionChangeCommitted += new System.EventHandler(this.ModuleBySeriesComboBox_SelectionChangeCommitted);
            //
            // _lblModuleBySeries
            //
            this._lblModuleBySeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblModuleBySeries.Location = new System.Drawing.Point(0, 92);
            this._lblModuleBySeries.Margin = new System.Windows.Forms.Padding(0);
            this._lblModuleBySeries.Name = "_lblModuleBySeries";
            this._lblModuleBySeries.Size = new System.Drawing.Size(90, 26);
            this._lblModuleBySeries.TabIndex = 0;
            this._lblModuleBySeries.Text = "lblModuleBySeries";
            this._lblModuleBySeries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // _cboDivisionBySeries
            //
            this._cboDivisionBySeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._cboDivisionBySeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboDivisionBySeries.Location = new System.Drawing.Point(100, 0);
            this._cboDivisionBySeries.Margin = new System.Windows.Forms.Padding(0);
            this._cboDivisionBySeries.Name = "_cboDivisionBySeries";
            this._cboDivisionBySeries.Size = new System.Drawing.Size(300, 26);
            this._cboDivisionBySeries.TabIndex = 1;
            this._cboDivisionBySeries.SelectionChangeCommitted += new System.EventHandler(this.DivisionBySeriesComboBox_SelectionChangeCommitted);
            //
            // _cboSeriesBySeries
            //
            this._cboSeriesBySeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._cboSeriesBySeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboSeriesBySeries.Location = new System.Drawing.Point(100, 46);
            this._cboSeriesBySeries.Margin = new System.Windows.Forms.Padding(0);
            this._cboSeriesBySeries.Name = "_cboSeriesBySeries";
            this._cboSeriesBySeries.Size = new System.Drawing.Size(300, 26);
            this._cboSeriesBySeries.TabIndex = 2;
            this._cboSeriesBySeries.SelectionChangeCommitted += new System.EventHandler(this.SeriesBySeriesComboBox_SelectionChangeCommitted);
            //
            // _btnClear
            //
            this._btnClear.Location = new System.Drawing.Point(366, 19);
            this._btnClear.Name = "_btnClear";
            this._btnClear.Size = new System.Drawing.Size(100, 30);
            this._btnClear.TabIndex = 4;
            this._btnClear.Text = "btnClear";
            this._btnClear.UseVisualStyleBackColor = true;
            this._btnClear.Click += new System.EventHandler(this.ClearButton_Click);
            //
            // _chkEliminateNotRecommended
            //
            this._chkEliminateNotRecommended.AutoSize = true;
            this._chkEliminateNotRecommended.Location = new System.Drawing.Point(23, 216);
            this._chkEliminateNotRecommended.Name = "_chkEliminateNotRecommended";
            this._chkEliminateNotRecommended.Size = new System.Drawing.Size(248, 22);
            this._chkEliminateNotRecommended.TabIndex = 5;
            this._chkEliminateNotRecommended.Text = "chkEliminateNotRecommended";
            this._chkEliminateNotRecommended.UseVisualStyleBackColor = true;
            this._chkEliminateNotRecommended.CheckedChanged += new System.EventHandler(this._chkEliminateNotRecommended_CheckedChanged);
            //
            // _btnCancel
            //
            this._btnCancel.Location = new System.Drawing.Point(366, 211);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(100, 30);
            this._btnCancel.TabIndex = 6;
            this._btnCancel.Text = "btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this.CancelButton_Click);
            //
            // SelectModuleDialog
            //
            this.AcceptButton = this._btnAccept;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelOnPressEscapeKey = true;
            this.ClientSize = new System.Drawing.Size(478, 253);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnAccept);
            this.Controls.Add(this._btnClear);
            this.Controls.Add(this._chkEliminateNotRecommended);
            this.Controls.Add(this._flpnlSelectionMode);
            this.Controls.Add(this._tlpnlVoltage);
            this.Controls.Add(this._tlpnlSeries);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectModuleDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SelectModuleDialog";
            ((System.ComponentModel.ISupportInitialize)(this._ds)).EndInit();
            this._flpnlSelectionMode.ResumeLayout(false);
            this._flpnlSelectionMode.PerformLayout();
            this._tlpnlVoltage.ResumeLayout(false);
            this._tlpnlSeries.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        /// <summary>
        /// Controls created and wired in InitializeComponent. The constructor then sets their
        /// captions and data bindings.
        /// </summary>
        private Button _btnAccept;
        private FlowLayoutPanel _flpnlSelectionMode;
        private RadioButton _rdoBySeries;
        private RadioButton _rdoByVoltage;
        private TableLayoutPanel _tlpnlVoltage;
        private Label _lblCurrentMaxUnitByVoltage;
        private Label _lblVoltageFromToByVoltage;
        private Label _lblCurrentMinUnitByVoltage;
        private NumericComboBox _cboCurrentMinByVoltage;
        private NumericComboBox _cboCurrentMaxByVoltage;
        private Label _lblCurrentByVoltage;
        private ComboBox _cboModuleByVoltage;
        private Label _lblModuleByVoltage;
        private Label _lblVoltageByVoltage;
        private NumericComboBox _cboVoltageMinByVoltage;
        private Label _lblVoltageMinUnitByVoltage;
        private Label _lblCurrentFromToByVoltage;
        private NumericComboBox _cboVoltageMaxByVoltage;
        private Label _lblVoltageMaxUnitByVoltage;
        private ComboBox _cboDivisionBySeries;
        private ComboBox _cboSeriesBySeries;
        private ComboBox _cboModuleBySeries;
        private Label _lblDivisionBySeries;
        private Label _lblSeriesBySeries;
        private Label _lblModuleBySeries;
        private Button _btnClear;
        private CheckBox _chkEliminateNotRecommended;
        private Button _btnCancel;
        private TableLayoutPanel _tlpnlSeries;
        /// <summary>
        /// Typed dataset holding the Divisions, Series, Modules, Voltages and Currents tables
        /// behind every list. InitializeComponent sets its Locale to "en".
        /// </summary>
        private SelectModuleDialogDataSet _ds;
    }
}
