/*
 * Edits one column of simulation conditions inside a ParametricSimulationForm. A hidden
 * TwoLevelDesignForm or ThreeLevelDesignForm holds the real design, and this control mirrors that
 * form's condition values into its own text boxes. _circuitLevel, set by SetTopology from the
 * chosen circuit type, decides which form every exchange uses: SetParametersTo… copies the boxes
 * into the form, GetParametersFrom… copies the form's values back with change handlers detached,
 * and UpdateSimulationEnableValue pushes, reads the view's CanSimulate and notifies the parent.
 * SetTableLayoutPanel reorders a 51-row table so each circuit type shows its own rows, while the
 * module buttons hand selection to the hidden form's circuit control and mirror module names and
 * temperature values into combo boxes. The Load methods rebuild everything from a view in a set
 * order: topology, then modules, then values.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms;
using Jp.Co.GalleRex.PowerLossSim.Forms;
using System.Linq;
using System.IO;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// Derives from BaseCtrl and is built with a column index and a first-column flag. Its parent
    /// must be a ParametricSimulationForm, because copy-left, delete and
    /// UpdateSimulationEnableValue cast ParentForm to that type and use its ParametricConditions
    /// list and its simulations panel.
    /// </summary>
    public class ParametricConditionCtrl : BaseCtrl
    {
        /// <summary>
        /// Chooses which hidden design form and view back this column. SetTopology uses Two for the
        /// Sinusoidal, SixSteps and Chopper circuit types and Three for every other type.
        /// </summary>
        public enum CircuitLevel
        {
            Two,
            Three,
        }

        /// <summary>
        /// Picks the case temperature label by AppEnvironments.UseMileriaSimulation. Two-level
        /// layouts replace it in SetTableLayoutPanel.
        /// </summary>
        private static string GetTcName()
        {
            if(AppEnvironments.UseMileriaSimulation == false)
            {
                return Properties.Resources.ConditionCtrl_lblTcValue2;

            }
            else
            {
                return Properties.Resources.ConditionCtrl_lblTcValue;
            }
        }

        /// <summary>
        /// Hidden two-level form whose condition and circuit controls hold the values this column
        /// shows. It stays null until SetTopology, copy-left, Clear, CreateTwoLevelDesignInstance
        /// or the Keep values handler creates it, and Clear replaces it with a fresh one.
        /// </summary>
        public TwoLevelDesignForm TwoLevelDesignForm;

        /// <summary>
        /// Three-level counterpart, used whenever _circuitLevel is Three.
        /// SetParametersToThreeLevelDesignCondition and the three-level branches dereference it
        /// without a null check, so one must exist before those paths run.
        /// </summary>
        public ThreeLevelDesignForm ThreeLevelDesignForm;

        /// <summary>
        /// Row captions for the module rows, written into the TypeName labels. Combined captions
        /// such as Tr1, Tr4 mark one module row serving two switch positions in the three-level
        /// layouts.
        /// </summary>
        static string _tnTr1 = @"Tr1";

        static string _tnTr2 = @"Tr2";

        static string _tnTr1Tr2 = @"Tr1, Tr2";

        static string _tnTr1Tr4 = @"Tr1, Tr4";

        static string _tnTr2Tr3 = @"Tr2, Tr3";

        static string _tnTr3Tr4 = @"Tr3, Tr4";

        static string _tnDi2 = @"Di2";

        static string _tnDi5Di6 = @"Di5, Di6";

        /// <summary>
        /// Column number given by the parent. Copy-left finds this control in the parent's list by
        /// comparing it, and delete shifts every control whose value is larger.
        /// </summary>
        public int Index;

        private TwoLevelDesignView _twoLevelDesignView;

        private ThreeLevelDesignView _threeLevelDesignView;

        /// <summary>
        /// Public so a neighbouring column's copy handler can read it. It is assigned in the
        /// constructor and in SetTopology, which derives it from the circuit type.
        /// </summary>
        public CircuitLevel _circuitLevel;

        /// <summary>
        /// Current circuit type. Together with _modulationType it selects the layout in
        /// SetTableLayoutPanel, the circuit control cast in SetModule1 to SetModule3, and the
        /// mapping of transistor rows to view entries.
        /// </summary>
        CircuitType _circuitType;

        /// <summary>
        /// Current modulation scheme. Within Sinusoidal, SixSteps and Chopper it decides which rows
        /// and module panels appear; the three-level load sets it to NotSet.
        /// </summary>
        ModulationType _modulationType;
        /// <summary>
        /// Backing field for CanSimulate. UpdateSimulationEnableValue copies the view's CanSimulate
        /// into it before asking the parent to re-evaluate.
        /// </summary>
        private bool _canSimulate;

        /// <summary>
        /// Circuit and modulation type from the last completed layout. SetTableLayoutPanel returns
        /// early when the current pair equals this pair, and the Load methods reset both to NotSet
        /// so a layout is always redone.
        /// </summary>
        private ModulationType _previousModulationType;

        private CircuitType _previousCircuitType;

        /// <summary>
        /// Path of a scratch XML document in the application data folder. Copy-left writes the
        /// neighbour's view to it, reads it back into this column's view and deletes it right after
        /// each read.
        /// </summary>
        private string _tmpFileName;

        /// <summary>
        /// Writer and reader used as a pair by copy-left: writing another column's view and reading
        /// the same document into this column's view gives this column its own copy of the design.
        /// </summary>
        private TwoLevelDesignFileWriter _twoLevelWriter;
        private TwoLevelDesignFileReader _twoLevelReader;

        private ThreeLevelDesignFileWriter _threeLevelWriter;
        private ThreeLevelDesignFileReader _threeLevelReader;

        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls, sets captions and units from resources, and starts as a two-level
        /// Sinusoidal three-phase column with its layout. isFirstSimulator hides the copy button
        /// because the first column has no left neighbour to copy from.
        /// </summary>
        public ParametricConditionCtrl(bool isFirstSimulator, int index)
        {
            this.InitializeComponent();
            if (DesignMode)
            {
                return;
            }

            if (isFirstSimulator)
            {
                _btnCopyLeft.Visible = false;
            }

            this.Index = index;
            // Path.Combine, not a "\" joint: outside Windows the reader's XmlDocument.Load takes
            // "\" as "/", so it would look for another file than the writer made. The folder is
            // created when missing, as it may be in a fresh home outside Windows.
            _tmpFileName = Path.Combine(Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName, "tmp.xml");
            // One writer and one reader per level, created once per control and reused by every
            // copy-left click.
            _twoLevelWriter = new TwoLevelDesignFileWriter();
            _twoLevelReader = new TwoLevelDesignFileReader();
            _threeLevelWriter = new ThreeLevelDesignFileWriter();
            _threeLevelReader = new ThreeLevelDesignFileReader();

            // Captions come from resources at run time; the designer texts are overwritten by
            // these assignments.
            _grpCommon.Text = Properties.Resources.ConditionCtrl_grpCommon;
            _lblTopologyValue.Text = Properties.Resources.ConditionCtrl_lblTopologyValue;
            _lblTypeNameValue.Text = Properties.Resources.ConditionCtrl_lblTypeNameValue;
            _lblTypeName1Value.Text = _tnTr1;
            _lblTypeName2Value.Text = string.Empty;
            _lblTypeName3Value.Text = string.Empty;

            _lblVccValue.Text = Properties.Resources.ConditionCtrl_lblVccValue;
            _lblVccValueUnit.Text = Properties.Resources.Unit_Volt;
            _lblIoValue.Text = Properties.Resources.ConditionCtrl_lblIoValue;
            _lblIoValueUnit.Text = Properties.Resources.Unit_Arms;
            _lblPfValue.Text = Properties.Resources.ConditionCtrl_lblPfValue;
            _lblMValue.Text = Properties.Resources.ConditionCtrl_lblMValue;
            _lblFcValue.Text = Properties.Resources.ConditionCtrl_lblFcValue;
            _lblFcValueUnit.Text = Properties.Resources.Unit_Kilohertz;
            _lblFoValue.Text = Properties.Resources.ConditionCtrl_lblFoValue;
            _lblFoValueUnit.Text = Properties.Resources.Unit_Hertz;
            _lblTcValue.Text = GetTcName();
            _lblTcValueUnit.Text = Properties.Resources.Unit_DegreeCelsius;
            _lblTjValue.Text = Properties.Resources.ConditionCtrl_lblTjValue;
            _lblTjValueUnit.Text = Properties.Resources.Unit_DegreeCelsius;
            _lblDutyValue.Text = Properties.Resources.ConditionCtrl_lblDutyValue;
            _lblViValue.Text = Properties.Resources.ConditionCtrl_lblViValue;
            _lblViValueUnit.Text = Properties.Resources.Unit_Volt;
            _lblVoValue.Text = Properties.Resources.ConditionCtrl_lblVoValue;
            _lblVoValueUnit.Text = Properties.Resources.Unit_Volt;
            _lblIiValue.Text = Properties.Resources.ConditionCtrl_lblIiValue;
            _lblIiValueUnit.Text = Properties.Resources.Unit_Ampere;

            // The same format strings serve all four transistors, with the argument giving the
            // transistor number. SetTopology formats rows 2 to 4 again, with other numbers for the
            // ANPC circuit.
            _lblTr1RgOnValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOnValue, "1");
            _lblTr1RgOnValueUnit.Text = Properties.Resources.Unit_Ohm;

            _lblTr1RgOffValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOffValue, "1");
            _lblTr1RgOffValueUnit.Text = Properties.Resources.Unit_Ohm;

            _lblTr2RgOnValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOnValue, "2");
            _lblTr2RgOnValueUnit.Text = Properties.Resources.Unit_Ohm;

            _lblTr2RgOffValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOffValue, "2");
            _lblTr2RgOffValueUnit.Text = Properties.Resources.Unit_Ohm;

            _lblTr3RgOnValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOnValue, "3");
            _lblTr3RgOnValueUnit.Text = Properties.Resources.Unit_Ohm;

            _lblTr3RgOffValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOffValue, "3");
            _lblTr3RgOffValueUnit.Text = Properties.Resources.Unit_Ohm;

            _lblTr4RgOnValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOnValue, "4");
            _lblTr4RgOnValueUnit.Text = Properties.Resources.Unit_Ohm;

            _lblTr4RgOffValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOffValue, "4");
            _lblTr4RgOffValueUnit.Text = Properties.Resources.Unit_Ohm;

            _btnCopyLeft.Text = "Copy";
            _btnClear.Text = "Clear";
            _btnDelete.Text = "Delete";

            _chkKeepValues.Text = Properties.Resources.ConditionCtrl_chkKeepValues;

            // No design form exists yet, so the column starts as not simulatable;
            // UpdateSimulationEnableValue changes this once a topology is chosen and values are
            // pushed.
            this.CanSimulate = false;
            _btnSelectTopology.Text = Properties.Resources.CircuitCtrl_btnSelectTopology;
            _btnSelectModule1.Text = Properties.Resources.CircuitCtrl_btnSelectModule;
            _lblTempData1.Text = Properties.Resources.CircuitCtrl_lblTempData;
            _chkComplemental.Text = Properties.Resources.CircuitCtrl_chkComplementalAction;
            // Hooked here rather than in the designer. The box stays hidden until SetModule1 finds
            // a MOSFET module in a SixSteps or Chopper layout.
            _chkComplemental.CheckedChanged += _chkComplemental_CheckedChanged;
            _chkComplemental.Visible = false;
            
            _btnSelectModule2.Text = Properties.Resources.CircuitCtrl_btnSelectModule;
            _lblTempData2.Text = Properties.Resources.CircuitCtrl_lblTempData;
            _btnSelectModule3.Text = Properties.Resources.CircuitCtrl_btnSelectModule;
            _lblTempData3.Text = Properties.Resources.CircuitCtrl_lblTempData;

            // Tab order inside the functions row: copy first, clear second, then the Keep values
            // panel.
            _pnlFunctions.TabIndex = 0;
            _btnCopyLeft.TabIndex = 0;
            _btnClear.TabIndex = 1;
            _pnlKeepValues.TabIndex = 2;

            // Initial state matches the fallback captions of GetSelectedTopologyName.
            // _twoLevelDesignView is still null, so the layout call below skips pulling values
            // from a design form.
            _modulationType = ModulationType.ThreePhase;
            _circuitType = CircuitType.Sinusoidal;
            _circuitLevel = CircuitLevel.Two;
            this.SetTableLayoutPanel(CircuitType.Sinusoidal);
        }

        /// <summary>
        /// Shared TextChanged handler of the boxes in GetNumericTextBoxs. It pushes every box into
        /// the design form and refreshes the simulate flag, then pulls the form's values back so
        /// the boxes show what the form holds. The pull detaches this handler before assigning, so
        /// it does not recurse.
        /// </summary>
        private void TextValueChanged(object sender, EventArgs e)
        {
            this.UpdateSimulationEnableValue();
            if (_circuitLevel == CircuitLevel.Two)
            {
                this.GetParametersFromTwoLevelDesignCondition();
            }
            else
            {
                this.GetParametersFromThreeLevelDesignCondition();
            }
        }

        /// <summary>
        /// Forwards the checkbox to the matching control in the two-level design form:
        /// complementary action for six-step, synchronous rectification for chopper and motor
        /// lock. Other circuit types ignore it.
        /// </summary>
        private void _chkComplemental_CheckedChanged(object sender, EventArgs e)
        {
            if (_circuitType == CircuitType.SixSteps)
            {
                ((SixStepsCircuitCtrl)this.TwoLevelDesignForm._ucConditionCircuit)._chkComplemental.Checked = _chkComplemental.Checked;
            }
            else if (_circuitType == CircuitType.Chopper && this._modulationType != ModulationType.MotorLock)
            {
                ((ChopperCircuitCtrl)this.TwoLevelDesignForm._ucConditionCircuit)._chkSynchronous.Checked = _chkComplemental.Checked;
            }
            else if (_circuitType == CircuitType.Chopper)
            {
                ((MotorLockCircuitCtrl)this.TwoLevelDesignForm._ucConditionCircuit)._chkSynchronous.Checked = _chkComplemental.Checked;
            }
        }

        /// <summary>
        /// Write-only caption of the group box around the column, replacing the resource caption
        /// set in the constructor.
        /// </summary>
        public string Title
        {
            set
            {
                this._grpCommon.Text = value;
            }
        }

        public bool CanSimulate
        {
            get
            {
                return this._canSimulate;
            }

            set
            {
                this._canSimulate = value;
            }
        }

        /// <summary>
        /// Shows, hides and orders the rows of _tlpnlCommon for a circuit type, sets the Io unit
        /// display and module captions, and pulls fresh values when a design view exists. Row
        /// positions come from the idx passed to each Set…Visible helper; hidden rows still receive
        /// distinct indexes so no two rows land on the same table row.
        /// </summary>
        public void SetTableLayoutPanel(CircuitType circuitType)
        {
            // The guard compares the fields, not the argument, so callers set _circuitType and
            // _modulationType before calling. Choosing the same topology twice leaves both the
            // layout and the shown values as they are.
            if (_modulationType == _previousModulationType && _circuitType == _previousCircuitType)
            {
                return;
            }
            _circuitType = circuitType;
            // The table is hidden while rows move and shown again at the end, so the intermediate
            // arrangement is never displayed.
            this._tlpnlCommon.Visible = false;
            _lblTcValue.Text = GetTcName();
            // Defaults shared by every layout: the Io unit as a plain label with a top margin, all
            // three module panels disabled and Ii read-only. The Sinusoidal case swaps in the unit
            // button, and SetTopology enables module panels 1 and 3 again after this returns.
            _pnlIoValueUnit.Margin = new Padding(0, 3, 0, 0);
            _lblIoValueUnit.Visible = true;
            _btnIoValueUnit.Visible = false;
            SetModule1Panel(false);
            SetModule2Panel(false);
            SetModule3Panel(false);
            _txtIiValue.ReadOnly = true;

            // At two level the Io unit is amperes, and the Tr2 resistance boxes are editable only
            // for TwoPhase2 and HighSideChopping. That enabled state also decides which view entry
            // the Tr2 row reads in GetParametersFromTwoLevelDesignCondition.
            if (_circuitLevel == CircuitLevel.Two)
            {
                _lblIoValueUnit.Text = Properties.Resources.Unit_Ampere;
                _lblTcValue.Text = Properties.Resources.ConditionCtrl_lblTcValue3;
                if (_modulationType == ModulationType.TwoPhase2 || _modulationType == ModulationType.HighSideChopping)
                {
                    _txtTr2RgOnValue.Enabled = true;
                    _txtTr2RgOffValue.Enabled = true;
                }
                else
                {
                    _txtTr2RgOnValue.Enabled = false;
                    _txtTr2RgOffValue.Enabled = false;
                }

                // The design view exists only after a topology was chosen. Module buttons return
                // to the select prompt until SetModule1 and SetModule2 write module names into
                // them.
                if (_twoLevelDesignView != null)
                {
                    _btnSelectModule1.Text = Properties.Resources.CircuitCtrl_btnSelectModule;
                    _btnSelectModule2.Text = Properties.Resources.CircuitCtrl_btnSelectModule;
                    GetParametersFromTwoLevelDesignCondition();
                }
            }
            else
            {
                // At three level the Io unit is amperes rms and Tr2 is always editable. The third
                // module button is reset too, because the NPC type 1 layout uses it.
                _lblIoValueUnit.Text = Properties.Resources.Unit_Arms;
                _txtTr2RgOnValue.Enabled = true;
                _txtTr2RgOffValue.Enabled = true;
                if (_threeLevelDesignView != null)
                {
                    _btnSelectModule1.Text = Properties.Resources.CircuitCtrl_btnSelectModule;
                    _btnSelectModule2.Text = Properties.Resources.CircuitCtrl_btnSelectModule;
                    _btnSelectModule3.Text = Properties.Resources.CircuitCtrl_btnSelectModule;
                    GetParametersFromThreeLevelDesignCondition();
                }
            }

            // Each case places visible rows first with consecutive indexes, then hidden rows up to
            // 25. An index maps to table row idx * 2, so 25 lands on row 50, the last of the 51
            // rows, and the odd rows stay 5-pixel spacers.
            switch (circuitType)
            {
                // NotSet shares the Sinusoidal layout: two module rows, the Vcc to Tj block and
                // two transistors, with Io followed by the peak or rms toggle button instead of a
                // unit label.
                case CircuitType.NotSet:
                case CircuitType.Sinusoidal:
                    this.SetTopologyValueVisible(true, 1);
                    this.SetTypeNameValueVisible(true, 2);
                    this.SetTypeName1ValueVisible(true, 3);
                    this.SetTypeName2ValueVisible(true, 4);

                    this.SetVccValueVisible(true, 5);
                    this.SetIoValueVisible(true, 6);
                    this.SetPfValueVisible(true, 7);
                    this.SetMValueVisible(true, 8);
                    this.SetFcValueVisible(true, 9);
                    this.SetFoValueVisible(true, 10);
                    this.SetTcValueVisible(true, 11);
                    this.SetTjValueVisible(true, 12);
                    this.SetTr1RgOnValueVisible(true, 13);
                    this.SetTr1RgOffValueVisible(true, 14);
                    this.SetTr2RgOnValueVisible(true, 15);
                    this.SetTr2RgOffValueVisible(true, 16);

                    this.SetTypeName3ValueVisible(false, 17);
                    this.SetDutyValueVisible(false, 18);
                    this.SetViValueVisible(false, 19);
                    this.SetVoValueVisible(false, 20);
                    this.SetIiValueVisible(false, 21);
                    this.SetTr3RgOnValueVisible(false, 22);
                    this.SetTr3RgOffValueVisible(false, 23);
                    this.SetTr4RgOnValueVisible(false, 24);
                    this.SetTr4RgOffValueVisible(false, 25);

                    // Only this layout shows the unit button, starting at peak; its text is sent
                    // to the design form as IoValueUnit for Sinusoidal only.
                    _lblIoValueUnit.Visible = false;
                    _btnIoValueUnit.Visible = true;
                    _btnIoValueUnit.Text = Properties.Resources.Unit_Apeak;
                    _pnlIoValueUnit.Margin = new Padding(0);
                    _lblTypeName1Value.Text = _tnTr1;
                    _lblTypeName2Value.Text = string.Empty;
                    _lblTypeName3Value.Text = string.Empty;

                    break;

                // SixSteps drops power factor and modulation index, shows duty in their place and
                // keeps two transistors.
                case CircuitType.SixSteps:
                    this.SetTopologyValueVisible(true, 1);
                    this.SetTypeNameValueVisible(true, 2);
                    this.SetTypeName1ValueVisible(true, 3);
                    this.SetTypeName2ValueVisible(true, 4);
                    this.SetVccValueVisible(true, 5);
                    this.SetIoValueVisible(true, 6);
                    this.SetDutyValueVisible(true, 7);
                    this.SetFcValueVisible(true, 8);
                    this.SetFoValueVisible(true, 9);
                    this.SetTcValueVisible(true, 10);
                    this.SetTjValueVisible(true, 11);
                    this.SetTr1RgOnValueVisible(true, 12);
                    this.SetTr1RgOffValueVisible(true, 13);
                    this.SetTr2RgOnValueVisible(true, 14);
                    this.SetTr2RgOffValueVisible(true, 15);

                    this.SetTypeName3ValueVisible(false, 16);
                    this.SetPfValueVisible(false, 17);
                    this.SetMValueVisible(false, 18);
                    this.SetViValueVisible(false, 19);
                    this.SetVoValueVisible(false, 20);
                    this.SetIiValueVisible(false, 21);
                    this.SetTr3RgOnValueVisible(false, 22);
                    this.SetTr3RgOffValueVisible(false, 23);
                    this.SetTr4RgOnValueVisible(false, 24);
                    this.SetTr4RgOffValueVisible(false, 25);

                    _lblTypeName1Value.Text = _tnTr1;
                    _lblTypeName2Value.Text = string.Empty;
                    _lblTypeName3Value.Text = string.Empty;

                    break;

                // The counter i lets MotorLock drop the Vo and Ii rows from the visible block
                // without gaps. Without MotorLock: Vi 5, Vo 6, Io 7, Ii 8, Fc 9, up to Tr1 off at
                // 14; with MotorLock: Vi 5, Io 6, Fc 7, up to Tr1 off at 12. Both paths reach 25
                // after the hidden rows.
                case CircuitType.Chopper:
                    {
                        var i = 1;
                        this.SetTopologyValueVisible(true, i++);
                        this.SetTypeNameValueVisible(true, i++);
                        this.SetTypeName1ValueVisible(true, i++);
                        this.SetTypeName2ValueVisible(true, i++);
                        // Under MotorLock the input voltage row carries the Vcc caption.
                        this.SetViValueVisible(true, i++, (_modulationType == ModulationType.MotorLock));
                        if (_modulationType != ModulationType.MotorLock)
                        {
                            this.SetVoValueVisible(true, i++);
                        }

                        this.SetIoValueVisible(true, i++);
                        if (_modulationType != ModulationType.MotorLock)
                        {
                            this.SetIiValueVisible(true, i++);
                        }

                        this.SetFcValueVisible(true, i++);
                        this.SetDutyValueVisible(true, i++);
                        this.SetTcValueVisible(true, i++);
                        this.SetTjValueVisible(true, i++);
                        this.SetTr1RgOnValueVisible(true, i++);
                        this.SetTr1RgOffValueVisible(true, i++);

                        // Hidden rows continue the count; Vo and Ii are placed here only under
                        // MotorLock, because otherwise they already sit in the visible block.
                        this.SetTypeName3ValueVisible(false, i++);
                        this.SetVccValueVisible(false, i++);
                        if (_modulationType == ModulationType.MotorLock)
                        {
                            this.SetVoValueVisible(false, i++);
                        }

                        if (_modulationType == ModulationType.MotorLock)
                        {
                            this.SetIiValueVisible(false, i++);
                        }

                        this.SetPfValueVisible(false, i++);
                        this.SetMValueVisible(false, i++);
                        this.SetFoValueVisible(false, i++);

                        this.SetTr2RgOnValueVisible(false, i++);
                        this.SetTr2RgOffValueVisible(false, i++);
                        this.SetTr3RgOnValueVisible(false, i++);
                        this.SetTr3RgOffValueVisible(false, i++);
                        this.SetTr4RgOnValueVisible(false, i++);
                        this.SetTr4RgOffValueVisible(false, i++);

                        // A chopper's second module row is captioned as the diode Di2 rather than
                        // a second transistor.
                        _lblTypeName1Value.Text = _tnTr1;
                        _lblTypeName2Value.Text = _tnDi2;
                        _lblTypeName3Value.Text = string.Empty;
                    }

                    break;

                // NPC type 1 shows three module rows and four transistors. The first two captions
                // stay empty until SetModule1 learns the module's segment, and the third row is
                // captioned Di5, Di6.
                case CircuitType.ThreePhaseNpcType1:
                    {
                        this.SetTopologyValueVisible(true, 1);
                        this.SetTypeNameValueVisible(true, 2);
                        this.SetTypeName1ValueVisible(true, 3);
                        this.SetTypeName2ValueVisible(true, 4);
                        this.SetTypeName3ValueVisible(true, 5);

                        this.SetVccValueVisible(true, 6);
                        this.SetIoValueVisible(true, 7);
                        this.SetPfValueVisible(true, 8);
                        this.SetMValueVisible(true, 9);
                        this.SetFcValueVisible(true, 10);
                        this.SetFoValueVisible(true, 11);
                        this.SetTcValueVisible(true, 12);
                        this.SetTjValueVisible(true, 13);
                        this.SetTr1RgOnValueVisible(true, 14);
                        this.SetTr1RgOffValueVisible(true, 15);
                        this.SetTr2RgOnValueVisible(true, 16);
                        this.SetTr2RgOffValueVisible(true, 17);
                        this.SetTr3RgOnValueVisible(true, 18);
                        this.SetTr3RgOffValueVisible(true, 19);
                        this.SetTr4RgOnValueVisible(true, 20);
                        this.SetTr4RgOffValueVisible(true, 21);

                        this.SetDutyValueVisible(false, 22);
                        this.SetViValueVisible(false, 23);
                        this.SetVoValueVisible(false, 24);
                        this.SetIiValueVisible(false, 25);
                        _lblTypeName1Value.Text = string.Empty;
                        _lblTypeName2Value.Text = string.Empty;
                        _lblTypeName3Value.Text = _tnDi5Di6;
                    }

                    break;

                // Every other type, including NPC type 2 and ANPC, shows two module rows and four
                // transistors with the paired captions Tr1, Tr4 and Tr2, Tr3.
                default:
                    {
                        this.SetTopologyValueVisible(true, 1);
                        this.SetTypeNameValueVisible(true, 2);
                        this.SetTypeName1ValueVisible(true, 3);
                        this.SetTypeName2ValueVisible(true, 4);
                        this.SetVccValueVisible(true, 5);
                        this.SetIoValueVisible(true, 6);
                        this.SetPfValueVisible(true, 7);
                        this.SetMValueVisible(true, 8);
                        this.SetFcValueVisible(true, 9);
                        this.SetFoValueVisible(true, 10);
                        this.SetTcValueVisible(true, 11);
                        this.SetTjValueVisible(true, 12);
                        this.SetTr1RgOnValueVisible(true, 13);
                        this.SetTr1RgOffValueVisible(true, 14);
                        this.SetTr2RgOnValueVisible(true, 15);
                        this.SetTr2RgOffValueVisible(true, 16);
                        this.SetTr3RgOnValueVisible(true, 17);
                        this.SetTr3RgOffValueVisible(true, 18);
                        this.SetTr4RgOnValueVisible(true, 19);
                        this.SetTr4RgOffValueVisible(true, 20);

                        this.SetTypeName3ValueVisible(false, 21);
                        this.SetDutyValueVisible(false, 22);
                        this.SetViValueVisible(false, 23);
                        this.SetVoValueVisible(false, 24);
                        this.SetIiValueVisible(false, 25);
                        _lblTypeName1Value.Text = _tnTr1Tr4;
                        _lblTypeName2Value.Text = _tnTr2Tr3;
                        _lblTypeName3Value.Text = string.Empty;
                    }

                    break;
            }

            // Recording the pair only after a full layout lets the next call with the same
            // topology return early.
            this._tlpnlCommon.Visible = true;
            _previousModulationType = _modulationType;
            _previousCircuitType = _circuitType;
        }

        /// <summary>
        /// All row helpers follow this pattern: visibility for caption, box and unit together, tab
        /// index idx + 1, and table row idx * 2. For example idx 7 puts the duty row on table row
        /// 14 with tab index 8.
        /// </summary>
        private void SetDutyValueVisible(bool visible, int idx)
        {
            this._lblDutyValue.Visible = visible;
            this._txtDutyValue.Visible = visible;
            _txtDutyValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblDutyValue, idx * 2);
            this._tlpnlCommon.SetRow(this._txtDutyValue, idx * 2);
        }

        private void SetFoValueVisible(bool visible, int idx)
        {
            this._lblFoValue.Visible = visible;
            this._lblFoValueUnit.Visible = visible;
            this._txtFoValue.Visible = visible;
            _txtFoValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblFoValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblFoValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtFoValue, idx * 2);
        }

        private void SetFcValueVisible(bool visible, int idx)
        {
            this._lblFcValue.Visible = visible;
            this._lblFcValueUnit.Visible = visible;
            this._txtFcValue.Visible = visible;
            _txtFcValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblFcValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblFcValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtFcValue, idx * 2);
        }

        private void SetIiValueVisible(bool visible, int idx)
        {
            this._lblIiValue.Visible = visible;
            this._lblIiValueUnit.Visible = visible;
            this._txtIiValue.Visible = visible;
            _txtIiValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblIiValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblIiValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtIiValue, idx * 2);
        }

        /// <summary>
        /// The unit panel holds both the unit label and the toggle button, takes the tab index
        /// after the box and shares its row; the button's row is set as well although it sits
        /// inside the panel.
        /// </summary>
        private void SetIoValueVisible(bool visible, int idx)
        {
            this._lblIoValue.Visible = visible;
            _pnlIoValueUnit.Visible = visible;
            this._txtIoValue.Visible = visible;
            _txtIoValue.TabIndex = idx + 1;
            _pnlIoValueUnit.TabIndex = idx + 2;
            this._tlpnlCommon.SetRow(this._lblIoValue, idx * 2);
            this._tlpnlCommon.SetRow(_pnlIoValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtIoValue, idx * 2);
            this._tlpnlCommon.SetRow(this._btnIoValueUnit, idx * 2);
        }

        private void SetMValueVisible(bool visible, int idx)
        {
            this._lblMValue.Visible = visible;
            this._txtMValue.Visible = visible;
            _txtMValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblMValue, idx * 2);
            this._tlpnlCommon.SetRow(this._txtMValue, idx * 2);
        }

        private void SetPfValueVisible(bool visible, int idx)
        {
            this._lblPfValue.Visible = visible;
            this._txtPfValue.Visible = visible;
            _txtPfValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblPfValue, idx * 2);
            this._tlpnlCommon.SetRow(this._txtPfValue, idx * 2);
        }

        private void SetTcValueVisible(bool visible, int idx)
        {
            this._lblTcValue.Visible = visible;
            this._lblTcValueUnit.Visible = visible;
            this._txtTcValue.Visible = visible;
            _txtTcValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblTcValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblTcValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtTcValue, idx * 2);
        }

        private void SetTjValueVisible(bool visible, int idx)
        {
            this._lblTjValue.Visible = visible;
            this._lblTjValueUnit.Visible = visible;
            _txtTjValue.Visible = visible;
            _txtTjValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblTjValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblTjValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(_txtTjValue, idx * 2);
        }

        private void SetVccValueVisible(bool visible, int idx)
        {
            this._lblVccValue.Visible = visible;
            this._lblVccValueUnit.Visible = visible;
            this._txtVccValue.Visible = visible;
            _txtVccValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblVccValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblVccValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtVccValue, idx * 2);
        }

        /// <summary>
        /// isMotorLock only changes the caption to the Vcc text; every other call restores the Vi
        /// caption.
        /// </summary>
        private void SetViValueVisible(bool visible, int idx, bool isMotorLock = false)
        {
            this._lblViValue.Visible = visible;
            this._lblViValueUnit.Visible = visible;
            this._txtViValue.Visible = visible;
            this._txtViValue.TabIndex = idx + 1;
            this._lblViValue.Text = (isMotorLock) ? Properties.Resources.ConditionCtrl_lblVccValue : Properties.Resources.ConditionCtrl_lblViValue;
            this._tlpnlCommon.SetRow(this._lblViValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblViValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtViValue, idx * 2);
        }

        private void SetVoValueVisible(bool visible, int idx)
        {
            this._lblVoValue.Visible = visible;
            this._lblVoValueUnit.Visible = visible;
            this._txtVoValue.Visible = visible;
            this._txtVoValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblVoValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblVoValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtVoValue, idx * 2);
        }

        /// <summary>
        /// The topology button takes the next tab index; its caption is either the chosen topology
        /// name or the select prompt.
        /// </summary>
        private void SetTopologyValueVisible(bool visible, int idx)
        {
            this._lblTopologyValue.Visible = visible;
            this._btnSelectTopology.Visible = visible;
            _btnSelectTopology.TabIndex = idx + 1;
            
            this._tlpnlCommon.SetRow(this._lblTopologyValue, idx * 2);
            this._tlpnlCommon.SetRow(this._btnSelectTopology, idx * 2);
        }

        /// <summary>
        /// The type name heading has no tab stop, so only its visibility and row change.
        /// </summary>
        private void SetTypeNameValueVisible(bool visible, int idx)
        {
            this._lblTypeNameValue.Visible = visible;
            this._tlpnlCommon.SetRow(this._lblTypeNameValue, idx * 2);
        }

        /// <summary>
        /// Inside the module panel the select button comes before the temperature combo in tab
        /// order, while the panel itself takes idx + 1. The helpers for rows 2 and 3 work the same
        /// way.
        /// </summary>
        private void SetTypeName1ValueVisible(bool visible, int idx)
        {
            _lblTypeName1Value.Visible = visible;
            _pnlModule1.Visible = visible;
            _pnlModule1.TabIndex = idx + 1;
            _btnSelectModule1.TabIndex = 0;
            _cmbModule1Temp.TabIndex = 1;
            _tlpnlCommon.SetRow(_lblTypeName1Value, idx * 2);
            _tlpnlCommon.SetRow(_pnlModule1, idx * 2);
        }

        private void SetTypeName2ValueVisible(bool visible, int idx)
        {
            _lblTypeName2Value.Visible = visible;
            _pnlModule2.Visible = visible;
            _pnlModule2.TabIndex = idx + 1;
            _btnSelectModule2.TabIndex = 0;
            _cmbModule2Temp.TabIndex = 1;
            _tlpnlCommon.SetRow(_lblTypeName2Value, idx * 2);
            _tlpnlCommon.SetRow(_pnlModule2, idx * 2);
        }

        private void SetTypeName3ValueVisible(bool visible, int idx)
        {
            _lblTypeName3Value.Visible = visible;
            _pnlModule3.Visible = visible;
            _pnlModule3.TabIndex = idx + 1;
            _btnSelectModule3.TabIndex = 0;
            _cmbModule3Temp.TabIndex = 1;
            _tlpnlCommon.SetRow(_lblTypeName3Value, idx * 2);
            _tlpnlCommon.SetRow(_pnlModule3, idx * 2);
        }

        private void SetTr1RgOnValueVisible(bool visible, int idx)
        {
            this._lblTr1RgOnValue.Visible = visible;
            this._lblTr1RgOnValueUnit.Visible = visible;
            this._txtTr1RgOnValue.Visible = visible;
            this._txtTr1RgOnValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblTr1RgOnValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblTr1RgOnValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtTr1RgOnValue, idx * 2);
        }

        private void SetTr1RgOffValueVisible(bool visible, int idx)
        {
            this._lblTr1RgOffValue.Visible = visible;
            this._lblTr1RgOffValueUnit.Visible = visible;
            this._txtTr1RgOffValue.Visible = visible;
            this._txtTr1RgOffValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblTr1RgOffValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblTr1RgOffValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtTr1RgOffValue, idx * 2);
        }

        private void SetTr2RgOnValueVisible(bool visible, int idx)
        {
            this._lblTr2RgOnValue.Visible = visible;
            this._lblTr2RgOnValueUnit.Visible = visible;
            this._txtTr2RgOnValue.Visible = visible;
            this._txtTr2RgOnValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblTr2RgOnValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblTr2RgOnValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtTr2RgOnValue, idx * 2);
        }

        private void SetTr2RgOffValueVisible(bool visible, int idx)
        {
            this._lblTr2RgOffValue.Visible = visible;
            this._lblTr2RgOffValueUnit.Visible = visible;
            this._txtTr2RgOffValue.Visible = visible;
            this._txtTr2RgOffValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblTr2RgOffValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblTr2RgOffValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtTr2RgOffValue, idx * 2);
        }

        private void SetTr3RgOnValueVisible(bool visible, int idx)
        {
            this._lblTr3RgOnValue.Visible = visible;
            this._lblTr3RgOnValueUnit.Visible = visible;
            this._txtTr3RgOnValue.Visible = visible;
            this._txtTr3RgOnValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblTr3RgOnValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblTr3RgOnValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtTr3RgOnValue, idx * 2);
        }

        private void SetTr3RgOffValueVisible(bool visible, int idx)
        {
            this._lblTr3RgOffValue.Visible = visible;
            this._lblTr3RgOffValueUnit.Visible = visible;
            this._txtTr3RgOffValue.Visible = visible;
            this._txtTr3RgOffValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblTr3RgOffValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblTr3RgOffValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtTr3RgOffValue, idx * 2);
        }

        private void SetTr4RgOnValueVisible(bool visible, int idx)
        {
            this._lblTr4RgOnValue.Visible = visible;
            this._lblTr4RgOnValueUnit.Visible = visible;
            this._txtTr4RgOnValue.Visible = visible;
            this._txtTr4RgOnValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblTr4RgOnValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblTr4RgOnValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtTr4RgOnValue, idx * 2);
        }

        private void SetTr4RgOffValueVisible(bool visible, int idx)
        {
            this._lblTr4RgOffValue.Visible = visible;
            this._lblTr4RgOffValueUnit.Visible = visible;
            this._txtTr4RgOffValue.Visible = visible;
            this._txtTr4RgOffValue.TabIndex = idx + 1;
            this._tlpnlCommon.SetRow(this._lblTr4RgOffValue, idx * 2);
            this._tlpnlCommon.SetRow(this._lblTr4RgOffValueUnit, idx * 2);
            this._tlpnlCommon.SetRow(this._txtTr4RgOffValue, idx * 2);
        }

        /// <summary>
        /// Toggles between peak and rms; any other text becomes peak. The choice is read only when
        /// values are pushed for a Sinusoidal column.
        /// </summary>
        private void _btnIoValueUnit_Click(object sender, EventArgs e)
        {
            if (_btnIoValueUnit.Text == Properties.Resources.Unit_Apeak)
            {
                _btnIoValueUnit.Text = Properties.Resources.Unit_Arms;
            }
            else
            {
                _btnIoValueUnit.Text = Properties.Resources.Unit_Apeak;
            }
        }


        /// <summary>
        /// Passing the sender makes SetModule1 open the selection dialog; the Load methods call
        /// SetModule1 without a sender to resync from the stored design.
        /// </summary>
        private void _btnSelectModule1_Click(object sender, EventArgs e)
        {
            this.SetModule1(sender, e);
        }

        /// <summary>
        /// Mirrors module 1 from the hidden form's circuit control and adapts module row 2 to it.
        /// The circuit control is cast by circuit type, so the form of the right level must exist
        /// with a matching circuit control; SetTopology ensures this before the Load paths call
        /// here.
        /// </summary>
        private void SetModule1(object sender = null,EventArgs e = null)
        {
            switch (_circuitType)
            {
                case CircuitType.Sinusoidal:
                    {
                        var ctrl = ((SinusoidalCircuitCtrl)this.TwoLevelDesignForm._ucConditionCircuit);
                        // A non-null sender means a click, so the circuit control's own selection
                        // dialog runs; with null only the stored choice is read.
                        if (!(sender == null))
                        {
                            ctrl.SelectModule1Button_Click(sender, e);
                        }

                        var name = ctrl.GetModuleName(1);
                        var tempValue = ctrl.GetModuleTchValue(1);
                        // An empty name, as when nothing has been selected, leaves the row
                        // unchanged; only the simulate flag is refreshed at the end.
                        if (!string.IsNullOrEmpty(name))
                        {
                            _btnSelectModule1.Text = name;
                            // The button caption is set before the combo is refilled, because
                            // refilling selects an entry and the combo's change handler looks the
                            // module up by this caption.
                            ModuleEntity moduleEntityCheck = AppEnvironments.ModuleData.FindModule(name, tempValue);
                            UpdateTempComboBoxForModule(_cmbModule1Temp, moduleEntityCheck);
                            // A one-in-one module holds one switch, so the second transistor needs
                            // a module of its own. For TwoPhase2 panel 2 is enabled with the full
                            // temperature list; otherwise module 2 takes module 1's temperature as
                            // its single entry.
                            if (moduleEntityCheck.Segment == ModuleSegment.OneInOne)
                            {
                                // When panel 2 is already enabled, the second module was set up
                                // earlier and is left alone.
                                if (_btnSelectModule2.Enabled == false)
                                {
                                    if (this._modulationType == ModulationType.TwoPhase2)
                                    {
                                        SetModule2Panel(true);
                                        SetTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck, true);
                                    }
                                    else
                                    {
                                        SetTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck, false);
                                    }
                                    _lblTypeName2Value.Text = _tnTr2;
                                    _btnSelectModule2.Text = ctrl.GetModuleName(2);
                                }
                            }
                            else
                            {
                                // A multi-switch module covers both positions, so row 2 is
                                // disabled, its caption emptied and its button reset to the
                                // prompt.
                                SetModule2Panel(false);
                                _lblTypeName2Value.Text = string.Empty;
                                _btnSelectModule2.Text = Properties.Resources.CircuitCtrl_btnSelectModule;
                                _cmbModule2Temp.Items.Clear();
                            }
                            // Pulls the form's condition values back after the module change, so
                            // the boxes match what the design form now holds.
                            GetParametersFromTwoLevelDesignCondition();
                        }
                    }

                    break;

                // SixSteps mirrors Sinusoidal with HighSideChopping as the scheme that opens panel
                // 2, and also offers the complementary-action box for MOSFET modules.
                case CircuitType.SixSteps:
                    {
                        var ctrl = ((SixStepsCircuitCtrl)this.TwoLevelDesignForm._ucConditionCircuit);
                        if (!(sender == null))
                        {
                            ctrl.SelectModule1Button_Click(sender, e);
                        }

                        var name = ctrl.GetModuleName(1);
                        var tempValue = ctrl.GetModuleTchValue(1);
                        if (!string.IsNullOrEmpty(name))
                        {
                            _btnSelectModule1.Text = name;
                            ModuleEntity moduleEntityCheck = AppEnvironments.ModuleData.FindModule(name, tempValue);
                            // The extra box is offered only for MOSFET modules and is unchecked on
                            // every selection; if it was checked, that change raises
                            // CheckedChanged, which clears the design form's matching box too.
                            if (moduleEntityCheck.SwitchingElement == SwitchingElement.MOSFET)
                            {
                                _chkComplemental.Visible = true;
                            }
                            else
                            {
                                _chkComplemental.Visible = false;
                            }

                            _chkComplemental.Checked = false;
                            _chkComplemental.Text = Properties.Resources.CircuitCtrl_chkComplementalAction;
                            UpdateTempComboBoxForModule(_cmbModule1Temp, moduleEntityCheck);
                            if (moduleEntityCheck.Segment == ModuleSegment.OneInOne)
                            {
                                if (_btnSelectModule2.Enabled == false)
                                {
                                    if (this._modulationType == ModulationType.HighSideChopping)
                                    {
                                        SetModule2Panel(true);
                                        SetTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck, true);
                                    }
                                    else
                                    {
                                        SetTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck, false);
                                    }
                                    _lblTypeName2Value.Text = _tnTr2;
                                    _btnSelectModule2.Text = ctrl.GetModuleName(2);
                                }
                            }
                            else
                            {
                                SetModule2Panel(false);
                                _lblTypeName2Value.Text = string.Empty;
                                _btnSelectModule2.Text = Properties.Resources.CircuitCtrl_btnSelectModule;
                                _cmbModule2Temp.Items.Clear();
                            }
                            GetParametersFromTwoLevelDesignCondition();
                        }
                    }

                    break;

                // Chopper and MotorLock share this logic but cast to different circuit controls;
                // the box is captioned for synchronous rectification here.
                case CircuitType.Chopper:
                    if (this._modulationType != ModulationType.MotorLock)
                    {
                        var ctrl = ((ChopperCircuitCtrl)this.TwoLevelDesignForm._ucConditionCircuit);
                        if (!(sender == null))
                        {
                            ctrl.SelectModule1Button_Click(sender, e);
                        }

                        var name = ctrl.GetModuleName(1);
                        var tempValue = ctrl.GetModuleTchValue(1);
                        if (!string.IsNullOrEmpty(name))
                        {
                            _btnSelectModule1.Text = name;
                            ModuleEntity moduleEntityCheck = AppEnvironments.ModuleData.FindModule(name, tempValue);
                            if (moduleEntityCheck.SwitchingElement == SwitchingElement.MOSFET)
                            {
                                _chkComplemental.Visible = true;
                            }
                            else
                            {
                                _chkComplemental.Visible = false;
                            }

                            _chkComplemental.Checked = false;
                            _chkComplemental.Text = Properties.Resources.CircuitCtrl_chkSynchronousRectifier;
                            UpdateTempComboBoxForModule(_cmbModule1Temp, moduleEntityCheck);
                            // With a one-in-one module the second position needs its own module:
                            // panel 2 opens empty and Tr2 resistances become editable. Otherwise
                            // module 1 covers the second position, so row 2 shows module 1's name
                            // with its temperature as the single entry and Tr2 is disabled.
                            if (moduleEntityCheck.Segment == ModuleSegment.OneInOne)
                            {
                                SetModule2Panel(true);
                                _txtTr2RgOnValue.Enabled = true;
                                _txtTr2RgOffValue.Enabled = true;
                                _btnSelectModule2.Text = Properties.Resources.CircuitCtrl_btnSelectModule;
                                _cmbModule2Temp.Items.Clear();
                            }
                            else
                            {
                                SetModule2Panel(false);
                                _txtTr2RgOnValue.Enabled = false;
                                _txtTr2RgOffValue.Enabled = false;
                                _btnSelectModule2.Text = name;
                                SetTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck, false);
                            }
                            GetParametersFromTwoLevelDesignCondition();
                        }
                    }
                    else
                    {
                        var ctrl = ((MotorLockCircuitCtrl)this.TwoLevelDesignForm._ucConditionCircuit);
                        if (!(sender == null))
                        {
                            ctrl.SelectModule1Button_Click(sender, e);
                        }

                        var name = ctrl.GetModuleName(1);
                        var tempValue = ctrl.GetModuleTchValue(1);
                        if (!string.IsNullOrEmpty(name))
                        {
                            _btnSelectModule1.Text = name;
                            ModuleEntity moduleEntityCheck = AppEnvironments.ModuleData.FindModule(name, tempValue);
                            if (moduleEntityCheck.SwitchingElement == SwitchingElement.MOSFET)
                            {
                                _chkComplemental.Visible = true;
                            }
                            else
                            {
                                _chkComplemental.Visible = false;
                            }

                            _chkComplemental.Checked = false;
                            _chkComplemental.Text = Properties.Resources.CircuitCtrl_chkSynchronousRectifier;
                            UpdateTempComboBoxForModule(_cmbModule1Temp, moduleEntityCheck);
                            if (moduleEntityCheck.Segment == ModuleSegment.OneInOne)
                            {
                                SetModule2Panel(true);
                                _txtTr2RgOnValue.Enabled = true;
                                _txtTr2RgOffValue.Enabled = true;
                                _btnSelectModule2.Text = Properties.Resources.CircuitCtrl_btnSelectModule;
                                _cmbModule2Temp.Items.Clear();
                            }
                            else
                            {
                                SetModule2Panel(false);
                                _txtTr2RgOnValue.Enabled = false;
                                _txtTr2RgOffValue.Enabled = false;
                                _btnSelectModule2.Text = name;
                                SetTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck, false);
                            }

                            GetParametersFromTwoLevelDesignCondition();
                        }
                    }

                    break;

                // NPC type 1 recaptions the first two rows from the module's segment:
                // single-switch modules give Tr1, Tr4 and Tr2, Tr3 with a selectable second
                // module; others give Tr1, Tr2 and Tr3, Tr4 with row 2 held to module 1's
                // temperature. Module 2's name is read from the control either way.
                case CircuitType.ThreePhaseNpcType1:
                    {
                        var ctrl = ((ThreePhaseNpcType1CircuitCtrl)this.ThreeLevelDesignForm._ucConditionCircuit);
                        if (!(sender == null))
                        {
                            ctrl.SelectModule1Button_Click(sender, e);
                        }

                        var name = ctrl.GetModuleName(1);
                        var tempValue = ctrl.GetModuleTchValue(1);
                        if (!string.IsNullOrEmpty(name))
                        {
                            _btnSelectModule1.Text = name;
                            var moduleEntityCheck = AppEnvironments.ModuleData.FindModule(name, tempValue);
                            UpdateTempComboBoxForModule(_cmbModule1Temp, moduleEntityCheck);
                            if (moduleEntityCheck.Segment == ModuleSegment.OneInOne || moduleEntityCheck.Segment == ModuleSegment.OneInOneDiode)
                            {
                                _lblTypeName1Value.Text = _tnTr1Tr4;
                                SetModule2Panel(true);
                                _lblTypeName2Value.Text = _tnTr2Tr3;
                                _btnSelectModule2.Text = ctrl.GetModuleName(2);
                                SetTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck, true);
                            }
                            else
                            {
                                _lblTypeName1Value.Text = _tnTr1Tr2;
                                SetModule2Panel(false);
                                _lblTypeName2Value.Text = _tnTr3Tr4;
                                _btnSelectModule2.Text = ctrl.GetModuleName(2);
                                SetTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck, false);
                            }
                            GetParametersFromThreeLevelDesignCondition();
                        }
                    }

                    break;
                // NPC type 2 always needs a separately selected second module, so panel 2 opens
                // with the full temperature list.
                case CircuitType.ThreePhaseNpcType2:
                    {
                        var ctrl = ((ThreePhaseNpcType2CircuitCtrl)this.ThreeLevelDesignForm._ucConditionCircuit);
                        if (!(sender == null))
                        {
                            ctrl.SelectModule1Button_Click(sender, e);
                        }

                        var name = ctrl.GetModuleName(1);
                        var tempValue = ctrl.GetModuleTchValue(1);
                        if (!string.IsNullOrEmpty(name))
                        {
                            _btnSelectModule1.Text = name;
                            var moduleEntityCheck = AppEnvironments.ModuleData.FindModule(name, tempValue);
                            UpdateTempComboBoxForModule(_cmbModule1Temp, moduleEntityCheck);
                            SetModule2Panel(true);
                            _btnSelectModule2.Text = ctrl.GetModuleName(2);
                            SetTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck, true);
                            GetParametersFromThreeLevelDesignCondition();
                        }
                    }

                    break;

                // For ANPC, a T-type inverter four-in-one module names its own lower module: the
                // one called LowerName is looked up without a temperature and shown in row 2 with
                // its temperature as the single entry. Any other module leaves row 2 open for a
                // manual choice.
                case CircuitType.ThreePhaseAnpc:
                    {
                        var ctrl = ((ThreePhaseAnpcCircuitCtrl)this.ThreeLevelDesignForm._ucConditionCircuit);
                        if (!(sender == null))
                        {
                            ctrl.SelectModule1Button_Click(sender, e);
                        }

                        var name = ctrl.GetModuleName(1);
                        var tempValue = ctrl.GetModuleTchValue(1);
                        if (!string.IsNullOrEmpty(name))
                        {
                            _btnSelectModule1.Text = name;
                            var moduleEntityCheck = AppEnvironments.ModuleData.FindModule(name, tempValue);
                            UpdateTempComboBoxForModule(_cmbModule1Temp, moduleEntityCheck);
                            if (moduleEntityCheck.Segment == ModuleSegment.FourInOneTtypeINV)
                            {
                                var moduleEntity = AppEnvironments.ModuleData.FindModule(moduleEntityCheck.LowerName, null);
                                SetModule2Panel(false);
                                _btnSelectModule2.Text = moduleEntity.Name;
                                SetTempComboBoxForModule(_cmbModule2Temp, moduleEntity, false);
                                GetParametersFromThreeLevelDesignCondition();
                            }
                            else
                            {
                                SetModule2Panel(true);
                                _btnSelectModule2.Text = Properties.Resources.CircuitCtrl_btnSelectModule;
                                _cmbModule2Temp.Items.Clear();
                                GetParametersFromThreeLevelDesignCondition();
                            }
                        }
                    }

                    break;
            }

            // Runs on every path, an empty selection included, so the parent's simulate state
            // follows the latest module choice.
            UpdateSimulationEnableValue();
        }

        private void _btnSelectModule2_Click(object sender, EventArgs e)
        {
            this.SetModule2(sender, e);
        }

        /// <summary>
        /// Mirrors the module chosen for row 2. The lookup passes no temperature, the combo is
        /// refilled only when the control reports a name, and the values are pulled back in every
        /// case.
        /// </summary>
        private void SetModule2(object sender = null, EventArgs e = null)
        {
            switch (_circuitType)
            {
                case CircuitType.Sinusoidal:
                    {
                        var ctrl = ((SinusoidalCircuitCtrl)this.TwoLevelDesignForm._ucConditionCircuit);
                        if (!(sender == null))
                        {
                            ctrl.SelectModule2Button_Click(sender, e);
                        }

                        if (!string.IsNullOrEmpty(ctrl.GetModuleName(2)))
                        {
                            _btnSelectModule2.Text = ctrl.GetModuleName(2);
                            var moduleEntityCheck = AppEnvironments.ModuleData.FindModule(ctrl.GetModuleName(2), null);
                            UpdateTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck);
                        }
                        GetParametersFromTwoLevelDesignCondition();
                    }

                    break;

                case CircuitType.SixSteps:
                    {
                        var ctrl = ((SixStepsCircuitCtrl)this.TwoLevelDesignForm._ucConditionCircuit);
                        if (!(sender == null))
                        {
                            ctrl.SelectModule2Button_Click(sender, e);
                        }

                        if (!string.IsNullOrEmpty(ctrl.GetModuleName(2)))
                        {
                            _btnSelectModule2.Text = ctrl.GetModuleName(2);
                            var moduleEntityCheck = AppEnvironments.ModuleData.FindModule(ctrl.GetModuleName(2), null);
                            UpdateTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck);
                        }

                        GetParametersFromTwoLevelDesignCondition();
                    }

                    break;

                // Both chopper branches share the single pull after the if, whereas the other
                // cases pull inside their own block.
                case CircuitType.Chopper:
                    if (this._modulationType != ModulationType.MotorLock)
                    {
                        var ctrl = ((ChopperCircuitCtrl)this.TwoLevelDesignForm._ucConditionCircuit);
                        if (!(sender == null))
                        {
                            ctrl.SelectModule2Button_Click(sender, e);
                        }

                        if (!string.IsNullOrEmpty(ctrl.GetModuleName(2)))
                        {
                            _btnSelectModule2.Text = ctrl.GetModuleName(2);
                            var moduleEntityCheck = AppEnvironments.ModuleData.FindModule(ctrl.GetModuleName(2), null);
                            UpdateTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck);
                        }
                    }
                    else
                    {
                        var ctrl = ((MotorLockCircuitCtrl)this.TwoLevelDesignForm._ucConditionCircuit);
                        if (!(sender == null))
                        {
                            ctrl.SelectModule2Button_Click(sender, e);
                        }

                        if (!string.IsNullOrEmpty(ctrl.GetModuleName(2)))
                        {
                            _btnSelectModule2.Text = ctrl.GetModuleName(2);
                            var moduleEntityCheck = AppEnvironments.ModuleData.FindModule(ctrl.GetModuleName(2), null);
                            UpdateTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck);
                        }
                    }

                    GetParametersFromTwoLevelDesignCondition();
                    break;

                case CircuitType.ThreePhaseNpcType1:
                    {
                        var ctrl = ((ThreePhaseNpcType1CircuitCtrl)this.ThreeLevelDesignForm._ucConditionCircuit);
                        if (!(sender == null))
                        {
                            ctrl.SelectModule2Button_Click(sender, e);
                        }

                        if (!string.IsNullOrEmpty(ctrl.GetModuleName(2)))
                        {
                            _btnSelectModule2.Text = ctrl.GetModuleName(2);
                            var moduleEntityCheck = AppEnvironments.ModuleData.FindModule(ctrl.GetModuleName(2), null);
                            UpdateTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck);
                        }

                        GetParametersFromThreeLevelDesignCondition();
                    }

                    break;

                case CircuitType.ThreePhaseNpcType2:
                    {
                        var ctrl = ((ThreePhaseNpcType2CircuitCtrl)this.ThreeLevelDesignForm._ucConditionCircuit);
                        if (!(sender == null))
                        {
                            ctrl.SelectModule2Button_Click(sender, e);
                        }

                        if (!string.IsNullOrEmpty(ctrl.GetModuleName(2)))
                        {
                            _btnSelectModule2.Text = ctrl.GetModuleName(2);
                            var moduleEntityCheck = AppEnvironments.ModuleData.FindModule(ctrl.GetModuleName(2), null);
                            UpdateTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck);
                        }

                        GetParametersFromThreeLevelDesignCondition();
                    }

                    break;

                // For ANPC, row 2 of this column stands for the circuit control's module 3, so the
                // module 3 dialog and name are used.
                case CircuitType.ThreePhaseAnpc:
                    {
                        var ctrl = ((ThreePhaseAnpcCircuitCtrl)this.ThreeLevelDesignForm._ucConditionCircuit);
                        if (!(sender == null))
                        {
                            ctrl.SelectModule3Button_Click(sender, e);
                        }

                        if (!string.IsNullOrEmpty(ctrl.GetModuleName(3)))
                        {
                            _btnSelectModule2.Text = ctrl.GetModuleName(3);
                            var moduleEntityCheck = AppEnvironments.ModuleData.FindModule(ctrl.GetModuleName(3), null);
                            UpdateTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck);
                        }

                        GetParametersFromThreeLevelDesignCondition();
                    }

                    break;
            }

            UpdateSimulationEnableValue();
        }

        private void _btnSelectModule3_Click(object sender, EventArgs e)
        {
            this.SetModule3(sender, e);
        }

        /// <summary>
        /// Only NPC type 1 has a third module row, which stands for the circuit control's module 5;
        /// for other types just the simulate flag is refreshed.
        /// </summary>
        private void SetModule3(object sender = null, EventArgs e = null)
        {
            if (_circuitType == CircuitType.ThreePhaseNpcType1)
            {
                var ctrl = (ThreePhaseNpcType1CircuitCtrl)this.ThreeLevelDesignForm._ucConditionCircuit;
                if (!(sender == null))
                {
                    ctrl.SelectModule5Button_Click(sender, e);
                }

                if (!string.IsNullOrEmpty(ctrl.GetModuleName(5)))
                {
                    _btnSelectModule3.Text = ctrl.GetModuleName(5);
                    ModuleEntity moduleEntityCheck = AppEnvironments.ModuleData.FindModule(ctrl.GetModuleName(5), null);
                    UpdateTempComboBoxForModule(_cmbModule3Temp, moduleEntityCheck);
                }

                GetParametersFromThreeLevelDesignCondition();
            }

            UpdateSimulationEnableValue();
        }

        private void _btnSelectTopology_Click(object sender, EventArgs e)
        {
            this.SetTopology(sender, e);
        }

        /// <summary>
        /// Applies a topology: from a click it asks through SelectTopologyDialog, from the Load
        /// methods it keeps the current fields. It then ensures a design form of the right level,
        /// recaptions the transistor rows, lays out the table and resets the module rows, which
        /// SetModule1 to SetModule3 fill afterwards.
        /// </summary>
        private void SetTopology(object sender = null, EventArgs e = null)
        {
            // The MOSFET option box is hidden on every topology change and shown again only by
            // SetModule1.
            _chkComplemental.Visible = false;
            if (!(sender == null))
            {
                var dialog = new SelectTopologyDialog(_circuitType, _modulationType);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this._circuitType = dialog.CircuitType;
                    this._modulationType = dialog.ModulationType;
                    this._btnSelectTopology.Text = dialog.TopologyName;
                }
                else
                {
                    // Cancelling keeps the previous topology and layout; only the option box above
                    // has changed.
                    return;
                }
            }

            // The circuit type settles the level. An existing design form of that level is reused
            // rather than recreated, and its view is put into the condition-setting phase.
            switch (this._circuitType)
            {
                case CircuitType.Sinusoidal:
                case CircuitType.SixSteps:
                case CircuitType.Chopper:
                    if (this._twoLevelDesignView == null)
                    {
                        this._twoLevelDesignView = new TwoLevelDesignView(0);
                        this.TwoLevelDesignForm = new TwoLevelDesignForm(this._twoLevelDesignView);
                    }

                    this._twoLevelDesignView.ModulationType = this._modulationType;
                    this._twoLevelDesignView.Phase = DesignPhase.ConditionSetting;
                    _circuitLevel = CircuitLevel.Two;
                    break;

                default:
                    if (this._threeLevelDesignView == null)
                    {
                        this._threeLevelDesignView = new ThreeLevelDesignView(0);
                        this.ThreeLevelDesignForm = new ThreeLevelDesignForm(this._threeLevelDesignView);
                    }

                    // The three-level view receives the circuit type, while the two-level branch
                    // above passes the modulation scheme.
                    this._threeLevelDesignView.CircuitType = this._circuitType;
                    this._threeLevelDesignView.Phase = DesignPhase.ConditionSetting;
                    _circuitLevel = CircuitLevel.Three;
                    break;
            }

            // In the ANPC layout the second, third and fourth transistor rows are captioned as
            // transistors 4, 2 and 3; GetParametersFromThreeLevelDesignCondition reads those rows
            // from view entries 0, 2 and 2.
            if (_circuitType == CircuitType.ThreePhaseAnpc)
            {
                _lblTr2RgOnValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOnValue, "4");
                _lblTr2RgOffValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOffValue, "4");
                _lblTr3RgOnValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOnValue, "2");
                _lblTr3RgOffValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOffValue, "2");
                _lblTr4RgOnValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOnValue, "3");
                _lblTr4RgOffValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOffValue, "3");
            }
            else
            {
                _lblTr2RgOnValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOnValue, "2");
                _lblTr2RgOffValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOffValue, "2");
                _lblTr3RgOnValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOnValue, "3");
                _lblTr3RgOffValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOffValue, "3");
                _lblTr4RgOnValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOnValue, "4");
                _lblTr4RgOffValue.Text = string.Format(Properties.Resources.ConditionCtrl_lblTrRgOffValue, "4");
            }

            //  Set condition page
            this.SetTableLayoutPanel(_circuitType);
            // The layout disabled all module panels; panels 1 and 3 are enabled again here, while
            // panel 2 stays disabled until SetModule1 decides whether it is needed. Row visibility
            // still hides panel 3 where the layout does not use it.
            this.SetModule1Panel(true);
            this.SetModule3Panel(true);
            // The combos are emptied because earlier module choices no longer apply; the Load
            // methods refill them right after through SetModule1 to SetModule3.
            _cmbModule1Temp.Items.Clear();
            _cmbModule2Temp.Items.Clear();
            _cmbModule3Temp.Items.Clear();
            // Unchecking Keep values raises its handler when it was checked, which forwards false
            // to the design form of the new level.
            _chkKeepValues.Checked = false;
            this.UpdateSimulationEnableValue();
        }

        /// <summary>
        /// Copies every condition value and the transistor resistances from the two-level form into
        /// the boxes. Handlers are detached first because each Text assignment raises TextChanged,
        /// which would push half-updated boxes back into the form and start another pull.
        /// </summary>
        private void GetParametersFromTwoLevelDesignCondition()
        {
            var numericTextBoxs = GetNumericTextBoxs();
            foreach (var numericTextBox in numericTextBoxs)
            {
                numericTextBox.TextChanged -= TextValueChanged;
            }

            // The four boxes with their own handlers are not in the shared list and are detached
            // separately; their handlers write into the form and call this method.
            _txtVoValue.TextChanged -= _txtVoValue_TextChanged;
            _txtViValue.TextChanged -= _txtViValue_TextChanged;
            _txtIoValue.TextChanged -= _txtIoValue_TextChanged;
            _txtDutyValue.TextChanged -= _txtDutyValue_TextChanged;

            this._txtVccValue.Text = this.TwoLevelDesignForm._ucConditionCondition.VccValue;
            this._txtIoValue.Text = this.TwoLevelDesignForm._ucConditionCondition.IoValue;
            this._txtPfValue.Text = this.TwoLevelDesignForm._ucConditionCondition.PfValue;
            this._txtMValue.Text = this.TwoLevelDesignForm._ucConditionCondition.MValue;
            this._txtFcValue.Text = this.TwoLevelDesignForm._ucConditionCondition.FcValue;
            this._txtFoValue.Text = this.TwoLevelDesignForm._ucConditionCondition.FoValue;
            this._txtTcValue.Text = this.TwoLevelDesignForm._ucConditionCondition.TcValue;
            this._txtDutyValue.Text = this.TwoLevelDesignForm._ucConditionCondition.DutyValue;
            this._txtVoValue.Text = this.TwoLevelDesignForm._ucConditionCondition.VoValue;
            this._txtIiValue.Text = this.TwoLevelDesignForm._ucConditionCondition.IiValue;
            this._txtViValue.Text = this.TwoLevelDesignForm._ucConditionCondition.ViValue;

            this._txtTjValue.Text = this.TwoLevelDesignForm._ucConditionCondition.TjValue;
            // The junction temperature box copies the form's read-only state, so it is editable
            // here only when it is editable in the form.
            _txtTjValue.ReadOnly = this.TwoLevelDesignForm._ucConditionCondition._txtTjValue.ReadOnly;

            this.UpdateTrCondition(_txtTr1RgOnValue, _txtTr1RgOffValue, 0, 0);

            // When Tr2 is enabled its row shows view entry 1; when disabled it shows entry 0, the
            // same values as the Tr1 row.
            var valueIndex = this._txtTr2RgOffValue.Enabled ? 1 : 0;
            this.UpdateTrCondition(_txtTr2RgOnValue, _txtTr2RgOffValue, valueIndex, 1);

            foreach (var numericTextBox in numericTextBoxs)
            {
                numericTextBox.TextChanged += TextValueChanged;
            }

            _txtVoValue.TextChanged += _txtVoValue_TextChanged;
            _txtViValue.TextChanged += _txtViValue_TextChanged;
            _txtIoValue.TextChanged += _txtIoValue_TextChanged;
            _txtDutyValue.TextChanged += _txtDutyValue_TextChanged;
        }

        /// <summary>
        /// Three-level pull. Only the shared list is detached; the four other boxes keep their
        /// handlers, which act only at two level and so do nothing while _circuitLevel is Three.
        /// </summary>
        private void GetParametersFromThreeLevelDesignCondition()
        {
            var numericTextBoxs = GetNumericTextBoxs();
            foreach (var numericTextBox in numericTextBoxs)
            {
                numericTextBox.TextChanged -= TextValueChanged;
            }

            this._txtVccValue.Text = this.ThreeLevelDesignForm._ucConditionCondition.VccValue;
            this._txtIoValue.Text = this.ThreeLevelDesignForm._ucConditionCondition.IoValue;
            this._txtPfValue.Text = this.ThreeLevelDesignForm._ucConditionCondition.PfValue;
            this._txtMValue.Text = this.ThreeLevelDesignForm._ucConditionCondition.MValue;
            this._txtFcValue.Text = this.ThreeLevelDesignForm._ucConditionCondition.FcValue;
            this._txtFoValue.Text = this.ThreeLevelDesignForm._ucConditionCondition.FoValue;
            this._txtTcValue.Text = this.ThreeLevelDesignForm._ucConditionCondition.TcValue;
            this._txtDutyValue.Text = this.ThreeLevelDesignForm._ucConditionCondition.DutyValue;
            this._txtVoValue.Text = this.ThreeLevelDesignForm._ucConditionCondition.VoValue;
            this._txtIiValue.Text = this.ThreeLevelDesignForm._ucConditionCondition.IiValue;
            this._txtViValue.Text = this.ThreeLevelDesignForm._ucConditionCondition.ViValue;

            this._txtTjValue.Text = this.ThreeLevelDesignForm._ucConditionCondition.TjValue;
            _txtTjValue.ReadOnly = this.ThreeLevelDesignForm._ucConditionCondition._txtTjValue.ReadOnly;

            this.UpdateTrCondition(_txtTr1RgOnValue, _txtTr1RgOffValue, 0, 0);

            // Row-to-entry mapping: for the NPC types the rows Tr1 to Tr4 read entries 0, 1, 1 and
            // 0; for ANPC they read 0, 0, 2 and 2. The last argument keeps each row's own
            // read-only flag at positions 0 to 3.
            var valueIndex = (_circuitType == CircuitType.ThreePhaseAnpc) ? 0 : 1;
            this.UpdateTrCondition(_txtTr2RgOnValue, _txtTr2RgOffValue, valueIndex, 1);

            var valueIdx3 = (_circuitType == CircuitType.ThreePhaseAnpc) ? 2 : 1;
            this.UpdateTrCondition(_txtTr3RgOnValue, _txtTr3RgOffValue, valueIdx3, 2);

            var valueIdx4 = (_circuitType == CircuitType.ThreePhaseAnpc) ? 2 : 0;
            this.UpdateTrCondition(_txtTr4RgOnValue, _txtTr4RgOffValue, valueIdx4, 3);

            foreach (var numericTextBox in numericTextBoxs)
            {
                numericTextBox.TextChanged += TextValueChanged;
            }
        }

        /// <summary>
        /// Fills one resistance row from view entry valueIndex. ChangeTextBoxStyleByRgValue sets
        /// the read-only state first; at three level the design form's flag at readOnlyIndex then
        /// overrides it, while at two level readOnlyIndex goes unused.
        /// </summary>
        private void UpdateTrCondition(NumericTextBox rgOnTextBox, NumericTextBox rgOffTextBox, int valueIndex, int readOnlyIndex)
        {
            if (_circuitLevel == CircuitLevel.Two)
            {
                rgOnTextBox.Text = _twoLevelDesignView.ConditionView.TransistorConditionViews[valueIndex].RgOnValue;
                ChangeTextBoxStyleByRgValue(rgOnTextBox);
                rgOffTextBox.Text = _twoLevelDesignView.ConditionView.TransistorConditionViews[valueIndex].RgOffValue;
                ChangeTextBoxStyleByRgValue(rgOffTextBox);
            }
            else
            {
                rgOnTextBox.Text = _threeLevelDesignView.ConditionView.TransistorConditionViews[valueIndex].RgOnValue;
                ChangeTextBoxStyleByRgValue(rgOnTextBox);
                rgOnTextBox.ReadOnly = this.ThreeLevelDesignForm._ucConditionCondition.TransistorConditions[readOnlyIndex].ReadOnly;
                rgOffTextBox.Text = _threeLevelDesignView.ConditionView.TransistorConditionViews[valueIndex].RgOffValue;
                ChangeTextBoxStyleByRgValue(rgOffTextBox);
                rgOffTextBox.ReadOnly = this.ThreeLevelDesignForm._ucConditionCondition.TransistorConditions[readOnlyIndex].ReadOnly;
            }
        }

        /// <summary>
        /// Pushes every box into the two-level form, creating a view and form first if none exists.
        /// All values go across whether their rows are visible or not, and the two resistance rows
        /// go straight to view entries 0 and 1.
        /// </summary>
        public void SetParametersToTwoLevelDesignCondition()
        {
            if (this.TwoLevelDesignForm == null)
            {
                CreateTwoLevelDesignInstance();
            }

            this.TwoLevelDesignForm._ucConditionCondition.VccValue = this._txtVccValue.Text;
            this.TwoLevelDesignForm._ucConditionCondition.IoValue = this._txtIoValue.Text;
            this.TwoLevelDesignForm._ucConditionCondition.PfValue = this._txtPfValue.Text;
            this.TwoLevelDesignForm._ucConditionCondition.MValue = this._txtMValue.Text;
            this.TwoLevelDesignForm._ucConditionCondition.FcValue = this._txtFcValue.Text;
            this.TwoLevelDesignForm._ucConditionCondition.FoValue = this._txtFoValue.Text;
            this.TwoLevelDesignForm._ucConditionCondition.TcValue = this._txtTcValue.Text;
            this.TwoLevelDesignForm._ucConditionCondition.DutyValue = this._txtDutyValue.Text;
            this.TwoLevelDesignForm._ucConditionCondition.VoValue = this._txtVoValue.Text;
            this.TwoLevelDesignForm._ucConditionCondition.IiValue = this._txtIiValue.Text;
            this.TwoLevelDesignForm._ucConditionCondition.ViValue = this._txtViValue.Text;
            this.TwoLevelDesignForm._ucConditionCondition.TjValue = this._txtTjValue.Text;
            // The Io unit is passed only for Sinusoidal, the one layout that shows the toggle
            // button.
            if (_circuitType == CircuitType.Sinusoidal)
            {
                this.TwoLevelDesignForm._ucConditionCondition.IoValueUnit = this._btnIoValueUnit.Text;
            }

            _twoLevelDesignView.ConditionView.TransistorConditionViews[0].RgOnValue = _txtTr1RgOnValue.Text;
            _twoLevelDesignView.ConditionView.TransistorConditionViews[0].RgOffValue = _txtTr1RgOffValue.Text;
            _twoLevelDesignView.ConditionView.TransistorConditionViews[1].RgOnValue = _txtTr2RgOnValue.Text;
            _twoLevelDesignView.ConditionView.TransistorConditionViews[1].RgOffValue = _txtTr2RgOffValue.Text;
        }

        /// <summary>
        /// Three-level push, transistor row n to entry n - 1; it needs ThreeLevelDesignForm and
        /// _threeLevelDesignView to exist.
        /// </summary>
        public void SetParametersToThreeLevelDesignCondition()
        {
            this.ThreeLevelDesignForm._ucConditionCondition.VccValue = this._txtVccValue.Text;
            this.ThreeLevelDesignForm._ucConditionCondition.IoValue = this._txtIoValue.Text;
            this.ThreeLevelDesignForm._ucConditionCondition.PfValue = this._txtPfValue.Text;
            this.ThreeLevelDesignForm._ucConditionCondition.MValue = this._txtMValue.Text;
            this.ThreeLevelDesignForm._ucConditionCondition.FcValue = this._txtFcValue.Text;
            this.ThreeLevelDesignForm._ucConditionCondition.FoValue = this._txtFoValue.Text;
            this.ThreeLevelDesignForm._ucConditionCondition.TcValue = this._txtTcValue.Text;
            this.ThreeLevelDesignForm._ucConditionCondition.DutyValue = this._txtDutyValue.Text;
            this.ThreeLevelDesignForm._ucConditionCondition.VoValue = this._txtVoValue.Text;
            this.ThreeLevelDesignForm._ucConditionCondition.IiValue = this._txtIiValue.Text;
            this.ThreeLevelDesignForm._ucConditionCondition.ViValue = this._txtViValue.Text;
            this.ThreeLevelDesignForm._ucConditionCondition.TjValue = this._txtTjValue.Text;

            _threeLevelDesignView.ConditionView.TransistorConditionViews[0].RgOnValue = _txtTr1RgOnValue.Text;
            _threeLevelDesignView.ConditionView.TransistorConditionViews[0].RgOffValue = _txtTr1RgOffValue.Text;
            _threeLevelDesignView.ConditionView.TransistorConditionViews[1].RgOnValue = _txtTr2RgOnValue.Text;
            _threeLevelDesignView.ConditionView.TransistorConditionViews[1].RgOffValue = _txtTr2RgOffValue.Text;
            _threeLevelDesignView.ConditionView.TransistorConditionViews[2].RgOnValue = _txtTr3RgOnValue.Text;
            _threeLevelDesignView.ConditionView.TransistorConditionViews[2].RgOffValue = _txtTr3RgOffValue.Text;
            _threeLevelDesignView.ConditionView.TransistorConditionViews[3].RgOnValue = _txtTr4RgOnValue.Text;
            _threeLevelDesignView.ConditionView.TransistorConditionViews[3].RgOffValue = _txtTr4RgOffValue.Text;
        }

        /// <summary>
        /// A dash or 9999 is shown as a dash in a read-only box; any other text leaves the box
        /// editable. For example 9999 read from the view appears as a dash that cannot be changed.
        /// </summary>
        private void ChangeTextBoxStyleByRgValue(NumericTextBox numericTextBox)
        {
            if (numericTextBox.Text == @"-" || numericTextBox.Text == @"9999")
            {
                numericTextBox.Text = @"-";
                numericTextBox.ReadOnly = true;
            }
            else
            {
                numericTextBox.ReadOnly = false;
            }
        }

        /// <summary>
        /// True while the user types in the duty box; the setter shows the text regular during
        /// editing and bold otherwise, and the duty KeyDown and Leave handlers switch it.
        /// </summary>
        private bool _editingDuty = false;
        public bool EditingDuty
        {
            get
            {
                return this._editingDuty;
            }
            set
            {
                this._editingDuty = value;
                if (this._editingDuty)
                {
                    _txtDutyValue.Font = new Font(_txtDutyValue.Font, FontStyle.Regular);
                }
                else
                {
                    _txtDutyValue.Font = new Font(_txtDutyValue.Font, FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// At two level a changed Vo is written into the form, the design view recomputes duty and
        /// Ii through ReflectDutyAndIi, and the results are pulled back; the pull detaches this
        /// handler, so the chain stops there. At three level nothing happens.
        /// </summary>
        private void _txtVoValue_TextChanged(object sender, EventArgs e)
        {
            if (_circuitLevel == CircuitLevel.Two)
            {
                this.TwoLevelDesignForm._ucConditionCondition.VoValue = _txtVoValue.Text;
                this.TwoLevelDesignForm.View.ReflectDutyAndIi();
                GetParametersFromTwoLevelDesignCondition();
                this.UpdateSimulationEnableValue();
            }
        }

        /// <summary>
        /// Vi takes the same path as Vo: write to the form, let the view reflect duty and Ii, pull
        /// back, refresh the simulate flag.
        /// </summary>
        private void _txtViValue_TextChanged(object sender, EventArgs e)
        {
            if (_circuitLevel == CircuitLevel.Two)
            {
                this.TwoLevelDesignForm._ucConditionCondition.ViValue = _txtViValue.Text;
                this.TwoLevelDesignForm.View.ReflectDutyAndIi();
                GetParametersFromTwoLevelDesignCondition();
                this.UpdateSimulationEnableValue();
            }
        }

        /// <summary>
        /// Io takes the same path as Vo and Vi, so a changed output current also updates the
        /// derived duty and Ii.
        /// </summary>
        private void _txtIoValue_TextChanged(object sender, EventArgs e)
        {
            if (_circuitLevel == CircuitLevel.Two)
            {
                this.TwoLevelDesignForm._ucConditionCondition.IoValue = _txtIoValue.Text;
                this.TwoLevelDesignForm.View.ReflectDutyAndIi();
                GetParametersFromTwoLevelDesignCondition();
                this.UpdateSimulationEnableValue();
            }
        }

        /// <summary>
        /// Writes the typed duty straight into the form's duty text box; the derived Vo and Ii
        /// follow only on Return or when focus leaves.
        /// </summary>
        private void _txtDutyValue_TextChanged(object sender, EventArgs e)
        {
            if (_circuitLevel == CircuitLevel.Two)
            {
                this.TwoLevelDesignForm._ucConditionCondition._txtDutyValue.Text = _txtDutyValue.Text;
            }
        }

        /// <summary>
        /// Every key marks the duty as being edited and is passed to the form's own duty key
        /// handler; Return ends editing and pulls the values the form derived.
        /// </summary>
        private void _txtDutyValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (_circuitLevel == CircuitLevel.Two)
            {
                this.EditingDuty = true;
                this.TwoLevelDesignForm._ucConditionCondition._txtDutyValue_KeyDown(sender, e);
                if (e.KeyCode == Keys.Return)
                {
                    this.EditingDuty = false;
                    GetParametersFromTwoLevelDesignCondition();
                }
            }
        }

        /// <summary>
        /// Leaving the box commits the duty: the form receives it and runs its own leave logic, the
        /// view recomputes Vo and Ii with ReflectVoAndIi, values are pulled and editing ends.
        /// </summary>
        private void _txtDutyValue_Leave(object sender, EventArgs e)
        {
            if (_circuitLevel == CircuitLevel.Two)
            {
                this.TwoLevelDesignForm._ucConditionCondition.DutyValue = _txtDutyValue.Text;
                this.TwoLevelDesignForm._ucConditionCondition._txtDutyValue_Leave(sender, e);
                this.TwoLevelDesignForm.View.ReflectVoAndIi();
                GetParametersFromTwoLevelDesignCondition();
                this.EditingDuty = false;
            }
        }

        /// <summary>
        /// Rebuilds the column from _twoLevelDesignView. The previous pair is reset so the layout
        /// is redone even for an unchanged topology. Order matters: SetTopology without a sender
        /// keeps the types and empties the combos, then SetModule1 and SetModule2 without a sender
        /// refill the rows from the stored modules.
        /// </summary>
        public void LoadTwoLevelDesign()
        {
            _previousCircuitType = CircuitType.NotSet;
            _previousModulationType = ModulationType.NotSet;
            this._circuitType = _twoLevelDesignView.CircuitType;
            this._modulationType = _twoLevelDesignView.ModulationType;
            // The button caption is derived from the types here, since SetTopology without a
            // dialog does not set it.
            this._btnSelectTopology.Text = GetSelectedTopologyName();
            this.SetTopology();
            this.SetModule1();
            this.SetModule2();
            this.GetParametersFromTwoLevelDesignCondition();
        }

        /// <summary>
        /// Three-level rebuild; the modulation is NotSet because three-level layouts depend on the
        /// circuit type alone, and the third module row is resynced as well.
        /// </summary>
        public void LoadThreeLevelDesign()
        {
            _previousCircuitType = CircuitType.NotSet;
            _previousModulationType = ModulationType.NotSet;
            this._circuitType = _threeLevelDesignView.CircuitType;
            this._modulationType = ModulationType.NotSet;
            this._btnSelectTopology.Text = GetSelectedTopologyName();
            this.SetTopology();
            this.SetModule1();
            this.SetModule2();
            this.SetModule3();
            this.GetParametersFromThreeLevelDesignCondition();
        }

        /// <summary>
        /// Selects stored temperature values in the three combos; null or empty values leave a
        /// combo unchanged. On these drop-down lists a text that matches an entry selects it, and
        /// the combo handlers then store the temperature in the circuit view.
        /// </summary>
        public void SetUsingTempValue(string module1TchValue, string module2TchValue, string module3TchValue)
        {
            if (!string.IsNullOrEmpty(module1TchValue))
            {
                _cmbModule1Temp.Text = module1TchValue;
            }

            if (!string.IsNullOrEmpty(module2TchValue))
            {
                _cmbModule2Temp.Text = module2TchValue;
            }

            if (!string.IsNullOrEmpty(module3TchValue))
            {
                _cmbModule3Temp.Text = module3TchValue;
            }
        }

        /// <summary>
        /// Caption for the topology button from the current types. Unknown modulations fall back
        /// per circuit: three-phase for Sinusoidal, high-side chopping for SixSteps and step-down
        /// for Chopper; an unknown circuit gets the three-phase caption.
        /// </summary>
        private string GetSelectedTopologyName()
        {
            switch (this._circuitType)
            {
                case CircuitType.Sinusoidal:
                    switch (this._modulationType)
                    {
                        case ModulationType.ThreePhase:
                            return Properties.Resources.ModulationName_ThreePhase;
                        case ModulationType.Svpwm:
                            return Properties.Resources.ModulationName_Svpwm;
                        case ModulationType.TwoPhase:
                            return Properties.Resources.ModulationName_TwoPhase;
                        case ModulationType.TwoPhase2:
                            return Properties.Resources.ModulationName_TwoPhase2;
                        default:
                            return Properties.Resources.ModulationName_ThreePhase;
                    }

                case CircuitType.SixSteps:
                    switch (this._modulationType)
                    {
                        case ModulationType.HighSideChopping:
                            return Properties.Resources.ModulationName_HighSideChopping;
                        case ModulationType.FirstHalfChopping:
                            return Properties.Resources.ModulationName_FirstHalfChopping;
                        default:
                            return Properties.Resources.ModulationName_HighSideChopping;
                    }

                case CircuitType.Chopper:
                    switch (this._modulationType)
                    {
                        case ModulationType.Boost:
                            return Properties.Resources.ModulationName_Boost;

                        default:
                            return Properties.Resources.ModulationName_Down;
                    }

                case CircuitType.ThreePhaseNpcType1:
                    return Properties.Resources.CircuitName_ThreePhaseNpcType1;

                case CircuitType.ThreePhaseNpcType2:
                    return Properties.Resources.CircuitName_ThreePhaseNpcType2;

                case CircuitType.ThreePhaseAnpc:
                    return Properties.Resources.CircuitName_ThreePhaseAnpc;

                default:
                    return Properties.Resources.ModulationName_ThreePhase;
            }
        }

        /// <summary>
        /// Copies the design of the column before this one in the parent's list. The neighbour's
        /// view is written to the scratch XML and read into this column's view, then the column is
        /// rebuilt with the Load method for the neighbour's level and the neighbour's temperature
        /// choices are selected again.
        /// </summary>
        private void _btnCopyLeft_Click(object sender, EventArgs e)
        {
            var parametricSimulationForm = (ParametricSimulationForm)this.ParentForm;

            var parametricConditions = parametricSimulationForm.ParametricConditions;
            for (int i = 0; i < parametricConditions.Count; i++)
            {
                if (this.Index == parametricConditions[i].Index)
                {
                    // The copy button is hidden on the first control, by the constructor flag and
                    // after a delete, so this entry exists whenever the button can be clicked.
                    var tempCondition = parametricConditions[i - 1];
                    if (tempCondition._circuitLevel == CircuitLevel.Two)
                    {
                        // A neighbour without a two-level form, or whose topology button still
                        // shows the select prompt, as after Clear, has nothing to copy.
                        if (tempCondition.TwoLevelDesignForm == null ||
                            tempCondition._btnSelectTopology.Text == Properties.Resources.CircuitCtrl_btnSelectTopology)
                        {
                            // Cannot copy
                            return;
                        }

                        if (this.TwoLevelDesignForm == null)
                        {
                            _twoLevelDesignView = new TwoLevelDesignView(0);
                            this.TwoLevelDesignForm = new TwoLevelDesignForm(this._twoLevelDesignView);
                        }

                        // The round trip through writer and reader gives this column its own copy
                        // instead of sharing the neighbour's view object; the scratch document is
                        // deleted right after reading.
                        _twoLevelWriter.Write(_tmpFileName, tempCondition._twoLevelDesignView);
                        _twoLevelReader.Read(_tmpFileName, this._twoLevelDesignView);
                        System.IO.File.Delete(_tmpFileName);

                        // Set using temp value
                        var tempValue1 = this.TwoLevelDesignForm.View.CircuitView.Module1TchValue;
                        var tempValue2 = this.TwoLevelDesignForm.View.CircuitView.Module2TchValue;
                        // The temperatures were read first because loading refills the combos and
                        // selects each module's first temperature, and the combo handlers store
                        // that in the view. SetUsingTempValue then reselects the copied values.
                        this.LoadTwoLevelDesign();
                        this.SetUsingTempValue(tempValue1, tempValue2, null);
                    }
                    else
                    {
                        if (tempCondition.ThreeLevelDesignForm == null)
                        {
                            // Cannot copy
                            return;
                        }

                        if (this.ThreeLevelDesignForm == null)
                        {
                            _threeLevelDesignView = new ThreeLevelDesignView(0);
                            this.ThreeLevelDesignForm = new ThreeLevelDesignForm(this._threeLevelDesignView);
                        }

                        _threeLevelWriter.Write(_tmpFileName, tempCondition._threeLevelDesignView);
                        _threeLevelReader.Read(_tmpFileName, this._threeLevelDesignView);
                        System.IO.File.Delete(_tmpFileName);

                        // Set using temp value
                        string tempValue1 = string.Empty;
                        string tempValue2 = string.Empty;
                        string tempValue3 = string.Empty;
                        // Which view slots feed the three combos depends on the circuit: NPC type
                        // 1 uses modules 1, 2 and 5, NPC type 2 modules 1 and 2, ANPC modules 1
                        // and 3. Other types leave all three empty, and SetUsingTempValue skips
                        // empty values.
                        switch (this.ThreeLevelDesignForm.View.CircuitType)
                        {
                            case CircuitType.ThreePhaseNpcType1:
                                {
                                    tempValue1 = this.ThreeLevelDesignForm.View.CircuitView.Module1TchValue;
                                    tempValue2 = this.ThreeLevelDesignForm.View.CircuitView.Module2TchValue;
                                    tempValue3 = this.ThreeLevelDesignForm.View.CircuitView.Module5TchValue;
                                }

                                break;

                            case CircuitType.ThreePhaseNpcType2:
                                {
                                    tempValue1 = this.ThreeLevelDesignForm.View.CircuitView.Module1TchValue;
                                    tempValue2 = this.ThreeLevelDesignForm.View.CircuitView.Module2TchValue;
                                }

                                break;

                            case CircuitType.ThreePhaseAnpc:
                                {
                                    tempValue1 = this.ThreeLevelDesignForm.View.CircuitView.Module1TchValue;
                                    tempValue2 = this.ThreeLevelDesignForm.View.CircuitView.Module3TchValue;
                                }

                                break;
                        }

                        this.LoadThreeLevelDesign();
                        this.SetUsingTempValue(tempValue1, tempValue2, tempValue3);
                    }

                    // Copied columns keep their values; checking the box forwards true to the
                    // design form of the current level.
                    _chkKeepValues.Checked = true;
                    // The neighbour's peak or rms choice is copied as well, because the Sinusoidal
                    // layout reset the button to peak during loading.
                    _btnIoValueUnit.Text = tempCondition._btnIoValueUnit.Text;
                }
            }
        }

        private void _btnSimulationEnable_Click(object sender, EventArgs e)
        {
            var parametricSimulationForm = (ParametricSimulationForm)this.ParentForm;
            if (_circuitLevel == CircuitLevel.Two)
            {
                SetParametersToTwoLevelDesignCondition();
                this.TwoLevelDesignForm.SimulateButton_Click(sender, e);
                if (parametricSimulationForm.AxisXItem == GraphAxisItem.Result)
                {
                    this.TwoLevelDesignForm.SaveResultAsCsvButton_Click(sender, e);
                }
                else
                {
                    this.TwoLevelDesignForm._chtGraph.SaveImage(new MemoryStream(), System.Drawing.Imaging.ImageFormat.Bmp);
                    this.TwoLevelDesignForm.SaveGraphAsCsvButton_Click(sender, e);
                }
            }
            else
            {
                SetParametersToThreeLevelDesignCondition();
                this.ThreeLevelDesignForm.SimulateButton_Click(sender, e);
                if (parametricSimulationForm.AxisXItem == GraphAxisItem.Result)
                {
                    this.ThreeLevelDesignForm.SaveResultAsCsvButton_Click(sender, e);
                }
                else
                {
                    this.ThreeLevelDesignForm._chtGraph.SaveImage(new MemoryStream(), System.Drawing.Imaging.ImageFormat.Bmp);
                    this.ThreeLevelDesignForm.SaveGraphAsCsvButton_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Starts the column over with fresh two- and three-level views and forms, then rebuilds
        /// the layout from the new two-level view. The topology button returns to the select
        /// prompt, which also makes copy-left in the next column refuse to copy this one.
        /// </summary>
        private void _btnClear_Click(object sender, EventArgs e)
        {
            _twoLevelDesignView = new TwoLevelDesignView(0);
            this.TwoLevelDesignForm = new TwoLevelDesignForm(this._twoLevelDesignView);
            _threeLevelDesignView = new ThreeLevelDesignView(0);
            this.ThreeLevelDesignForm = new ThreeLevelDesignForm(this._threeLevelDesignView);
            this.LoadTwoLevelDesign();
            _btnSelectTopology.Text = Properties.Resources.CircuitCtrl_btnSelectTopology;
            this.SetModule1Panel(false);
            _chkKeepValues.Checked = false;
            _btnIoValueUnit.Text = Properties.Resources.Unit_Apeak;
        }

        /// <summary>
        /// Removes this column from the parent's list and panel and slides every column with a
        /// larger Index 303 pixels left at y 4; a column at x 606 moves to 303. The first remaining
        /// column loses its copy button, the parent may add columns again, and this control is
        /// disposed.
        /// </summary>
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            var parametricSimulationForm = (ParametricSimulationForm)this.ParentForm;
            var parametricConditionCtrls = parametricSimulationForm.ParametricConditions;

            parametricConditionCtrls.Remove(this);
            parametricSimulationForm._pnlSimulations.Controls.Remove(this);
            foreach (var control in parametricConditionCtrls)
            {
                if (control.Index > this.Index)
                {
                    control.Location = new Point(control.Location.X - 303, 4);
                }
            }

            if (parametricConditionCtrls.Any())
            {
                parametricConditionCtrls.First()._btnCopyLeft.Visible = false;
            }

            parametricSimulationForm.UpdateSimulationEnableValue();
            parametricSimulationForm.CanAddSimulation = true;

            base.Dispose();
        }

        /// <summary>
        /// Builds the CSV body of the simulation results from the view of the current level.
        /// </summary>
        public string GetResultBodyText()
        {
            var csvBody = string.Empty;

            if (_circuitLevel == CircuitLevel.Two)
            {
                var twoLevelResultCsvFileWriter = new TwoLevelResultCsvFileWriter();
                csvBody = twoLevelResultCsvFileWriter.CreateBodyText(this._twoLevelDesignView);
            }
            else
            {
                var threeLevelResultCsvFileWriter = new ThreeLevelResultCsvFileWriter();
                csvBody = threeLevelResultCsvFileWriter.CreateBodyText(this._threeLevelDesignView);
            }

            return csvBody;
        }

        /// <summary>
        /// Collects the enabled series from the hidden form's chart and builds the graph CSV body
        /// from them together with the view of the current level.
        /// </summary>
        public string GetGraphBodyText()
        {
            var viewSeries = new List<GraphSeriesView>();
            var csvBody = string.Empty;

            if (_circuitLevel == CircuitLevel.Two)
            {
                foreach (var series in this.TwoLevelDesignForm._chtGraph.Series)
                {
                    if (series.Enabled)
                    {
                        var graphSeriesView = new GraphSeriesView(series.Name);
                        // Only the first Y value of each point is kept, along with a flag for
                        // series plotted on the secondary Y axis.
                        graphSeriesView.IsAxisYSecondary = series.YAxisType == System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                        foreach (var point in series.Points)
                        {
                            graphSeriesView.Points.Add(new GraphSeriesPointView(point.XValue, point.YValues[0]));
                        }

                        viewSeries.Add(graphSeriesView);
                    }
                }

                var twoLevelGraphCsvFileWriter = new TwoLevelGraphCsvFileWriter();
                csvBody = twoLevelGraphCsvFileWriter.CreateBodyText(this._twoLevelDesignView, viewSeries);
            }
            else
            {
                foreach (var series in this.ThreeLevelDesignForm._chtGraph.Series)
                {
                    if (series.Enabled)
                    {
                        var graphSeriesView = new GraphSeriesView(series.Name);
                        graphSeriesView.IsAxisYSecondary = series.YAxisType == System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                        foreach (var point in series.Points)
                        {
                            graphSeriesView.Points.Add(new GraphSeriesPointView(point.XValue, point.YValues[0]));
                        }

                        viewSeries.Add(graphSeriesView);
                    }
                }

                var threeLevelGraphCsvFileWriter = new ThreeLevelGraphCsvFileWriter();
                csvBody = threeLevelGraphCsvFileWriter.CreateBodyText(this._threeLevelDesignView, viewSeries);
            }

            return csvBody;
        }

        /// <summary>
        /// Replaces the two-level view and form with fresh ones; whatever the old pair held is
        /// dropped.
        /// </summary>
        public void CreateTwoLevelDesignInstance()
        {
            _twoLevelDesignView = new TwoLevelDesignView(0);
            this.TwoLevelDesignForm = new TwoLevelDesignForm(this._twoLevelDesignView);
        }



        /// <summary>
        /// Replaces the three-level view and form with fresh ones, the same way as the two-level
        /// variant.
        /// </summary>
        public void CreateThreeLevelDesignInstance()
        {
            _threeLevelDesignView = new ThreeLevelDesignView(0);
            this.ThreeLevelDesignForm = new ThreeLevelDesignForm(this._threeLevelDesignView);
        }

        /// <summary>
        /// Pushes the boxes into the design form of the current level, copies that view's
        /// CanSimulate, then has the parent re-evaluate and sets its CanSave. The parent must be a
        /// ParametricSimulationForm; at two level the push creates a form when none exists, at
        /// three level one must already exist.
        /// </summary>
        public void UpdateSimulationEnableValue()
        {
            if (_circuitLevel == CircuitLevel.Two)
            {
                this.SetParametersToTwoLevelDesignCondition();
                this.CanSimulate = this._twoLevelDesignView.CanSimulate;
            }
            else
            {
                this.SetParametersToThreeLevelDesignCondition();
                this.CanSimulate = this._threeLevelDesignView.CanSimulate;
            }

            var parent = (ParametricSimulationForm)this.ParentForm;
            parent.UpdateSimulationEnableValue();
            parent.CanSave = true;
        }

        /// <summary>
        /// Boxes that share TextValueChanged and are detached during pulls; Io, Vo, Vi and duty are
        /// left out because they use their own handlers.
        /// </summary>
        private List<NumericTextBox> GetNumericTextBoxs()
        {
            return new List<NumericTextBox>()
            {
                _txtVccValue,
                _txtPfValue,
                _txtMValue,
                _txtFcValue,
                _txtFoValue,
                _txtTcValue,
                _txtTjValue,
                _txtIiValue,
                _txtTr1RgOnValue,
                _txtTr1RgOffValue,
                _txtTr2RgOnValue,
                _txtTr2RgOffValue,
                _txtTr3RgOnValue,
                _txtTr3RgOffValue,
                _txtTr4RgOnValue,
                _txtTr4RgOffValue,
            };
        }

        /// <summary>
        /// Enabling recolours the captions and enables the button but leaves the temperature combo
        /// as it is; UpdateTempComboBoxForModule enables it only when the module offers more than
        /// one temperature. Disabling greys everything, the combo included.
        /// </summary>
        private void SetModule1Panel(bool enable)
        {
            if (enable)
            {
                _btnSelectModule1.Enabled = true;
                _lblTempData1.ForeColor = Color.Black;
                _lblTypeName1Value.ForeColor = Color.Black;
            }
            else
            {
                _btnSelectModule1.Enabled = false;
                _lblTempData1.ForeColor = System.Drawing.Color.Gray;
                _cmbModule1Temp.Enabled = false;
                _cmbModule1Temp.BackColor = System.Drawing.Color.LightGray;
                _lblTypeName1Value.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void SetModule2Panel(bool enable)
        {
            if (enable)
            {
                _btnSelectModule2.Enabled = true;
                _lblTempData2.ForeColor = Color.Black;
                _lblTypeName2Value.ForeColor = Color.Black;
            }
            else
            {
                _btnSelectModule2.Enabled = false;
                _lblTempData2.ForeColor = System.Drawing.Color.Gray;
                _cmbModule2Temp.Enabled = false;
                _cmbModule2Temp.BackColor = System.Drawing.Color.LightGray;
                _lblTypeName2Value.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void SetModule3Panel(bool enable)
        {
            if (enable)
            {
                _btnSelectModule3.Enabled = true;
                _lblTempData3.ForeColor = Color.Black;
                _lblTypeName3Value.ForeColor = Color.Black;
            }
            else
            {
                _btnSelectModule3.Enabled = false;
                _lblTempData3.ForeColor = System.Drawing.Color.Gray;
                _cmbModule3Temp.Enabled = false;
                _cmbModule3Temp.BackColor = System.Drawing.Color.LightGray;
                _lblTypeName3Value.ForeColor = System.Drawing.Color.Gray;
            }
        }

        /// <summary>
        /// Applies module 1's chosen temperature: the value is stored in the circuit view,
        /// dependent rows are updated and values pulled. The handler also runs when a combo is
        /// refilled in code, which is why SetModule1 sets the button caption first.
        /// </summary>
        private void _cmbModule1Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            var moduleEntityCheck = AppEnvironments.ModuleData.FindModule(_btnSelectModule1.Text, _cmbModule1Temp.Text);
            if (_circuitLevel == CircuitLevel.Two)
            {
                this.TwoLevelDesignForm.View.CircuitView.Module1TchValue = _cmbModule1Temp.Text;

                if (_circuitType == CircuitType.Sinusoidal)
                {
                    // At two level, only a Sinusoidal column outside TwoPhase2 with a one-in-one
                    // module ties row 2 to module 1's temperature.
                    if (this._modulationType != ModulationType.TwoPhase2 && moduleEntityCheck.Segment == ModuleSegment.OneInOne)
                    {
                        SetTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck, false);
                    }
                }

                GetParametersFromTwoLevelDesignCondition();
            }
            else
            {
                this.ThreeLevelDesignForm.View.CircuitView.Module1TchValue = _cmbModule1Temp.Text;

                // For NPC type 1, row 2 takes module 1's temperature and name here whatever the
                // segment.
                if (_circuitType == CircuitType.ThreePhaseNpcType1)
                {
                    SetTempComboBoxForModule(_cmbModule2Temp, moduleEntityCheck, false);
                    _btnSelectModule2.Text = moduleEntityCheck.Name;
                }

                GetParametersFromThreeLevelDesignCondition();
            }

            UpdateSimulationEnableValue();
        }

        /// <summary>
        /// Stores row 2's chosen temperature. At three level the slot depends on the circuit:
        /// module 2 for both NPC types and module 3 for ANPC, matching SetModule2.
        /// </summary>
        private void _cmbModule2Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            AppEnvironments.ModuleData.FindModule(_btnSelectModule2.Text, _cmbModule2Temp.Text);
            if (_circuitLevel == CircuitLevel.Two)
            {
                this.TwoLevelDesignForm.View.CircuitView.Module2TchValue = _cmbModule2Temp.Text;
                GetParametersFromTwoLevelDesignCondition();
            }
            else
            {
                switch (_circuitType)
                {
                    case CircuitType.ThreePhaseNpcType1:
                    case CircuitType.ThreePhaseNpcType2:
                        {
                            this.ThreeLevelDesignForm.View.CircuitView.Module2TchValue = _cmbModule2Temp.Text;
                        }

                        break;
                    case CircuitType.ThreePhaseAnpc:
                        {
                            this.ThreeLevelDesignForm.View.CircuitView.Module3TchValue = _cmbModule2Temp.Text;
                        }

                        break;
                }

                GetParametersFromThreeLevelDesignCondition();
            }

            UpdateSimulationEnableValue();
        }

        /// <summary>
        /// Stores row 3's temperature as module 5 of the three-level circuit view, the slot
        /// SetModule3 reads; a three-level form must exist.
        /// </summary>
        private void _cmbModule3Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            AppEnvironments.ModuleData.FindModule(_btnSelectModule3.Text, _cmbModule3Temp.Text);
            this.ThreeLevelDesignForm.View.CircuitView.Module5TchValue = _cmbModule3Temp.Text;
            GetParametersFromThreeLevelDesignCondition();
            UpdateSimulationEnableValue();
        }

        /// <summary>
        /// Owner-draw routine shared by the three temperature combos. Index -1, the edit area with
        /// no selected entry, draws the combo's Text. Text is centred vertically: with a 15-pixel
        /// item and 13-pixel text the offset is (15 - 13) / 2 = 1.
        /// </summary>
        private void _cmbModuleTemp_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            var comboBox = (ComboBox)sender;
            var itemText = e.Index > -1 ? comboBox.Items[e.Index].ToString() : comboBox.Text;
            var brush = new SolidBrush(e.ForeColor);
            var yTextLocation = (e.Bounds.Height - e.Graphics.MeasureString(itemText, comboBox.Font).Height) / 2;
            e.Graphics.DrawString(itemText, comboBox.Font, brush, e.Bounds.X, e.Bounds.Y + yTextLocation);
            brush.Dispose();
        }

        /// <summary>
        /// Fills the combo with the module's own temperature first and selects it, then adds the
        /// temperature of every entry from GetDuplicatedModules that has the same name. With one
        /// entry the box is disabled and grey; with more it is enabled. A null module leaves the
        /// box untouched.
        /// </summary>
        public void UpdateTempComboBoxForModule(ComboBox comboBox, ModuleEntity module)
        {
            if (module == null)
            {
                return;
            }

            comboBox.Items.Clear();
            comboBox.Items.Add(module.BaseInfo.TchValue);
            // Selecting the first entry raises SelectedIndexChanged when the selection changes,
            // which stores this temperature in the circuit view.
            comboBox.SelectedItem = comboBox.Items[0];
            var duplicatedModules = GetDuplicatedModules();
            foreach (var duplicatedModule in duplicatedModules)
            {
                if (module.Name == duplicatedModule.Name)
                {
                    comboBox.Items.Add(duplicatedModule.BaseInfo.TchValue);
                }
            }

            if (comboBox.Items.Count == 1)
            {
                comboBox.Enabled = false;
                comboBox.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                comboBox.Enabled = true;
                comboBox.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// With enable the full list comes from UpdateTempComboBoxForModule. Otherwise the combo
        /// gets one entry, the module's temperature, and selects it; this path reads
        /// module.BaseInfo directly, so the module must not be null, and the combo's enabled state
        /// is left to the caller.
        /// </summary>
        private void SetTempComboBoxForModule(ComboBox comboBox, ModuleEntity module, bool enable)
        {
            if (enable)
            {
                UpdateTempComboBoxForModule(comboBox, module);
            }
            else
            {
                string moduleTempValue = module.BaseInfo.TchValue.ToString();
                comboBox.Items.Clear();
                comboBox.Items.Add(moduleTempValue);
                comboBox.Text = moduleTempValue;
            }
        }

        /// <summary>
        /// Uses a SelectModuleDialog only as a filter: with every segment criterion switched on and
        /// the whole module list assigned, its DuplicatedModules is returned without the dialog
        /// being shown.
        /// </summary>
        public List<ModuleEntity> GetDuplicatedModules()
        {
            var selectModuleDialog = new SelectModuleDialog();
            var criteria = new SelectModuleCriteria();
            criteria.IncludeOneInOneSegment = true;
            criteria.IncludeOneInOneDiodeSegment = true;
            criteria.IncludeTwoInOneSegment = true;
            criteria.IncludeTwoInOneCCommonSegment = true;
            criteria.IncludeTwoInOneECommonSegment = true;
            criteria.IncludeTwoInOneDiodeSegment = true;
            criteria.IncludeChopperH_IGBTSegment = true;
            criteria.IncludeChopperL_IGBTSegment = true;
            criteria.IncludeChopperDSeparateSegment = true;
            criteria.IncludeFourInOneSegment = true;
            criteria.IncludeFourInOneWithOneChopperSegment = true;
            criteria.IncludeFourInOneWithTwoChopperSegment = true;
            criteria.IncludeFourInOneTtypeINVSegment = true;
            criteria.IncludeFourInOneTtypeACSWSegment = true;
            criteria.IncludeSixInOneSegment = true;
            criteria.IncludeSevenInOneSegment = true;
            criteria.IncludeCIBSegment = true;
            selectModuleDialog.Criteria = criteria;
            selectModuleDialog.Modules = AppEnvironments.ModuleData.Modules;
            return selectModuleDialog.DuplicatedModules;
        }

        /// <summary>
        /// Forwards Keep values to the condition control of the current level. A two-level form is
        /// created when missing, even at three level, where the three-level form must already
        /// exist.
        /// </summary>
        private void _chkKeepValues_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = (CheckBox)sender;
            if (this.TwoLevelDesignForm == null)
            {
                CreateTwoLevelDesignInstance();
            }

            if (_circuitLevel == CircuitLevel.Two)
            {
                this.TwoLevelDesignForm._ucConditionCondition.KeepValues = checkBox.Checked;
            }
            else
            {
                this.ThreeLevelDesignForm._ucConditionCondition.KeepValues = checkBox.Checked;
            }
        }
        /// <summary>
        /// Releases the designer container when disposing, then defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: _tlpnlCommon has five columns, 90 pixels for captions, 100 for values
        /// and 80 for units with two 5-pixel gaps, and 51 rows alternating auto-sized content rows
        /// and 5-pixel spacers. The row positions set here are only a starting arrangement;
        /// SetTableLayoutPanel moves every row at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this._lblVccValue = new System.Windows.Forms.Label();
            this._lblVccValueUnit = new System.Windows.Forms.Label();
            this._lblIoValue = new System.Windows.Forms.Label();
            this._lblPfValue = new System.Windows.Forms.Label();
            this._lblMValue = new System.Windows.Forms.Label();
            this._lblFcValue = new System.Windows.Forms.Label();
            this._lblFoValue = new System.Windows.Forms.Label();
            this._lblTcValue = new System.Windows.Forms.Label();
            this._lblFoValueUnit = new System.Windows.Forms.Label();
            this._lblTcValueUnit = new System.Windows.Forms.Label();
            this._lblIoValueUnit = new System.Windows.Forms.Label();
            this._lblFcValueUnit = new System.Windows.Forms.Label();
            this._tlpnlCommon = new System.Windows.Forms.TableLayoutPanel();
            this._pnlIoValueUnit = new System.Windows.Forms.Panel();
            this._btnIoValueUnit = new System.Windows.Forms.Button();
            this._txtVccValue = new NumericTextBox();
            this._txtIoValue = new NumericTextBox();
            this._txtPfValue = new NumericTextBox();
            this._txtMValue = new NumericTextBox();
            this._txtFcValue = new NumericTextBox();
            this._txtFoValue = new NumericTextBox();
            this._txtTcValue = new NumericTextBox();
            this._txtTjValue = new NumericTextBox();
            this._lblTjValue = new System.Windows.Forms.Label();
            this._lblTjValueUnit = new System.Windows.Forms.Label();
            this._lblDutyValue = new System.Windows.Forms.Label();
            this._lblViValue = new System.Windows.Forms.Label();
            this._txtDutyValue = new NumericTextBox();
            this._lblViValueUnit = new System.Windows.Forms.Label();
            this._lblVoValue = new System.Windows.Forms.Label();
            this._lblIiValue = new System.Windows.Forms.Label();
            this._txtVoValue = new NumericTextBox();
            this._txtIiValue = new NumericTextBox();
            this._lblVoValueUnit = new System.Windows.Forms.Label();
            this._lblIiValueUnit = new System.Windows.Forms.Label();
            this._txtViValue = new NumericTextBox();
            this._btnSelectTopology = new System.Windows.Forms.Button();
            this._lblTopologyValue = new System.Windows.Forms.Label();
            this._lblTypeName2Value = new System.Windows.Forms.Label();
            this._lblTypeName3Value = new System.Windows.Forms.Label();
            this._lblTr1RgOnValue = new System.Windows.Forms.Label();
            this._lblTr1RgOffValue = new System.Windows.Forms.Label();
            this._lblTr2RgOnValue = new System.Windows.Forms.Label();
            this._lblTr2RgOffValue = new System.Windows.Forms.Label();
            this._lblTr3RgOnValue = new System.Windows.Forms.Label();
            this._lblTr3RgOffValue = new System.Windows.Forms.Label();
            this._lblTr4RgOnValue = new System.Windows.Forms.Label();
            this._lblTr4RgOffValue = new System.Windows.Forms.Label();
            this._txtTr1RgOnValue = new NumericTextBox();
            this._txtTr1RgOffValue = new NumericTextBox();
            this._txtTr2RgOnValue = new NumericTextBox();
            this._txtTr2RgOffValue = new NumericTextBox();
            this._txtTr3RgOnValue = new NumericTextBox();
            this._txtTr3RgOffValue = new NumericTextBox();
            this._txtTr4RgOnValue = new NumericTextBox();
            this._txtTr4RgOffValue = new NumericTextBox();
            this._lblTr1RgOnValueUnit = new System.Windows.Forms.Label();
            this._lblTr1RgOffValueUnit = new System.Windows.Forms.Label();
            this._lblTr2RgOnValueUnit = new System.Windows.Forms.Label();
            this._lblTr2RgOffValueUnit = new System.Windows.Forms.Label();
            this._lblTr3RgOnValueUnit = new System.Windows.Forms.Label();
            this._lblTr3RgOffValueUnit = new System.Windows.Forms.Label();
            this._lblTr4RgOnValueUnit = new System.Windows.Forms.Label();
            this._lblTr4RgOffValueUnit = new System.Windows.Forms.Label();
            this._lblTypeName1Value = new System.Windows.Forms.Label();
            this._pnlModule1 = new System.Windows.Forms.Panel();
            this._chkComplemental = new System.Windows.Forms.CheckBox();
            this._cmbModule1Temp = new System.Windows.Forms.ComboBox();
            this._lblTempData1 = new System.Windows.Forms.Label();
            this._btnSelectModule1 = new System.Windows.Forms.Button();
            this._pnlModule2 = new System.Windows.Forms.Panel();
            this._cmbModule2Temp = new System.Windows.Forms.ComboBox();
            this._lblTempData2 = new System.Windows.Forms.Label();
            this._btnSelectModule2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this._pnlModule3 = new System.Windows.Forms.Panel();
            this._cmbModule3Temp = new System.Windows.Forms.ComboBox();
            this._lblTempData3 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this._btnSelectModule3 = new System.Windows.Forms.Button();
            this._pnlFunctions = new System.Windows.Forms.Panel();
            this._btnDelete = new System.Windows.Forms.Button();
            this._btnClear = new System.Windows.Forms.Button();
            this._btnCopyLeft = new System.Windows.Forms.Button();
            this._pnlKeepValues = new System.Windows.Forms.Panel();
            this._lblTypeNameValue = new System.Windows.Forms.Label();
            this._chkKeepValues = new System.Windows.Forms.CheckBox();
            this._tlpnlMain = new System.Windows.Forms.TableLayoutPanel();
            this._grpCommon = new System.Windows.Forms.GroupBox();
            this._tlpnlCommon.SuspendLayout();
            this._pnlIoValueUnit.SuspendLayout();
            this._pnlModule1.SuspendLayout();
            this._pnlModule2.SuspendLayout();
            this._pnlModule3.SuspendLayout();
            this._pnlFunctions.SuspendLayout();
            this._pnlKeepValues.SuspendLayout();
            this._tlpnlMain.SuspendLayout();
            this._grpCommon.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lblVccValue
            // 
            this._lblVccValue.AutoSize = true;
            this._lblVccValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblVccValue.Location = new System.Drawing.Point(0, 379);
            this._lblVccValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblVccValue.Name = "_lblVccValue";
            this._lblVccValue.Size = new System.Drawing.Size(90, 36);
            this._lblVccValue.TabIndex = 0;
            this._lblVccValue.Text = "lblVccValue";
            this._lblVccValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblVccValueUnit
            // 
            this._lblVccValueUnit.AutoSize = true;
            this._lblVccValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblVccValueUnit.Location = new System.Drawing.Point(200, 379);
            this._lblVccValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblVccValueUnit.Name = "_lblVccValueUnit";
            this._lblVccValueUnit.Size = new System.Drawing.Size(80, 36);
            this._lblVccValueUnit.TabIndex = 0;
            this._lblVccValueUnit.Text = "lblVccValueUnit";
            this._lblVccValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblIoValue
            // 
            this._lblIoValue.AutoSize = true;
            this._lblIoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblIoValue.Location = new System.Drawing.Point(0, 420);
            this._lblIoValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblIoValue.Name = "_lblIoValue";
            this._lblIoValue.Size = new System.Drawing.Size(90, 25);
            this._lblIoValue.TabIndex = 0;
            this._lblIoValue.Text = "lblIoValue";
            this._lblIoValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblPfValue
            // 
            this._lblPfValue.AutoSize = true;
            this._lblPfValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblPfValue.Location = new System.Drawing.Point(0, 450);
            this._lblPfValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblPfValue.Name = "_lblPfValue";
            this._lblPfValue.Size = new System.Drawing.Size(90, 25);
            this._lblPfValue.TabIndex = 0;
            this._lblPfValue.Text = "lblPfValue";
            this._lblPfValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblMValue
            // 
            this._lblMValue.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this._lblMValue.AutoSize = true;
            this._lblMValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblMValue.Location = new System.Drawing.Point(0, 480);
            this._lblMValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblMValue.Name = "_lblMValue";
            this._lblMValue.Size = new System.Drawing.Size(90, 25);
            this._lblMValue.TabIndex = 0;
            this._lblMValue.Text = "lblMValue";
            this._lblMValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblFcValue
            // 
            this._lblFcValue.AutoSize = true;
            this._lblFcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblFcValue.Location = new System.Drawing.Point(0, 510);
            this._lblFcValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblFcValue.Name = "_lblFcValue";
            this._lblFcValue.Size = new System.Drawing.Size(90, 36);
            this._lblFcValue.TabIndex = 0;
            this._lblFcValue.Text = "lblFcValue";
            this._lblFcValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblFoValue
            // 
            this._lblFoValue.AutoSize = true;
            this._lblFoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblFoValue.Location = new System.Drawing.Point(0, 551);
            this._lblFoValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblFoValue.Name = "_lblFoValue";
            this._lblFoValue.Size = new System.Drawing.Size(90, 36);
            this._lblFoValue.TabIndex = 0;
            this._lblFoValue.Text = "lblFoValue";
            this._lblFoValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTcValue
            // 
            this._lblTcValue.AutoSize = true;
            this._lblTcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTcValue.Location = new System.Drawing.Point(0, 592);
            this._lblTcValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTcValue.Name = "_lblTcValue";
            this._lblTcValue.Size = new System.Drawing.Size(90, 36);
            this._lblTcValue.TabIndex = 0;
            this._lblTcValue.Text = "lblTcValue";
            this._lblTcValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblFoValueUnit
            // 
            this._lblFoValueUnit.AutoSize = true;
            this._lblFoValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblFoValueUnit.Location = new System.Drawing.Point(200, 551);
            this._lblFoValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblFoValueUnit.Name = "_lblFoValueUnit";
            this._lblFoValueUnit.Size = new System.Drawing.Size(80, 36);
            this._lblFoValueUnit.TabIndex = 0;
            this._lblFoValueUnit.Text = "lblFoValueUnit";
            this._lblFoValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTcValueUnit
            // 
            this._lblTcValueUnit.AutoSize = true;
            this._lblTcValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTcValueUnit.Location = new System.Drawing.Point(200, 592);
            this._lblTcValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTcValueUnit.Name = "_lblTcValueUnit";
            this._lblTcValueUnit.Size = new System.Drawing.Size(80, 36);
            this._lblTcValueUnit.TabIndex = 0;
            this._lblTcValueUnit.Text = "lblTcValueUnit";
            this._lblTcValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblIoValueUnit
            // 
            this._lblIoValueUnit.AutoSize = true;
            this._lblIoValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblIoValueUnit.Location = new System.Drawing.Point(0, 0);
            this._lblIoValueUnit.Margin = new System.Windows.Forms.Padding(3);
            this._lblIoValueUnit.Name = "_lblIoValueUnit";
            this._lblIoValueUnit.Size = new System.Drawing.Size(105, 18);
            this._lblIoValueUnit.TabIndex = 0;
            this._lblIoValueUnit.Text = "lblIoValueUnit";
            this._lblIoValueUnit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // _lblFcValueUnit
            // 
            this._lblFcValueUnit.AutoSize = true;
            this._lblFcValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblFcValueUnit.Location = new System.Drawing.Point(200, 510);
            this._lblFcValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblFcValueUnit.Name = "_lblFcValueUnit";
            this._lblFcValueUnit.Size = new System.Drawing.Size(80, 36);
            this._lblFcValueUnit.TabIndex = 0;
            this._lblFcValueUnit.Text = "lblFcValueUnit";
            this._lblFcValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tlpnlCommon
            // 
            this._tlpnlCommon.AutoSize = true;
            this._tlpnlCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tlpnlCommon.ColumnCount = 5;
            this._tlpnlCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this._tlpnlCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this._tlpnlCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._tlpnlCommon.Controls.Add(this._pnlIoValueUnit, 4, 14);
            this._tlpnlCommon.Controls.Add(this._txtVccValue, 2, 12);
            this._tlpnlCommon.Controls.Add(this._lblVccValueUnit, 4, 12);
            this._tlpnlCommon.Controls.Add(this._lblIoValue, 0, 14);
            this._tlpnlCommon.Controls.Add(this._txtIoValue, 2, 14);
            this._tlpnlCommon.Controls.Add(this._lblPfValue, 0, 16);
            this._tlpnlCommon.Controls.Add(this._lblMValue, 0, 18);
            this._tlpnlCommon.Controls.Add(this._txtPfValue, 2, 16);
            this._tlpnlCommon.Controls.Add(this._txtMValue, 2, 18);
            this._tlpnlCommon.Controls.Add(this._lblFcValue, 0, 20);
            this._tlpnlCommon.Controls.Add(this._txtFcValue, 2, 20);
            this._tlpnlCommon.Controls.Add(this._lblFcValueUnit, 4, 20);
            this._tlpnlCommon.Controls.Add(this._lblFoValue, 0, 22);
            this._tlpnlCommon.Controls.Add(this._txtFoValue, 2, 22);
            this._tlpnlCommon.Controls.Add(this._lblFoValueUnit, 4, 22);
            this._tlpnlCommon.Controls.Add(this._lblTcValue, 0, 24);
            this._tlpnlCommon.Controls.Add(this._txtTcValue, 2, 24);
            this._tlpnlCommon.Controls.Add(this._lblTcValueUnit, 4, 24);
            this._tlpnlCommon.Controls.Add(this._txtTjValue, 2, 26);
            this._tlpnlCommon.Controls.Add(this._lblTjValue, 0, 26);
            this._tlpnlCommon.Controls.Add(this._lblTjValueUnit, 4, 26);
            this._tlpnlCommon.Controls.Add(this._lblDutyValue, 0, 28);
            this._tlpnlCommon.Controls.Add(this._lblViValue, 0, 30);
            this._tlpnlCommon.Controls.Add(this._txtDutyValue, 2, 28);
            this._tlpnlCommon.Controls.Add(this._lblViValueUnit, 4, 30);
            this._tlpnlCommon.Controls.Add(this._lblVoValue, 0, 32);
            this._tlpnlCommon.Controls.Add(this._lblIiValue, 0, 34);
            this._tlpnlCommon.Controls.Add(this._txtVoValue, 2, 32);
            this._tlpnlCommon.Controls.Add(this._txtIiValue, 2, 34);
            this._tlpnlCommon.Controls.Add(this._lblVoValueUnit, 4, 32);
            this._tlpnlCommon.Controls.Add(this._lblIiValueUnit, 4, 34);
            this._tlpnlCommon.Controls.Add(this._txtViValue, 2, 30);
            this._tlpnlCommon.Controls.Add(this._btnSelectTopology, 2, 2);
            this._tlpnlCommon.Controls.Add(this._lblVccValue, 0, 12);
            this._tlpnlCommon.Controls.Add(this._lblTopologyValue, 0, 2);
            this._tlpnlCommon.Controls.Add(this._lblTypeName2Value, 0, 8);
            this._tlpnlCommon.Controls.Add(this._lblTypeName3Value, 0, 10);
            this._tlpnlCommon.Controls.Add(this._lblTr1RgOnValue, 0, 36);
            this._tlpnlCommon.Controls.Add(this._lblTr1RgOffValue, 0, 38);
            this._tlpnlCommon.Controls.Add(this._lblTr2RgOnValue, 0, 40);
            this._tlpnlCommon.Controls.Add(this._lblTr2RgOffValue, 0, 42);
            this._tlpnlCommon.Controls.Add(this._lblTr3RgOnValue, 0, 44);
            this._tlpnlCommon.Controls.Add(this._lblTr3RgOffValue, 0, 46);
            this._tlpnlCommon.Controls.Add(this._lblTr4RgOnValue, 0, 48);
            this._tlpnlCommon.Controls.Add(this._lblTr4RgOffValue, 0, 50);
            this._tlpnlCommon.Controls.Add(this._txtTr1RgOnValue, 2, 36);
            this._tlpnlCommon.Controls.Add(this._txtTr1RgOffValue, 2, 38);
            this._tlpnlCommon.Controls.Add(this._txtTr2RgOnValue, 2, 40);
            this._tlpnlCommon.Controls.Add(this._txtTr2RgOffValue, 2, 42);
            this._tlpnlCommon.Controls.Add(this._txtTr3RgOnValue, 2, 44);
            this._tlpnlCommon.Controls.Add(this._txtTr3RgOffValue, 2, 46);
            this._tlpnlCommon.Controls.Add(this._txtTr4RgOnValue, 2, 48);
            this._tlpnlCommon.Controls.Add(this._txtTr4RgOffValue, 2, 50);
            this._tlpnlCommon.Controls.Add(this._lblTr1RgOnValueUnit, 4, 36);
            this._tlpnlCommon.Controls.Add(this._lblTr1RgOffValueUnit, 4, 38);
            this._tlpnlCommon.Controls.Add(this._lblTr2RgOnValueUnit, 4, 40);
            this._tlpnlCommon.Controls.Add(this._lblTr2RgOffValueUnit, 4, 42);
            this._tlpnlCommon.Controls.Add(this._lblTr3RgOnValueUnit, 4, 44);
            this._tlpnlCommon.Controls.Add(this._lblTr3RgOffValueUnit, 4, 46);
            this._tlpnlCommon.Controls.Add(this._lblTr4RgOnValueUnit, 4, 48);
            this._tlpnlCommon.Controls.Add(this._lblTr4RgOffValueUnit, 4, 50);
            this._tlpnlCommon.Controls.Add(this._lblTypeName1Value, 0, 6);
            this._tlpnlCommon.Controls.Add(this._pnlModule1, 2, 6);
            this._tlpnlCommon.Controls.Add(this._pnlModule2, 2, 8);
            this._tlpnlCommon.Controls.Add(this._pnlModule3, 2, 10);
            this._tlpnlCommon.Controls.Add(this._pnlFunctions, 0, 0);
            this._tlpnlCommon.Controls.Add(this._pnlKeepValues, 0, 4);
            this._tlpnlCommon.Location = new System.Drawing.Point(6, 24);
            this._tlpnlCommon.Name = "_tlpnlCommon";
            this._tlpnlCommon.RowCount = 51;
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this._tlpnlCommon.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlCommon.Size = new System.Drawing.Size(280, 1128);
            this._tlpnlCommon.TabIndex = 2;
            // 
            // _pnlIoValueUnit
            // 
            this._pnlIoValueUnit.AutoSize = true;
            this._pnlIoValueUnit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlIoValueUnit.Controls.Add(this._lblIoValueUnit);
            this._pnlIoValueUnit.Controls.Add(this._btnIoValueUnit);
            this._pnlIoValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlIoValueUnit.Location = new System.Drawing.Point(200, 420);
            this._pnlIoValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._pnlIoValueUnit.Name = "_pnlIoValueUnit";
            this._pnlIoValueUnit.Size = new System.Drawing.Size(80, 25);
            this._pnlIoValueUnit.TabIndex = 3;
            // 
            // _btnIoValueUnit
            // 
            this._btnIoValueUnit.AllowDrop = true;
            this._btnIoValueUnit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._btnIoValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnIoValueUnit.Location = new System.Drawing.Point(0, 0);
            this._btnIoValueUnit.Name = "_btnIoValueUnit";
            this._btnIoValueUnit.Size = new System.Drawing.Size(80, 25);
            this._btnIoValueUnit.TabIndex = 0;
            this._btnIoValueUnit.Text = "btnIoValueUnit";
            this._btnIoValueUnit.UseVisualStyleBackColor = true;
            this._btnIoValueUnit.Click += new System.EventHandler(this._btnIoValueUnit_Click);
            // 
            // _txtVccValue
            // 
            this._txtVccValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtVccValue.Location = new System.Drawing.Point(95, 379);
            this._txtVccValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtVccValue.Name = "_txtVccValue";
            this._txtVccValue.Size = new System.Drawing.Size(100, 25);
            this._txtVccValue.TabIndex = 1;
            this._txtVccValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtVccValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _txtIoValue
            // 
            this._txtIoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtIoValue.Location = new System.Drawing.Point(95, 420);
            this._txtIoValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtIoValue.Name = "_txtIoValue";
            this._txtIoValue.Size = new System.Drawing.Size(100, 25);
            this._txtIoValue.TabIndex = 2;
            this._txtIoValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtIoValue.TextChanged += new System.EventHandler(this._txtIoValue_TextChanged);
            // 
            // _txtPfValue
            // 
            this._txtPfValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtPfValue.Location = new System.Drawing.Point(95, 450);
            this._txtPfValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtPfValue.Name = "_txtPfValue";
            this._txtPfValue.Size = new System.Drawing.Size(100, 25);
            this._txtPfValue.TabIndex = 3;
            this._txtPfValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtPfValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _txtMValue
            // 
            this._txtMValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtMValue.Location = new System.Drawing.Point(95, 480);
            this._txtMValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtMValue.Name = "_txtMValue";
            this._txtMValue.Size = new System.Drawing.Size(100, 25);
            this._txtMValue.TabIndex = 4;
            this._txtMValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtMValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _txtFcValue
            // 
            this._txtFcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtFcValue.Location = new System.Drawing.Point(95, 510);
            this._txtFcValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtFcValue.Name = "_txtFcValue";
            this._txtFcValue.Size = new System.Drawing.Size(100, 25);
            this._txtFcValue.TabIndex = 5;
            this._txtFcValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtFcValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _txtFoValue
            // 
            this._txtFoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtFoValue.Location = new System.Drawing.Point(95, 551);
            this._txtFoValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtFoValue.Name = "_txtFoValue";
            this._txtFoValue.Size = new System.Drawing.Size(100, 25);
            this._txtFoValue.TabIndex = 6;
            this._txtFoValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtFoValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _txtTcValue
            // 
            this._txtTcValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTcValue.Location = new System.Drawing.Point(95, 592);
            this._txtTcValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTcValue.Name = "_txtTcValue";
            this._txtTcValue.Size = new System.Drawing.Size(100, 25);
            this._txtTcValue.TabIndex = 7;
            this._txtTcValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtTcValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _txtTjValue
            // 
            this._txtTjValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTjValue.Location = new System.Drawing.Point(95, 633);
            this._txtTjValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTjValue.Name = "_txtTjValue";
            this._txtTjValue.Size = new System.Drawing.Size(100, 25);
            this._txtTjValue.TabIndex = 8;
            this._txtTjValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtTjValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _lblTjValue
            // 
            this._lblTjValue.AutoSize = true;
            this._lblTjValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjValue.Location = new System.Drawing.Point(0, 633);
            this._lblTjValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTjValue.Name = "_lblTjValue";
            this._lblTjValue.Size = new System.Drawing.Size(90, 36);
            this._lblTjValue.TabIndex = 8;
            this._lblTjValue.Text = "lblTjValue";
            this._lblTjValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTjValueUnit
            // 
            this._lblTjValueUnit.AutoSize = true;
            this._lblTjValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTjValueUnit.Location = new System.Drawing.Point(200, 633);
            this._lblTjValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTjValueUnit.Name = "_lblTjValueUnit";
            this._lblTjValueUnit.Size = new System.Drawing.Size(80, 36);
            this._lblTjValueUnit.TabIndex = 8;
            this._lblTjValueUnit.Text = "lblTjValueUnit";
            this._lblTjValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblDutyValue
            // 
            this._lblDutyValue.AutoSize = true;
            this._lblDutyValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblDutyValue.Location = new System.Drawing.Point(0, 674);
            this._lblDutyValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblDutyValue.Name = "_lblDutyValue";
            this._lblDutyValue.Size = new System.Drawing.Size(90, 36);
            this._lblDutyValue.TabIndex = 10;
            this._lblDutyValue.Text = "lblDutyValue";
            this._lblDutyValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblViValue
            // 
            this._lblViValue.AutoSize = true;
            this._lblViValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblViValue.Location = new System.Drawing.Point(0, 715);
            this._lblViValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblViValue.Name = "_lblViValue";
            this._lblViValue.Size = new System.Drawing.Size(90, 25);
            this._lblViValue.TabIndex = 10;
            this._lblViValue.Text = "lblViValue";
            this._lblViValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtDutyValue
            // 
            this._txtDutyValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtDutyValue.Location = new System.Drawing.Point(95, 674);
            this._txtDutyValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtDutyValue.Name = "_txtDutyValue";
            this._txtDutyValue.Size = new System.Drawing.Size(100, 25);
            this._txtDutyValue.TabIndex = 9;
            this._txtDutyValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtDutyValue.TextChanged += new System.EventHandler(this._txtDutyValue_TextChanged);
            this._txtDutyValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtDutyValue_KeyDown);
            this._txtDutyValue.Leave += new System.EventHandler(this._txtDutyValue_Leave);
            // 
            // _lblViValueUnit
            // 
            this._lblViValueUnit.AutoSize = true;
            this._lblViValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblViValueUnit.Location = new System.Drawing.Point(200, 715);
            this._lblViValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblViValueUnit.Name = "_lblViValueUnit";
            this._lblViValueUnit.Size = new System.Drawing.Size(80, 25);
            this._lblViValueUnit.TabIndex = 10;
            this._lblViValueUnit.Text = "lblTjValue";
            this._lblViValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblVoValue
            // 
            this._lblVoValue.AutoSize = true;
            this._lblVoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblVoValue.Location = new System.Drawing.Point(0, 745);
            this._lblVoValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblVoValue.Name = "_lblVoValue";
            this._lblVoValue.Size = new System.Drawing.Size(90, 25);
            this._lblVoValue.TabIndex = 10;
            this._lblVoValue.Text = "lblVoValue";
            this._lblVoValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblIiValue
            // 
            this._lblIiValue.AutoSize = true;
            this._lblIiValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblIiValue.Location = new System.Drawing.Point(0, 775);
            this._lblIiValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblIiValue.Name = "_lblIiValue";
            this._lblIiValue.Size = new System.Drawing.Size(90, 25);
            this._lblIiValue.TabIndex = 10;
            this._lblIiValue.Text = "lblIiValue";
            this._lblIiValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtVoValue
            // 
            this._txtVoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtVoValue.Location = new System.Drawing.Point(95, 745);
            this._txtVoValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtVoValue.Name = "_txtVoValue";
            this._txtVoValue.Size = new System.Drawing.Size(100, 25);
            this._txtVoValue.TabIndex = 11;
            this._txtVoValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtVoValue.TextChanged += new System.EventHandler(this._txtVoValue_TextChanged);
            // 
            // _txtIiValue
            // 
            this._txtIiValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtIiValue.Location = new System.Drawing.Point(95, 775);
            this._txtIiValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtIiValue.Name = "_txtIiValue";
            this._txtIiValue.Size = new System.Drawing.Size(100, 25);
            this._txtIiValue.TabIndex = 12;
            this._txtIiValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtIiValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _lblVoValueUnit
            // 
            this._lblVoValueUnit.AutoSize = true;
            this._lblVoValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblVoValueUnit.Location = new System.Drawing.Point(200, 745);
            this._lblVoValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblVoValueUnit.Name = "_lblVoValueUnit";
            this._lblVoValueUnit.Size = new System.Drawing.Size(80, 25);
            this._lblVoValueUnit.TabIndex = 10;
            this._lblVoValueUnit.Text = "lblTjValue";
            this._lblVoValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblIiValueUnit
            // 
            this._lblIiValueUnit.AutoSize = true;
            this._lblIiValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblIiValueUnit.Location = new System.Drawing.Point(200, 775);
            this._lblIiValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblIiValueUnit.Name = "_lblIiValueUnit";
            this._lblIiValueUnit.Size = new System.Drawing.Size(80, 25);
            this._lblIiValueUnit.TabIndex = 10;
            this._lblIiValueUnit.Text = "lblTjValue";
            this._lblIiValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _txtViValue
            // 
            this._txtViValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtViValue.Location = new System.Drawing.Point(95, 715);
            this._txtViValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtViValue.Name = "_txtViValue";
            this._txtViValue.Size = new System.Drawing.Size(100, 25);
            this._txtViValue.TabIndex = 10;
            this._txtViValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtViValue.TextChanged += new System.EventHandler(this._txtViValue_TextChanged);
            // 
            // _btnSelectTopology
            // 
            this._tlpnlCommon.SetColumnSpan(this._btnSelectTopology, 3);
            this._btnSelectTopology.Dock = System.Windows.Forms.DockStyle.Top;
            this._btnSelectTopology.Location = new System.Drawing.Point(98, 47);
            this._btnSelectTopology.Name = "_btnSelectTopology";
            this._btnSelectTopology.Size = new System.Drawing.Size(179, 25);
            this._btnSelectTopology.TabIndex = 13;
            this._btnSelectTopology.Text = "btnSelectTopology";
            this._btnSelectTopology.UseVisualStyleBackColor = true;
            this._btnSelectTopology.Click += new System.EventHandler(this._btnSelectTopology_Click);
            // 
            // _lblTopologyValue
            // 
            this._lblTopologyValue.AutoSize = true;
            this._lblTopologyValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTopologyValue.Location = new System.Drawing.Point(0, 44);
            this._lblTopologyValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTopologyValue.Name = "_lblTopologyValue";
            this._lblTopologyValue.Size = new System.Drawing.Size(90, 36);
            this._lblTopologyValue.TabIndex = 0;
            this._lblTopologyValue.Text = "lblToplogyValue";
            this._lblTopologyValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTypeName2Value
            // 
            this._lblTypeName2Value.AutoSize = true;
            this._lblTypeName2Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTypeName2Value.Location = new System.Drawing.Point(0, 247);
            this._lblTypeName2Value.Margin = new System.Windows.Forms.Padding(0);
            this._lblTypeName2Value.Name = "_lblTypeName2Value";
            this._lblTypeName2Value.Size = new System.Drawing.Size(90, 61);
            this._lblTypeName2Value.TabIndex = 0;
            this._lblTypeName2Value.Text = "lblTypeName2Value";
            this._lblTypeName2Value.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTypeName3Value
            // 
            this._lblTypeName3Value.AutoSize = true;
            this._lblTypeName3Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTypeName3Value.Location = new System.Drawing.Point(0, 313);
            this._lblTypeName3Value.Margin = new System.Windows.Forms.Padding(0);
            this._lblTypeName3Value.Name = "_lblTypeName3Value";
            this._lblTypeName3Value.Size = new System.Drawing.Size(90, 61);
            this._lblTypeName3Value.TabIndex = 0;
            this._lblTypeName3Value.Text = "lblTypeName3Value";
            this._lblTypeName3Value.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTr1RgOnValue
            // 
            this._lblTr1RgOnValue.AutoSize = true;
            this._lblTr1RgOnValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr1RgOnValue.Location = new System.Drawing.Point(0, 805);
            this._lblTr1RgOnValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr1RgOnValue.Name = "_lblTr1RgOnValue";
            this._lblTr1RgOnValue.Size = new System.Drawing.Size(90, 36);
            this._lblTr1RgOnValue.TabIndex = 10;
            this._lblTr1RgOnValue.Text = "lblTr1RgOnValue";
            this._lblTr1RgOnValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTr1RgOffValue
            // 
            this._lblTr1RgOffValue.AutoSize = true;
            this._lblTr1RgOffValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr1RgOffValue.Location = new System.Drawing.Point(0, 846);
            this._lblTr1RgOffValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr1RgOffValue.Name = "_lblTr1RgOffValue";
            this._lblTr1RgOffValue.Size = new System.Drawing.Size(90, 36);
            this._lblTr1RgOffValue.TabIndex = 10;
            this._lblTr1RgOffValue.Text = "lblTr1RgOffValue";
            this._lblTr1RgOffValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTr2RgOnValue
            // 
            this._lblTr2RgOnValue.AutoSize = true;
            this._lblTr2RgOnValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr2RgOnValue.Location = new System.Drawing.Point(0, 887);
            this._lblTr2RgOnValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr2RgOnValue.Name = "_lblTr2RgOnValue";
            this._lblTr2RgOnValue.Size = new System.Drawing.Size(90, 36);
            this._lblTr2RgOnValue.TabIndex = 10;
            this._lblTr2RgOnValue.Text = "lblTr2RgOnValue";
            this._lblTr2RgOnValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTr2RgOffValue
            // 
            this._lblTr2RgOffValue.AutoSize = true;
            this._lblTr2RgOffValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr2RgOffValue.Location = new System.Drawing.Point(0, 928);
            this._lblTr2RgOffValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr2RgOffValue.Name = "_lblTr2RgOffValue";
            this._lblTr2RgOffValue.Size = new System.Drawing.Size(90, 36);
            this._lblTr2RgOffValue.TabIndex = 10;
            this._lblTr2RgOffValue.Text = "lblTr2RgOffValue";
            this._lblTr2RgOffValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTr3RgOnValue
            // 
            this._lblTr3RgOnValue.AutoSize = true;
            this._lblTr3RgOnValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr3RgOnValue.Location = new System.Drawing.Point(0, 969);
            this._lblTr3RgOnValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr3RgOnValue.Name = "_lblTr3RgOnValue";
            this._lblTr3RgOnValue.Size = new System.Drawing.Size(90, 36);
            this._lblTr3RgOnValue.TabIndex = 10;
            this._lblTr3RgOnValue.Text = "lblTr3RgOnValue";
            this._lblTr3RgOnValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTr3RgOffValue
            // 
            this._lblTr3RgOffValue.AutoSize = true;
            this._lblTr3RgOffValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr3RgOffValue.Location = new System.Drawing.Point(0, 1010);
            this._lblTr3RgOffValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr3RgOffValue.Name = "_lblTr3RgOffValue";
            this._lblTr3RgOffValue.Size = new System.Drawing.Size(90, 36);
            this._lblTr3RgOffValue.TabIndex = 10;
            this._lblTr3RgOffValue.Text = "lblTr3RgOffValue";
            this._lblTr3RgOffValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTr4RgOnValue
            // 
            this._lblTr4RgOnValue.AutoSize = true;
            this._lblTr4RgOnValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr4RgOnValue.Location = new System.Drawing.Point(0, 1051);
            this._lblTr4RgOnValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr4RgOnValue.Name = "_lblTr4RgOnValue";
            this._lblTr4RgOnValue.Size = new System.Drawing.Size(90, 36);
            this._lblTr4RgOnValue.TabIndex = 10;
            this._lblTr4RgOnValue.Text = "lblTr4RgOnValue";
            this._lblTr4RgOnValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblTr4RgOffValue
            // 
            this._lblTr4RgOffValue.AutoSize = true;
            this._lblTr4RgOffValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr4RgOffValue.Location = new System.Drawing.Point(0, 1092);
            this._lblTr4RgOffValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr4RgOffValue.Name = "_lblTr4RgOffValue";
            this._lblTr4RgOffValue.Size = new System.Drawing.Size(90, 36);
            this._lblTr4RgOffValue.TabIndex = 10;
            this._lblTr4RgOffValue.Text = "lblTr4RgOffValue";
            this._lblTr4RgOffValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _txtTr1RgOnValue
            // 
            this._txtTr1RgOnValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTr1RgOnValue.Location = new System.Drawing.Point(95, 805);
            this._txtTr1RgOnValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTr1RgOnValue.Name = "_txtTr1RgOnValue";
            this._txtTr1RgOnValue.Size = new System.Drawing.Size(100, 25);
            this._txtTr1RgOnValue.TabIndex = 12;
            this._txtTr1RgOnValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtTr1RgOnValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _txtTr1RgOffValue
            // 
            this._txtTr1RgOffValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTr1RgOffValue.Location = new System.Drawing.Point(95, 846);
            this._txtTr1RgOffValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTr1RgOffValue.Name = "_txtTr1RgOffValue";
            this._txtTr1RgOffValue.Size = new System.Drawing.Size(100, 25);
            this._txtTr1RgOffValue.TabIndex = 12;
            this._txtTr1RgOffValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtTr1RgOffValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _txtTr2RgOnValue
            // 
            this._txtTr2RgOnValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTr2RgOnValue.Location = new System.Drawing.Point(95, 887);
            this._txtTr2RgOnValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTr2RgOnValue.Name = "_txtTr2RgOnValue";
            this._txtTr2RgOnValue.Size = new System.Drawing.Size(100, 25);
            this._txtTr2RgOnValue.TabIndex = 12;
            this._txtTr2RgOnValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtTr2RgOnValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _txtTr2RgOffValue
            // 
            this._txtTr2RgOffValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTr2RgOffValue.Location = new System.Drawing.Point(95, 928);
            this._txtTr2RgOffValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTr2RgOffValue.Name = "_txtTr2RgOffValue";
            this._txtTr2RgOffValue.Size = new System.Drawing.Size(100, 25);
            this._txtTr2RgOffValue.TabIndex = 12;
            this._txtTr2RgOffValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtTr2RgOffValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _txtTr3RgOnValue
            // 
            this._txtTr3RgOnValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTr3RgOnValue.Location = new System.Drawing.Point(95, 969);
            this._txtTr3RgOnValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTr3RgOnValue.Name = "_txtTr3RgOnValue";
            this._txtTr3RgOnValue.Size = new System.Drawing.Size(100, 25);
            this._txtTr3RgOnValue.TabIndex = 12;
            this._txtTr3RgOnValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtTr3RgOnValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _txtTr3RgOffValue
            // 
            this._txtTr3RgOffValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTr3RgOffValue.Location = new System.Drawing.Point(95, 1010);
            this._txtTr3RgOffValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTr3RgOffValue.Name = "_txtTr3RgOffValue";
            this._txtTr3RgOffValue.Size = new System.Drawing.Size(100, 25);
            this._txtTr3RgOffValue.TabIndex = 12;
            this._txtTr3RgOffValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtTr3RgOffValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _txtTr4RgOnValue
            // 
            this._txtTr4RgOnValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTr4RgOnValue.Location = new System.Drawing.Point(95, 1051);
            this._txtTr4RgOnValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTr4RgOnValue.Name = "_txtTr4RgOnValue";
            this._txtTr4RgOnValue.Size = new System.Drawing.Size(100, 25);
            this._txtTr4RgOnValue.TabIndex = 12;
            this._txtTr4RgOnValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtTr4RgOnValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _txtTr4RgOffValue
            // 
            this._txtTr4RgOffValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtTr4RgOffValue.Location = new System.Drawing.Point(95, 1092);
            this._txtTr4RgOffValue.Margin = new System.Windows.Forms.Padding(0);
            this._txtTr4RgOffValue.Name = "_txtTr4RgOffValue";
            this._txtTr4RgOffValue.Size = new System.Drawing.Size(100, 25);
            this._txtTr4RgOffValue.TabIndex = 12;
            this._txtTr4RgOffValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtTr4RgOffValue.TextChanged += new System.EventHandler(this.TextValueChanged);
            // 
            // _lblTr1RgOnValueUnit
            // 
            this._lblTr1RgOnValueUnit.AutoSize = true;
            this._lblTr1RgOnValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr1RgOnValueUnit.Location = new System.Drawing.Point(200, 805);
            this._lblTr1RgOnValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr1RgOnValueUnit.Name = "_lblTr1RgOnValueUnit";
            this._lblTr1RgOnValueUnit.Size = new System.Drawing.Size(80, 36);
            this._lblTr1RgOnValueUnit.TabIndex = 10;
            this._lblTr1RgOnValueUnit.Text = "lblRgValueUnit";
            this._lblTr1RgOnValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTr1RgOffValueUnit
            // 
            this._lblTr1RgOffValueUnit.AutoSize = true;
            this._lblTr1RgOffValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr1RgOffValueUnit.Location = new System.Drawing.Point(200, 846);
            this._lblTr1RgOffValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr1RgOffValueUnit.Name = "_lblTr1RgOffValueUnit";
            this._lblTr1RgOffValueUnit.Size = new System.Drawing.Size(80, 36);
            this._lblTr1RgOffValueUnit.TabIndex = 10;
            this._lblTr1RgOffValueUnit.Text = "lblRgValueUnit";
            this._lblTr1RgOffValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTr2RgOnValueUnit
            // 
            this._lblTr2RgOnValueUnit.AutoSize = true;
            this._lblTr2RgOnValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr2RgOnValueUnit.Location = new System.Drawing.Point(200, 887);
            this._lblTr2RgOnValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr2RgOnValueUnit.Name = "_lblTr2RgOnValueUnit";
            this._lblTr2RgOnValueUnit.Size = new System.Drawing.Size(80, 36);
            this._lblTr2RgOnValueUnit.TabIndex = 10;
            this._lblTr2RgOnValueUnit.Text = "lblRgValueUnit";
            this._lblTr2RgOnValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTr2RgOffValueUnit
            // 
            this._lblTr2RgOffValueUnit.AutoSize = true;
            this._lblTr2RgOffValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr2RgOffValueUnit.Location = new System.Drawing.Point(200, 928);
            this._lblTr2RgOffValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr2RgOffValueUnit.Name = "_lblTr2RgOffValueUnit";
            this._lblTr2RgOffValueUnit.Size = new System.Drawing.Size(80, 36);
            this._lblTr2RgOffValueUnit.TabIndex = 10;
            this._lblTr2RgOffValueUnit.Text = "lblRgValueUnit";
            this._lblTr2RgOffValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTr3RgOnValueUnit
            // 
            this._lblTr3RgOnValueUnit.AutoSize = true;
            this._lblTr3RgOnValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr3RgOnValueUnit.Location = new System.Drawing.Point(200, 969);
            this._lblTr3RgOnValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr3RgOnValueUnit.Name = "_lblTr3RgOnValueUnit";
            this._lblTr3RgOnValueUnit.Size = new System.Drawing.Size(80, 36);
            this._lblTr3RgOnValueUnit.TabIndex = 10;
            this._lblTr3RgOnValueUnit.Text = "lblRgValueUnit";
            this._lblTr3RgOnValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTr3RgOffValueUnit
            // 
            this._lblTr3RgOffValueUnit.AutoSize = true;
            this._lblTr3RgOffValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr3RgOffValueUnit.Location = new System.Drawing.Point(200, 1010);
            this._lblTr3RgOffValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr3RgOffValueUnit.Name = "_lblTr3RgOffValueUnit";
            this._lblTr3RgOffValueUnit.Size = new System.Drawing.Size(80, 36);
            this._lblTr3RgOffValueUnit.TabIndex = 10;
            this._lblTr3RgOffValueUnit.Text = "lblRgValueUnit";
            this._lblTr3RgOffValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTr4RgOnValueUnit
            // 
            this._lblTr4RgOnValueUnit.AutoSize = true;
            this._lblTr4RgOnValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr4RgOnValueUnit.Location = new System.Drawing.Point(200, 1051);
            this._lblTr4RgOnValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr4RgOnValueUnit.Name = "_lblTr4RgOnValueUnit";
            this._lblTr4RgOnValueUnit.Size = new System.Drawing.Size(80, 36);
            this._lblTr4RgOnValueUnit.TabIndex = 10;
            this._lblTr4RgOnValueUnit.Text = "lblRgValueUnit";
            this._lblTr4RgOnValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTr4RgOffValueUnit
            // 
            this._lblTr4RgOffValueUnit.AutoSize = true;
            this._lblTr4RgOffValueUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTr4RgOffValueUnit.Location = new System.Drawing.Point(200, 1092);
            this._lblTr4RgOffValueUnit.Margin = new System.Windows.Forms.Padding(0);
            this._lblTr4RgOffValueUnit.Name = "_lblTr4RgOffValueUnit";
            this._lblTr4RgOffValueUnit.Size = new System.Drawing.Size(80, 36);
            this._lblTr4RgOffValueUnit.TabIndex = 10;
            this._lblTr4RgOffValueUnit.Text = "lblRgValueUnit";
            this._lblTr4RgOffValueUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTypeName1Value
            // 
            this._lblTypeName1Value.AutoSize = true;
            this._lblTypeName1Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblTypeName1Value.Location = new System.Drawing.Point(0, 155);
            this._lblTypeName1Value.Margin = new System.Windows.Forms.Padding(0);
            this._lblTypeName1Value.Name = "_lblTypeName1Value";
            this._lblTypeName1Value.Size = new System.Drawing.Size(90, 87);
            this._lblTypeName1Value.TabIndex = 0;
            this._lblTypeName1Value.Text = "lblTypeName1Value";
            this._lblTypeName1Value.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _pnlModule1
            // 
            this._pnlModule1.AutoSize = true;
            this._tlpnlCommon.SetColumnSpan(this._pnlModule1, 3);
            this._pnlModule1.Controls.Add(this._chkComplemental);
            this._pnlModule1.Controls.Add(this._cmbModule1Temp);
            this._pnlModule1.Controls.Add(this._lblTempData1);
            this._pnlModule1.Controls.Add(this._btnSelectModule1);
            this._pnlModule1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlModule1.Location = new System.Drawing.Point(98, 158);
            this._pnlModule1.Name = "_pnlModule1";
            this._pnlModule1.Size = new System.Drawing.Size(179, 81);
            this._pnlModule1.TabIndex = 20;

            // 
            // _chkComplemental
            // 
            this._chkComplemental.AutoSize = true;
            this._chkComplemental.Location = new System.Drawing.Point(1, 56);
            this._chkComplemental.Name = "_chkComplemental";
            this._chkComplemental.Size = new System.Drawing.Size(153, 22);
            this._chkComplemental.TabIndex = 17;
            this._chkComplemental.Text = "chkComplemental";
            this._chkComplemental.UseVisualStyleBackColor = true;
            // 
            // _cmbModule1Temp
            // 
            this._cmbModule1Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule1Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule1Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule1Temp.FormattingEnabled = true;
            this._cmbModule1Temp.ItemHeight = 15;
            this._cmbModule1Temp.Location = new System.Drawing.Point(90, 31);
            this._cmbModule1Temp.Name = "_cmbModule1Temp";
            this._cmbModule1Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule1Temp.TabIndex = 15;
            this._cmbModule1Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            this._cmbModule1Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule1Temp_SelectedIndexChanged);
            // 
            // _lblTempData1
            // 
            this._lblTempData1.AutoSize = true;
            this._lblTempData1.Location = new System.Drawing.Point(1, 32);
            this._lblTempData1.Name = "_lblTempData1";
            this._lblTempData1.Size = new System.Drawing.Size(104, 18);
            this._lblTempData1.TabIndex = 16;
            this._lblTempData1.Text = "lblTempData1";
            // 
            // _btnSelectModule1
            // 
            this._btnSelectModule1.Location = new System.Drawing.Point(0, 3);
            this._btnSelectModule1.Name = "_btnSelectModule1";
            this._btnSelectModule1.Size = new System.Drawing.Size(169, 25);
            this._btnSelectModule1.TabIndex = 14;
            this._btnSelectModule1.Text = "btnSelectModule1";
            this._btnSelectModule1.UseVisualStyleBackColor = true;
            this._btnSelectModule1.Click += new System.EventHandler(this._btnSelectModule1_Click);
            // 
            // _pnlModule2
            // 
            this._pnlModule2.AutoSize = true;
            this._tlpnlCommon.SetColumnSpan(this._pnlModule2, 3);
            this._pnlModule2.Controls.Add(this._cmbModule2Temp);
            this._pnlModule2.Controls.Add(this._lblTempData2);
            this._pnlModule2.Controls.Add(this._btnSelectModule2);
            this._pnlModule2.Controls.Add(this.button1);
            this._pnlModule2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlModule2.Location = new System.Drawing.Point(98, 250);
            this._pnlModule2.Name = "_pnlModule2";
            this._pnlModule2.Size = new System.Drawing.Size(179, 55);
            this._pnlModule2.TabIndex = 20;
            // 
            // _cmbModule2Temp
            // 
            this._cmbModule2Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule2Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule2Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule2Temp.FormattingEnabled = true;
            this._cmbModule2Temp.ItemHeight = 15;
            this._cmbModule2Temp.Location = new System.Drawing.Point(90, 31);
            this._cmbModule2Temp.Name = "_cmbModule2Temp";
            this._cmbModule2Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule2Temp.TabIndex = 15;
            this._cmbModule2Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            this._cmbModule2Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule2Temp_SelectedIndexChanged);
            // 
            // _lblTempData2
            // 
            this._lblTempData2.AutoSize = true;
            this._lblTempData2.Location = new System.Drawing.Point(1, 33);
            this._lblTempData2.Name = "_lblTempData2";
            this._lblTempData2.Size = new System.Drawing.Size(104, 18);
            this._lblTempData2.TabIndex = 16;
            this._lblTempData2.Text = "lblTempData2";
            // 
            // _btnSelectModule2
            // 
            this._btnSelectModule2.Location = new System.Drawing.Point(0, 4);
            this._btnSelectModule2.Name = "_btnSelectModule2";
            this._btnSelectModule2.Size = new System.Drawing.Size(169, 25);
            this._btnSelectModule2.TabIndex = 15;
            this._btnSelectModule2.Text = "btnSelectModule2";
            this._btnSelectModule2.UseVisualStyleBackColor = true;
            this._btnSelectModule2.Click += new System.EventHandler(this._btnSelectModule2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(3, -103);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(169, 25);
            this.button1.TabIndex = 16;
            this.button1.Text = "btnSelectModule3";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this._btnSelectModule3_Click);
            // 
            // _pnlModule3
            // 
            this._pnlModule3.AutoSize = true;
            this._tlpnlCommon.SetColumnSpan(this._pnlModule3, 3);
            this._pnlModule3.Controls.Add(this._cmbModule3Temp);
            this._pnlModule3.Controls.Add(this._lblTempData3);
            this._pnlModule3.Controls.Add(this.button3);
            this._pnlModule3.Controls.Add(this._btnSelectModule3);
            this._pnlModule3.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlModule3.Location = new System.Drawing.Point(98, 316);
            this._pnlModule3.Name = "_pnlModule3";
            this._pnlModule3.Size = new System.Drawing.Size(179, 55);
            this._pnlModule3.TabIndex = 20;
            // 
            // _cmbModule3Temp
            // 
            this._cmbModule3Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule3Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule3Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule3Temp.FormattingEnabled = true;
            this._cmbModule3Temp.ItemHeight = 15;
            this._cmbModule3Temp.Location = new System.Drawing.Point(90, 31);
            this._cmbModule3Temp.Name = "_cmbModule3Temp";
            this._cmbModule3Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule3Temp.TabIndex = 15;
            this._cmbModule3Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            this._cmbModule3Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule3Temp_SelectedIndexChanged);
            // 
            // _lblTempData3
            // 
            this._lblTempData3.AutoSize = true;
            this._lblTempData3.Location = new System.Drawing.Point(1, 32);
            this._lblTempData3.Name = "_lblTempData3";
            this._lblTempData3.Size = new System.Drawing.Size(104, 18);
            this._lblTempData3.TabIndex = 16;
            this._lblTempData3.Text = "lblTempData3";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(3, -103);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(169, 25);
            this.button3.TabIndex = 16;
            this.button3.Text = "btnSelectModule3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this._btnSelectModule3_Click);
            // 
            // _btnSelectModule3
            // 
            this._btnSelectModule3.Location = new System.Drawing.Point(0, 4);
            this._btnSelectModule3.Name = "_btnSelectModule3";
            this._btnSelectModule3.Size = new System.Drawing.Size(169, 25);
            this._btnSelectModule3.TabIndex = 16;
            this._btnSelectModule3.Text = "btnSelectModule3";
            this._btnSelectModule3.UseVisualStyleBackColor = true;
            this._btnSelectModule3.Click += new System.EventHandler(this._btnSelectModule3_Click);
            // 
            // _pnlFunctions
            // 
            this._pnlFunctions.AutoSize = true;
            this._tlpnlCommon.SetColumnSpan(this._pnlFunctions, 5);
            this._pnlFunctions.Controls.Add(this._btnDelete);
            this._pnlFunctions.Controls.Add(this._btnClear);
            this._pnlFunctions.Controls.Add(this._btnCopyLeft);
            this._pnlFunctions.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlFunctions.Location = new System.Drawing.Point(3, 3);
            this._pnlFunctions.Name = "_pnlFunctions";
            this._pnlFunctions.Size = new System.Drawing.Size(274, 33);
            this._pnlFunctions.TabIndex = 21;
            // 
            // _btnDelete
            // 
            this._btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._btnDelete.Location = new System.Drawing.Point(187, 5);
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Size = new System.Drawing.Size(84, 25);
            this._btnDelete.TabIndex = 21;
            this._btnDelete.Text = "btnDelete";
            this._btnDelete.UseVisualStyleBackColor = false;
            this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _btnClear
            // 
            this._btnClear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._btnClear.Location = new System.Drawing.Point(95, 5);
            this._btnClear.Name = "_btnClear";
            this._btnClear.Size = new System.Drawing.Size(84, 25);
            this._btnClear.TabIndex = 17;
            this._btnClear.Text = "btnClear";
            this._btnClear.UseVisualStyleBackColor = false;
            this._btnClear.Click += new System.EventHandler(this._btnClear_Click);
            // 
            // _btnCopyLeft
            // 
            this._btnCopyLeft.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._btnCopyLeft.Location = new System.Drawing.Point(3, 5);
            this._btnCopyLeft.Name = "_btnCopyLeft";
            this._btnCopyLeft.Size = new System.Drawing.Size(84, 25);
            this._btnCopyLeft.TabIndex = 19;
            this._btnCopyLeft.Text = "btnCopyLeft";
            this._btnCopyLeft.UseVisualStyleBackColor = false;
            this._btnCopyLeft.Click += new System.EventHandler(this._btnCopyLeft_Click);
            // 
            // _pnlKeepValues
            // 
            this._pnlKeepValues.AutoSize = true;
            this._tlpnlCommon.SetColumnSpan(this._pnlKeepValues, 5);
            this._pnlKeepValues.Controls.Add(this._lblTypeNameValue);
            this._pnlKeepValues.Controls.Add(this._chkKeepValues);
            this._pnlKeepValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlKeepValues.Location = new System.Drawing.Point(3, 88);
            this._pnlKeepValues.Name = "_pnlKeepValues";
            this._pnlKeepValues.Size = new System.Drawing.Size(274, 59);
            this._pnlKeepValues.TabIndex = 22;
            // 
            // _lblTypeNameValue
            // 
            this._lblTypeNameValue.AutoSize = true;
            this._lblTypeNameValue.Location = new System.Drawing.Point(0, 41);
            this._lblTypeNameValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblTypeNameValue.Name = "_lblTypeNameValue";
            this._lblTypeNameValue.Size = new System.Drawing.Size(137, 18);
            this._lblTypeNameValue.TabIndex = 0;
            this._lblTypeNameValue.Text = "lblTypeNameValue";
            this._lblTypeNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _chkKeepValues
            // 
            this._chkKeepValues.AutoSize = true;
            this._chkKeepValues.Location = new System.Drawing.Point(3, 6);
            this._chkKeepValues.Name = "_chkKeepValues";
            this._chkKeepValues.Size = new System.Drawing.Size(136, 22);
            this._chkKeepValues.TabIndex = 20;
            this._chkKeepValues.Text = "chkKeepValues";
            this._chkKeepValues.UseVisualStyleBackColor = true;
            this._chkKeepValues.CheckedChanged += new System.EventHandler(this._chkKeepValues_CheckedChanged);
            // 
            // _tlpnlMain
            // 
            this._tlpnlMain.AutoSize = true;
            this._tlpnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tlpnlMain.ColumnCount = 1;
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tlpnlMain.Controls.Add(this._grpCommon, 0, 0);
            this._tlpnlMain.Location = new System.Drawing.Point(0, 0);
            this._tlpnlMain.Name = "_tlpnlMain";
            this._tlpnlMain.RowCount = 1;
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.Size = new System.Drawing.Size(292, 1176);
            this._tlpnlMain.TabIndex = 1;
            // 
            // _grpCommon
            // 
            this._grpCommon.AutoSize = true;
            this._grpCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._grpCommon.Controls.Add(this._tlpnlCommon);
            this._grpCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grpCommon.Location = new System.Drawing.Point(0, 0);
            this._grpCommon.Margin = new System.Windows.Forms.Padding(0);
            this._grpCommon.Name = "_grpCommon";
            this._grpCommon.Size = new System.Drawing.Size(292, 1176);
            this._grpCommon.TabIndex = 1;
            this._grpCommon.TabStop = false;
            this._grpCommon.Text = "grpCommon";
            // 
            // ParametricConditionCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._tlpnlMain);
            this.Name = "ParametricConditionCtrl";
            this.Size = new System.Drawing.Size(295, 1179);
            this._tlpnlCommon.ResumeLayout(false);
            this._tlpnlCommon.PerformLayout();
            this._pnlIoValueUnit.ResumeLayout(false);
            this._pnlIoValueUnit.PerformLayout();
            this._pnlModule1.ResumeLayout(false);
            this._pnlModule1.PerformLayout();
            this._pnlModule2.ResumeLayout(false);
            this._pnlModule2.PerformLayout();
            this._pnlModule3.ResumeLayout(false);
            this._pnlModule3.PerformLayout();
            this._pnlFunctions.ResumeLayout(false);
            this._pnlKeepValues.ResumeLayout(false);
            this._pnlKeepValues.PerformLayout();
            this._tlpnlMain.ResumeLayout(false);
            this._tlpnlMain.PerformLayout();
            this._grpCommon.ResumeLayout(false);
            this._grpCommon.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label _lblVccValue;
        private NumericTextBox _txtVccValue;
        private System.Windows.Forms.Label _lblVccValueUnit;
        private System.Windows.Forms.Label _lblIoValue;
        private NumericTextBox _txtIoValue;
        private System.Windows.Forms.Label _lblPfValue;
        private NumericTextBox _txtPfValue;
        private System.Windows.Forms.Label _lblMValue;
        private NumericTextBox _txtMValue;
        private System.Windows.Forms.Label _lblFcValue;
        private NumericTextBox _txtFcValue;
        private System.Windows.Forms.Label _lblFoValue;
        private NumericTextBox _txtFoValue;
        private System.Windows.Forms.Label _lblTcValue;
        private NumericTextBox _txtTcValue;
        private System.Windows.Forms.Label _lblFoValueUnit;
        private System.Windows.Forms.Label _lblTcValueUnit;
        private System.Windows.Forms.Label _lblIoValueUnit;
        private System.Windows.Forms.Label _lblFcValueUnit;
        /// <summary>
        /// Rows of this table are reassigned by the Set…Visible helpers on every layout change, so
        /// the designer's rows do not describe the running layout.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel _tlpnlCommon;
        private System.Windows.Forms.TableLayoutPanel _tlpnlMain;
        private System.Windows.Forms.GroupBox _grpCommon;
        private System.Windows.Forms.Label _lblTjValue;
        private System.Windows.Forms.Label _lblTjValueUnit;
        private System.Windows.Forms.Panel _pnlIoValueUnit;
        /// <summary>
        /// Public, unlike the other value boxes; its read-only state follows the design form's
        /// junction temperature box on every pull.
        /// </summary>
        public NumericTextBox _txtTjValue;
        private System.Windows.Forms.Button _btnSelectTopology;
        /// <summary>
        /// The select buttons' captions double as module names: the temperature combo handlers look
        /// modules up by this text.
        /// </summary>
        private System.Windows.Forms.Button _btnSelectModule1;
        private System.Windows.Forms.Button _btnSelectModule2;
        private System.Windows.Forms.Button _btnSelectModule3;
        private System.Windows.Forms.Label _lblTopologyValue;
        private System.Windows.Forms.Label _lblTypeName1Value;
        private System.Windows.Forms.Label _lblDutyValue;
        private System.Windows.Forms.Label _lblViValue;
        private NumericTextBox _txtDutyValue;
        private System.Windows.Forms.Label _lblViValueUnit;
        private System.Windows.Forms.Label _lblVoValue;
        private System.Windows.Forms.Label _lblIiValue;
        private NumericTextBox _txtVoValue;
        private NumericTextBox _txtIiValue;
        private System.Windows.Forms.Label _lblVoValueUnit;
        private System.Windows.Forms.Label _lblIiValueUnit;
        private NumericTextBox _txtViValue;
        private System.Windows.Forms.Label _lblTypeName2Value;
        private System.Windows.Forms.Label _lblTypeName3Value;
        private System.Windows.Forms.Label _lblTr1RgOnValue;
        private System.Windows.Forms.Label _lblTr1RgOffValue;
        private System.Windows.Forms.Label _lblTr2RgOnValue;
        private System.Windows.Forms.Label _lblTr2RgOffValue;
        private System.Windows.Forms.Label _lblTr3RgOnValue;
        private System.Windows.Forms.Label _lblTr3RgOffValue;
        private System.Windows.Forms.Label _lblTr4RgOnValue;
        private System.Windows.Forms.Label _lblTr4RgOffValue;
        private NumericTextBox _txtTr1RgOnValue;
        private NumericTextBox _txtTr1RgOffValue;
        private NumericTextBox _txtTr2RgOnValue;
        private NumericTextBox _txtTr2RgOffValue;
        private NumericTextBox _txtTr3RgOnValue;
        private NumericTextBox _txtTr3RgOffValue;
        private NumericTextBox _txtTr4RgOnValue;
        private NumericTextBox _txtTr4RgOffValue;
        private System.Windows.Forms.Label _lblTr1RgOnValueUnit;
        private System.Windows.Forms.Label _lblTr1RgOffValueUnit;
        private System.Windows.Forms.Label _lblTr2RgOnValueUnit;
        private System.Windows.Forms.Label _lblTr2RgOffValueUnit;
        private System.Windows.Forms.Label _lblTr3RgOnValueUnit;
        private System.Windows.Forms.Label _lblTr3RgOffValueUnit;
        private System.Windows.Forms.Label _lblTr4RgOnValueUnit;
        private System.Windows.Forms.Label _lblTr4RgOffValueUnit;
        /// <summary>
        /// Public so copy-left can read a neighbour's peak or rms choice.
        /// </summary>
        public System.Windows.Forms.Button _btnIoValueUnit;
        private System.Windows.Forms.Label _lblTypeNameValue;
        private System.Windows.Forms.Button _btnClear;
        /// <summary>
        /// Hidden on the first column, which has no neighbour to copy from.
        /// </summary>
        private System.Windows.Forms.Button _btnCopyLeft;
        private System.Windows.Forms.Panel _pnlModule1;
        private System.Windows.Forms.Label _lblTempData1;
        /// <summary>
        /// Temperature choices for module 1; a selection is stored as Module1TchValue of the
        /// circuit view.
        /// </summary>
        private System.Windows.Forms.ComboBox _cmbModule1Temp;
        private System.Windows.Forms.Panel _pnlModule2;
        private System.Windows.Forms.Label _lblTempData2;
        /// <summary>
        /// Temperature choices for row 2, stored as Module2TchValue, or as Module3TchValue for
        /// ANPC.
        /// </summary>
        private System.Windows.Forms.ComboBox _cmbModule2Temp;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel _pnlModule3;
        private System.Windows.Forms.Label _lblTempData3;
        /// <summary>
        /// Temperature choices for row 3, stored as Module5TchValue for NPC type 1.
        /// </summary>
        private System.Windows.Forms.ComboBox _cmbModule3Temp;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel _pnlFunctions;
        /// <summary>
        /// Mirrors KeepValues of the design form of the current level; SetTopology clears it and
        /// copy-left sets it.
        /// </summary>
        private System.Windows.Forms.CheckBox _chkKeepValues;
        private System.Windows.Forms.Button _btnDelete;
        private System.Windows.Forms.Panel _pnlKeepValues;
        /// <summary>
        /// Captioned for complementary action in SixSteps and synchronous rectification in Chopper
        /// layouts, and visible only for MOSFET modules.
        /// </summary>
        private System.Windows.Forms.CheckBox _chkComplemental;
    }
}
