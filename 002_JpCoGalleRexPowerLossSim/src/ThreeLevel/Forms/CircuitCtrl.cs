/*
 * Serves as the base control for a circuit view that derived controls fill with module panels,
 * buttons, labels and pictures. The settable state is Mode, Selected and ModulationType, and each
 * of their setters calls the empty virtual UpdateByCircuit hook only when the value actually
 * changes. A derived override can then refresh its child controls through the protected Update*
 * helpers, each of which decides visibility from Mode and the module it is given. The On* methods
 * raise the public events, and the virtual Get/Set module members supply neutral defaults.
 * GetDuplicatedModules asks a module selection dialog, configured with broad criteria, for its
 * duplicate list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;
using Jp.Co.GalleRex.PowerLossSim.Models;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// モジュール情報（変調方式によって）断面図が切り替わるコントロール
    /// </summary>
    public class CircuitCtrl : BaseCtrl
    {
        #region フィールド

        /// <summary>
        /// Delegate field taking a module and an int; this class never invokes it, so whoever
        /// assigns it decides when it runs.
        /// </summary>
        public Action<ModuleEntity, int> SetModule;

        /// <summary>
        /// Backing field for Mode; it holds the enum's zero value until the setter is first used.
        /// </summary>
        private CircuitControlMode _mode;

        /// <summary>
        /// Backing field for Selected; it starts false, so the constructor's assignment of false is
        /// not a change and does not reach UpdateByCircuit.
        /// </summary>
        private bool _selected;

        private ModulationType _modulationType;

        /// <summary>
        /// Backing field for ModuleData; unlike the other backing fields, changing it never
        /// triggers UpdateByCircuit.
        /// </summary>
        private ModuleDataEntity _moduleData;

        /// <summary>
        /// Designer container released in Dispose; the null check there covers the case where
        /// nothing ever created it.
        /// </summary>
        private IContainer components;

        #endregion

        #region イベント

        /// <summary>
        /// モジュールを選択するための <see cref="Button"/> が、
        /// クリックされたときに発生します。
        /// </summary>

        [Description("モジュールを選択するための Button が、クリックされたときに発生します。")]
        public event EventHandler<ModuleSelectEventArgs> SelectModuleButtonClick;

        /// <summary>
        /// モジュールのデータ シートを開くための LinkLabel が、クリックされたときに発生します。
        /// </summary>
        /// 
        [Description("モジュールのデータ シートを開くための LinkLabel が、クリックされたときに発生します。")]
        public event EventHandler<OpenModuleDataSheetEventArgs> OpenModuleDataSheetLinkLabelClick;

        /// <summary>
        /// モジュールのアプリケーションノートを開くための LinkLabel が、クリックされたときに発生します。
        /// </summary>
        /// 
        [Description("モジュールのアプリケーションノートを開くための LinkLabel が、クリックされたときに発生します。")]
        public event EventHandler<OpenModuleDataSheetEventArgs> OpenModuleAppNoteLinkLabelClick;

        /// <summary>
        /// モジュールが変更されたときに発生します。
        /// </summary>
        /// 
        [Description("モジュールが変更されたときに発生します。")]
        public event EventHandler<ModuleEventArgs> ModuleChanged;

        /// <summary>
        /// 画像がクリックされたときに発生します。
        /// </summary>
        /// 
        [Description("画像がクリックされたときに発生します。")]
        public event EventHandler ImageClick;

        #endregion

        #region システム(上記）

        /// <summary>
        /// This list is independent of GetDuplicatedModules, which returns the dialog's list
        /// without storing it here.
        /// </summary>
        public System.Collections.Generic.List<ModuleEntity> DuplicatedModules { get; set; }
        /// <summary>
        /// 初期化
        /// </summary>

        public CircuitCtrl()
        {
            // Runs first so the layout settings are in place before the property setters below can
            // call UpdateByCircuit.
            InitializeComponent();
            Selected = false;
            // If NotSet is not the enum's zero value, this is a real change and calls
            // UpdateByCircuit during base construction, so a derived override runs before the
            // derived constructor body.
            this.ModulationType = ModulationType.NotSet;
        }

        /// <summary>
        /// コントロールのモードです。
        /// </summary>
        /// <exception cref="InvalidEnumArgumentException">
        /// 値に <see cref="CircuitControlMode"/> で定義されていない値を設定しようとしました。
        /// </exception>
        [Description("コントロールのモードです。")]
        [DefaultValue(CircuitControlMode.CircuitView)]
        public CircuitControlMode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                // Enum.IsDefined rejects integers cast to the enum, such as
                // (CircuitControlMode)99, so the switch statements in the Update* helpers only
                // ever see declared members.
                if (!Enum.IsDefined(typeof(CircuitControlMode), value))
                {
                    throw new InvalidEnumArgumentException("Mode", (int)value, typeof(CircuitControlMode));
                }

                // Assigning the current mode again is a no-op and does not cause a refresh.
                if (value != _mode)
                {
                    _mode = value;

                    UpdateByCircuit();
                }
            }
        }

        /// <summary>
        /// 選択されているかどうかを示します。
        /// </summary>
        /// 
        [Description("選択されているかどうかを示します。")]
        [DefaultValue(false)]
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                // Only a real change in selection triggers a refresh, so repeated assignments cost
                // nothing.
                if (value != _selected)
                {
                    _selected = value;

                    UpdateByCircuit();
                }
            }
        }

        /// <summary>
        /// 変調方式を示します。
        /// </summary>
        [Description("変調方式を示します。")]
        [DefaultValue(ModulationType.NotSet)]
        public ModulationType ModulationType
        {
            get
            {
                return _modulationType;
            }
            set
            {
                // Same change-only rule as Mode and Selected; there is no range check, so any
                // value of the enum is stored.
                if (value != _modulationType)
                {
                    _modulationType = value;

                    UpdateByCircuit();
                }
            }
        }

        /// <summary>
        /// 表示するモジュールデータです。
        /// </summary>

        [Browsable(false)]
        public ModuleDataEntity ModuleData
        {
            get
            {
                return _moduleData;
            }
            set
            {
                // Reference comparison: assigning the same instance returns early, while any other
                // instance is stored without causing a refresh.
                if (value == _moduleData)
                {
                    return;
                }

                _moduleData = value;
            }
        }

        /// <summary>
        /// <see cref="SelectModuleButtonClick"/> イベントを発生させます。
        /// </summary>
        /// <param name="e">
        /// イベントデータを格納している <see cref="ModuleSelectEventArgs"/>。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="e"/> が Null 参照です。
        /// </exception>
        protected virtual void OnSelectModuleButtonClick(ModuleSelectEventArgs e)
        {
            // The argument is checked before the subscriber check, so a null argument throws even
            // when nobody is listening.
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // With no subscribers the event is skipped, which avoids a null delegate invocation.
            if (SelectModuleButtonClick == null)
            {
                return;
            }

            SelectModuleButtonClick(this, e);
        }

        /// <summary>
        /// <see cref="OpenModuleDataSheetLinkLabelClick"/> イベントを発生させます。
        /// </summary>
        /// <param name="e">
        /// イベントデータを格納している <see cref="OpenModuleDataSheetEventArgs"/>。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="e"/> が Null 参照です。
        /// </exception>
        protected virtual void OnOpenModuleDataSheetLinkLabelClick(OpenModuleDataSheetEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // Returns quietly when no handler is attached.
            if (OpenModuleDataSheetLinkLabelClick == null)
            {
                return;
            }

            OpenModuleDataSheetLinkLabelClick(this, e);
        }

        /// <summary>
        /// <see cref="OpenModuleAppNoteLinkLabelClick"/> イベントを発生させます。
        /// </summary>
        /// <param name="e">
        /// イベントデータを格納している <see cref="OpenModuleDataSheetEventArgs"/>。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="e"/> が Null 参照です。
        /// </exception>
        protected virtual void OnOpenModuleAppNoteLinkLabelClick(OpenModuleDataSheetEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // Returns quietly when no handler is attached.
            if (OpenModuleAppNoteLinkLabelClick == null)
            {
                return;
            }

            OpenModuleAppNoteLinkLabelClick(this, e);
        }

        /// <summary>
        /// <see cref="ModuleChanged"/> イベントを発生させます。
        /// </summary>
        /// <param name="e">
        /// イベントデータを格納している <see cref="ModuleEventArgs"/>。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="e"/> が Null 参照です。
        /// </exception>
        protected virtual void OnModuleChanged(ModuleEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            // Returns quietly when no handler is attached.
            if (ModuleChanged == null)
            {
                return;
            }

            ModuleChanged(this, e);
        }

        /// <summary>
        /// <see cref="ImageClick"/> イベントを発生させます。
        /// </summary>
        protected virtual void OnImageClick()
        {
            if (ImageClick == null)
            {
                return;
            }

            // The event has no data of its own, so the shared EventArgs.Empty instance is passed.
            ImageClick(this, EventArgs.Empty);
        }


        /// <summary>
        /// Hook called after Mode, Selected or ModulationType changes; it is empty here, so nothing
        /// redraws unless a derived class overrides it.
        /// </summary>
        protected virtual void UpdateByCircuit()
        {
        }

        /// <summary>
        /// Module panels never appear in CircuitView; in ModuleSelect and ModuleView the caller's
        /// enabled flag decides, so a false flag hides the panel in every mode.
        /// </summary>
        protected void UpdateModulePanel(Panel panel, bool enabled)
        {
            if (panel == null)
            {
                throw new ArgumentNullException("panel");
            }

            switch (Mode)
            {
                case CircuitControlMode.CircuitView:
                    panel.Visible = false;
                    break;
                case CircuitControlMode.ModuleSelect:
                case CircuitControlMode.ModuleView:
                    panel.Visible = enabled;
                    break;
            }
        }

        /// <summary>
        /// モジュール選択ボタンを更新します。
        /// </summary>
        /// <param name="button">
        /// <see cref="Button"/>。
        /// </param>
        /// <param name="module">
        /// モジュール。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="button"/> が Null 参照です。
        /// </exception>
        /// 
        protected void UpdateSelectModuleButton(Button button, ModuleEntity module)
        {
            if (button == null)
            {
                throw new ArgumentNullException("button");
            }

            // The button exists only for picking a module, so it is hidden in both view modes and
            // its tooltip is cleared.
            switch (Mode)
            {
                case CircuitControlMode.CircuitView:
                case CircuitControlMode.ModuleView:
                    button.Visible = false;
                    DefaultToolTip.SetToolTip(button, null);
                    break;
                case CircuitControlMode.ModuleSelect:
                    // Reduces to "no module, or a module whose Segment is not FourInOneTtypeACSW".
                    // An empty slot shows the button, and a module of that segment hides it.
                    if (module == null || (module != null && module.Segment != ModuleSegment.FourInOneTtypeACSW))
                    {
                        button.Visible = true;
                    }
                    else
                    {
                        button.Visible = false;
                    }
                    // The tooltip repeats the module name, which helps when the name does not fit
                    // on the button; with no module the tooltip is removed.
                    DefaultToolTip.SetToolTip(button, module != null ? module.Name : null);
                    break;
            }

            // The text is set in every mode, even while hidden, so a later mode switch shows the
            // current name or the resource prompt without another update.
            button.Text = module != null
                ? module.Name
                : Resources.CircuitCtrl_btnSelectModule;
        }

        /// <summary>
        /// モジュール名表示ラベルを更新します。
        /// </summary>
        /// <param name="label">
        /// <see cref="Label"/>。
        /// </param>
        /// <param name="module">
        /// モジュール。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="label"/> が Null 参照です。
        /// </exception>
        protected void UpdateModuleNameLabel(Label label, ModuleEntity module, bool canSelectDirect)
        {
            // canSelectDirect matters only in ModuleSelect, where a true value suppresses the name
            // tooltip on the label.
            if (label == null)
            {
                throw new ArgumentNullException("label");
            }

            switch (Mode)
            {
                case CircuitControlMode.CircuitView:
                    label.Visible = false;
                    DefaultToolTip.SetToolTip(label, null);
                    break;
                case CircuitControlMode.ModuleSelect:
                    // In ModuleSelect the label shows only once a module is chosen; with null it
                    // hides and has no tooltip.
                    label.Visible = (module != null);
                    DefaultToolTip.SetToolTip(
                        label,
                        (module != null && !canSelectDirect) ? module.Name : null);
                    break;
                // In ModuleView the name tooltip is always given when a module exists, whatever
                // canSelectDirect says.
                case CircuitControlMode.ModuleView:
                    label.Visible = (module != null);
                    DefaultToolTip.SetToolTip(
                        label,
                        (module != null) ? module.Name : null);
                    break;
            }

            // Like the button text, this is updated regardless of visibility, and it clears to an
            // empty string when there is no module.
            label.Text = (module != null) ? module.Name : string.Empty;
        }

        /// <summary>
        /// モジュール損失表示ラベルを更新します。
        /// </summary>
        /// <param name="label">
        /// <see cref="Label"/>。
        /// </param>
        /// <param name="pValue">
        /// 損失。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="label"/> が Null 参照です。
        /// </exception>
        protected void UpdateModulePValueLabel(Label label, string pValue)
        {
            if (label == null)
            {
                throw new ArgumentNullException("label");
            }

            // The loss label is shown only in ModuleView and only when a value is passed; an empty
            // string still counts as a value and makes the label visible.
            switch (Mode)
            {
                case CircuitControlMode.CircuitView:
                case CircuitControlMode.ModuleSelect:
                    label.Visible = false;
                    break;
                case CircuitControlMode.ModuleView:
                    label.Visible = (pValue != null);
                    break;
            }

            // The loss string is inserted into a resource format together with the watt unit
            // resource. A null value gives empty text, which matches the hidden label in
            // ModuleView.
            label.Text = pValue != null
                ? string.Format(
                    Resources.CircuitCtrl_lblModulePValue,
                    pValue,
                    Resources.Unit_Watt)
                : string.Empty;
        }

        /// <summary>
        /// モジュールデータシートコントロールを更新します。
        /// </summary>
        /// <param name="dataSheetCtrl">
        /// <see cref="DataSheetCtrl"/>。
        /// </param>
        /// <param name="module">
        /// モジュール。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="dataSheetCtrl"/> が Null 参照です。
        /// </exception>
        protected void UpdateModuleDataSheetCtrl(DataSheetCtrl dataSheetCtrl, ModuleEntity module)
        {
            if (dataSheetCtrl == null)
            {
                throw new ArgumentNullException("dataSheetCtrl");
            }

            // The data sheet control appears only in ModuleSelect and only when a module is
            // present; both view modes hide it unconditionally.
            switch (Mode)
            {
                case CircuitControlMode.CircuitView:
                case CircuitControlMode.ModuleView:
                    dataSheetCtrl.Visible = false;
                    break;
                case CircuitControlMode.ModuleSelect:
                    dataSheetCtrl.Visible = (module != null);
                    break;
            }
        }

        /// <summary>
        /// 変調方式画像を更新します。
        /// </summary>
        /// <param name="picModulation">
        /// <see cref="PictureBox"/>。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="picModulation"/> が Null 参照です。
        /// </exception>
        protected void UpdateModulationPictureBox(PictureBox picModulation)
        {
            if (picModulation == null)
            {
                throw new ArgumentNullException("picModulation");
            }

            // The modulation picture depends only on Mode: it is hidden in CircuitView and shown
            // in both module modes, whether or not a module is set.
            switch (Mode)
            {
                case CircuitControlMode.CircuitView:
                    picModulation.Visible = false;
                    break;
                case CircuitControlMode.ModuleSelect:
                case CircuitControlMode.ModuleView:
                    picModulation.Visible = true;
                    break;
            }
        }

        #endregion

        #region GetModuleName

        /// <summary>
        /// Default for controls with no module slots: every number yields an empty string. Derived
        /// classes define what number indexes.
        /// </summary>
        public virtual string GetModuleName(int number)
        {
            return string.Empty;
        }

        #endregion

        #region GetModuleTchValue

        /// <summary>
        /// Default returns an empty string for every number; derived classes supply real values.
        /// </summary>
        public virtual string GetModuleTchValue(int number)
        {
            return string.Empty;
        }

        #endregion

        #region SetModuleName

        /// <summary>
        /// Default does nothing, so calls on a base instance are silently ignored.
        /// </summary>
        public virtual void SetModuleName(int circuitNumber, string name)
        {
        }

        #endregion

        #region SetModuleTchValue

        /// <summary>
        /// Default does nothing; the value is discarded unless a derived class overrides this.
        /// </summary>
        public virtual void SetModuleTchValue(int circuitNumber, string value)
        {
        }

        #endregion

        #region UpdateCircuitPanel

        /// <summary>
        /// Default ignores the four values and the flag; derived controls override it to push them
        /// into their own panels.
        /// </summary>
        public virtual void UpdateCircuitPanel(string m1Tch, string m2Tch, string m3Tch, string m5Tch, bool isChecked)
        {
        }

        #endregion

        #region システム(下記）

        #region メソッド

        #region  GetDuplicatedModules

        /// <summary>
        /// 重複したモジュールを取得
        /// </summary>
        /// 
        public List<ModuleEntity> GetDuplicatedModules()
        {
            // A new dialog is created on every call and is never shown; it is used only to compute
            // the duplicate list from the criteria and module set assigned below.
            var dlg = new SelectModuleDialog();
            // Every Include flag set here is true, so the dialog considers modules of all these
            // segments.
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

            // Criteria and Modules must both be assigned before DuplicatedModules is read, because
            // the result is taken from the dialog's state.
            dlg.Criteria = criteria;
            // The modules come from the application-wide module data, not from this control's
            // ModuleData property.
            dlg.Modules = AppEnvironments.ModuleData.Modules;

            return dlg.DuplicatedModules;
        }

        #endregion

        #endregion

        #region デザイナ

        /// <summary>
        /// Releases the designer components only for explicit disposal; base.Dispose runs in every
        /// case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoSize with GrowAndShrink and a zero starting size makes the control fit its child
        /// controls. ResumeLayout(false) defers the pending layout pass instead of forcing one
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Name = "CircuitCtrl";
            this.Size = new Size(0, 0);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
