/*
 * A Windows Forms panel for designing a six-step circuit, holding up to two modules in a
 * SixStepsCircuitEntity. It shows the circuit drawing with six switching-element pictures laid
 * over it and a waveform picture above. Beside it are two module panels, each with a name, an
 * Icp,P label, datasheet links, a select button and a Tch combo box. Property setters and event
 * handlers change the entity, then call UpdateModule1, UpdateModule2 and UpdateCircuitImage to
 * redraw, and report the change through the base class's OnModuleChanged. Module 2's datasheet,
 * select button and Tch choice are only usable in HighSideChopping modulation; otherwise its Tch
 * follows module 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
  /// <summary>
  /// Six steps design panel
  /// </summary>
  public class SixStepsCircuitCtrl : CircuitCtrl
  {
    #region Fields

    /// <summary>
    /// Circuit 
    /// </summary>
    private SixStepsCircuitEntity _circuit;

    /// <summary>
    /// parameter of Icp,P 
    /// </summary>
    private string _module1PValue;

    /// <summary>
    /// parameter of Icp,P
    /// </summary>
    private string _module2PValue;

    /// <summary>
    /// containder of component
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Picture box of circuit
    /// </summary>
    private System.Windows.Forms.PictureBox _picCircuit;
    /// <summary>
    /// select module 1 button
    /// </summary>
    private System.Windows.Forms.Button _btnSelectModule1;
    /// <summary>
    /// top of panel
    /// </summary>
    private System.Windows.Forms.Panel _pnlMain;
    /// <summary>
    /// module 1 name label
    /// </summary>
    private System.Windows.Forms.Label _lblModule1Name;
    /// <summary>
    /// panel
    /// </summary>
    private System.Windows.Forms.Panel _pnlTop;
    /// <summary>
    /// table laypout panel
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel _tlpnlMain;
    /// <summary>
    /// table layout panel 1
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    /// <summary>
    /// panel 1
    /// </summary>
    private System.Windows.Forms.Panel panel1;
    /// <summary>
    /// panel 2
    /// </summary>
    private System.Windows.Forms.Panel panel2;
    /// <summary>
    /// select module 2 button
    /// </summary>
    private System.Windows.Forms.Button _btnSelectModule2;
    /// <summary>
    /// module2 name label
    /// </summary>
    private System.Windows.Forms.Label _lblModule2Name;
    /// <summary>
    /// module 1 panel
    /// </summary>
    private System.Windows.Forms.Panel _pnlModule1;
    /// <summary>
    /// ucmodule 1 datasheet ctrl
    /// </summary>
    private DataSheetCtrl _ucModule1DataSheet;
    /// <summary>
    /// module 1 Icp,P value label
    /// </summary>
    private System.Windows.Forms.Label _lblModule1PValue;
    /// <summary>
    /// module 2 panel
    /// </summary>
    private System.Windows.Forms.Panel _pnlModule2;
    /// <summary>
    /// ucModule 2 datasheet
    /// </summary>
    private DataSheetCtrl _ucModule2DataSheet;
    /// <summary>
    /// module 2 Icp,P value
    /// </summary>
    private System.Windows.Forms.Label _lblModule2PValue;
    /// <summary>
    /// module 2 temp data label
    /// </summary>
    private System.Windows.Forms.Label _lblTempData2;
    /// <summary>
    /// module 2 temp combo box
    /// </summary>
    private System.Windows.Forms.ComboBox _cmbModule2Temp;
    /// <summary>
    /// module 1 temp data label
    /// </summary>
    private System.Windows.Forms.Label _lblTempData1;
    /// <summary>
    /// compbox module 1 temp
    /// </summary>
    private System.Windows.Forms.ComboBox _cmbModule1Temp;
    /// <summary>
    /// complemental check
    /// </summary>
    public System.Windows.Forms.CheckBox _chkComplemental;
    /// <summary>
    /// wave picture box
    /// </summary>
    private System.Windows.Forms.PictureBox _picWave;
    /// <summary>
    /// ChangeElementImage fills these six pictures in order 1 to 6; InitializeComponent places them
    /// in two rows (y 152 and 282) and three columns (x 104, 200 and 294), with odd numbers on the
    /// upper row.
    /// </summary>
    private System.Windows.Forms.PictureBox _picModule6;
    private System.Windows.Forms.PictureBox _picModule5;
    private System.Windows.Forms.PictureBox _picModule4;
    private System.Windows.Forms.PictureBox _picModule3;
    private System.Windows.Forms.PictureBox _picModule2;
    private System.Windows.Forms.PictureBox _picModule1;

    #endregion

    /// <summary>
    /// Constructor
    /// </summary>
    public SixStepsCircuitCtrl()
    {
      // Must run first, because every following line reads or changes controls that
      // InitializeComponent creates.
      InitializeComponent();

      // 値をクリアする  
      Module1PValue = string.Empty;
      // Both backing fields start null, so the empty string passes each setter's equality check
      // and is stored; the UpdateModule1/UpdateModule2 calls inside the setters return at once
      // because Circuit is still null here.
      Module2PValue = string.Empty;

      // ラベルの初期設定を行う  
      this._lblTempData1.Text = Resources.CircuitCtrl_lblTempData;
      // The Tch boxes stay disabled and grey until a refresh finds more than one Tch for the
      // chosen module.
      this._cmbModule1Temp.Enabled = false;
      this._cmbModule1Temp.BackColor = Color.LightGray;

      this._chkComplemental.Text = Resources.CircuitCtrl_chkComplementalAction;
      // Stays hidden until the Module1Name setter finds a MOSFET module.
      this._chkComplemental.Visible = false;

      this._lblTempData2.Text = Resources.CircuitCtrl_lblTempData;
      this._cmbModule2Temp.Enabled = false;
      this._cmbModule2Temp.BackColor = Color.LightGray;

      // Design  
      Circuit = new SixStepsCircuitEntity();
      // Gives the entity the two Tch refresh methods as callbacks, so module changes made through
      // the entity can repopulate the combo boxes.
      Circuit.UpdateModule1TempComboBox = UpdateTempComboBoxForModule1;
      Circuit.UpdateModule2TempComboBox = UpdateTempComboBoxForModule2;

      // Set Transparent Background Color  
      this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
      // Makes _picCircuit the parent of the element pictures, so their Transparent BackColor shows
      // the circuit drawing instead of panel2; _picCircuit sits at (0,0) in panel2, so the
      // designer locations land on the same spots.
      this._picCircuit.Controls.Add(this._picModule1);
      this._picCircuit.Controls.Add(this._picModule2);
      this._picCircuit.Controls.Add(this._picModule3);
      this._picCircuit.Controls.Add(this._picModule4);
      this._picCircuit.Controls.Add(this._picModule5);
      this._picCircuit.Controls.Add(this._picModule6);


      // Update Screen  
      UpdateByCircuit();
    }

    #region Properties

    /// <summary>
    /// Circuit 
    /// </summary>
    private SixStepsCircuitEntity Circuit
    {
      get
      {
        return _circuit;
      }
      set
      {
        // A null circuit is rejected; every valid assignment redraws the whole panel through
        // UpdateByCircuit.
        if (value == null)
        {
          throw new ArgumentNullException("Circuit");
        }

        _circuit = value;

        UpdateByCircuit();
      }
    }



    /// <summary>
    /// Module1 name
    /// </summary>
    public string Module1Name
    {
      // Returns an empty string when no module 1 is set, never null, so setters and callers can
      // compare with string.Empty.
      get
      {
        if (Circuit.Module1 == null)
        {
          return string.Empty;
        }

        return Circuit.Module1.Name;
      }
      set
      {
        // Writes are silently ignored while the circuit reports module 1 as disabled.
        if (!Circuit.Module1Enabled)
        {
          // Unchangeable when module is unabled.  
          return;
        }

        // Null is treated as empty, which means clear module 1; an unchanged name returns before
        // any lookup or event.
        if (value == null)
        {
          value = string.Empty;
        }

        // Unchange when module is not changed.  
        if (value == Module1Name)
        {
          return;
        }

        if (value != string.Empty)
        {
          // The module is looked up by name together with the Tch currently shown in the module 1
          // combo box.
          var module = ModuleData.FindModule(value, Module1TchValue);
          Circuit.SetModule1(module);

          // The complemental checkbox is offered only for MOSFET modules; IGBT, RC-IGBT and other
          // elements hide it.
          if (module.SwitchingElement == SwitchingElement.MOSFET)
          {
            this._chkComplemental.Visible = true;
          }
          else
          {
            this._chkComplemental.Visible = false;
          }

          // Forced Vf is used only for a MOSFET whose complemental box is unchecked; a non-MOSFET
          // module gets false because the box is hidden.
          _circuit.Module1.UseVfForced = (this._chkComplemental.Visible && !this._chkComplemental.Checked);

          // Update Design Screen  
          UpdateCircuitImage();
        }
        else
        {
          // Empty name clears module 1 in the circuit.
          Circuit.SetModule1((ModuleEntity)null);
        }

        // Module 2's panel is refreshed as well, since it re-reads Circuit.Module2Enabled and
        // Circuit.Module2 after the module 1 change.
        UpdateModule1();
        UpdateModule2();
        UpdateCircuitImage();

        // Listeners are told of slot 1 first; a one-in-one module also announces slot 2, while any
        // other segment removes module 2 from the circuit.
        OnModuleChanged(new ModuleEventArgs(1));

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
    /// Module2 name
    /// </summary>
    public string Module2Name
    {
      get
      {
        if (Circuit.Module2 == null)
        {
          return string.Empty;
        }

        return Circuit.Module2.Name;
      }
      set
      {
        // Same rules as Module1Name: writes are ignored while module 2 is disabled, null means
        // clear, and an unchanged name does nothing.
        if (!Circuit.Module2Enabled)
        {
          // Unchangeable when module is unabled.  
          return;
        }

        if (value == null)
        {
          value = string.Empty;
        }

        // Unchange when module is not changed.  
        if (value == Module2Name)
        {
          return;
        }

        if (value != string.Empty)
        {
          // Looked up with module 2's own Tch, and only module 2's panel and the picture are
          // redrawn.
          var module = ModuleData.FindModule(value, Module2TchValue);
          Circuit.SetModule2(module);
        }
        else
        {
          Circuit.SetModule2((ModuleEntity)null);
        }
        UpdateModule2();
        UpdateCircuitImage();

        OnModuleChanged(new ModuleEventArgs(2));

      }
    }

    /// <summary>
    /// module1 Tch value
    /// </summary>
    public string Module1TchValue
    {
      get
      {
        // Setting Text on this drop-down-list box selects the matching item, which can raise
        // SelectedIndexChanged and reload module 1 at that Tch.
        if (_cmbModule1Temp.Text == null)
        {
          return string.Empty;
        }
        return _cmbModule1Temp.Text;
      }
      set
      {
        _cmbModule1Temp.Text = value;
      }
    }

    /// <summary>
    /// Module2 Tch value
    /// </summary>
    public string Module2TchValue
    {
      get
      {
        if (_cmbModule2Temp.Text == null)
        {
          return string.Empty;
        }
        return _cmbModule2Temp.Text;
      }
      set
      {
        _cmbModule2Temp.Text = value;
      }
    }

    /// <summary>
    /// Module1 Icp,P value
    /// </summary>
    public string Module1PValue
    {
      get
      {
        return _module1PValue;
      }
      set
      {
        // Null is stored as empty; an equal value returns early, so only a real change redraws
        // module 1's panel.
        if (value == null)
        {
          value = string.Empty;
        }

        // Unchange when value is not changed  
        if (value == Module1PValue)
        {
          return;
        }

        this._module1PValue = value;

        //Update Detail
        UpdateModule1();
      }
    }

    /// <summary>
    /// Module2 Icp,P value
    /// </summary>
    public string Module2PValue
    {
      get
      {
        return _module2PValue;
      }
      set
      {
        // Same rules as Module1PValue, redrawing module 2's panel only.
        if (value == null)
        {
          value = string.Empty;
        }

        // Unchange when value is not changed  
        if (value == Module2PValue)
        {
          return;
        }

        this._module2PValue = value;

        // Update Detail  
        UpdateModule2();
      }
    }
    #endregion
    #region Events

    /// <summary>
    /// Circuit Picture Box click event handler
    /// </summary>  
    /// <param name="sender">CircutePictureBox</param>
    /// <param name="e">Event args</param>
    private void CircuitPictureBox_Click(object sender, EventArgs e)
    {
      // Hands picture clicks to the base class's OnImageClick.
      OnImageClick();
    }

    /// <summary>
    /// SelectModule1Button Clickイベントのイベントハンドラ
    /// </summary>  
    /// <param name="sender">SelectModuleButton</param>
    /// <param name="e">イベント引数</param>
    public void SelectModule1Button_Click(object sender, EventArgs e)
    {
      // イベント引数を作る  
      var moduleSelectEventArgs = new ModuleSelectEventArgs(1);
      // Module 1 may be any of these segments, while the module 2 button allows only one-in-one
      // modules.
      moduleSelectEventArgs.AllowOneInOneSegment = true;
      moduleSelectEventArgs.AllowTwoInOneSegment = true;
      moduleSelectEventArgs.AllowFourInOneSegment = true;
      moduleSelectEventArgs.AllowFourInOneWithOneChopperSegment = true;
      moduleSelectEventArgs.AllowFourInOneWithTwoChopperSegment = true;
      moduleSelectEventArgs.AllowSixInOneSegment = true;
      moduleSelectEventArgs.AllowSevenInOneSegment = true;
      moduleSelectEventArgs.AllowCIBSegment = true;

      OnSelectModuleButtonClick(moduleSelectEventArgs);
    }

    /// <summary>
    /// Module1 Temp ComboBox SelectedIndexChanged Event Handler
    /// Update Module1TchValue to selected value.
    /// Update Currents of Module1. 
    /// </summary>  
    /// <param name="sender">TempComboBox</param>
    /// <param name="e">Event args</param>
    private void _cmbModule1Temp_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Reloads the module of the same name at the newly chosen Tch and stores it in slot 1
      // through the base class's SetModule.
      ComboBox tempComboBox = (ComboBox)sender;
      var module = ModuleData.FindModule(Module1Name, tempComboBox.Text);
      SetModule(module, 1);
      OnModuleChanged(new ModuleEventArgs(1));

      // Outside HighSideChopping, module 2 takes module 1's Tch; its handler then returns at once
      // if module 2 has no name.
      if (this.ModulationType != ModulationType.HighSideChopping)
      {
        this._cmbModule2Temp.Text = this._cmbModule1Temp.Text;
      }
    }


    private void _chkComplemental_CheckedChanged(object sender, EventArgs e)
    {


      // The checked state inverts forced Vf for module 1: checked means false, unchecked means
      // true.
      if (this._circuit.Module1 != null)
      {
        this._circuit.Module1.UseVfForced = !this._chkComplemental.Checked;
      }
      this.UpdateCircuitImage();

      // The control must be hosted in a TwoLevelDesignForm, or this cast throws
      // InvalidCastException.
      TwoLevelDesignForm parentForm = (TwoLevelDesignForm)this.ParentForm;
      parentForm.View.IsComplementalOrSynchronous = this._chkComplemental.Checked;

      // Only a checkbox that is still enabled cancels the running simulation; once
      // UpdateCircuitPanel has disabled it, later Checked changes leave the simulation alone.
      if (this._chkComplemental.Enabled == true)
      {
        parentForm.View.CancelSimulate();
      }
    }

    /// <summary>
    /// SelectModule2Button Clickイベントのイベントハンドラ
    /// </summary>  
    /// <param name="sender">SelectModuleButton</param>
    /// <param name="e">イベント引数</param>
    public void SelectModule2Button_Click(object sender, EventArgs e)
    {
      // イベント引数を作る  
      var moduleSelectEventArgs = new ModuleSelectEventArgs(2);
      moduleSelectEventArgs.AllowOneInOneSegment = true;

      OnSelectModuleButtonClick(moduleSelectEventArgs);
    }

    /// <summary>
    /// Module2 Temp ComboBox SelectedIndexChaned Event Handler
    /// Update Module2TchValue to selected value.
    /// Update Currents of Module2  
    /// </summary>  
    /// <param name="sender">TempComboBox</param>
    /// <param name="e">Event args</param>
    private void _cmbModule2Temp_SelectedIndexChanged(object sender, EventArgs e)
    {
      // With no module 2 name there is nothing to reload; this is what keeps the Tch copy from
      // module 1 harmless.
      if (string.IsNullOrEmpty(this.Module2Name))
      {
        return;
      }

      ComboBox tempComboBox = (ComboBox)sender;
      var module = ModuleData.FindModule(this.Module2Name, tempComboBox.Text);
      SetModule(module, 2);
      OnModuleChanged(new ModuleEventArgs(2));
    }

    /// <summary>
    /// temp combo box draw item event handler
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">event args</param>
    private void _cmbModuleTemp_DrawItem(object sender, DrawItemEventArgs e)
    {

      // Owner-drawn item: the text is centred vertically inside the item bounds.
      e.DrawBackground();

      ComboBox combo = (ComboBox)sender;

      // Index -1 is the closed box with no item being drawn, so the box's own Text is shown.
      string text = e.Index >  -1 ? combo.Items[e.Index].ToString() : combo.Text;
      SolidBrush solidBrush = new SolidBrush(e.ForeColor);
      // For example, bounds 15 px high and text 13 px high give y = 1, so the text starts 1 px
      // below the top.
      float y = (e.Bounds.Height - e.Graphics.MeasureString(text, combo.Font).Height) / 2;
      e.Graphics.DrawString(text, combo.Font, solidBrush, e.Bounds.X, e.Bounds.Y + y);
      solidBrush.Dispose();
    }

    /// <summary>
    /// Design view
    /// </summary>
    public Control Picture
    {
      // Exposes the circuit picture so other code can reach the design view.
      get
      { return this._picCircuit; }
    }
    #endregion

    #region Package ModuleDataSheetCtrl Event

    /// <summary>
    /// Module1DataSheetCtrl Open En DataSheet LinkLabel Clicked
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EvensArgs</param>
    private void Module1DataSheetCtrl_OpenEnDataSheetLinkLabelClick(object sender, EventArgs e)
    {
      // Each link handler forwards its module slot and language code, "en" or "ja", to the base
      // class's matching raise method.
      OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "en"));
    }
    /// <summary>
    /// Module1DataSheetCtrl Open Ja DataSheet LinkLabel Clicked
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EvensArgs</param>
    private void Module1DataSheetCtrl_OpenJaDataSheetLinkLabelClick(object sender, EventArgs e)
    {
      OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "ja"));
    }

    /// <summary>
    /// Module2DataSheetCtrl Open En DataSheet LinkLabel Clicked
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EvensArgs</param>
    private void Module2DataSheetCtrl_OpenEnDataSheetLinkLabelClick(object sender, EventArgs e)
    {
      OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "en"));
    }

    /// <summary>
    /// Module2DataSheetCtrl Open Ja DataSheet LinkLabel Clicked
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EvensArgs</param>
    private void Module2DataSheetCtrl_OpenJaDataSheetLinkLabelClick(object sender, EventArgs e)
    {
      OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "ja"));
    }

    /// <summary>
    /// Module1DataSheetCtrl Open En App Note LinkLabel Clicked
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EvensArgs</param>
    private void Module1DataSheetCtrl_OpenEnAppNoteLinkLabelClick(object sender, EventArgs e)
    {
      OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "en"));
    }

    /// <summary>
    /// Module1DataSheetCtrl Open Ja App Note LinkLabel Clicked
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EvensArgs</param>
    private void Module1DataSheetCtrl_OpenJaAppNoteLinkLabelClick(object sender, EventArgs e)
    {
      OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "ja"));
    }
    /// <summary>
    /// Module2DataSheetCtrl Open En App Note LinkLabel Clicked
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EvensArgs</param>
    private void Module2DataSheetCtrl_OpenEnAppNoteLinkLabelClick(object sender, EventArgs e)
    {
      OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "en"));
    }

    /// <summary>
    /// Module2DataSheetCtrl Open Ja App Note LinkLabel Clicked
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EvensArgs</param>
    private void Module2DataSheetCtrl_OpenJaAppNoteLinkLabelClick(object sender, EventArgs e)
    {
      OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "ja"));
    }
    #endregion


    #region Methods

    /// <summary>
    /// Update Selft scrreen by Circuit
    /// </summary>
    protected override void UpdateByCircuit()
    {
      // Copies the control's ModulationType into the circuit before the panels and images are
      // refreshed, so both agree.
      Circuit.ModulationType = this.ModulationType;

      UpdateModule1();
      UpdateModule2();

      UpdateCircuitImage();
    }

    /// <summary>
    /// Update Module1 screen
    /// </summary>
    private void UpdateModule1()
    {
      // Needed because the constructor sets properties that call this before Circuit is assigned.
      if (Circuit == null)
      {
        return;
      }

      // Panel enabled state, name, Icp,P text, datasheet links and select button all follow the
      // circuit's module 1.
      UpdateModulePanel(_pnlModule1, Circuit.Module1Enabled);
      UpdateModuleNameLabel(_lblModule1Name, Circuit.Module1, true);
      UpdateModulePValueLabel(_lblModule1PValue, Module1PValue);
      UpdateModuleDataSheetCtrl(_ucModule1DataSheet, Circuit.Module1);

      UpdateSelectModuleButton(_btnSelectModule1, Circuit.Module1);
    }

    /// <summary>
    /// Update Tch combo box
    /// </summary>
    /// <param name="module">select module</param>
    public void UpdateTempComboBoxForModule1(ModuleEntity module)
    {
      // Add Current Tch
      this._cmbModule1Temp.Items.Clear();
      // The current module's Tch is always the first item and starts selected; that selection can
      // raise SelectedIndexChanged and reload module 1.
      this._cmbModule1Temp.Items.Add(module.BaseInfo.TchValue);
      this._cmbModule1Temp.SelectedItem = this._cmbModule1Temp.Items[0];

      // Add duplicated module Tchs  
      DuplicatedModules = GetDuplicatedModules();

      // Adds the Tch of every duplicate with the same name; for example, a current Tch of 150 and
      // one duplicate at 175 gives two items, which enables the box.
      foreach (var extraModule in DuplicatedModules)
      {
        if (module.Name == extraModule.Name)
        {
          this._cmbModule1Temp.Items.Add(extraModule.BaseInfo.TchValue);
        }
      }

      // Enable/Disable TempComboBox
      if (this._cmbModule1Temp.Items.Count == 1)
      {
        this._cmbModule1Temp.Enabled = false;
        this._cmbModule1Temp.BackColor = Color.LightGray;
      }
      else
      {
        this._cmbModule1Temp.Enabled = true;
        this._cmbModule1Temp.BackColor = Color.White;
      }

      // An empty module 2 Tch box is filled from module 1's module; this also reuses the
      // DuplicatedModules list just refreshed.
      if (string.IsNullOrEmpty(this._cmbModule2Temp.Text))
      {
        UpdateTempComboBoxForModule2(module);
      }
    }

    /// <summary>
    /// Update Module2 screen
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

      // In HighSideChopping module 2 has its own datasheet and select button; in other modulation
      // types both are hidden.
      if (this.ModulationType == ModulationType.HighSideChopping)
      {
        UpdateModuleDataSheetCtrl(_ucModule2DataSheet, Circuit.Module2);

        UpdateSelectModuleButton(_btnSelectModule2, Circuit.Module2);
      }
      else
      {
        this._ucModule2DataSheet.Visible = false;
        this._btnSelectModule2.Visible = false;
      }
    }

    /// <summary>
    /// Update Tch combo box
    /// </summary>
    /// <param name="module">select module</param>
    public void UpdateTempComboBoxForModule2(ModuleEntity module)
    {
      // Add Current Tch
      this._cmbModule2Temp.Items.Clear();
      // Reads DuplicatedModules as last filled by UpdateTempComboBoxForModule1 and does not
      // refresh it, so module 1's refresh should run first.
      this._cmbModule2Temp.Items.Add(module.BaseInfo.TchValue);
      this._cmbModule2Temp.SelectedItem = this._cmbModule2Temp.Items[0];

      // Add duplicated module Tchs  
      foreach (var extraModule in DuplicatedModules)
      {
        if (module.Name == extraModule.Name)
        {
          this._cmbModule2Temp.Items.Add(extraModule.BaseInfo.TchValue);
        }
      }

      // Stays locked when there is only one Tch or the modulation is not HighSideChopping, because
      // module 2 then follows module 1's Tch.
      if (this._cmbModule2Temp.Items.Count == 1 || this.ModulationType != ModulationType.HighSideChopping)
      {
        this._cmbModule2Temp.Enabled = false;
        this._cmbModule2Temp.BackColor = Color.LightGray;
      }
      else
      {
        this._cmbModule2Temp.Enabled = true;
        this._cmbModule2Temp.BackColor = Color.White;
      }
    }

    /// <summary>
    /// Update Circuit Picture
    /// </summary>
    private void UpdateCircuitImage()
    {
      // Change circuit and wave pictures
      Bitmap circuitBitmap = null;
      Bitmap circuitWaveBitmap = null;

      // Initial mode shows the plain circuit and leaves the element pictures as they are; Union
      // and Simulating pick an image from module 1's segment.
      switch (this.Mode)
      {
        case CircuitControlMode.Initial:
          circuitBitmap = Resources.SixStepsCircuit;
          break;
        case CircuitControlMode.Union:
        case CircuitControlMode.Simulating:
          // No module 1 counts as None and falls to the default image, as does any segment not
          // listed.
          switch (this.Circuit.Module1 == null ? ModuleSegment.None : this.Circuit.Module1.Segment)
          {
            case ModuleSegment.OneInOne:
            case ModuleSegment.OneInOneDiode:
              circuitBitmap = Resources.SixStepsImage_10;
              break;

            case ModuleSegment.TwoInOne:
            case ModuleSegment.TwoInOneCCommon:
            case ModuleSegment.TwoInOneECommon:
            case ModuleSegment.TwoInOneDiode:
            case ModuleSegment.ChopperH_IGBT:
            case ModuleSegment.ChopperL_IGBT:
            case ModuleSegment.ChopperDSeparate:
              circuitBitmap = Resources.SixStepsImage_20;
              break;

            case ModuleSegment.FourInOne:
            case ModuleSegment.FourInOneWithOneChopper:
            case ModuleSegment.FourInOneWithTwoChopper:
              circuitBitmap = Resources.SixStepsImage_40;
              break;
            case ModuleSegment.SixInOne:
            case ModuleSegment.SevenInOne:
            case ModuleSegment.ActiveFilter:
            case ModuleSegment.CIB:
              circuitBitmap = Resources.SixStepsImage_60;
              break;
            default:
              circuitBitmap = Resources.SixStepsImage_00;
              break;
          }

          // The element pictures follow module 1's switching element, with None when no module is
          // set.
          var switchingElement = this.Circuit.Module1 == null ? SwitchingElement.None : this.Circuit.Module1.SwitchingElement;
          ChangeElementImage(switchingElement);

          break;
      }

      // The waveform depends on the modulation type and the complemental box; any type other than
      // FirstHalfChopping gets the HighSideChopping waveform.
      switch (this.ModulationType)
      {
        case ModulationType.HighSideChopping:
          circuitWaveBitmap = this._chkComplemental.Checked ? Resources.SixStepsHighSideChoppingMCircuit : Resources.SixStepsHighSideChoppingCircuit;
          break;
        case ModulationType.FirstHalfChopping:
          circuitWaveBitmap = this._chkComplemental.Checked ? Resources.SixStepsFastHalfChoppingMCircuit : Resources.SixStepsFastHalfChoppingCircuit;
          break;
        default:
          circuitWaveBitmap = this._chkComplemental.Checked ? Resources.SixStepsHighSideChoppingMCircuit : Resources.SixStepsHighSideChoppingCircuit;
          break;
      }

      _picCircuit.Image = circuitBitmap;
      _picWave.Image = circuitWaveBitmap;
    }


    /// <summary>
    /// Sets all six element pictures from one switching element; anything other than MOSFET or
    /// RC-IGBT shows the IGBT set.
    /// </summary>
    private void ChangeElementImage(SwitchingElement switchingElement)
    {
      // Change element pictures
      Bitmap bitmap1 = null;
      Bitmap bitmap2 = null;
      Bitmap bitmap3 = null;
      Bitmap bitmap4 = null;
      Bitmap bitmap5 = null;
      Bitmap bitmap6 = null;

      switch (switchingElement)
      {
        case SwitchingElement.IGBT:
          bitmap1 = Resources.IGBT1;
          bitmap2 = Resources.IGBT2;
          bitmap3 = Resources.IGBT3;
          bitmap4 = Resources.IGBT4;
          bitmap5 = Resources.IGBT5;
          bitmap6 = Resources.IGBT6;
          break;
        case SwitchingElement.MOSFET:
          bitmap1 = Resources.MOSFET1;
          bitmap2 = Resources.MOSFET2;
          bitmap3 = Resources.MOSFET3;
          bitmap4 = Resources.MOSFET4;
          bitmap5 = Resources.MOSFET5;
          bitmap6 = Resources.MOSFET6;
          break;
        case SwitchingElement.RCIGBT:
          bitmap1 = Resources.RCIGBT1;
          bitmap2 = Resources.RCIGBT2;
          bitmap3 = Resources.RCIGBT3;
          bitmap4 = Resources.RCIGBT4;
          bitmap5 = Resources.RCIGBT5;
          bitmap6 = Resources.RCIGBT6;
          break;
        default:
          bitmap1 = Resources.IGBT1;
          bitmap2 = Resources.IGBT2;
          bitmap3 = Resources.IGBT3;
          bitmap4 = Resources.IGBT4;
          bitmap5 = Resources.IGBT5;
          bitmap6 = Resources.IGBT6;
          break;
      }

      // White pixels become transparent so the circuit drawing shows around each element on the
      // transparent picture boxes.
      bitmap1.MakeTransparent(Color.White);
      bitmap2.MakeTransparent(Color.White);
      bitmap3.MakeTransparent(Color.White);
      bitmap4.MakeTransparent(Color.White);
      bitmap5.MakeTransparent(Color.White);
      bitmap6.MakeTransparent(Color.White);

      _picModule1.Image = bitmap1;
      _picModule2.Image = bitmap2;
      _picModule3.Image = bitmap3;
      _picModule4.Image = bitmap4;
      _picModule5.Image = bitmap5;
      _picModule6.Image = bitmap6;

    }

    /// <summary>
    /// Update module's Tch combo boxes
    /// </summary>
    public void UpdateUsingTempList()
    {
      // Module 1 is refreshed first because that call rebuilds DuplicatedModules, which module 2's
      // refresh then reads.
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
    /// Get module's enable
    /// </summary>
    /// <param name="number"> module's number</param>
    /// <returns>module's enable</returns>
    public bool GetModuleEnabled(int number)
    {
      // Reads the panels' Enabled state, which UpdateModulePanel sets from the circuit; any number
      // other than 1 or 2 gives false.
      switch (number)
      {
        case 1:
          return this._pnlModule1.Enabled;
        case 2:
          return this._pnlModule2.Enabled;
        default:
          return false;
      }
    }

    /// <summary>
    /// Get module name
    /// </summary>
    /// <param name="number">module's number</param>
    /// <returns>module name</returns>
    public override string GetModuleName(int number)
    {
      // Any number other than 1 or 2 gives an empty string.
      switch (number)
      {
        case 1:
          return this.Module1Name;
        case 2:
          return this.Module2Name;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Get module's temp
    /// </summary>
    /// <param name="number">module's number</param>
    /// <returns>module's temp</returns>
    public override string GetModuleTchValue(int number)
    {
      switch (number)
      {
        case 1:
          return this.Module1TchValue;
        case 2:
          return this.Module2TchValue;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Set module name
    /// </summary>
    /// <param name="number">module's number</param>
    /// <param name="name">module name</param>
    public override void SetModuleName(int number, string name)
    {
      // Numbers other than 1 or 2 are ignored without error.
      switch (number)
      {
        case 1:
          this.Module1Name = name;
          return;
        case 2:
          this.Module2Name = name;
          return;
      }
    }

    /// <summary>
    /// set module Tch vlaue
    /// </summary>
    /// <param name="number">module number</param>
    /// <param name="value">module value</param>
    public override void SetModuleTchValue(int number, string value)
    {
      // Numbers other than 1 or 2 are ignored; setting Text can select an item and trigger that
      // module's reload.
      switch (number)
      {
        case 1:
          this.Module1TchValue = value;
          return;
        case 2:
          this.Module2TchValue = value;
          return;
      }
    }

    /// <summary>
    /// Update circuit panel
    /// </summary>
    /// <param name="m1Tch">module 1 Tch value</param>
    /// <param name="m2Tch">module 2 Tch value</param>
    /// <param name="m3Tch">module 3 Tch value (not used)</param>
    /// <param name="m5Tch">module 5 Tch value (not used)</param>
    /// <param name="isChecked">complemental check state</param>
    public override void UpdateCircuitPanel(string m1Tch, string m2Tch, string m3Tch, string m5Tch, bool isChecked)
    {
      // The handler is detached while the box is filled with the single given Tch, so selecting it
      // does not reload the module, then attached again; an empty Tch leaves the box unchanged.
      if (!string.IsNullOrEmpty(m1Tch))
      {
        this._cmbModule1Temp.SelectedIndexChanged -= new System.EventHandler(this._cmbModule1Temp_SelectedIndexChanged);
        this._cmbModule1Temp.Items.Clear();
        this._cmbModule1Temp.Items.Add(m1Tch);
        this._cmbModule1Temp.SelectedIndex = 0;
        this._cmbModule1Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule1Temp_SelectedIndexChanged);
      }

      // Same as for module 1: module 2's box is filled with the one given Tch without running its
      // reload handler.
      if (!string.IsNullOrEmpty(m2Tch))
      {
        this._cmbModule2Temp.SelectedIndexChanged -= new System.EventHandler(this._cmbModule2Temp_SelectedIndexChanged);
        this._cmbModule2Temp.Items.Clear();
        this._cmbModule2Temp.Items.Add(m2Tch);
        this._cmbModule2Temp.SelectedIndex = 0;
        this._cmbModule2Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule2Temp_SelectedIndexChanged);
      }

      // Both Tch boxes are locked and grey whether or not a Tch was passed.
      this._cmbModule1Temp.Enabled = false;
      this._cmbModule1Temp.BackColor = Color.LightGray;
      this._cmbModule2Temp.Enabled = false;
      this._cmbModule2Temp.BackColor = Color.LightGray;
      // If isChecked differs, CheckedChanged runs here while the box is still enabled, before the
      // next line disables it.
      this._chkComplemental.Checked = isChecked;
      this._chkComplemental.Enabled = false;
    }
    #endregion

    #region Component Designer  

    /// <summary>
    /// Releasing all used resource.
    /// </summary>
    /// <param name="disposing">true to release managed and unmanaged resources, false to release only unmanaged resources</param>  
    protected override void Dispose(bool disposing)
    {
      // The designer container is released only on explicit disposal; the base class still runs in
      // both cases.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Requied design variable  
    /// </summary>  
    private void InitializeComponent()
    {
      this._picCircuit = new System.Windows.Forms.PictureBox();
      this._btnSelectModule1 = new System.Windows.Forms.Button();
      this._pnlTop = new System.Windows.Forms.Panel();
      this._pnlMain = new System.Windows.Forms.Panel();
      this._lblModule1Name = new System.Windows.Forms.Label();
      this._tlpnlMain = new System.Windows.Forms.TableLayoutPanel();

      this.panel2 = new System.Windows.Forms.Panel();
      this._picModule6 = new System.Windows.Forms.PictureBox();
      this._picModule5 = new System.Windows.Forms.PictureBox();
      this._picModule4 = new System.Windows.Forms.PictureBox();
      this._picModule3 = new System.Windows.Forms.PictureBox();
      this._picModule2 = new System.Windows.Forms.PictureBox();
      this._picModule1 = new System.Windows.Forms.PictureBox();
      this._picWave = new System.Windows.Forms.PictureBox();


      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.panel1 = new System.Windows.Forms.Panel();
      this._pnlModule2 = new System.Windows.Forms.Panel();
      this._cmbModule2Temp = new System.Windows.Forms.ComboBox();
      this._lblTempData2 = new System.Windows.Forms.Label();
      this._ucModule2DataSheet = new DataSheetCtrl();
      this._lblModule2PValue = new System.Windows.Forms.Label();
      this._btnSelectModule2 = new System.Windows.Forms.Button();
      this._lblModule2Name = new System.Windows.Forms.Label();
      this._pnlModule1 = new System.Windows.Forms.Panel();
      this._cmbModule1Temp = new System.Windows.Forms.ComboBox();
      this._chkComplemental = new System.Windows.Forms.CheckBox();
      this._lblTempData1 = new System.Windows.Forms.Label();
      this._ucModule1DataSheet = new DataSheetCtrl();
      this._lblModule1PValue = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this._picCircuit)).BeginInit();
      this._pnlTop.SuspendLayout();
      this._tlpnlMain.SuspendLayout();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._picModule6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._picModule5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._picModule4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._picModule3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._picModule2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._picModule1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._picWave)).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      this.panel1.SuspendLayout();
      this._pnlModule2.SuspendLayout();
      this._pnlModule1.SuspendLayout();
      this.SuspendLayout();
      // 
      // _picCircuit  
      // 
      this._picCircuit.Dock = System.Windows.Forms.DockStyle.Fill;
      this._picCircuit.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.SixStepsCircuit;
      this._picCircuit.Location = new System.Drawing.Point(0, 0);
      this._picCircuit.Margin = new System.Windows.Forms.Padding(0);
      this._picCircuit.Name = "_picCircuit";
      this._picCircuit.Size = new System.Drawing.Size(430, 378);
      this._picCircuit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this._picCircuit.TabIndex = 0;
      this._picCircuit.TabStop = false;
      this._picCircuit.Click += new System.EventHandler(this.CircuitPictureBox_Click);
      this._btnSelectModule1.Location = new System.Drawing.Point(3, 55);
      this._btnSelectModule1.Margin = new System.Windows.Forms.Padding(0);
      this._btnSelectModule1.Name = "_btnSelectModule1";
      this._btnSelectModule1.Size = new System.Drawing.Size(167, 25);
      this._btnSelectModule1.TabIndex = 1;
      this._btnSelectModule1.Text = "btnSelectModule1";
      this._btnSelectModule1.UseVisualStyleBackColor = true;
      this._btnSelectModule1.Click += new System.EventHandler(this.SelectModule1Button_Click);
      // 
      // _pnlTop  
      // 
      this._pnlTop.AutoScroll = true;
      this._pnlTop.AutoSize = true;
      this._pnlTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._pnlTop.Controls.Add(this._pnlMain);
      this._pnlTop.Location = new System.Drawing.Point(0, 0);
      this._pnlTop.Margin = new System.Windows.Forms.Padding(0);
      this._pnlTop.Name = "_pnlTop";
      this._pnlTop.Size = new System.Drawing.Size(0, 0);
      this._pnlTop.TabIndex = 1;
      // 
      // _pnlMain  
      // 
      this._pnlMain.AutoSize = true;
      this._pnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._pnlMain.Location = new System.Drawing.Point(0, 0);
      this._pnlMain.Margin = new System.Windows.Forms.Padding(0);
      this._pnlMain.Name = "_pnlMain";
      this._pnlMain.Size = new System.Drawing.Size(0, 0);
      this._pnlMain.TabIndex = 1;
      // 
      // _lblModule1Name  
      // 
      this._lblModule1Name.Location = new System.Drawing.Point(0, 56);
      this._lblModule1Name.Margin = new System.Windows.Forms.Padding(0);
      this._lblModule1Name.Name = "_lblModule1Name";
      this._lblModule1Name.Size = new System.Drawing.Size(170, 25);
      this._lblModule1Name.TabIndex = 0;
      this._lblModule1Name.Text = "lblModule1Name";
      this._lblModule1Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // _tlpnlMain  
      // 
      this._tlpnlMain.AutoSize = true;
      this._tlpnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._tlpnlMain.ColumnCount = 1;
      this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._tlpnlMain.Controls.Add(this.panel2, 0, 1);
      this._tlpnlMain.Controls.Add(this._pnlTop, 0, 0);
      this._tlpnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this._tlpnlMain.Location = new System.Drawing.Point(0, 0);
      this._tlpnlMain.Margin = new System.Windows.Forms.Padding(0);
      this._tlpnlMain.Name = "_tlpnlMain";
      this._tlpnlMain.RowCount = 2;
      this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._tlpnlMain.Size = new System.Drawing.Size(436, 384);
      this._tlpnlMain.TabIndex = 3;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this._picModule6);
      this.panel2.Controls.Add(this._picModule5);
      this.panel2.Controls.Add(this._picModule4);
      this.panel2.Controls.Add(this._picModule3);
      this.panel2.Controls.Add(this._picModule2);
      this.panel2.Controls.Add(this._picModule1);
      this.panel2.Controls.Add(this._picWave);
      this.panel2.Controls.Add(this._picCircuit);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(3, 3);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(430, 378);
      this.panel2.TabIndex = 2;
      // 
      // _picModule6
      // 
      this._picModule6.BackColor = System.Drawing.Color.Transparent;
      this._picModule6.Location = new System.Drawing.Point(294, 282);
      this._picModule6.Name = "_picModule6";
      this._picModule6.Size = new System.Drawing.Size(77, 66);
      this._picModule6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this._picModule6.TabIndex = 18;
      this._picModule6.TabStop = false;
      // 
      // _picModule5
      // 
      this._picModule5.BackColor = System.Drawing.Color.Transparent;
      this._picModule5.Location = new System.Drawing.Point(294, 152);
      this._picModule5.Name = "_picModule5";
      this._picModule5.Size = new System.Drawing.Size(77, 66);
      this._picModule5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this._picModule5.TabIndex = 17;
      this._picModule5.TabStop = false;
      // 
      // _picModule4
      // 
      this._picModule4.BackColor = System.Drawing.Color.Transparent;
      this._picModule4.Location = new System.Drawing.Point(200, 282);
      this._picModule4.Name = "_picModule4";
      this._picModule4.Size = new System.Drawing.Size(77, 66);
      this._picModule4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this._picModule4.TabIndex = 16;
      this._picModule4.TabStop = false;
      // 
      // _picModule3
      // 
      this._picModule3.BackColor = System.Drawing.Color.Transparent;
      this._picModule3.Location = new System.Drawing.Point(200, 152);
      this._picModule3.Name = "_picModule3";
      this._picModule3.Size = new System.Drawing.Size(77, 66);
      this._picModule3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this._picModule3.TabIndex = 15;
      this._picModule3.TabStop = false;
      // 
      // _picModule2
      // 
      this._picModule2.BackColor = System.Drawing.Color.Transparent;
      this._picModule2.Location = new System.Drawing.Point(104, 282);
      this._picModule2.Name = "_picModule2";
      this._picModule2.Size = new System.Drawing.Size(77, 66);
      this._picModule2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this._picModule2.TabIndex = 14;
      this._picModule2.TabStop = false;
      // 
      // _picModule1
      // 
      this._picModule1.BackColor = System.Drawing.Color.Transparent;
      this._picModule1.Location = new System.Drawing.Point(104, 152);
      this._picModule1.Name = "_picModule1";
      this._picModule1.Size = new System.Drawing.Size(77, 66);
      this._picModule1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this._picModule1.TabIndex = 13;
      this._picModule1.TabStop = false;
      // 
      // _picWave
      // 
      this._picWave.BackColor = System.Drawing.Color.White;
      this._picWave.Location = new System.Drawing.Point(26, 8);
      this._picWave.Name = "_picWave";
      this._picWave.Size = new System.Drawing.Size(360, 120);
      this._picWave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this._picWave.TabIndex = 12;
      this._picWave.TabStop = false;
      // 
      // tableLayoutPanel1  
      // 
      this.tableLayoutPanel1.AutoSize = true;
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this._tlpnlMain, 0, 0);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 1;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(615, 384);
      this.tableLayoutPanel1.TabIndex = 4;
      // 
      // panel1
      // 
      this.panel1.AutoSize = true;
      this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panel1.Controls.Add(this._pnlModule2);
      this.panel1.Controls.Add(this._pnlModule1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(439, 3);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(173, 378);
      this.panel1.TabIndex = 0;
      // 
      // _pnlModule2
      // 
      this._pnlModule2.AutoSize = true;
      this._pnlModule2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._pnlModule2.Controls.Add(this._cmbModule2Temp);
      this._pnlModule2.Controls.Add(this._lblTempData2);
      this._pnlModule2.Controls.Add(this._ucModule2DataSheet);
      this._pnlModule2.Controls.Add(this._lblModule2PValue);
      this._pnlModule2.Controls.Add(this._btnSelectModule2);
      this._pnlModule2.Controls.Add(this._lblModule2Name);
      this._pnlModule2.Location = new System.Drawing.Point(0, 253);
      this._pnlModule2.Margin = new System.Windows.Forms.Padding(0);
      this._pnlModule2.Name = "_pnlModule2";
      this._pnlModule2.Size = new System.Drawing.Size(170, 104);
      this._pnlModule2.TabIndex = 5;
      // 
      // _cmbModule2Temp
      // 
      this._cmbModule2Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this._cmbModule2Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._cmbModule2Temp.ForeColor = System.Drawing.SystemColors.WindowText;
      this._cmbModule2Temp.FormattingEnabled = true;
      this._cmbModule2Temp.ItemHeight = 15;
      this._cmbModule2Temp.Location = new System.Drawing.Point(93, 80);
      this._cmbModule2Temp.Name = "_cmbModule2Temp";
      this._cmbModule2Temp.Size = new System.Drawing.Size(58, 21);
      this._cmbModule2Temp.TabIndex = 9;
      this._cmbModule2Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
      this._cmbModule2Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule2Temp_SelectedIndexChanged);
      // 
      // _lblTempData2  
      // 
      this._lblTempData2.AutoSize = true;
      this._lblTempData2.Location = new System.Drawing.Point(3, 81);
      this._lblTempData2.Name = "_lblTempData2";
      this._lblTempData2.Size = new System.Drawing.Size(104, 18);
      this._lblTempData2.TabIndex = 10;
      this._lblTempData2.Text = "lblTempData2";
      // 
      // _ucModule2DataSheet  
      // 
      this._ucModule2DataSheet.AutoSize = true;
      this._ucModule2DataSheet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._ucModule2DataSheet.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ucModule2DataSheet.Location = new System.Drawing.Point(0, 0);
      this._ucModule2DataSheet.Margin = new System.Windows.Forms.Padding(0);
      this._ucModule2DataSheet.Name = "_ucModule2DataSheet";
      this._ucModule2DataSheet.Size = new System.Drawing.Size(158, 35);
      this._ucModule2DataSheet.TabIndex = 6;
      this._ucModule2DataSheet.OpenEnDataSheetLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenEnDataSheetLinkLabelClick);
      this._ucModule2DataSheet.OpenJaDataSheetLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenJaDataSheetLinkLabelClick);
      this._ucModule2DataSheet.OpenEnAppNoteLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenEnAppNoteLinkLabelClick);
      this._ucModule2DataSheet.OpenJaAppNoteLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenJaAppNoteLinkLabelClick);
      // 
      // _lblModule2PValue  
      // 
      this._lblModule2PValue.Location = new System.Drawing.Point(0, 30);
      this._lblModule2PValue.Margin = new System.Windows.Forms.Padding(0);
      this._lblModule2PValue.Name = "_lblModule2PValue";
      this._lblModule2PValue.Size = new System.Drawing.Size(170, 25);
      this._lblModule2PValue.TabIndex = 5;
      this._lblModule2PValue.Text = "lblModule2PValue";
      this._lblModule2PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // _btnSelectModule2  
      // 
      this._btnSelectModule2.Location = new System.Drawing.Point(3, 53);
      this._btnSelectModule2.Margin = new System.Windows.Forms.Padding(0);
      this._btnSelectModule2.Name = "_btnSelectModule2";
      this._btnSelectModule2.Size = new System.Drawing.Size(167, 25);
      this._btnSelectModule2.TabIndex = 1;
      this._btnSelectModule2.Text = "btnSelectModule2";
      this._btnSelectModule2.UseVisualStyleBackColor = true;
      this._btnSelectModule2.Click += new System.EventHandler(this.SelectModule2Button_Click);
      // 
      // _lblModule2Name  
      // 
      this._lblModule2Name.Location = new System.Drawing.Point(0, 55);
      this._lblModule2Name.Margin = new System.Windows.Forms.Padding(0);
      this._lblModule2Name.Name = "_lblModule2Name";
      this._lblModule2Name.Size = new System.Drawing.Size(170, 25);
      this._lblModule2Name.TabIndex = 0;
      this._lblModule2Name.Text = "lblModule2Name";
      this._lblModule2Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // _pnlModule1  
      // 
      this._pnlModule1.AutoSize = true;
      this._pnlModule1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._pnlModule1.Controls.Add(this._cmbModule1Temp);
      this._pnlModule1.Controls.Add(this._chkComplemental);
      this._pnlModule1.Controls.Add(this._lblTempData1);
      this._pnlModule1.Controls.Add(this._ucModule1DataSheet);
      this._pnlModule1.Controls.Add(this._lblModule1PValue);
      this._pnlModule1.Controls.Add(this._btnSelectModule1);
      this._pnlModule1.Controls.Add(this._lblModule1Name);
      this._pnlModule1.Location = new System.Drawing.Point(0, 105);
      this._pnlModule1.Margin = new System.Windows.Forms.Padding(0);
      this._pnlModule1.Name = "_pnlModule1";
      this._pnlModule1.Size = new System.Drawing.Size(170, 131);
      this._pnlModule1.TabIndex = 4;
      // 
      // _cmbModule1Temp
      // 
      this._cmbModule1Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this._cmbModule1Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._cmbModule1Temp.ForeColor = System.Drawing.SystemColors.WindowText;
      this._cmbModule1Temp.FormattingEnabled = true;
      this._cmbModule1Temp.ItemHeight = 15;
      this._cmbModule1Temp.Location = new System.Drawing.Point(92, 83);
      this._cmbModule1Temp.Name = "_cmbModule1Temp";
      this._cmbModule1Temp.Size = new System.Drawing.Size(58, 21);
      this._cmbModule1Temp.TabIndex = 9;
      this._cmbModule1Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
      this._cmbModule1Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule1Temp_SelectedIndexChanged);
      // 
      // _chkComplemental  
      // 
      this._chkComplemental.AutoSize = true;
      this._chkComplemental.Location = new System.Drawing.Point(6, 106);
      this._chkComplemental.Name = "_chkComplemental";
      this._chkComplemental.Size = new System.Drawing.Size(153, 22);
      this._chkComplemental.TabIndex = 11;
      this._chkComplemental.Text = "chkComplemental";
      this._chkComplemental.UseVisualStyleBackColor = true;
      this._chkComplemental.CheckedChanged += new System.EventHandler(this._chkComplemental_CheckedChanged);
      // 
      // _lblTempData1  
      // 
      this._lblTempData1.AutoSize = true;
      this._lblTempData1.Location = new System.Drawing.Point(3, 84);
      this._lblTempData1.Name = "_lblTempData1";
      this._lblTempData1.Size = new System.Drawing.Size(104, 18);
      this._lblTempData1.TabIndex = 10;
      this._lblTempData1.Text = "lblTempData1";
      // 
      // _ucModule1DataSheet  
      // 
      this._ucModule1DataSheet.AutoSize = true;
      this._ucModule1DataSheet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._ucModule1DataSheet.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ucModule1DataSheet.Location = new System.Drawing.Point(0, 0);
      this._ucModule1DataSheet.Margin = new System.Windows.Forms.Padding(0);
      this._ucModule1DataSheet.Name = "_ucModule1DataSheet";
      this._ucModule1DataSheet.Size = new System.Drawing.Size(158, 35);
      this._ucModule1DataSheet.TabIndex = 2;
      this._ucModule1DataSheet.OpenEnDataSheetLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenEnDataSheetLinkLabelClick);
      this._ucModule1DataSheet.OpenJaDataSheetLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenJaDataSheetLinkLabelClick);
      this._ucModule1DataSheet.OpenEnAppNoteLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenEnAppNoteLinkLabelClick);
      this._ucModule1DataSheet.OpenJaAppNoteLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenJaAppNoteLinkLabelClick);
      // 
      // _lblModule1PValue  
      // 
      this._lblModule1PValue.Location = new System.Drawing.Point(0, 31);
      this._lblModule1PValue.Margin = new System.Windows.Forms.Padding(0);
      this._lblModule1PValue.Name = "_lblModule1PValue";
      this._lblModule1PValue.Size = new System.Drawing.Size(170, 25);
      this._lblModule1PValue.TabIndex = 0;
      this._lblModule1PValue.Text = "lblModule1PValue";
      this._lblModule1PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // SixStepsCircuitCtrl  
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "SixStepsCircuitCtrl";
      this.Size = new System.Drawing.Size(621, 387);
      ((System.ComponentModel.ISupportInitialize)(this._picCircuit)).EndInit();
      this._pnlTop.ResumeLayout(false);
      this._pnlTop.PerformLayout();
      this._tlpnlMain.ResumeLayout(false);
      this._tlpnlMain.PerformLayout();
      this.panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._picModule6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._picModule5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._picModule4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._picModule3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._picModule2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._picModule1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._picWave)).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this._pnlModule2.ResumeLayout(false);
      this._pnlModule2.PerformLayout();
      this._pnlModule1.ResumeLayout(false);
      this._pnlModule1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
