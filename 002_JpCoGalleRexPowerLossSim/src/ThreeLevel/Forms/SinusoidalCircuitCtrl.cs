/*
 * A Windows Forms control for a sinusoidal circuit with two module slots. It shows a circuit
 * drawing with six switching-element overlays and a modulation waveform picture. Each slot has a
 * panel with the module's name, a P-value label, datasheet and application-note links, a select
 * button and a temperature combo box. Changes to a name, temperature or combo look up a
 * ModuleEntity through ModuleData.FindModule, store it in a SinusoidalCircuitEntity, refresh the
 * panels and images, and raise OnModuleChanged. Module 2 mostly follows module 1, except under
 * TwoPhase2 modulation, where it gets its own select button, datasheet links and temperature
 * choice.
 */
using Jp.Co.GalleRex.PowerLossSim.Models;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// Keeps the selected modules in a SinusoidalCircuitEntity rather than in its own fields. The
    /// entity is given the two temperature-combo refresh methods as callbacks.
    /// </summary>
    public class SinusoidalCircuitCtrl : CircuitCtrl
    {
        /// <summary>
        /// Backing store for Circuit. It is null only during construction, until the Circuit setter
        /// first runs, which is why UpdateModule1 and UpdateModule2 check for null.
        /// </summary>
        private SinusoidalCircuitEntity _circuit;
        /// <summary>
        /// Text shown on the module 1 P-value label. The setter normalises null to empty, so after
        /// construction this is never null.
        /// </summary>
        private string _module1PValue;
        private string _module2PValue;

        /// <summary>
        /// Designer container, disposed in Dispose when it is non-null.
        /// </summary>
        private IContainer components = null;
        private Button _btnSelectModule1;
        private TableLayoutPanel _tlpnlMain;
        private Panel _pnlModule1;
        private DataSheetCtrl _ucModule1DataSheet;
        private Label _lblModule1PValue;
        private Panel _pnlTop;
        private PictureBox _picCircuit;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel _pnlSelectModule;
        private Label _lblModule1Name;
        private Panel _pnlCircuit;
        private Label _lblSinusoidalMessage;
        private Panel _pnlModule2;
        private Label _lblModule2PValue;
        private Label _lblModule2Name;
        private Button _btnSelectModule2;
        private DataSheetCtrl _ucModule2DataSheet;
        private ComboBox _cmbModule1Temp;
        private ComboBox _cmbModule2Temp;
        private Label _lblTempData1;
        private Label _lblTempData2;
        private PictureBox _picModule1;
        private PictureBox _picModule6;
        private PictureBox _picModule5;
        private PictureBox _picModule4;
        private PictureBox _picModule3;
        private PictureBox _picModule2;
        private PictureBox _picWave;

        public SinusoidalCircuitCtrl()
        {
            // The P values are set before Circuit exists. Each setter calls UpdateModule1 or
            // UpdateModule2, which return early while _circuit is still null. For example, the
            // null backing field differs from string.Empty, so the value is stored, but no panel
            // is touched yet.
            InitializeComponent();

            Module1PValue = string.Empty;
            Module2PValue = string.Empty;

            _lblTempData1.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.CircuitCtrl_lblTempData;
            _cmbModule1Temp.Enabled = false;
            _cmbModule1Temp.BackColor = Color.LightGray;

            _lblTempData2.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.CircuitCtrl_lblTempData;
            _cmbModule2Temp.Enabled = false;
            _cmbModule2Temp.BackColor = Color.LightGray;

            // Assigning Circuit runs UpdateByCircuit once. The callbacks are wired only
            // afterwards, so that first refresh happens before the entity holds any combo-refresh
            // delegates.
            Circuit = new SinusoidalCircuitEntity();
            Circuit.UpdateModule1TempComboBox = UpdateTempComboBoxForModule1;
            Circuit.UpdateModule2TempComboBox = UpdateTempComboBoxForModule2;

            // 1つ以上のコントロールスタイルが設定されていると、コントロールのバックグラウンドに不具合が発生したりとてもキレイに見えない。
            // 「OptimizedDoubleBuffer」などを設定しなければ問題は解決するだが、コントールを重ねて作成しているので、ちらつきが発生する。
            // SupportsTransparentBackColor を さらに使う事によって、ちらつきが解消される。
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // The six element overlays are re-parented from _pnlCircuit into _picCircuit, so their
            // transparent areas show the circuit drawing. _picCircuit sits at (0,0) in
            // _pnlCircuit, so an overlay's designer location such as (104,146) lands on the same
            // spot after the move.
            _picCircuit.Controls.Add(_picModule1);
            _picCircuit.Controls.Add(_picModule2);
            _picCircuit.Controls.Add(_picModule3);
            _picCircuit.Controls.Add(_picModule4);
            _picCircuit.Controls.Add(_picModule5);
            _picCircuit.Controls.Add(_picModule6);

            // A second full refresh, run after the callbacks and the overlay parenting are in
            // place.
            UpdateByCircuit();
        }

        /// <summary>
        /// Rejects null. Every assignment immediately refreshes both panels and the images through
        /// UpdateByCircuit.
        /// </summary>
        private SinusoidalCircuitEntity Circuit
        {
            get
            {
                return _circuit;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Circuit");
                }

                _circuit = value;
                UpdateByCircuit();
            }
        }

        /// <summary>
        /// Exposes the circuit picture box. After construction the six element overlays are its
        /// child controls.
        /// </summary>
        public Control Picture
        {
            get { return _picCircuit; }
        }

        /// <summary>
        /// The getter returns an empty string when no module 1 is set. The setter does nothing
        /// while the entity reports module 1 as disabled, treats null as empty, and ignores an
        /// unchanged name. A non-empty name is looked up together with the current module 1
        /// temperature text, and an empty name clears the slot.
        /// </summary>
        public string Module1Name
        {
            get
            {
                return Circuit.Module1 == null ? string.Empty : Circuit.Module1.Name;
            }
            set
            {
                if (!Circuit.Module1Enabled)
                {
                    return;
                }

                if (value == null) value = string.Empty;
                if (value == Module1Name) return;

                if (value != string.Empty)
                {
                    ModuleEntity module = ModuleData.FindModule(value, Module1TchValue);
                    Circuit.SetModule1(module);
                }
                else
                {
                    Circuit.SetModule1(null);
                }

                UpdateModule1();

                // Module 2 is refreshed as well, because its panel depends on module 1's state.
                UpdateModule2();

                UpdateCircuitImage();
                OnModuleChanged(new ModuleEventArgs(1));

                // Only a OneInOne module 1 also notifies a change for slot 2. Any other segment
                // clears module 2 through the entity. This matches SelectModule2Button_Click,
                // which offers only the OneInOne segment.
                if (Circuit.Module1 != null)
                {
                    if (Circuit.Module1.Segment == ModuleSegment.OneInOne)
                    {
                        OnModuleChanged(new ModuleEventArgs(2));
                    }
                    else
                    {
                        Circuit.UnsetModule2();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors Module1Name for slot 2. It ignores writes while module 2 is disabled, treats
        /// null as empty and skips an unchanged name. It looks up the module with the module 2
        /// temperature text, then refreshes only the module 2 panel and the images.
        /// </summary>
        public string Module2Name
        {
            get
            {
                return Circuit.Module2 == null ? string.Empty : Circuit.Module2.Name;
            }
            set
            {
                if (!Circuit.Module2Enabled)
                {
                    return;
                }

                if (value == null) value = string.Empty;
                if (value == Module2Name) return;

                if (value != string.Empty)
                {
                    ModuleEntity module = ModuleData.FindModule(value, Module2TchValue);
                    Circuit.SetModule2(module);
                }
                else
                {
                    Circuit.SetModule2(null);
                }

                UpdateModule2();
                UpdateCircuitImage();

                OnModuleChanged(new ModuleEventArgs(2));
            }
        }

        /// <summary>
        /// Reads and writes the text of the module 1 temperature combo, returning empty instead of
        /// null.
        /// </summary>
        public string Module1TchValue
        {
            get
            {
                return _cmbModule1Temp.Text == null ? string.Empty : _cmbModule1Temp.Text;
            }
            set
            {
                // With a drop-down list combo, writing Text selects a matching item. That can
                // raise SelectedIndexChanged and re-resolve module 1.
                _cmbModule1Temp.Text = value;
            }
        }

        public string Module2TchValue
        {
            get
            {
                return _cmbModule2Temp.Text == null ? string.Empty : _cmbModule2Temp.Text;
            }
            set
            {
                _cmbModule2Temp.Text = value;
            }
        }

        /// <summary>
        /// Stores the display value for the module 1 P-value label. Null becomes empty, and an
        /// equal value returns without refreshing.
        /// </summary>
        public string Module1PValue
        {
            get
            {
                return _module1PValue;
            }
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == Module1PValue)
                {
                    return;
                }

                _module1PValue = value;

                UpdateModule1();
            }
        }

        public string Module2PValue
        {
            get
            {
                return _module2PValue;
            }
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == Module2PValue)
                {
                    return;
                }

                _module2PValue = value;

                UpdateModule2();
            }
        }

        /// <summary>
        /// Forwards clicks on the circuit picture to the base class image-click notification.
        /// </summary>
        private void CircuitPictureBox_Click(object sender, EventArgs e)
        {
            OnImageClick();
        }

        /// <summary>
        /// Module 1 may be chosen from any of the eight listed segment families.
        /// </summary>
        public void SelectModule1Button_Click(object sender, EventArgs e)
        {
            ModuleSelectEventArgs args = new ModuleSelectEventArgs(1);
            args.AllowOneInOneSegment = true;
            args.AllowTwoInOneSegment = true;
            args.AllowFourInOneSegment = true;
            args.AllowFourInOneWithOneChopperSegment = true;
            args.AllowFourInOneWithTwoChopperSegment = true;
            args.AllowSixInOneSegment = true;
            args.AllowSevenInOneSegment = true;
            args.AllowCIBSegment = true;
            OnSelectModuleButtonClick(args);
        }

        /// <summary>
        /// Re-resolves module 1 using its current name and the newly selected temperature, then
        /// stores the result in slot 1 through the base class SetModule.
        /// </summary>
        private void _cmbModule1Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox _cmbModuleTemp = (ComboBox)sender;
            ModuleEntity module = ModuleData.FindModule(Module1Name, _cmbModuleTemp.Text);
            SetModule(module, 1);

            OnModuleChanged(new ModuleEventArgs(1));
            // Outside TwoPhase2 modulation, module 2 follows module 1's temperature. Writing
            // module 2's combo text can in turn fire its own SelectedIndexChanged handler.
            if (ModulationType != ModulationType.TwoPhase2)
            {
                _cmbModule2Temp.Text = _cmbModule1Temp.Text;
            }
        }

        /// <summary>
        /// Module 2 is restricted to the OneInOne segment.
        /// </summary>
        public void SelectModule2Button_Click(object sender, EventArgs e)
        {
            ModuleSelectEventArgs args = new ModuleSelectEventArgs(2);
            args.AllowOneInOneSegment = true;
            OnSelectModuleButtonClick(args);
        }

        /// <summary>
        /// Returns early when slot 2 has no module, because there is no name to look up.
        /// </summary>
        private void _cmbModule2Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Module2Name))
            {
                return;
            }

            ComboBox _cmbModuleTemp = (ComboBox)sender;
            ModuleEntity module = ModuleData.FindModule(Module2Name, _cmbModuleTemp.Text);
            SetModule(module, 2);

            OnModuleChanged(new ModuleEventArgs(2));
        }

        /// <summary>
        /// Owner-draws each temperature entry, centred vertically. For example, bounds 15 pixels
        /// high and text 13 pixels high give an offset of (15 - 13) / 2 = 1. An index of -1 means
        /// there is no current item, so the combo's own Text is drawn instead.
        /// </summary>
        private void _cmbModuleTemp_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            ComboBox combo = (ComboBox)sender;
            string text = e.Index > -1 ? combo.Items[e.Index].ToString() : combo.Text;
            SolidBrush brush = new SolidBrush(e.ForeColor);
            float height = (e.Bounds.Height - e.Graphics.MeasureString(text, combo.Font).Height) / 2;
            e.Graphics.DrawString(text, combo.Font, brush, e.Bounds.X, e.Bounds.Y + height);
            brush.Dispose();
        }

        private void Module1DataSheetCtrl_OpenEnDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "en"));
        }
        private void Module1DataSheetCtrl_OpenJaDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "ja"));
        }
        private void Module2DataSheetCtrl_OpenEnDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "en"));
        }

        private void Module2DataSheetCtrl_OpenJaDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "ja"));
        }
        private void Module1DataSheetCtrl_OpenEnAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "en"));
        }

        private void Module1DataSheetCtrl_OpenJaAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "ja"));
        }
        private void Module2DataSheetCtrl_OpenEnAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "en"));
        }

        private void Module2DataSheetCtrl_OpenJaAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "ja"));
        }

        /// <summary>
        /// Copies the control's ModulationType into the entity before the panels and images are
        /// refreshed, so they are built against the same modulation setting.
        /// </summary>
        protected override void UpdateByCircuit()
        {
            Circuit.ModulationType = ModulationType;

            UpdateModule1();
            UpdateModule2();

            UpdateCircuitImage();
        }

        /// <summary>
        /// Refreshes every part of the module 1 panel from the entity and the stored P value, then
        /// updates the message label.
        /// </summary>
        private void UpdateModule1()
        {
            if (Circuit == null)
            {
                return;
            }

            UpdateModulePanel(_pnlModule1, Circuit.Module1Enabled);
            UpdateModuleNameLabel(_lblModule1Name, Circuit.Module1, true);
            UpdateModulePValueLabel(_lblModule1PValue, Module1PValue);
            UpdateModuleDataSheetCtrl(_ucModule1DataSheet, Circuit.Module1);
            UpdateSelectModuleButton(_btnSelectModule1, Circuit.Module1);
            UpdateSinusoidalMessage();
        }

        /// <summary>
        /// Rebuilds the module 1 temperature list from a non-null module. The module's own
        /// temperature comes first and is selected, followed by the temperature of every duplicated
        /// module with the same name. With only one entry the combo stays greyed and disabled.
        /// </summary>
        public void UpdateTempComboBoxForModule1(ModuleEntity module)
        {
            _cmbModule1Temp.Items.Clear();
            _cmbModule1Temp.Items.Add(module.BaseInfo.TchValue);
            // Selecting the first entry after Clear changes the index from -1 to 0. That raises
            // SelectedIndexChanged, so the handler runs before the duplicate entries are appended.
            _cmbModule1Temp.SelectedItem = _cmbModule1Temp.Items[0];
            // DuplicatedModules is refreshed only here. UpdateTempComboBoxForModule2 reuses it, so
            // it sees the list from the last module 1 refresh.
            DuplicatedModules = GetDuplicatedModules();

            foreach (ModuleEntity duplicatedModule in DuplicatedModules)
            {
                if (module.Name == duplicatedModule.Name)
                {
                    _cmbModule1Temp.Items.Add(duplicatedModule.BaseInfo.TchValue);
                }
            }
            if (_cmbModule1Temp.Items.Count == 1)
            {
                _cmbModule1Temp.Enabled = false;
                _cmbModule1Temp.BackColor = Color.LightGray;
            }
            else
            {
                _cmbModule1Temp.Enabled = true;
                _cmbModule1Temp.BackColor = Color.White;
            }

            // When module 2 has no temperature yet, its combo is seeded from the same module.
            if (string.IsNullOrEmpty(_cmbModule2Temp.Text))
            {
                UpdateTempComboBoxForModule2(module);
            }
        }

        /// <summary>
        /// Refreshes the module 2 panel. The datasheet links and select button are managed only
        /// under TwoPhase2 modulation. Under every other modulation they are hidden, because module
        /// 2 then follows module 1.
        /// </summary>
        private void UpdateModule2()
        {
            if (Circuit == null)
            {
                return;
            }

            UpdateModulePanel(_pnlModule2, Circuit.Module2Enabled);
            UpdateModuleNameLabel(_lblModule2Name, Circuit.Module2, true);
            UpdateModulePValueLabel(_lblModule2PValue, Module2PValue);
            if (ModulationType == ModulationType.TwoPhase2)
            {
                UpdateModuleDataSheetCtrl(_ucModule2DataSheet, Circuit.Module2);
                UpdateSelectModuleButton(_btnSelectModule2, Circuit.Module2);
            }
            else
            {
                _ucModule2DataSheet.Visible = false;
                _btnSelectModule2.Visible = false;
            }
        }

        /// <summary>
        /// Builds the module 2 list the same way as module 1, but reads DuplicatedModules as last
        /// stored. It enables the combo only when there is more than one entry and the modulation
        /// is TwoPhase2.
        /// </summary>
        public void UpdateTempComboBoxForModule2(ModuleEntity module)
        {
            _cmbModule2Temp.Items.Clear();
            _cmbModule2Temp.Items.Add(module.BaseInfo.TchValue);
            _cmbModule2Temp.SelectedItem = _cmbModule2Temp.Items[0];
            foreach (ModuleEntity duplicatedModule in DuplicatedModules)
            {
                if (module.Name == duplicatedModule.Name)
                {
                    _cmbModule2Temp.Items.Add(duplicatedModule.BaseInfo.TchValue);
                }
            }

            if (_cmbModule2Temp.Items.Count == 1 || ModulationType != ModulationType.TwoPhase2)
            {
                _cmbModule2Temp.Enabled = false;
                _cmbModule2Temp.BackColor = Color.LightGray;
            }
            else
            {
                _cmbModule2Temp.Enabled = true;
                _cmbModule2Temp.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Chooses the circuit drawing from the control mode and the wave picture from the
        /// modulation type. Medium mode uses one fixed drawing and leaves the element overlays
        /// unchanged. Product and Facility modes pick the drawing by module 1's segment, falling
        /// back to the _00 image when there is no module or the segment is unlisted, and then swap
        /// the overlays. In any other mode circuitImage stays null, so the drawing is cleared.
        /// </summary>
        private void UpdateCircuitImage()
        {
            Bitmap circuitImage = null;
            Bitmap WaveImage = null;

            switch (Mode)
            {
                case CircuitControlMode.Medium:
                    circuitImage = Properties.Resources.SinusoidalCircuit;
                    break;
                case CircuitControlMode.Product:
                case CircuitControlMode.Facility:
                    switch (Circuit.Module1 != null ? Circuit.Module1.Segment : ModuleSegment.None)
                    {
                        case ModuleSegment.OneInOne:
                        case ModuleSegment.OneInOneDiode:
                            circuitImage = Properties.Resources.SinusoidalImage_10;
                            break;

                        case ModuleSegment.TwoInOne:
                        case ModuleSegment.TwoInOneCCommon:
                        case ModuleSegment.TwoInOneECommon:
                        case ModuleSegment.TwoInOneDiode:
                        case ModuleSegment.ChopperH_IGBT:
                        case ModuleSegment.ChopperL_IGBT:
                        case ModuleSegment.ChopperDSeparate:
                            circuitImage = Properties.Resources.SinusoidalImage_20;
                            break;

                        case ModuleSegment.FourInOne:
                        case ModuleSegment.FourInOneWithOneChopper:
                        case ModuleSegment.FourInOneWithTwoChopper:
                            circuitImage = Properties.Resources.SinusoidalImage_40;
                            break;

                        case ModuleSegment.SixInOne:
                        case ModuleSegment.SevenInOne:
                        case ModuleSegment.ActiveFilter:
                        case ModuleSegment.CIB:
                            circuitImage = Properties.Resources.SinusoidalImage_60;
                            break;

                        default:
                            circuitImage = Properties.Resources.SinusoidalImage_00;
                            break;
                    }
                    // Without a module 1, the IGBT overlays are used.
                    SwitchingElement switchingElement = Circuit.Module1 != null ? Circuit.Module1.SwitchingElement : SwitchingElement.IGBT;
                    ChangeElementImage(switchingElement);
                    break;
                default:
                    break;
            }

            // An unlisted modulation type falls back to the three-phase wave picture.
            switch (ModulationType)
            {
                case ModulationType.ThreePhase:
                    WaveImage = Properties.Resources.Sinusoidal3PhaseCircuit;
                    break;
                case ModulationType.Svpwm:
                    WaveImage = Properties.Resources.SinusoidalSvpwmCircuit;
                    break;
                case ModulationType.TwoPhase:
                    WaveImage = Properties.Resources.Sinusoidal2PhaseCircuit;
                    break;
                case ModulationType.TwoPhase2:
                    WaveImage = Properties.Resources.Sinusoidal2Phase2Circuit;
                    break;
                default:
                    WaveImage = Properties.Resources.Sinusoidal3PhaseCircuit;
                    break;
            }
            _picCircuit.Image = circuitImage;
            _picWave.Image = WaveImage;
        }

        /// <summary>
        /// Loads one set of six overlay bitmaps for the switching element, using IGBT for any
        /// unlisted element. It makes white pixels transparent so that the circuit drawing under
        /// each overlay stays visible.
        /// </summary>
        private void ChangeElementImage(SwitchingElement switchingElement)
        {
            Bitmap img1 = null, img2 = null, img3 = null, img4 = null, img5 = null, img6 = null;
            switch (switchingElement)
            {
                case SwitchingElement.IGBT:
                    img1  = Properties.Resources.IGBT1;
                    img2  = Properties.Resources.IGBT2;
                    img3  = Properties.Resources.IGBT3;
                    img4  = Properties.Resources.IGBT4;
                    img5  = Properties.Resources.IGBT5;
                    img6  = Properties.Resources.IGBT6;
                    break;
                case SwitchingElement.MOSFET:
                    img1  = Properties.Resources.MOSFET1;
                    img2  = Properties.Resources.MOSFET2;
                    img3  = Properties.Resources.MOSFET3;
                    img4  = Properties.Resources.MOSFET4;
                    img5  = Properties.Resources.MOSFET5;
                    img6  = Properties.Resources.MOSFET6;
                    break;
                case SwitchingElement.RCIGBT:
                    img1  = Properties.Resources.RCIGBT1;
                    img2  = Properties.Resources.RCIGBT2;
                    img3  = Properties.Resources.RCIGBT3;
                    img4  = Properties.Resources.RCIGBT4;
                    img5  = Properties.Resources.RCIGBT5;
                    img6  = Properties.Resources.RCIGBT6;
                    break;
                default:
                    img1 = Properties.Resources.IGBT1;
                    img2 = Properties.Resources.IGBT2;
                    img3 = Properties.Resources.IGBT3;
                    img4 = Properties.Resources.IGBT4;
                    img5 = Properties.Resources.IGBT5;
                    img6 = Properties.Resources.IGBT6;
                    break;
            }
            img1.MakeTransparent(Color.White);
            img2.MakeTransparent(Color.White);
            img3.MakeTransparent(Color.White);
            img4.MakeTransparent(Color.White);
            img5.MakeTransparent(Color.White);
            img6.MakeTransparent(Color.White);

            _picModule1.Image = img1;
            _picModule2.Image = img2;
            _picModule3.Image = img3;
            _picModule4.Image = img4;
            _picModule5.Image = img5;
            _picModule6.Image = img6;
        }

        /// <summary>
        /// Visibility changes only in Medium mode, where the note is shown for three-phase
        /// modulation alone. In other modes the visibility is left as it was, while the text is
        /// always reloaded from the resources.
        /// </summary>
        private void UpdateSinusoidalMessage()
        {
            switch (Mode)
            {
                case CircuitControlMode.Medium:
                    if (ModulationType == ModulationType.ThreePhase)
                    {
                        _lblSinusoidalMessage.Visible = true;
                    }
                    else
                    {
                        _lblSinusoidalMessage.Visible = false;
                    }
                    break;
                default:
                    break;
            }
            _lblSinusoidalMessage.Text = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.CircuitCtrl_lblSinusoidalMessage;
        }

        /// <summary>
        /// Rebuilds both temperature lists from the currently stored modules and skips an empty
        /// slot. The module 1 rebuild can already seed module 2's list when that combo's text is
        /// empty, before module 2's own rebuild runs.
        /// </summary>
        public void UpdateUsingTempList()
        {
            if (Circuit.Module1 != null)
            {
                UpdateTempComboBoxForModule1(Circuit.Module1);
            }
            if (Circuit.Module2 != null)
            {
                UpdateTempComboBoxForModule2(Circuit.Module2);
            }
        }

        /// <summary>
        /// Slot numbers other than 1 and 2 yield an empty string.
        /// </summary>
        public override string GetModuleName(int number)
        {
            switch (number)
            {
                case 1:
                    return Module1Name;
                case 2:
                    return Module2Name;
                default:
                    return string.Empty;
            }
        }

        public override string GetModuleTchValue(int number)
        {
            switch (number)
            {
                case 1:
                    return Module1TchValue;
                case 2:
                    return Module2TchValue;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the Module1Name and Module2Name setters, so their enable checks, lookups
        /// and change notifications apply. Other slot numbers are ignored.
        /// </summary>
        public override void SetModuleName(int number, string name)
        {
            switch (number)
            {
                case 1:
                    Module1Name = name;
                    break;
                case 2:
                    Module2Name = name;
                    break;
            }
        }

        /// <summary>
        /// Writes the combo text directly, with the same possible SelectedIndexChanged side effect
        /// as the TchValue setters.
        /// </summary>
        public override void SetModuleTchValue(int number, string value)
        {
            switch (number)
            {
                case 1:
                    Module1TchValue = value;
                    break;
                case 2:
                    Module2TchValue = value;
                    break;
            }
        }

        /// <summary>
        /// Replaces each non-empty temperature with a single-entry list. The change handler is
        /// detached while index 0 is selected, so no module lookup or change notification happens.
        /// Both combos end up disabled whether or not a value was supplied.
        /// </summary>
        public override void UpdateCircuitPanel(string m1Tch, string m2Tch, string m3Tch, string m5Tch, bool isChecked)
        {
            if (!string.IsNullOrEmpty(m1Tch))
            {
                _cmbModule1Temp.SelectedIndexChanged -= _cmbModule1Temp_SelectedIndexChanged;
                _cmbModule1Temp.Items.Clear();
                _cmbModule1Temp.Items.Add(m1Tch);
                _cmbModule1Temp.SelectedIndex = 0;
                _cmbModule1Temp.SelectedIndexChanged += _cmbModule1Temp_SelectedIndexChanged;
            }
            if (!string.IsNullOrEmpty(m2Tch))
            {
                _cmbModule2Temp.SelectedIndexChanged -= _cmbModule2Temp_SelectedIndexChanged;
                _cmbModule2Temp.Items.Clear();
                _cmbModule2Temp.Items.Add(m2Tch);
                _cmbModule2Temp.SelectedIndex = 0;
                _cmbModule2Temp.SelectedIndexChanged += _cmbModule2Temp_SelectedIndexChanged;
            }
            _cmbModule1Temp.Enabled = false;
            _cmbModule1Temp.BackColor = Color.LightGray;
            _cmbModule2Temp.Enabled = false;
            _cmbModule2Temp.BackColor = Color.LightGray;
        }

        /// <summary>
        /// Disposes the designer container, if one exists, before the base control.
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
        /// Builds the control tree with layout suspended until every property is set. The two
        /// panels sit beside the circuit area in a two-column table. The element overlays start as
        /// children of _pnlCircuit, and both owner-drawn temperature combos share one DrawItem
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnSelectModule1 = new Button();
            this._tlpnlMain = new TableLayoutPanel();
            this._pnlCircuit = new Panel();
            this._picWave = new PictureBox();
            this._picModule6 = new PictureBox();
            this._picModule5 = new PictureBox();
            this._picModule4 = new PictureBox();
            this._picModule3 = new PictureBox();
            this._picModule2 = new PictureBox();
            this._picModule1 = new PictureBox();
            this._lblSinusoidalMessage = new Label();
            this._picCircuit = new PictureBox();
            this._pnlTop = new Panel();
            this._pnlModule1 = new Panel();
            this._cmbModule1Temp = new ComboBox();
            this._lblTempData1 = new Label();
            this._ucModule1DataSheet = new DataSheetCtrl();
            this._lblModule1PValue = new Label();
            this._lblModule1Name = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this._pnlSelectModule = new Panel();
            this._pnlModule2 = new Panel();
            this._cmbModule2Temp = new ComboBox();
            this._lblTempData2 = new Label();
            this._btnSelectModule2 = new Button();
            this._ucModule2DataSheet = new DataSheetCtrl();
            this._lblModule2PValue = new Label();
            this._lblModule2Name = new Label();
            this._tlpnlMain.SuspendLayout();
            this._pnlCircuit.SuspendLayout();
            ((ISupportInitialize)(this._picWave)).BeginInit();
            ((ISupportInitialize)(this._picModule6)).BeginInit();
            ((ISupportInitialize)(this._picModule5)).BeginInit();
            ((ISupportInitialize)(this._picModule4)).BeginInit();
            ((ISupportInitialize)(this._picModule3)).BeginInit();
            ((ISupportInitialize)(this._picModule2)).BeginInit();
            ((ISupportInitialize)(this._picModule1)).BeginInit();
            ((ISupportInitialize)(this._picCircuit)).BeginInit();
            this._pnlModule1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this._pnlSelectModule.SuspendLayout();
            this._pnlModule2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnSelectModule1
            // 
            this._btnSelectModule1.Location = new Point(2, 54);
            this._btnSelectModule1.Margin = new Padding(0);
            this._btnSelectModule1.Name = "_btnSelectModule1";
            this._btnSelectModule1.Size = new Size(170, 25);
            this._btnSelectModule1.TabIndex = 1;
            this._btnSelectModule1.Text = "btnSelectModule1";
            this._btnSelectModule1.UseVisualStyleBackColor = true;
            this._btnSelectModule1.Click += new EventHandler(this.SelectModule1Button_Click);
            // 
            // _tlpnlMain
            // 
            this._tlpnlMain.AutoSize = true;
            this._tlpnlMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._tlpnlMain.ColumnCount = 1;
            this._tlpnlMain.ColumnStyles.Add(new ColumnStyle());
            this._tlpnlMain.Controls.Add(this._pnlCircuit, 0, 1);
            this._tlpnlMain.Controls.Add(this._pnlTop, 0, 0);
            this._tlpnlMain.Dock = DockStyle.Fill;
            this._tlpnlMain.Location = new Point(0, 0);
            this._tlpnlMain.Margin = new Padding(0);
            this._tlpnlMain.Name = "_tlpnlMain";
            this._tlpnlMain.RowCount = 2;
            this._tlpnlMain.RowStyles.Add(new RowStyle());
            this._tlpnlMain.RowStyles.Add(new RowStyle());
            this._tlpnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this._tlpnlMain.Size = new Size(442, 417);
            this._tlpnlMain.TabIndex = 1;
            // 
            // _pnlCircuit
            // 
            this._pnlCircuit.Controls.Add(this._picWave);
            this._pnlCircuit.Controls.Add(this._picModule6);
            this._pnlCircuit.Controls.Add(this._picModule5);
            this._pnlCircuit.Controls.Add(this._picModule4);
            this._pnlCircuit.Controls.Add(this._picModule3);
            this._pnlCircuit.Controls.Add(this._picModule2);
            this._pnlCircuit.Controls.Add(this._picModule1);
            this._pnlCircuit.Controls.Add(this._lblSinusoidalMessage);
            this._pnlCircuit.Controls.Add(this._picCircuit);
            this._pnlCircuit.Location = new Point(3, 3);
            this._pnlCircuit.Name = "_pnlCircuit";
            this._pnlCircuit.Size = new Size(436, 411);
            this._pnlCircuit.TabIndex = 5;
            // 
            // _picWave
            // 
            this._picWave.BackColor = Color.White;
            this._picWave.Location = new Point(23, 8);
            this._picWave.Name = "_picWave";
            this._picWave.Size = new Size(360, 120);
            this._picWave.SizeMode = PictureBoxSizeMode.Zoom;
            this._picWave.TabIndex = 11;
            this._picWave.TabStop = false;
            // 
            // _picModule6
            // 
            this._picModule6.BackColor = Color.Transparent;
            this._picModule6.Location = new Point(294, 276);
            this._picModule6.Name = "_picModule6";
            this._picModule6.Size = new Size(77, 66);
            this._picModule6.SizeMode = PictureBoxSizeMode.Zoom;
            this._picModule6.TabIndex = 10;
            this._picModule6.TabStop = false;
            // 
            // _picModule5
            // 
            this._picModule5.BackColor = Color.Transparent;
            this._picModule5.Location = new Point(294, 146);
            this._picModule5.Name = "_picModule5";
            this._picModule5.Size = new Size(77, 66);
            this._picModule5.SizeMode = PictureBoxSizeMode.Zoom;
            this._picModule5.TabIndex = 9;
            this._picModule5.TabStop = false;
            // 
            // _picModule4
            // 
            this._picModule4.BackColor = Color.Transparent;
            this._picModule4.Location = new Point(200, 276);
            this._picModule4.Name = "_picModule4";
            this._picModule4.Size = new Size(77, 66);
            this._picModule4.SizeMode = PictureBoxSizeMode.Zoom;
            this._picModule4.TabIndex = 8;
            this._picModule4.TabStop = false;
            // 
            // _picModule3
            // 
            this._picModule3.BackColor = Color.Transparent;
            this._picModule3.Location = new Point(200, 146);
            this._picModule3.Name = "_picModule3";
            this._picModule3.Size = new Size(77, 66);
            this._picModule3.SizeMode = PictureBoxSizeMode.Zoom;
            this._picModule3.TabIndex = 7;
            this._picModule3.TabStop = false;
            // 
            // _picModule2
            // 
            this._picModule2.BackColor = Color.Transparent;
            this._picModule2.Location = new Point(104, 276);
            this._picModule2.Name = "_picModule2";
            this._picModule2.Size = new Size(77, 66);
            this._picModule2.SizeMode = PictureBoxSizeMode.Zoom;
            this._picModule2.TabIndex = 6;
            this._picModule2.TabStop = false;
            // 
            // _picModule1
            // 
            this._picModule1.BackColor = Color.Transparent;
            this._picModule1.Location = new Point(104, 146);
            this._picModule1.Name = "_picModule1";
            this._picModule1.Size = new Size(77, 66);
            this._picModule1.SizeMode = PictureBoxSizeMode.Zoom;
            this._picModule1.TabIndex = 5;
            this._picModule1.TabStop = false;
            // 
            // _lblSinusoidalMessage
            // 
            this._lblSinusoidalMessage.BackColor = Color.Transparent;
            this._lblSinusoidalMessage.Location = new Point(209, 375);
            this._lblSinusoidalMessage.Name = "_lblSinusoidalMessage";
            this._lblSinusoidalMessage.Size = new Size(221, 36);
            this._lblSinusoidalMessage.TabIndex = 2;
            this._lblSinusoidalMessage.Text = "Full Bridge and Half\r\nBridge also available";
            // 
            // _picCircuit
            // 
            this._picCircuit.Image = Properties.Resources.SinusoidalCircuit;
            this._picCircuit.Location = new Point(0, 0);
            this._picCircuit.Margin = new Padding(0);
            this._picCircuit.Name = "_picCircuit";
            this._picCircuit.Size = new Size(430, 375);
            this._picCircuit.SizeMode = PictureBoxSizeMode.Zoom;
            this._picCircuit.TabIndex = 4;
            this._picCircuit.TabStop = false;
            // 
            // _pnlTop
            // 
            this._pnlTop.AutoSize = true;
            this._pnlTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._pnlTop.Location = new Point(0, 0);
            this._pnlTop.Margin = new Padding(0);
            this._pnlTop.Name = "_pnlTop";
            this._pnlTop.Size = new Size(0, 0);
            this._pnlTop.TabIndex = 1;
            // 
            // _pnlModule1
            // 
            this._pnlModule1.AutoSize = true;
            this._pnlModule1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._pnlModule1.Controls.Add(this._cmbModule1Temp);
            this._pnlModule1.Controls.Add(this._lblTempData1);
            this._pnlModule1.Controls.Add(this._btnSelectModule1);
            this._pnlModule1.Controls.Add(this._ucModule1DataSheet);
            this._pnlModule1.Controls.Add(this._lblModule1PValue);
            this._pnlModule1.Controls.Add(this._lblModule1Name);
            this._pnlModule1.Location = new Point(0, 119);
            this._pnlModule1.Margin = new Padding(0);
            this._pnlModule1.Name = "_pnlModule1";
            this._pnlModule1.Size = new Size(172, 105);
            this._pnlModule1.TabIndex = 1;
            // 
            // _cmbModule1Temp
            // 
            this._cmbModule1Temp.DrawMode = DrawMode.OwnerDrawFixed;
            this._cmbModule1Temp.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cmbModule1Temp.ForeColor = SystemColors.WindowText;
            this._cmbModule1Temp.FormattingEnabled = true;
            this._cmbModule1Temp.ItemHeight = 15;
            this._cmbModule1Temp.Location = new Point(92, 81);
            this._cmbModule1Temp.Name = "_cmbModule1Temp";
            this._cmbModule1Temp.Size = new Size(58, 21);
            this._cmbModule1Temp.TabIndex = 7;
            this._cmbModule1Temp.DrawItem += new DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            this._cmbModule1Temp.SelectedIndexChanged += new EventHandler(this._cmbModule1Temp_SelectedIndexChanged);
            // 
            // _lblTempData1
            // 
            this._lblTempData1.AutoSize = true;
            this._lblTempData1.Location = new Point(3, 83);
            this._lblTempData1.Name = "_lblTempData1";
            this._lblTempData1.Size = new Size(104, 18);
            this._lblTempData1.TabIndex = 8;
            this._lblTempData1.Text = "lblTempData1";
            // 
            // _ucModule1DataSheet
            // 
            this._ucModule1DataSheet.AutoSize = true;
            this._ucModule1DataSheet.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._ucModule1DataSheet.Font = new Font("Arial", 11.25F, FontStyle.Bold);
            this._ucModule1DataSheet.Location = new Point(0, 0);
            this._ucModule1DataSheet.Margin = new Padding(0);
            this._ucModule1DataSheet.Name = "_ucModule1DataSheet";
            this._ucModule1DataSheet.Size = new Size(158, 35);
            this._ucModule1DataSheet.TabIndex = 2;
            this._ucModule1DataSheet.OpenEnDataSheetLinkLabelClick += new EventHandler(this.Module1DataSheetCtrl_OpenEnDataSheetLinkLabelClick);
            this._ucModule1DataSheet.OpenJaDataSheetLinkLabelClick += new EventHandler(this.Module1DataSheetCtrl_OpenJaDataSheetLinkLabelClick);
            this._ucModule1DataSheet.OpenEnAppNoteLinkLabelClick += new EventHandler(this.Module1DataSheetCtrl_OpenEnAppNoteLinkLabelClick);
            this._ucModule1DataSheet.OpenJaAppNoteLinkLabelClick += new EventHandler(this.Module1DataSheetCtrl_OpenJaAppNoteLinkLabelClick);
            // 
            // _lblModule1PValue
            // 
            this._lblModule1PValue.Location = new Point(0, 34);
            this._lblModule1PValue.Margin = new Padding(0);
            this._lblModule1PValue.Name = "_lblModule1PValue";
            this._lblModule1PValue.Size = new Size(170, 25);
            this._lblModule1PValue.TabIndex = 0;
            this._lblModule1PValue.Text = "lblModule1PValue";
            this._lblModule1PValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // _lblModule1Name
            // 
            this._lblModule1Name.Location = new Point(0, 59);
            this._lblModule1Name.Margin = new Padding(0);
            this._lblModule1Name.Name = "_lblModule1Name";
            this._lblModule1Name.Size = new Size(170, 18);
            this._lblModule1Name.TabIndex = 0;
            this._lblModule1Name.Text = "lblModule1Name";
            this._lblModule1Name.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this._tlpnlMain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._pnlSelectModule, 1, 0);
            this.tableLayoutPanel1.Location = new Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(621, 417);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // _pnlSelectModule
            // 
            this._pnlSelectModule.AutoSize = true;
            this._pnlSelectModule.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._pnlSelectModule.Controls.Add(this._pnlModule2);
            this._pnlSelectModule.Controls.Add(this._pnlModule1);
            this._pnlSelectModule.Dock = DockStyle.Fill;
            this._pnlSelectModule.Location = new Point(445, 3);
            this._pnlSelectModule.Name = "_pnlSelectModule";
            this._pnlSelectModule.Size = new Size(173, 411);
            this._pnlSelectModule.TabIndex = 2;
            // 
            // _pnlModule2
            // 
            this._pnlModule2.AutoSize = true;
            this._pnlModule2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._pnlModule2.Controls.Add(this._cmbModule2Temp);
            this._pnlModule2.Controls.Add(this._lblTempData2);
            this._pnlModule2.Controls.Add(this._btnSelectModule2);
            this._pnlModule2.Controls.Add(this._ucModule2DataSheet);
            this._pnlModule2.Controls.Add(this._lblModule2PValue);
            this._pnlModule2.Controls.Add(this._lblModule2Name);
            this._pnlModule2.Location = new Point(0, 271);
            this._pnlModule2.Margin = new Padding(0);
            this._pnlModule2.Name = "_pnlModule2";
            this._pnlModule2.Size = new Size(173, 102);
            this._pnlModule2.TabIndex = 6;
            // 
            // _cmbModule2Temp
            // 
            this._cmbModule2Temp.DrawMode = DrawMode.OwnerDrawFixed;
            this._cmbModule2Temp.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cmbModule2Temp.ForeColor = SystemColors.WindowText;
            this._cmbModule2Temp.FormattingEnabled = true;
            this._cmbModule2Temp.ItemHeight = 15;
            this._cmbModule2Temp.Location = new Point(92, 78);
            this._cmbModule2Temp.Name = "_cmbModule2Temp";
            this._cmbModule2Temp.Size = new Size(58, 21);
            this._cmbModule2Temp.TabIndex = 8;
            this._cmbModule2Temp.DrawItem += new DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            this._cmbModule2Temp.SelectedIndexChanged += new EventHandler(this._cmbModule2Temp_SelectedIndexChanged);
            // 
            // _lblTempData2
            // 
            this._lblTempData2.AutoSize = true;
            this._lblTempData2.Location = new Point(3, 80);
            this._lblTempData2.Name = "_lblTempData2";
            this._lblTempData2.Size = new Size(104, 18);
            this._lblTempData2.TabIndex = 8;
            this._lblTempData2.Text = "lblTempData2";
            // 
            // _btnSelectModule2
            // 
            this._btnSelectModule2.Location = new Point(3, 51);
            this._btnSelectModule2.Margin = new Padding(0);
            this._btnSelectModule2.Name = "_btnSelectModule2";
            this._btnSelectModule2.Size = new Size(170, 25);
            this._btnSelectModule2.TabIndex = 3;
            this._btnSelectModule2.Text = "btnSelectModule2";
            this._btnSelectModule2.UseVisualStyleBackColor = true;
            this._btnSelectModule2.Click += new EventHandler(this.SelectModule2Button_Click);
            // 
            // _ucModule2DataSheet
            // 
            this._ucModule2DataSheet.AutoSize = true;
            this._ucModule2DataSheet.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._ucModule2DataSheet.Font = new Font("Arial", 11.25F, FontStyle.Bold);
            this._ucModule2DataSheet.Location = new Point(0, 0);
            this._ucModule2DataSheet.Margin = new Padding(0);
            this._ucModule2DataSheet.Name = "_ucModule2DataSheet";
            this._ucModule2DataSheet.Size = new Size(158, 35);
            this._ucModule2DataSheet.TabIndex = 4;
            this._ucModule2DataSheet.OpenEnDataSheetLinkLabelClick += new EventHandler(this.Module2DataSheetCtrl_OpenEnDataSheetLinkLabelClick);
            this._ucModule2DataSheet.OpenJaDataSheetLinkLabelClick += new EventHandler(this.Module2DataSheetCtrl_OpenJaDataSheetLinkLabelClick);
            this._ucModule2DataSheet.OpenEnAppNoteLinkLabelClick += new EventHandler(this.Module2DataSheetCtrl_OpenEnAppNoteLinkLabelClick);
            this._ucModule2DataSheet.OpenJaAppNoteLinkLabelClick += new EventHandler(this.Module2DataSheetCtrl_OpenJaAppNoteLinkLabelClick);
            // 
            // _lblModule2PValue
            // 
            this._lblModule2PValue.Location = new Point(0, 32);
            this._lblModule2PValue.Margin = new Padding(0);
            this._lblModule2PValue.Name = "_lblModule2PValue";
            this._lblModule2PValue.Size = new Size(170, 25);
            this._lblModule2PValue.TabIndex = 5;
            this._lblModule2PValue.Text = "lblModule2PValue";
            this._lblModule2PValue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // _lblModule2Name
            // 
            this._lblModule2Name.Location = new Point(0, 53);
            this._lblModule2Name.Margin = new Padding(0);
            this._lblModule2Name.Name = "_lblModule2Name";
            this._lblModule2Name.Size = new Size(170, 25);
            this._lblModule2Name.TabIndex = 0;
            this._lblModule2Name.Text = "lblModule2Name";
            this._lblModule2Name.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SinusoidalCircuitCtrl
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SinusoidalCircuitCtrl";
            this.Size = new Size(627, 423);
            this._tlpnlMain.ResumeLayout(false);
            this._tlpnlMain.PerformLayout();
            this._pnlCircuit.ResumeLayout(false);
            ((ISupportInitialize)(this._picWave)).EndInit();
            ((ISupportInitialize)(this._picModule6)).EndInit();
            ((ISupportInitialize)(this._picModule5)).EndInit();
            ((ISupportInitialize)(this._picModule4)).EndInit();
            ((ISupportInitialize)(this._picModule3)).EndInit();
            ((ISupportInitialize)(this._picModule2)).EndInit();
            ((ISupportInitialize)(this._picModule1)).EndInit();
            ((ISupportInitialize)(this._picCircuit)).EndInit();
            this._pnlModule1.ResumeLayout(false);
            this._pnlModule1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this._pnlSelectModule.ResumeLayout(false);
            this._pnlSelectModule.PerformLayout();
            this._pnlModule2.ResumeLayout(false);
            this._pnlModule2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
