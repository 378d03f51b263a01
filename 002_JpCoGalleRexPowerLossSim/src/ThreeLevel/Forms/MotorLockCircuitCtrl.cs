/*
 * A Windows Forms user control for a motor-lock chopper circuit with an upper and a lower module
 * slot, each showing a name label, a P value label, data sheet links, a select button and a Tch
 * combo box. It owns a ChopperCircuitEntity made in the constructor and gives it two callbacks
 * that refill the Tch combo boxes. Setting a module name looks the module up through
 * ModuleData.FindModule using the slot's current Tch text, stores it on the entity, refreshes the
 * panels and the circuit picture, and raises OnModuleChanged. The circuit picture and the six
 * element symbols depend on Mode and on the upper module's segment and switching element.
 * UpdateCircuitPanel restores saved Tch values and the synchronous flag, and leaves those controls
 * disabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// モータ拘束回路を扱うユーザ コントロールを表すクラスです。
    /// </summary>
    public class MotorLockCircuitCtrl : CircuitCtrl
    {
        /// <summary>
        /// Backing field for Circuit. It stays null until the constructor assigns the entity, so
        /// code that runs earlier in the constructor must tolerate null.
        /// </summary>
        private ChopperCircuitEntity _circuit;
        /// <summary>
        /// Starts null. The constructor replaces it with an empty string through the setter, which
        /// also turns any later null into an empty string.
        /// </summary>
        private string _module1PValue;
        private string _module2PValue;

        /// <summary>
        /// <see cref="MotorLockCircuitCtrl"/> クラスの 
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public MotorLockCircuitCtrl()
        {
            this.InitializeComponent();
            // The field is still null here, so the empty string counts as a change and the setter
            // calls UpdateModule1. That method returns at once because Circuit has not been
            // assigned yet.
            this.Module1PValue = string.Empty;
            this.Module2PValue = string.Empty;

            this._lblTempData1.Text = Properties.Resources.CircuitCtrl_lblTempData;
            // Both Tch combo boxes start disabled and grey. UpdateTempComboBoxForModuleN enables
            // one only when its list holds more than one Tch.
            this._cmbModule1Temp.Enabled = false;
            this._cmbModule1Temp.BackColor = System.Drawing.Color.LightGray;
            this._chkSynchronous.Text 
                = Properties.Resources.CircuitCtrl_chkSynchronousRectifier;
            // The synchronous check box stays hidden until the Module1Name setter finds a MOSFET
            // module.
            this._chkSynchronous.Visible = false;
            this._lblTempData2.Text = Properties.Resources.CircuitCtrl_lblTempData;
            this._cmbModule2Temp.Enabled = false;
            this._cmbModule2Temp.BackColor = System.Drawing.Color.LightGray;

            // Assigning through the Circuit property runs UpdateByCircuit once here, before the
            // two callbacks below are attached.
            this.Circuit = new ChopperCircuitEntity(ModulationType.MotorLock);
            // The entity is handed these two methods so it can call them with a module and refill
            // the matching Tch combo box.
            this.Circuit.UpdateModule1TempComboBox = this.UpdateTempComboBoxForModule1;
            this.Circuit.UpdateModule2TempComboBox = this.UpdateTempComboBoxForModule2;

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // ModulePictureBoxの親をCircuitPictureBoxに切り替え
            this._picCircuit.Controls.Add(this._picModule1);
            this._picCircuit.Controls.Add(this._picModule2);
            this._picCircuit.Controls.Add(this._picModule3);
            this._picCircuit.Controls.Add(this._picModule4);
            this._picCircuit.Controls.Add(this._picModule5);
            this._picCircuit.Controls.Add(this._picModule6);

            // 座標を再設定
            foreach (PictureBox modulePicBox in this._picCircuit.Controls)
            {
                // Locations are still relative to panel2, and _picCircuit sits at (149, 0) there,
                // so only X is shifted. For example, _picModule1 at (257, 37) becomes (108, 37).
                // Every child of _picCircuit here is one of the six PictureBoxes, and adding any
                // other control type would make this cast throw.
                modulePicBox.Location = new Point(
                    modulePicBox.Location.X - this._picCircuit.Location.X,
                    modulePicBox.Location.Y);
            }

            // Refreshes both panels and the circuit picture again, now that the symbols sit on the
            // circuit image and the callbacks are attached.
            this.UpdateByCircuit();
        }



        /// <summary>
        /// 設定に必要な回路を取得または設定します。
        /// </summary>
        private ChopperCircuitEntity Circuit
        {
            get
            {
                return this._circuit;
            }

            set
            {
                // Null is rejected with ArgumentNullException. Every valid assignment then
                // refreshes the whole control through UpdateByCircuit.
                if (value == null)
                {
                    throw new ArgumentNullException("Circuit");
                }

                this._circuit = value;
                this.UpdateByCircuit();
            }
        }

        /// <summary>
        /// 上モジュールの型名を取得または設定します。
        /// </summary>
        public string Module1Name
        {
            get
            {
                // An empty slot reads as an empty string. Callers and the setter use that to mean
                // "no module".
                if (this.Circuit.Module1 == null)
                {
                    return string.Empty;
                }

                return this.Circuit.Module1.Name;
            }

            set
            {
                // このモジュールが設定できない場合は、イベントを送出しない
                if (!this.Circuit.Module1Enabled)
                {
                    // The circuit's Module1Enabled flag governs this slot. When the slot is
                    // disabled, a new name is dropped without a lookup or an event.
                    return;
                }

                if (value == null)
                {
                    // Null is treated as an empty string, so both remove the upper module.
                    value = string.Empty;
                }

                // Only the name is compared. Choosing a different Tch for the same module goes
                // through the combo box handler instead.
                if (value == this.Module1Name)
                {
                    return;
                }

                // 変更前を保持
                string old = this.Module2Name;

                // The lower name is read just before this point, so the check at the end can raise
                // a second event if setting the upper module changed the lower one on the entity.
                if (value != string.Empty)
                {
                    // Moduleの追加
                    ModuleEntity module = ModuleData.FindModule(value, this.Module1TchValue);
                    // The lookup pairs the new name with the Tch text currently shown in the upper
                    // combo box. The result is used below without a null check.
                    this.Circuit.SetModule1(module);

                    //同期整流用チェックボックスの表示切替
                    this._chkSynchronous.Visible = (module.SwitchingElement == SwitchingElement.MOSFET);

                    // Forced Vf stays on unless the box is both visible and checked. For example,
                    // an IGBT module hides the box, so this gives true. A MOSFET with the box
                    // checked gives false.
                    this._circuit.Module1.UseVfForced = this._chkSynchronous.Visible && !this._chkSynchronous.Checked;

                    this.UpdateCircuitImage();
                }
                else
                {
                    // Moduleの削除
                    this.Circuit.SetModule1(null);
                }

                // Both panels are refreshed because the lower module may have changed along with
                // the upper one.
                this.UpdateModule1();
                this.UpdateModule2();
                this.UpdateCircuitImage();

                // Moduleの変更をView(TwoLevelDesignForm)に通知
                this.OnModuleChanged(new ModuleEventArgs(1));

                // Moduleの変更をView(TwoLevelDesignForm)に通知
                if (this.Module2Name != old)
                {
                    // The second event is raised only when the lower name read before the change
                    // differs from the name now.
                    this.OnModuleChanged(new ModuleEventArgs(2));
                }
            }
        }

        /// <summary>
        /// 下モジュールの型名を取得または設定します。
        /// </summary>
        public string Module2Name
        {
            get
            {
                if (this.Circuit.Module2 == null)
                {
                    return string.Empty;
                }

                return this.Circuit.Module2.Name;
            }

            set
            {
                // このモジュールが設定できない場合は、イベントを送出しない
                if (!this.Circuit.Module2Enabled)
                {
                    // Module2Enabled governs the lower slot in the same way the upper flag governs
                    // slot 1.
                    return;
                }

                if (value == null)
                {
                    value = string.Empty;
                }

                // An unchanged name causes no lookup, no refresh and no event.
                if (value == this.Module2Name)
                {
                    return;
                }

                if (value != string.Empty)
                {
                    // Moduleの追加
                    ModuleEntity module = ModuleData.FindModule(value, this.Module2TchValue);
                    // The lookup uses the lower combo box's Tch text. The lower slot has no
                    // synchronous check box handling.
                    this.Circuit.SetModule2(module);
                }
                else
                {
                    // Moduleの削除
                    this.Circuit.SetModule2(null);
                }

                // Only the lower panel and the picture are refreshed, because a lower change does
                // not touch the upper module here.
                this.UpdateModule2();
                this.UpdateCircuitImage();

                // Moduleの変更をView(TwoLevelDesignForm)に通知
                this.OnModuleChanged(new ModuleEventArgs(2));
            }
        }

        /// <summary>
        /// 上モジュールのTch値を取得または設定します。
        /// </summary>
        public string Module1TchValue
        {
            get
            {
                // Returns the visible combo box text, with null turned into an empty string.
                // GetModuleTchValue reads it for slot 1.
                if (this._cmbModule1Temp.Text == null)
                {
                    return string.Empty;
                }

                return this._cmbModule1Temp.Text;
            }

            // Writing the text sends control to _cmbModule1Temp_SelectedIndexChanged. That handler
            // looks the module up again and raises ModuleChanged for slot 1.
            set
            {
                // コンボボックスを書き換えてSelectedIndexChangedイベントを発生させる
                this._cmbModule1Temp.Text = value;
            }
        }

        /// <summary>
        /// 下モジュールのTch値を取得または設定します。
        /// </summary>
        public string Module2TchValue
        {
            get
            {
                if (this._cmbModule2Temp.Text == null)
                {
                    return string.Empty;
                }

                return this._cmbModule2Temp.Text;
            }

            // The matching handler for the lower slot returns early when no lower module is set,
            // so writing a Tch value to an empty slot raises no event.
            set
            {
                // コンボボックスを書き換えてSelectedIndexChangedイベントを発生させる
                this._cmbModule2Temp.Text = value;
            }
        }

        /// <summary>
        /// 上モジュールのP値を取得または設定をします。
        /// </summary>
        public string Module1PValue
        {
            get
            {
                return this._module1PValue;
            }

            set
            {
                // Null becomes an empty string before the comparison.
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this.Module1PValue)
                {
                    // An unchanged value skips the label refresh. No ModuleChanged event is raised
                    // for P values in either case.
                    return;
                }

                this._module1PValue = value;
                // Only the upper panel is redrawn so the new P value label appears.
                this.UpdateModule1();
            }
        }

        /// <summary>
        /// 下モジュールのP値を取得または設定をします。
        /// </summary>
        public string Module2PValue
        {
            get
            {
                return this._module2PValue;
            }

            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this.Module2PValue)
                {
                    return;
                }

                this._module2PValue = value;
                // Redraws only the lower panel, mirroring the upper P value setter.
                this.UpdateModule2();
            }
        }

        #region イベントハンドラ

        /// <summary>
        /// 回路の画像がクリックされたときに発生します。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        private void CircuitPictureBox_Click(object sender, EventArgs e)
        {
            // 画像がクリックされたようすを親コンポーネント(TwoLevelDesignForm)に通知
            this.OnImageClick();
        }

        /// <summary>
        /// 上素子の[モジュールを選択する…]ボタンのクリックイベントの
        /// イベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        public void SelectModule1Button_Click(object sender, EventArgs e)
        {
            // The upper slot's selector offers one-in-one, two-in-one, six-in-one, seven-in-one,
            // CIB and ChopperDSeparate segments.
            var args = new ModuleSelectEventArgs(1);
            args.AllowOneInOneSegment = true;
            args.AllowTwoInOneSegment = true;
            args.AllowSixInOneSegment = true;
            args.AllowSevenInOneSegment = true;
            args.AllowCIBSegment = true;
            args.AllowChopperDSeparateSegment = true;
            // The base class passes the arguments on, and the handler reads the slot number (1) to
            // know which name to set.
            this.OnSelectModuleButtonClick(args);
        }

        /// <summary>
        /// 上モジュールのTchコンボボックスで、
        /// 選択インデックスが変更されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        private void _cmbModule1Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both Tch combo boxes have their own handler, so the sender here is the upper combo
            // box.
            var cmb = (System.Windows.Forms.ComboBox)sender;
            // Finds the variant of the current upper module whose Tch matches the newly selected
            // text and hands it to SetModule for slot 1.
            ModuleEntity module = ModuleData.FindModule(this.Module1Name, cmb.Text);
            SetModule(module, 1);

            // モジュール温度の変更をView(MainForm)に通知
            this.OnModuleChanged(new ModuleEventArgs(1));
        }

        /// <summary>
        /// 同期整流チェックボックスでチェック状態が
        /// 変更されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        private void _chkSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box means synchronous rectification, so forced Vf is turned off.
            if (_circuit.Module1 != null)
            {
                // With no upper module there is nothing to update, but the picture and the view
                // below are still refreshed.
                _circuit.Module1.UseVfForced = !this._chkSynchronous.Checked;
            }

            // The picture is rebuilt so the circuit image follows the new setting.
            this.UpdateCircuitImage();

            // The control must be hosted on a TwoLevelDesignForm. Another parent form makes this
            // cast throw, and having no parent form makes the next line throw.
            var parent = (TwoLevelDesignForm)this.ParentForm;
            // The view receives the check state itself, not the forced-Vf value.
            parent.View.IsComplementalOrSynchronous = this._chkSynchronous.Checked;

            // コンボボックス更新時と同様に、計算結果をクリア
            if (_chkSynchronous.Enabled == true)
            {
                // UpdateCircuitPanel assigns Checked before it sets Enabled to false. A change
                // made by that call therefore still reaches CancelSimulate if the box was enabled,
                // while later changes to a disabled box do not.
                parent.View.CancelSimulate();
            }
        }

        /// <summary>
        /// 下素子の[モジュールを選択する…]ボタンのクリックイベントの
        /// イベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        public void SelectModule2Button_Click(object sender, EventArgs e)
        {
            // The lower slot's selector offers only one-in-one and one-in-one diode segments.
            var args = new ModuleSelectEventArgs(2);
            args.AllowOneInOneSegment = true;
            args.AllowOneInOneDiodeSegment = true;
            this.OnSelectModuleButtonClick(args);
        }

        /// <summary>
        /// 下モジュールのTchコンボボックスで、
        /// 選択インデックスが変更されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        private void _cmbModule2Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no lower module, a Tch change does nothing and raises no event.
            if (string.IsNullOrEmpty(this.Module2Name))
            {
                return;
            }

            var cmb = (System.Windows.Forms.ComboBox)sender;
            // Pairs the lower module's name with the selected Tch text and applies the result to
            // slot 2.
            ModuleEntity module = ModuleData.FindModule(this.Module2Name, cmb.Text);
            SetModule(module, 2);
            this.OnModuleChanged(new ModuleEventArgs(2));
        }

        /// <summary>
        /// Tch用コンボボックスの描画イベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        private void _cmbModuleTemp_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Both combo boxes are OwnerDrawFixed, so this handler paints every entry and the edit
            // area itself.
            e.DrawBackground();

            var cmb = (ComboBox)sender;
            // An index of -1 means no item is being drawn, so the combo box's own text is shown
            // instead.
            var txt = e.Index > -1 ? cmb.Items[e.Index].ToString() : cmb.Text;
            var CharBrush = new SolidBrush(e.ForeColor);
            // The text is centred vertically. For example, bounds 15 high and text 13 high give an
            // offset of 1.
            var y = (e.Bounds.Height - e.Graphics.MeasureString(txt, cmb.Font).Height) / 2;
            e.Graphics.DrawString(txt, cmb.Font, CharBrush, e.Bounds.X, e.Bounds.Y + y);
            // The brush is created on every draw, so it is disposed here each time.
            CharBrush.Dispose();
        }

        /// <summary>
        /// 上素子のデータシートコントロールの(En)Data Sheetを開くの
        /// [開く]リンクの<see cref="DataSheetCtrl.OpenEnDataSheetLinkLabelClick"/>
        /// イベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        private void Module1DataSheetCtrl_OpenEnDataSheetLinkLabelClick(
            object sender, EventArgs e)
        {
            // Each of the eight link handlers passes on only a slot number (1 upper, 2 lower) and
            // a language code ("en" or "ja"). The host resolves which document to open.
            this.OnOpenModuleDataSheetLinkLabelClick(
                new OpenModuleDataSheetEventArgs(1, "en"));
        }

        /// <summary>
        /// 上素子のデータシートコントロールの(Ja)Data Sheetを開くの
        /// [開く]リンクの<see cref="DataSheetCtrl.OpenJaDataSheetLinkLabelClick"/>
        /// イベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        private void Module1DataSheetCtrl_OpenJaDataSheetLinkLabelClick(
            object sender, EventArgs e)
        {
            this.OnOpenModuleDataSheetLinkLabelClick(
                new OpenModuleDataSheetEventArgs(1, "ja"));
        }

        /// <summary>
        /// 下素子のデータシートコントロールの(En)Data Sheetを開くの
        /// [開く]リンクの<see cref="DataSheetCtrl.OpenEnDataSheetLinkLabelClick"/>
        /// イベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        private void Module2DataSheetCtrl_OpenEnDataSheetLinkLabelClick(
            object sender, EventArgs e)
        {
            this.OnOpenModuleDataSheetLinkLabelClick(
                new OpenModuleDataSheetEventArgs(2, "en"));
        }

        /// <summary>
        /// 下素子のデータシートコントロールの(Ja)Data Sheetを開くの
        /// [開く]リンクの<see cref="DataSheetCtrl.OpenJaDataSheetLinkLabelClick"/>
        /// イベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        private void Module2DataSheetCtrl_OpenJaDataSheetLinkLabelClick(
            object sender, EventArgs e)
        {
            this.OnOpenModuleDataSheetLinkLabelClick(
                new OpenModuleDataSheetEventArgs(2, "ja"));
        }

        /// <summary>
        /// 上素子のデータシートコントロールの
        /// [開く]リンクの<see cref="DataSheetCtrl.OpenEnAppNoteLinkLabelClick"/>
        /// イベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        private void Module1DataSheetCtrl_OpenEnAppNoteLinkLabelClick(
            object sender, EventArgs e)
        {
            // App note links use the same argument type as data sheet links but go to
            // OnOpenModuleAppNoteLinkLabelClick.
            this.OnOpenModuleAppNoteLinkLabelClick(
                new OpenModuleDataSheetEventArgs(1, "en"));
        }

        /// <summary>
        /// 上素子のデータシートコントロールの
        /// [開く]リンクの<see cref="DataSheetCtrl.OpenJaAppNoteLinkLabelClick"/>
        /// イベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        private void Module1DataSheetCtrl_OpenJaAppNoteLinkLabelClick(
            object sender, EventArgs e)
        {
            this.OnOpenModuleAppNoteLinkLabelClick(
                new OpenModuleDataSheetEventArgs(1, "ja"));
        }

        /// <summary>
        /// 下素子のデータシートコントロールの
        /// [開く]リンクの<see cref="DataSheetCtrl.OpenEnAppNoteLinkLabelClick"/>
        /// イベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        private void Module2DataSheetCtrl_OpenEnAppNoteLinkLabelClick(
            object sender, EventArgs e)
        {
            this.OnOpenModuleAppNoteLinkLabelClick(
                new OpenModuleDataSheetEventArgs(2, "en"));
        }

        /// <summary>
        /// 下素子のデータシートコントロールの
        /// [開く]リンクの<see cref="DataSheetCtrl.OpenJaAppNoteLinkLabelClick"/>
        /// イベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト。</param>
        /// <param name="e">イベントのデータ。</param>
        private void Module2DataSheetCtrl_OpenJaAppNoteLinkLabelClick(
            object sender, EventArgs e)
        {
            this.OnOpenModuleAppNoteLinkLabelClick(
                new OpenModuleDataSheetEventArgs(2, "ja"));
        }


        #endregion

        #region メソッド

        /// <summary>
        /// 回路の設定を更新します。
        /// </summary>
        protected override void UpdateByCircuit()
        {
            // The control's modulation type is copied into the entity before the panels are
            // redrawn, so they reflect the current mode.
            this.Circuit.ModulationType = this.ModulationType;
            this.UpdateModule1();
            this.UpdateModule2();
            this.UpdateCircuitImage();
        }

        /// <summary>
        /// 上モジュールのコントロールをフォームに設定している
        /// コントロールの値から更新します。
        /// </summary>
        private void UpdateModule1()
        {
            // This guard matters during construction, when the P value setters call this method
            // before Circuit is assigned.
            if (this.Circuit == null)
            {
                return;
            }

            // 製品型名のグループ
            this.UpdateModulePanel(this._pnlModule1, this.Circuit.Module1Enabled);
            // Each base helper receives this slot's controls and the module, which may be null
            // when the slot is empty.
            this.UpdateModuleNameLabel(this._lblModule1Name, this.Circuit.Module1, true);
            this.UpdateModulePValueLabel(this._lblModule1PValue, this.Module1PValue);
            this.UpdateModuleDataSheetCtrl(this._ucModule1DataSheet, this.Circuit.Module1);
            this.UpdateSelectModuleButton(this._btnSelectModule1, this.Circuit.Module1);
        }

        /// <summary>
        /// Fills the upper Tch list. Entry 0 is the given module's own Tch and is selected first,
        /// then the Tch of each duplicated module with the same name is appended. For example, one
        /// same-named duplicate gives two entries and the box becomes selectable.
        /// </summary>
        public void UpdateTempComboBoxForModule1(ModuleEntity module)
        {
            // 温度のグループ
            this._cmbModule1Temp.Items.Clear();
            // The module is used without a null check. UpdateUsingTempList checks for null before
            // calling.
            this._cmbModule1Temp.Items.Add(module.BaseInfo.TchValue);
            // Selecting entry 0 of the freshly cleared list raises SelectedIndexChanged. The upper
            // handler therefore runs here, before the duplicate Tch values are added.
            this._cmbModule1Temp.SelectedItem = this._cmbModule1Temp.Items[0];

            // DuplicatedModules is refreshed here, and UpdateTempComboBoxForModule2 reads the list
            // this call leaves behind.
            this.DuplicatedModules = this.GetDuplicatedModules();
            foreach (var m in this.DuplicatedModules)
            {
                if (module.Name == m.Name)
                {
                    this._cmbModule1Temp.Items.Add(m.BaseInfo.TchValue);
                }
            }

            // A single entry means there is no other Tch to choose, so the box is greyed out.
            if (this._cmbModule1Temp.Items.Count == 1)
            {
                this._cmbModule1Temp.Enabled = false;
                this._cmbModule1Temp.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                this._cmbModule1Temp.Enabled = true;
                this._cmbModule1Temp.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// 下モジュールのコントロールをフォームに設定している
        /// コントロールの値から更新します。
        /// </summary>
        private void UpdateModule2()
        {
            if (this.Circuit == null)
            {
                return;
            }

            this.UpdateModulePanel(this._pnlModule2, this.Circuit.Module2Enabled);
            this.UpdateModuleNameLabel(this._lblModule2Name, this.Circuit.Module2, true);
            this.UpdateModulePValueLabel(this._lblModule2PValue, this.Module2PValue);
            this.UpdateModuleDataSheetCtrl(this._ucModule2DataSheet, this.Circuit.Module2);
            this.UpdateSelectModuleButton(this._btnSelectModule2, this.Circuit.Module2);
        }


        /// <summary>
        /// Fills the lower Tch list in the same way as the upper one. Entry 0 is selected first,
        /// which runs the lower handler.
        /// </summary>
        public void UpdateTempComboBoxForModule2(ModuleEntity module)
        {
            // 温度のグループ
            this._cmbModule2Temp.Items.Clear();
            this._cmbModule2Temp.Items.Add(module.BaseInfo.TchValue);
            this._cmbModule2Temp.SelectedItem = this._cmbModule2Temp.Items[0];

            // This reuses DuplicatedModules as last filled by UpdateTempComboBoxForModule1 and
            // does not refresh it. UpdateUsingTempList keeps that order by refreshing module 1
            // first.
            foreach (var m in this.DuplicatedModules)
            {
                if (module.Name == m.Name)
                {
                    this._cmbModule2Temp.Items.Add(m.BaseInfo.TchValue);
                }
            }

            // The same rule as the upper box: one entry disables it, and more than one enables it
            // with a white background.
            if (this._cmbModule2Temp.Items.Count == 1)
            {
                this._cmbModule2Temp.Enabled = false;
                this._cmbModule2Temp.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                this._cmbModule2Temp.Enabled = true;
                this._cmbModule2Temp.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// 回路の画像を更新します。
        /// </summary>
        private void UpdateCircuitImage()
        {
            // If Mode is neither motor-locking case, the circuit image is cleared and the element
            // symbols keep whatever they showed before.
            Bitmap bmp = null;
            switch (this.Mode)
            {
                case CircuitControlMode.MotorLocking:
                    // Plain MotorLocking uses one fixed image and does not update the six element
                    // symbols.
                    bmp = Resources.MotorLockCircuit;
                    break;

                case CircuitControlMode.MotorLockingNonTwoInOne:
                case CircuitControlMode.MotorLockingNonSixInOne:
                    // With no upper module, the enum's default value goes through the same switch
                    // to choose the image.
                    ModuleSegment segment = (Circuit.Module1 != null) ? Circuit.Module1.Segment : default(ModuleSegment);
                    switch (segment)
                    {
                        case ModuleSegment.OneInOne:
                        case ModuleSegment.OneInOneDiode:
                        {
                            bmp = Resources.MotorLockImage_10;
                            break;
                        }
                        case ModuleSegment.TwoInOne:
                        case ModuleSegment.TwoInOneCCommon:
                        case ModuleSegment.TwoInOneECommon:
                        case ModuleSegment.TwoInOneDiode:
                        case ModuleSegment.ChopperH_IGBT:
                        case ModuleSegment.ChopperL_IGBT:
                        case ModuleSegment.ChopperDSeparate:
                        {
                            bmp = Resources.MotorLockImage_20;
                            break;
                        }
                        case ModuleSegment.SixInOne:
                        case ModuleSegment.SevenInOne:
                        case ModuleSegment.ActiveFilter:
                        case ModuleSegment.CIB:
                        {
                            bmp = Resources.MotorLockImage_60;
                            break;
                        }
                        // Any segment not listed above, including values added to the enum later,
                        // falls back to the _00 image.
                        default:
                        {
                            bmp = Resources.MotorLockImage_00;
                            break;
                        }
                    }

                    // The symbols follow the upper module's switching element, or the enum's
                    // default value when there is no upper module.
                    SwitchingElement sw = (Circuit.Module1 != null) ? Circuit.Module1.SwitchingElement : default(SwitchingElement);
                    ChangeElementImage(sw);
                    break;
            }

            this._picCircuit.Image = bmp;
        }

        /// <summary>
        /// スイッチング素子に合わせて回路図のシンボルを変更する。
        /// </summary>
        /// <param name="switchingElement">スイッチング素子</param>
        private void ChangeElementImage(SwitchingElement switchingElement)
        {
            // The six symbols are always changed together as a matching set.
            Bitmap img_one = null;
            Bitmap img_two = null;
            Bitmap img_three = null;
            Bitmap img_four = null;
            Bitmap img_five = null;
            Bitmap img_six = null;
            switch (switchingElement)
            {
                case SwitchingElement.IGBT:
                    {
                        img_one = Resources.IGBT1;
                        img_two = Resources.IGBT2;
                        img_three = Resources.IGBT3;
                        img_four = Resources.IGBT4;
                        img_five = Resources.IGBT5;
                        img_six = Resources.IGBT6;
                    }
                    break;
                case SwitchingElement.MOSFET:
                    {
                        img_one = Resources.MOSFET1;
                        img_two = Resources.MOSFET2;
                        img_three = Resources.MOSFET3;
                        img_four = Resources.MOSFET4;
                        img_five = Resources.MOSFET5;
                        img_six = Resources.MOSFET6;
                    }
                    break;
                case SwitchingElement.RCIGBT:
                    {
                        img_one = Resources.RCIGBT1;
                        img_two = Resources.RCIGBT2;
                        img_three = Resources.RCIGBT3;
                        img_four = Resources.RCIGBT4;
                        img_five = Resources.RCIGBT5;
                        img_six = Resources.RCIGBT6;
                    }
                    break;
                // IGBT and any switching element other than MOSFET or RCIGBT share the IGBT
                // symbols.
                default:
                    {
                        img_one = Resources.IGBT1;
                        img_two = Resources.IGBT2;
                        img_three = Resources.IGBT3;
                        img_four = Resources.IGBT4;
                        img_five = Resources.IGBT5;
                        img_six = Resources.IGBT6;
                    }
                    break;
            }

            // White pixels are made transparent so the circuit image shows through around each
            // symbol.
            img_one.MakeTransparent(Color.White);
            img_two.MakeTransparent(Color.White);
            img_three.MakeTransparent(Color.White);
            img_four.MakeTransparent(Color.White);
            img_five.MakeTransparent(Color.White);
            img_six.MakeTransparent(Color.White);
            // Symbol n goes to _picModuleN, whose position in the constructor places it on the
            // circuit image.
            this._picModule1.Image = img_one;
            this._picModule2.Image = img_two;
            this._picModule3.Image = img_three;
            this._picModule4.Image = img_four;
            this._picModule5.Image = img_five;
            this._picModule6.Image = img_six;
        }

        #endregion

        public void UpdateUsingTempList()
        {
            // The upper slot is refreshed first because the lower refresh reuses the duplicate
            // list the upper call leaves behind. An empty slot keeps its current list.
            if (this.Circuit.Module1 != null)
            {
                this.UpdateTempComboBoxForModule1(this.Circuit.Module1);
            }

            if (this.Circuit.Module2 != null)
            {
                this.UpdateTempComboBoxForModule2(this.Circuit.Module2);
            }
        }

        public override string GetModuleName(int number)
        {
            // Only numbers 1 and 2 map to slots. Any other number gives an empty string.
            switch (number)
            {
                case 1: return this.Module1Name;
                case 2: return this.Module2Name;
                default: return string.Empty;
            }
        }

        public override string GetModuleTchValue(int number)
        {
            switch (number)
            {
                case 1: return this.Module1TchValue;
                case 2: return this.Module2TchValue;
                default: return string.Empty;
            }
        }

        public override void SetModuleName(int number, string name)
        {
            // Other numbers are ignored silently. Each valid number goes through the name setter,
            // so its enabled check and events apply.
            switch (number)
            {
                case 1: this.Module1Name = name; break;
                case 2: this.Module2Name = name; break;
            }
        }

        public override void SetModuleTchValue(int number, string value)
        {
            // Goes through the Tch setters, which send control to the combo box handlers.
            switch (number)
            {
                case 1: this.Module1TchValue = value; break;
                case 2: this.Module2TchValue = value; break;
            }
        }

        #region ここから 損失計算結果からの回路復元

        /// <summary>
        /// プロジェクトファイル復元用処理
        /// 取り込んだファイル情報を当該回路パネルに上書きする
        /// </summary>
        /// <param name="m1Tch">上素子tch</param>
        /// <param name="m2Tch">下素子tch</param>
        /// <param name="m3Tch">３素子tch</param>
        /// <param name="m5Tch">５素子tch</param>
        ///  <param name="isChecked">同期整流チェックボックスフラグ</param>
        public override void UpdateCircuitPanel(string m1Tch, string m2Tch, string m3Tch, string m5Tch, bool isChecked)
        {
            // A null or empty saved value leaves that combo box as it is.
            if (!string.IsNullOrEmpty(m1Tch))
            {
                // The handler is detached while the list is replaced, so restoring a value runs no
                // module lookup and raises no ModuleChanged event.
                this._cmbModule1Temp.SelectedIndexChanged -= new System.EventHandler(this._cmbModule1Temp_SelectedIndexChanged);

                this._cmbModule1Temp.Items.Clear();
                // The restored list holds only the saved Tch, so no other value can be picked.
                this._cmbModule1Temp.Items.Add(m1Tch);
                this._cmbModule1Temp.SelectedIndex = 0;

                // The handler is attached again so later user changes are handled as usual.
                this._cmbModule1Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule1Temp_SelectedIndexChanged);
            }

            if (!string.IsNullOrEmpty(m2Tch))
            {
                this._cmbModule2Temp.SelectedIndexChanged -= new System.EventHandler(this._cmbModule2Temp_SelectedIndexChanged);

                this._cmbModule2Temp.Items.Clear();
                this._cmbModule2Temp.Items.Add(m2Tch);
                this._cmbModule2Temp.SelectedIndex = 0;

                this._cmbModule2Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule2Temp_SelectedIndexChanged);
            }

            // Both boxes are disabled, including one that received no saved value.
            this._cmbModule1Temp.Enabled = false;
            this._cmbModule1Temp.BackColor = System.Drawing.Color.LightGray;

            this._cmbModule2Temp.Enabled = false;
            this._cmbModule2Temp.BackColor = System.Drawing.Color.LightGray;

            // This can raise CheckedChanged, which updates forced Vf, the picture and the parent
            // view before the box is disabled.
            this._chkSynchronous.Checked = isChecked;
            this._chkSynchronous.Enabled = false;
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The base call also disposes the child controls added in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._tlpnlMain = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this._picModule5 = new System.Windows.Forms.PictureBox();
            this._picModule3 = new System.Windows.Forms.PictureBox();
            this._picModule4 = new System.Windows.Forms.PictureBox();
            this._picModule1 = new System.Windows.Forms.PictureBox();
            this._picModule2 = new System.Windows.Forms.PictureBox();
            this._picModule6 = new System.Windows.Forms.PictureBox();
            this._pnlModule1 = new System.Windows.Forms.Panel();
            this._cmbModule1Temp = new System.Windows.Forms.ComboBox();
            this._chkSynchronous = new System.Windows.Forms.CheckBox();
            this._lblTempData1 = new System.Windows.Forms.Label();
            this._ucModule1DataSheet = new DataSheetCtrl();
            this._btnSelectModule1 = new System.Windows.Forms.Button();
            this._lblModule1Name = new System.Windows.Forms.Label();
            this._lblModule1PValue = new System.Windows.Forms.Label();
            this._pnlModule2 = new System.Windows.Forms.Panel();
            this._cmbModule2Temp = new System.Windows.Forms.ComboBox();
            this._lblTempData2 = new System.Windows.Forms.Label();
            this._ucModule2DataSheet = new DataSheetCtrl();
            this._lblModule2PValue = new System.Windows.Forms.Label();
            this._btnSelectModule2 = new System.Windows.Forms.Button();
            this._lblModule2Name = new System.Windows.Forms.Label();
            this._picCircuit = new System.Windows.Forms.PictureBox();
            this._pnlTop = new System.Windows.Forms.Panel();
            this._pnlMain = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._tlpnlMain.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picModule5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule6)).BeginInit();
            this._pnlModule1.SuspendLayout();
            this._pnlModule2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picCircuit)).BeginInit();
            this._pnlTop.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tlpnlMain
            // 
            this._tlpnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tlpnlMain.ColumnCount = 1;
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpnlMain.Controls.Add(this.panel2, 0, 1);
            this._tlpnlMain.Controls.Add(this._pnlTop, 0, 0);
            this._tlpnlMain.Location = new System.Drawing.Point(0, 0);
            this._tlpnlMain.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this._tlpnlMain.Name = "_tlpnlMain";
            this._tlpnlMain.RowCount = 1;
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tlpnlMain.Size = new System.Drawing.Size(640, 303);
            this._tlpnlMain.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._picModule5);
            this.panel2.Controls.Add(this._picModule3);
            this.panel2.Controls.Add(this._picModule4);
            this.panel2.Controls.Add(this._picModule1);
            this.panel2.Controls.Add(this._picModule2);
            this.panel2.Controls.Add(this._picModule6);
            this.panel2.Controls.Add(this._pnlModule1);
            this.panel2.Controls.Add(this._pnlModule2);
            this.panel2.Controls.Add(this._picCircuit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(634, 297);
            this.panel2.TabIndex = 2;
            // 
            // _picModule5
            // 
            this._picModule5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this._picModule5.BackColor = System.Drawing.Color.Transparent;
            this._picModule5.Location = new System.Drawing.Point(453, 37);
            this._picModule5.Name = "_picModule5";
            this._picModule5.Size = new System.Drawing.Size(77, 66);
            this._picModule5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule5.TabIndex = 17;
            this._picModule5.TabStop = false;
            // 
            // _picModule3
            // 
            this._picModule3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._picModule3.BackColor = System.Drawing.Color.Transparent;
            this._picModule3.Location = new System.Drawing.Point(356, 37);
            this._picModule3.Name = "_picModule3";
            this._picModule3.Size = new System.Drawing.Size(77, 66);
            this._picModule3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule3.TabIndex = 15;
            this._picModule3.TabStop = false;
            // 
            // _picModule4
            // 
            this._picModule4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._picModule4.BackColor = System.Drawing.Color.Transparent;
            this._picModule4.Location = new System.Drawing.Point(356, 167);
            this._picModule4.Name = "_picModule4";
            this._picModule4.Size = new System.Drawing.Size(77, 66);
            this._picModule4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule4.TabIndex = 16;
            this._picModule4.TabStop = false;
            // 
            // _picModule1
            // 
            this._picModule1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._picModule1.BackColor = System.Drawing.Color.Transparent;
            this._picModule1.Location = new System.Drawing.Point(257, 37);
            this._picModule1.Name = "_picModule1";
            this._picModule1.Size = new System.Drawing.Size(77, 66);
            this._picModule1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule1.TabIndex = 13;
            this._picModule1.TabStop = false;
            // 
            // _picModule2
            // 
            this._picModule2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._picModule2.BackColor = System.Drawing.Color.Transparent;
            this._picModule2.Location = new System.Drawing.Point(257, 167);
            this._picModule2.Name = "_picModule2";
            this._picModule2.Size = new System.Drawing.Size(77, 66);
            this._picModule2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule2.TabIndex = 14;
            this._picModule2.TabStop = false;
            // 
            // _picModule6
            // 
            this._picModule6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._picModule6.BackColor = System.Drawing.Color.Transparent;
            this._picModule6.Location = new System.Drawing.Point(453, 167);
            this._picModule6.Name = "_picModule6";
            this._picModule6.Size = new System.Drawing.Size(77, 66);
            this._picModule6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule6.TabIndex = 18;
            this._picModule6.TabStop = false;
            // 
            // _pnlModule1
            // 
            this._pnlModule1.AutoSize = true;
            this._pnlModule1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlModule1.Controls.Add(this._cmbModule1Temp);
            this._pnlModule1.Controls.Add(this._chkSynchronous);
            this._pnlModule1.Controls.Add(this._lblTempData1);
            this._pnlModule1.Controls.Add(this._ucModule1DataSheet);
            this._pnlModule1.Controls.Add(this._btnSelectModule1);
            this._pnlModule1.Controls.Add(this._lblModule1Name);
            this._pnlModule1.Controls.Add(this._lblModule1PValue);
            this._pnlModule1.Location = new System.Drawing.Point(0, 0);
            this._pnlModule1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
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
            // _chkSynchronous
            // 
            this._chkSynchronous.AutoSize = true;
            this._chkSynchronous.Location = new System.Drawing.Point(6, 106);
            this._chkSynchronous.Name = "_chkSynchronous";
            this._chkSynchronous.Size = new System.Drawing.Size(145, 22);
            this._chkSynchronous.TabIndex = 11;
            this._chkSynchronous.Text = "chkSynchronous";
            this._chkSynchronous.UseVisualStyleBackColor = true;
            this._chkSynchronous.CheckedChanged += new System.EventHandler(this._chkSynchronous_CheckedChanged);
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
            this._ucModule1DataSheet.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._ucModule1DataSheet.Location = new System.Drawing.Point(0, 0);
            this._ucModule1DataSheet.Margin = new System.Windows.Forms.Padding(0);
            this._ucModule1DataSheet.Name = "_ucModule1DataSheet";
            this._ucModule1DataSheet.Size = new System.Drawing.Size(158, 55);
            this._ucModule1DataSheet.TabIndex = 2;
            this._ucModule1DataSheet.OpenEnDataSheetLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenEnDataSheetLinkLabelClick);
            this._ucModule1DataSheet.OpenJaDataSheetLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenJaDataSheetLinkLabelClick);
            this._ucModule1DataSheet.OpenEnAppNoteLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenEnAppNoteLinkLabelClick);
            this._ucModule1DataSheet.OpenJaAppNoteLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenJaAppNoteLinkLabelClick);
            // 
            // _btnSelectModule1
            // 
            this._btnSelectModule1.Location = new System.Drawing.Point(3, 55);
            this._btnSelectModule1.Margin = new System.Windows.Forms.Padding(0);
            this._btnSelectModule1.Name = "_btnSelectModule1";
            this._btnSelectModule1.Size = new System.Drawing.Size(167, 25);
            this._btnSelectModule1.TabIndex = 1;
            this._btnSelectModule1.Text = "btnSelectModule1";
            this._btnSelectModule1.UseVisualStyleBackColor = true;
            this._btnSelectModule1.Click += new System.EventHandler(this.SelectModule1Button_Click);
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
            this._pnlModule2.Location = new System.Drawing.Point(0, 131);
            this._pnlModule2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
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
            this._ucModule2DataSheet.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._ucModule2DataSheet.Location = new System.Drawing.Point(0, 0);
            this._ucModule2DataSheet.Margin = new System.Windows.Forms.Padding(0);
            this._ucModule2DataSheet.Name = "_ucModule2DataSheet";
            this._ucModule2DataSheet.Size = new System.Drawing.Size(158, 55);
            this._ucModule2DataSheet.TabIndex = 6;
            this._ucModule2DataSheet.OpenEnDataSheetLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenEnDataSheetLinkLabelClick);
            this._ucModule2DataSheet.OpenJaDataSheetLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenJaDataSheetLinkLabelClick);
            this._ucModule2DataSheet.OpenEnAppNoteLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenEnAppNoteLinkLabelClick);
            this._ucModule2DataSheet.OpenJaAppNoteLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenJaAppNoteLinkLabelClick);
            // 
            // _lblModule2PValue
            // 
            this._lblModule2PValue.Location = new System.Drawing.Point(0, 29);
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
            // _picCircuit
            // 
            this._picCircuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._picCircuit.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.MotorLockCircuit;
            this._picCircuit.Location = new System.Drawing.Point(149, 0);
            this._picCircuit.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this._picCircuit.Name = "_picCircuit";
            this._picCircuit.Size = new System.Drawing.Size(486, 268);
            this._picCircuit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picCircuit.TabIndex = 0;
            this._picCircuit.TabStop = false;
            this._picCircuit.Click += new System.EventHandler(this.CircuitPictureBox_Click);
            // 
            // _pnlTop
            // 
            this._pnlTop.AutoScroll = true;
            this._pnlTop.AutoSize = true;
            this._pnlTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlTop.Controls.Add(this._pnlMain);
            this._pnlTop.Location = new System.Drawing.Point(0, 0);
            this._pnlTop.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this._pnlTop.Name = "_pnlTop";
            this._pnlTop.Size = new System.Drawing.Size(0, 0);
            this._pnlTop.TabIndex = 1;
            // 
            // _pnlMain
            // 
            this._pnlMain.AutoSize = true;
            this._pnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlMain.Location = new System.Drawing.Point(0, 0);
            this._pnlMain.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this._pnlMain.Name = "_pnlMain";
            this._pnlMain.Size = new System.Drawing.Size(0, 0);
            this._pnlMain.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this._tlpnlMain, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 303F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(640, 303);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // MotorLockCircuitCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MotorLockCircuitCtrl";
            this.Size = new System.Drawing.Size(646, 306);
            this._tlpnlMain.ResumeLayout(false);
            this._tlpnlMain.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picModule5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule6)).EndInit();
            this._pnlModule1.ResumeLayout(false);
            this._pnlModule1.PerformLayout();
            this._pnlModule2.ResumeLayout(false);
            this._pnlModule2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picCircuit)).EndInit();
            this._pnlTop.ResumeLayout(false);
            this._pnlTop.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TableLayoutPanel _tlpnlMain;
        private System.Windows.Forms.Panel _pnlTop;
        private System.Windows.Forms.Panel _pnlMain;
        /// <summary>
        /// The six symbol pictures are placed here by the designer. The constructor then moves them
        /// into _picCircuit.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel _pnlModule2;
        private System.Windows.Forms.ComboBox _cmbModule2Temp;
        private System.Windows.Forms.Label _lblTempData2;
        private DataSheetCtrl _ucModule2DataSheet;
        private System.Windows.Forms.Label _lblModule2PValue;
        private System.Windows.Forms.Button _btnSelectModule2;
        private System.Windows.Forms.Label _lblModule2Name;
        private System.Windows.Forms.PictureBox _picModule6;
        private System.Windows.Forms.Panel _pnlModule1;
        /// <summary>
        /// A DropDownList, so its text always matches one of its items. The upper Tch value is read
        /// from here.
        /// </summary>
        private System.Windows.Forms.ComboBox _cmbModule1Temp;
        /// <summary>
        /// Public, so code outside the control can read and change the synchronous state directly,
        /// and that raises the same CheckedChanged handler.
        /// </summary>
        public System.Windows.Forms.CheckBox _chkSynchronous;
        private System.Windows.Forms.Label _lblTempData1;
        private DataSheetCtrl _ucModule1DataSheet;
        private System.Windows.Forms.Label _lblModule1PValue;
        private System.Windows.Forms.Button _btnSelectModule1;
        private System.Windows.Forms.Label _lblModule1Name;
        private System.Windows.Forms.PictureBox _picModule5;
        private System.Windows.Forms.PictureBox _picModule4;
        private System.Windows.Forms.PictureBox _picModule3;
        private System.Windows.Forms.PictureBox _picModule2;
        private System.Windows.Forms.PictureBox _picModule1;
        /// <summary>
        /// After construction it shows the circuit image and holds the six symbol pictures. A click
        /// on it is forwarded through OnImageClick.
        /// </summary>
        private System.Windows.Forms.PictureBox _picCircuit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        #endregion

    }

}
