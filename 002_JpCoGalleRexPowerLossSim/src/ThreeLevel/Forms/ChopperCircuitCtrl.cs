/*
 * A WinForms user control that shows a boost or buck chopper circuit with two module slots, backed
 * by a ChopperCircuitEntity. Setting a slot's module name looks the module up with
 * ModuleData.FindModule using that slot's current Tch text, stores it on the entity, refreshes
 * that slot's panel and the circuit picture, and raises OnModuleChanged for each slot whose module
 * changed. The constructor hands the entity two delegates that fill the Tch combo boxes; module
 * 2's list reuses the DuplicatedModules list that only module 1's fill refreshes. Picking another
 * Tch reloads that slot's module through SetModule. The synchronous rectification checkbox drives
 * module 1's UseVfForced, the element symbols and the parent form's view. UpdateCircuitPanel
 * writes restored Tch values and the checkbox state with the combo handlers detached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// 昇圧チョッパ、降圧チョッパ回路を扱うユーザ コントロールを表すクラスです。
    /// </summary>
    public class ChopperCircuitCtrl : CircuitCtrl
    {
        /// <summary>
        /// Backing field for Circuit; stays null only until the constructor assigns the entity,
        /// which is why UpdateModule1 and UpdateModule2 check for null.
        /// </summary>
        private ChopperCircuitEntity _circuit;
        /// <summary>
        /// Text for the P value labels; the setters store an empty string in place of null.
        /// </summary>
        private string _module1PValue;
        private string _module2PValue;

        /// <summary>
        /// <see cref="ChopperCircuitCtrl"/> クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public ChopperCircuitCtrl()
        {
            this.InitializeComponent();
            // Runs while Circuit is still null: the field starts as null, "" differs from null, so
            // the setter stores "" and calls UpdateModule1, which returns early.
            this.Module1PValue = string.Empty;
            this.Module2PValue = string.Empty;

            // Tch combos start disabled and grey; FillTempComboBox turns one on only when it holds
            // more than one Tch. The checkbox stays hidden until module 1 is a MOSFET.
            this._lblTempData1.Text = Resources.CircuitCtrl_lblTempData;
            this._cmbModule1Temp.Enabled = false;
            this._cmbModule1Temp.BackColor = Color.LightGray;
            this._chkSynchronous.Text = Resources.CircuitCtrl_chkSynchronousRectifier;
            this._chkSynchronous.Visible = false;
            this._lblTempData2.Text = Resources.CircuitCtrl_lblTempData;
            this._cmbModule2Temp.Enabled = false;
            this._cmbModule2Temp.BackColor = Color.LightGray;

            // Assigning through the property rejects null and refreshes at once, before the Tch
            // delegates below are hooked up.
            this.Circuit = new ChopperCircuitEntity(this.ModulationType);
            // Delegates the entity can call to fill each slot's Tch combo box for a given module.
            this.Circuit.UpdateModule1TempComboBox = this.UpdateTempComboBoxForModule1;
            this.Circuit.UpdateModule2TempComboBox = this.UpdateTempComboBoxForModule2;

            // 素子シンボルの背景に回路図を透過させるため、親を回路図の PictureBox に切り替え
            this._picCircuit.Controls.Add(this._picModule1);
            this._picCircuit.Controls.Add(this._picModule2);
            // Once the symbols are children of _picCircuit, their Location is relative to it, so
            // the X offset is removed; e.g. _picModule1 at (356,37) with _picCircuit at (149,0)
            // becomes (207,37). Y is kept because _picCircuit sits at Y 0.
            foreach (PictureBox modulePicBox in this._picCircuit.Controls)
            {
                modulePicBox.Location = new Point(
                    modulePicBox.Location.X - this._picCircuit.Location.X,
                    modulePicBox.Location.Y);
            }

            // Refreshes again now that the delegates and reparented symbols are in place.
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
                // The control always needs an entity; each assignment redraws both slots and the
                // picture.
                if (value == null)
                {
                    throw new ArgumentNullException("Circuit");
                }

                this._circuit = value;
                this.UpdateByCircuit();
            }
        }

        /// <summary>
        /// モジュール1の型名を取得または設定します。
        /// </summary>
        public string Module1Name
        {
            get
            {
                // No module in slot 1 reads as an empty name.
                return (this.Circuit.Module1 == null) ? string.Empty : this.Circuit.Module1.Name;
            }

            set
            {
                // A disabled slot ignores the new name without raising any event.
                if (!this.Circuit.Module1Enabled)
                {
                    return;
                }

                if (value == null)
                {
                    value = string.Empty;
                }

                // Null and empty are treated alike, and setting the current name again does
                // nothing.
                if (value == this.Module1Name)
                {
                    return;
                }

                // Module 2's name is read before and after, so a second change event fires only if
                // setting module 1 also changed what slot 2 reports.
                string old = this.Module2Name;

                if (value != string.Empty)
                {
                    // The lookup pairs the name with the Tch text currently in slot 1's combo box.
                    ModuleEntity module = ModuleData.FindModule(value, this.Module1TchValue);
                    this.Circuit.SetModule1(module);

                    // 同期整流用チェックボックスは MOSFET のときだけ表示
                    this._chkSynchronous.Visible = (module.SwitchingElement == SwitchingElement.MOSFET);
                    // Forced Vf applies only to a MOSFET with synchronous rectification off: a
                    // MOSFET with the box unchecked gives true, and any other element gives false
                    // because the box is hidden.
                    this._circuit.Module1.UseVfForced = this._chkSynchronous.Visible && !this._chkSynchronous.Checked;
                }
                else
                {
                    this.Circuit.SetModule1(null);
                }

                // Module 2's panel is refreshed too, since its enabled state and module are read
                // from the entity after module 1 changes.
                this.UpdateModule1();
                this.UpdateModule2();
                this.UpdateCircuitImage();

                // Moduleの変更をView(TwoLevelDesignForm)に通知
                this.OnModuleChanged(new ModuleEventArgs(1));
                if (this.Module2Name != old)
                {
                    this.OnModuleChanged(new ModuleEventArgs(2));
                }
            }
        }

        /// <summary>
        /// モジュール2の型名を取得または設定します。
        /// </summary>
        public string Module2Name
        {
            get
            {
                return (this.Circuit.Module2 == null) ? string.Empty : this.Circuit.Module2.Name;
            }

            set
            {
                // Same guards as Module1Name: disabled slot, null folded to empty, unchanged name.
                if (!this.Circuit.Module2Enabled)
                {
                    return;
                }

                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this.Module2Name)
                {
                    return;
                }

                // An empty name clears slot 2; otherwise the module is looked up with slot 2's Tch
                // text.
                this.Circuit.SetModule2((value != string.Empty) ? ModuleData.FindModule(value, this.Module2TchValue) : null);

                this.UpdateModule2();
                this.UpdateCircuitImage();

                // Moduleの変更をView(TwoLevelDesignForm)に通知
                this.OnModuleChanged(new ModuleEventArgs(2));
            }
        }

        /// <summary>
        /// モジュール1のTch値を取得または設定します。
        /// </summary>
        public string Module1TchValue
        {
            // A null Text reads as empty, so callers always get a string.
            get { return this._cmbModule1Temp.Text ?? string.Empty; }
            // コンボボックスを書き換えてSelectedIndexChangedイベントを発生させる
            set { this._cmbModule1Temp.Text = value; }
        }

        /// <summary>
        /// モジュール2のTch値を取得または設定します。
        /// </summary>
        public string Module2TchValue
        {
            get { return this._cmbModule2Temp.Text ?? string.Empty; }
            // Like module 1, writing Text goes through the combo box, so a change can fire its
            // SelectedIndexChanged handler and reload module 2.
            set { this._cmbModule2Temp.Text = value; }
        }

        /// <summary>
        /// モジュール1のP値を取得または設定をします。
        /// </summary>
        public string Module1PValue
        {
            get
            {
                return this._module1PValue;
            }

            set
            {
                // Null and empty count as the same value; only a real change refreshes the labels.
                // E.g. going from "" to null does nothing.
                if ((value ?? string.Empty) == this._module1PValue)
                {
                    return;
                }

                this._module1PValue = value ?? string.Empty;
                this.UpdateModule1();
            }
        }

        /// <summary>
        /// モジュール2のP値を取得または設定をします。
        /// </summary>
        public string Module2PValue
        {
            get
            {
                return this._module2PValue;
            }

            set
            {
                if ((value ?? string.Empty) == this._module2PValue)
                {
                    return;
                }

                this._module2PValue = value ?? string.Empty;
                this.UpdateModule2();
            }
        }

        #region イベントハンドラ

        /// <summary>
        /// 回路の画像がクリックされたときに発生します。
        /// </summary>
        private void CircuitPictureBox_Click(object sender, EventArgs e)
        {
            // Hands the click to the base class unchanged.
            this.OnImageClick();
        }

        /// <summary>
        /// モジュール1の[モジュールを選択する…]ボタンのクリックイベントのイベントハンドラです。
        /// </summary>
        public void SelectModule1Button_Click(object sender, EventArgs e)
        {
            // ChopperCircuitEntity.SetModule1 が受け付けるチョッパ向けの外形
            var args = new ModuleSelectEventArgs(1);
            // Slot 1 accepts a wider set of shapes than slot 2, which only takes 1in1 types.
            args.AllowOneInOneSegment = true;
            args.AllowTwoInOneSegment = true;
            args.AllowChopperDSeparateSegment = true;
            args.AllowFourInOneWithOneChopperSegment = true;
            args.AllowFourInOneWithTwoChopperSegment = true;
            args.AllowSevenInOneSegment = true;
            args.AllowCIBSegment = true;
            // The base class raises the selection request with these flags and the slot number.
            this.OnSelectModuleButtonClick(args);
        }

        /// <summary>
        /// モジュール2の[モジュールを選択する…]ボタンのクリックイベントのイベントハンドラです。
        /// </summary>
        public void SelectModule2Button_Click(object sender, EventArgs e)
        {
            // モジュール1が1in1のときだけ選択でき、1in1と1in1(D)を受け付ける
            var args = new ModuleSelectEventArgs(2);
            args.AllowOneInOneSegment = true;
            args.AllowOneInOneDiodeSegment = true;
            this.OnSelectModuleButtonClick(args);
        }

        /// <summary>
        /// モジュール1のTchコンボボックスで、選択インデックスが変更されたときに発生します。
        /// </summary>
        private void _cmbModule1Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads module 1 under its current name with the newly picked Tch, then tells the
            // view that slot 1 changed.
            var cmb = (ComboBox)sender;
            ModuleEntity module = ModuleData.FindModule(this.Module1Name, cmb.Text);
            SetModule(module, 1);

            // モジュール温度の変更をView(TwoLevelDesignForm)に通知
            this.OnModuleChanged(new ModuleEventArgs(1));
        }

        /// <summary>
        /// モジュール2のTchコンボボックスで、選択インデックスが変更されたときに発生します。
        /// </summary>
        private void _cmbModule2Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no module 2 there is nothing to reload, so no lookup and no event.
            if (string.IsNullOrEmpty(this.Module2Name))
            {
                return;
            }

            var cmb = (ComboBox)sender;
            ModuleEntity module = ModuleData.FindModule(this.Module2Name, cmb.Text);
            SetModule(module, 2);
            this.OnModuleChanged(new ModuleEventArgs(2));
        }

        /// <summary>
        /// 同期整流チェックボックスでチェック状態が変更されたときに発生します。
        /// </summary>
        private void _chkSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            // 同期整流では強制Vfを使わない
            if (_circuit.Module1 != null)
            {
                // Checked means synchronous rectification, so forced Vf is turned off; unchecked
                // turns it back on. Same rule as when module 1 is set.
                _circuit.Module1.UseVfForced = !this._chkSynchronous.Checked;
            }

            // Redraws so element 2 switches between the normal and synchronous MOSFET symbol.
            this.UpdateCircuitImage();

            // The control must sit on a TwoLevelDesignForm; the cast throws InvalidCastException
            // on any other parent form.
            var parent = (TwoLevelDesignForm)this.ParentForm;
            parent.View.IsComplementalOrSynchronous = this._chkSynchronous.Checked;

            // コンボボックス更新時と同様に、計算結果をクリア
            if (_chkSynchronous.Enabled == true)
            {
                // Only an enabled checkbox clears the results; the box UpdateCircuitPanel leaves
                // disabled does not.
                parent.View.CancelSimulate();
            }
        }

        /// <summary>
        /// Tch用コンボボックスの描画イベントのイベントハンドラです。
        /// </summary>
        private void _cmbModuleTemp_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            var cmb = (ComboBox)sender;
            // Index -1 means the edit area is drawn with no item, so the combo's own Text is
            // shown.
            var txt = e.Index > -1 ? cmb.Items[e.Index].ToString() : cmb.Text;
            using (var charBrush = new SolidBrush(e.ForeColor))
            {
                // Centres the text vertically: a 15-pixel row with text 13 pixels high gives an
                // offset of 1.
                var y = (e.Bounds.Height - e.Graphics.MeasureString(txt, cmb.Font).Height) / 2;
                e.Graphics.DrawString(txt, cmb.Font, charBrush, e.Bounds.X, e.Bounds.Y + y);
            }
        }

        private void Module1DataSheetCtrl_OpenEnDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            // Each data sheet and app note link passes its slot number and a language code, "en"
            // or "ja", to the base class.
            this.OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "en"));
        }

        private void Module1DataSheetCtrl_OpenJaDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            this.OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "ja"));
        }

        private void Module2DataSheetCtrl_OpenEnDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            this.OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "en"));
        }

        private void Module2DataSheetCtrl_OpenJaDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            this.OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "ja"));
        }

        private void Module1DataSheetCtrl_OpenEnAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            this.OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "en"));
        }

        private void Module1DataSheetCtrl_OpenJaAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            this.OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "ja"));
        }

        private void Module2DataSheetCtrl_OpenEnAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            this.OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "en"));
        }

        private void Module2DataSheetCtrl_OpenJaAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            this.OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "ja"));
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 回路の設定を更新します。
        /// </summary>
        protected override void UpdateByCircuit()
        {
            // Copies the control's modulation into the entity before redrawing, so the entity and
            // the pictures use the same mode.
            this.Circuit.ModulationType = this.ModulationType;
            this.UpdateModule1();
            this.UpdateModule2();
            this.UpdateCircuitImage();
        }

        /// <summary>
        /// モジュール1のコントロールを更新します。
        /// </summary>
        private void UpdateModule1()
        {
            // Guard needed while the constructor runs, before the entity is assigned.
            if (this.Circuit == null)
            {
                return;
            }

            // Panel enablement, name, P value, data sheet links and select button are all
            // refreshed from the entity's current slot 1 state.
            this.UpdateModulePanel(this._pnlModule1, this.Circuit.Module1Enabled);
            this.UpdateModuleNameLabel(this._lblModule1Name, this.Circuit.Module1, true);
            this.UpdateModulePValueLabel(this._lblModule1PValue, this.Module1PValue);
            this.UpdateModuleDataSheetCtrl(this._ucModule1DataSheet, this.Circuit.Module1);
            this.UpdateSelectModuleButton(this._btnSelectModule1, this.Circuit.Module1);
        }

        /// <summary>
        /// モジュール2のコントロールを更新します。
        /// </summary>
        private void UpdateModule2()
        {
            if (this.Circuit == null)
            {
                return;
            }

            // Same refresh as slot 1, driven by the entity's slot 2 state.
            this.UpdateModulePanel(this._pnlModule2, this.Circuit.Module2Enabled);
            this.UpdateModuleNameLabel(this._lblModule2Name, this.Circuit.Module2, true);
            this.UpdateModulePValueLabel(this._lblModule2PValue, this.Module2PValue);
            this.UpdateModuleDataSheetCtrl(this._ucModule2DataSheet, this.Circuit.Module2);
            this.UpdateSelectModuleButton(this._btnSelectModule2, this.Circuit.Module2);
        }

        /// <summary>
        /// モジュール1のTchコンボボックスを、同じ型名のモジュールのTchで埋めます。
        /// </summary>
        public void UpdateTempComboBoxForModule1(ModuleEntity module)
        {
            // Only this fill refreshes DuplicatedModules, so filling slot 2 before slot 1 would
            // use whatever list was last stored.
            this.DuplicatedModules = this.GetDuplicatedModules();
            this.FillTempComboBox(this._cmbModule1Temp, module);
        }

        /// <summary>
        /// モジュール2のTchコンボボックスを、同じ型名のモジュールのTchで埋めます。
        /// モジュール1で取得した重複モジュール一覧を使います。
        /// </summary>
        public void UpdateTempComboBoxForModule2(ModuleEntity module)
        {
            this.FillTempComboBox(this._cmbModule2Temp, module);
        }

        /// <summary>
        /// Tchコンボボックスを埋めます。先頭はモジュール自身のTch。選択肢が一つなら無効にします。
        /// </summary>
        private void FillTempComboBox(ComboBox cmb, ModuleEntity module)
        {
            // After the clear, selecting index 0 changes the selection and raises
            // SelectedIndexChanged, so the slot's handler reloads the module with this Tch.
            cmb.Items.Clear();
            cmb.Items.Add(module.BaseInfo.TchValue);
            cmb.SelectedItem = cmb.Items[0];

            // Adds the Tch of every listed module with the same name. E.g. one match gives two
            // items and an enabled white box; no match leaves one item and a disabled grey box.
            foreach (var m in this.DuplicatedModules)
            {
                if (module.Name == m.Name)
                {
                    cmb.Items.Add(m.BaseInfo.TchValue);
                }
            }

            cmb.Enabled = cmb.Items.Count != 1;
            cmb.BackColor = cmb.Enabled ? Color.White : Color.LightGray;
        }

        /// <summary>
        /// 使用中のモジュールのTchコンボボックスを作り直します。モジュール1が先です。
        /// </summary>
        public void UpdateUsingTempList()
        {
            // Slot 1 goes first so slot 2's fill sees the refreshed duplicate list; empty slots
            // are skipped.
            if (this.Circuit.Module1 != null)
            {
                this.UpdateTempComboBoxForModule1(this.Circuit.Module1);
            }

            if (this.Circuit.Module2 != null)
            {
                this.UpdateTempComboBoxForModule2(this.Circuit.Module2);
            }
        }

        /// <summary>
        /// 回路の画像を更新します。
        /// </summary>
        private void UpdateCircuitImage()
        {
            // Only Boost uses the boost pictures; every other modulation uses the down/motor-lock
            // ones.
            bool isBoost = (this.ModulationType == ModulationType.Boost);
            Bitmap bmp = null;
            // Any other Mode leaves bmp null, which clears the picture; CircuitView does not touch
            // the element symbols.
            switch (this.Mode)
            {
                case CircuitControlMode.CircuitView:
                    bmp = isBoost ? Resources.ChopperCircuit_Boost : Resources.ChopperCircuit_Down_Motor;
                    break;

                case CircuitControlMode.ModuleSelect:
                case CircuitControlMode.ModuleView:
                    // With no module, default(ModuleSegment) is 0, the NotSet picture. 1in1 and
                    // 1in1 diode share picture 10; every other shape, e.g. TwoInOne or SevenInOne,
                    // uses picture 20.
                    ModuleSegment segment = (Circuit.Module1 != null) ? Circuit.Module1.Segment : default(ModuleSegment);
                    switch (segment)
                    {
                        case ModuleSegment.OneInOne:
                        case ModuleSegment.OneInOneDiode:
                            bmp = isBoost ? Resources.ChopperBoostImage_10 : Resources.ChopperDownMotorLockImage_10;
                            break;
                        case ModuleSegment.NotSet:
                            bmp = isBoost ? Resources.ChopperBoostImage_00 : Resources.ChopperDownMotorLockImage_00;
                            break;
                        default:
                            bmp = isBoost ? Resources.ChopperBoostImage_20 : Resources.ChopperDownMotorLockImage_20;
                            break;
                    }

                    // With no module, default(SwitchingElement) is 0, which falls to IGBT symbols.
                    SwitchingElement sw = (Circuit.Module1 != null) ? Circuit.Module1.SwitchingElement : default(SwitchingElement);
                    ChangeElementImage(sw, isBoost);
                    break;
            }

            this._picCircuit.Image = bmp;
        }

        /// <summary>
        /// スイッチング素子と昇圧/降圧に合わせて回路図のシンボルを変更する。
        /// 同期整流時の MOSFET は素子2のシンボルを同期整流用にする。
        /// </summary>
        private void ChangeElementImage(SwitchingElement switchingElement, bool isBoost)
        {
            Bitmap img1;
            Bitmap img2;
            switch (switchingElement)
            {
                case SwitchingElement.MOSFET:
                    img1 = isBoost ? Resources.MOSFET1Boost : Resources.MOSFET1Down;
                    // Only element 2 gets a synchronous symbol; element 1 is the same with or
                    // without it.
                    if (this._chkSynchronous.Checked)
                    {
                        img2 = isBoost ? Resources.MOSFETS2Boost : Resources.MOSFETS2Down;
                    }
                    else
                    {
                        img2 = isBoost ? Resources.MOSFET2Boost : Resources.MOSFET2Down;
                    }
                    break;
                case SwitchingElement.RCIGBT:
                    img1 = isBoost ? Resources.RCIGBT1Boost : Resources.RCIGBT1Down;
                    img2 = isBoost ? Resources.RCIGBT2Boost : Resources.RCIGBT2Down;
                    break;
                // IGBT と不明な素子は IGBT のシンボル
                default:
                    img1 = isBoost ? Resources.IGBT1Boost : Resources.IGBT1Down;
                    img2 = isBoost ? Resources.IGBT2Boost : Resources.IGBT2Down;
                    break;
            }

            // White is made transparent so the circuit picture behind these child picture boxes
            // shows through the symbols.
            img1.MakeTransparent(Color.White);
            img2.MakeTransparent(Color.White);
            this._picModule1.Image = img1;
            this._picModule2.Image = img2;
        }

        #endregion

        /// <summary>
        /// Numbered slot access for the base class; numbers other than 1 and 2 read as empty.
        /// </summary>
        public override string GetModuleName(int number)
        {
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

        /// <summary>
        /// Goes through the name properties, so their rules apply, and numbers other than 1 and 2
        /// are ignored.
        /// </summary>
        public override void SetModuleName(int number, string name)
        {
            switch (number)
            {
                case 1: this.Module1Name = name; break;
                case 2: this.Module2Name = name; break;
            }
        }

        /// <summary>
        /// Writing the Tch text can fire the combo's handler and reload that slot's module.
        /// </summary>
        public override void SetModuleTchValue(int number, string value)
        {
            switch (number)
            {
                case 1: this.Module1TchValue = value; break;
                case 2: this.Module2TchValue = value; break;
            }
        }

        #region 損失計算結果からの回路復元

        /// <summary>
        /// 取り込んだTchと同期整流の状態を回路パネルに上書きする。
        /// 復元中にモジュールを読み直さないよう、コンボボックスのイベントを外して書き換える。
        /// </summary>
        /// <param name="m1Tch">モジュール1のtch</param>
        /// <param name="m2Tch">モジュール2のtch</param>
        /// <param name="m3Tch">使用しない</param>
        /// <param name="m5Tch">使用しない</param>
        /// <param name="isChecked">同期整流チェックボックスフラグ</param>
        public override void UpdateCircuitPanel(string m1Tch, string m2Tch, string m3Tch, string m5Tch, bool isChecked)
        {
            // An empty or null Tch leaves that combo as it was. The handler is detached while the
            // single restored item is selected, so no module is reloaded and no change event
            // fires.
            if (!string.IsNullOrEmpty(m1Tch))
            {
                this._cmbModule1Temp.SelectedIndexChanged -= this._cmbModule1Temp_SelectedIndexChanged;
                this._cmbModule1Temp.Items.Clear();
                this._cmbModule1Temp.Items.Add(m1Tch);
                this._cmbModule1Temp.SelectedIndex = 0;
                this._cmbModule1Temp.SelectedIndexChanged += this._cmbModule1Temp_SelectedIndexChanged;
            }

            if (!string.IsNullOrEmpty(m2Tch))
            {
                this._cmbModule2Temp.SelectedIndexChanged -= this._cmbModule2Temp_SelectedIndexChanged;
                this._cmbModule2Temp.Items.Clear();
                this._cmbModule2Temp.Items.Add(m2Tch);
                this._cmbModule2Temp.SelectedIndex = 0;
                this._cmbModule2Temp.SelectedIndexChanged += this._cmbModule2Temp_SelectedIndexChanged;
            }

            // Both combos end up locked whether or not a value was given, so a restored panel
            // cannot change Tch.
            this._cmbModule1Temp.Enabled = false;
            this._cmbModule1Temp.BackColor = Color.LightGray;
            this._cmbModule2Temp.Enabled = false;
            this._cmbModule2Temp.BackColor = Color.LightGray;

            // Checked is set before Enabled is turned off, so CheckedChanged runs with the box
            // still in its earlier enabled state.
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
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit Dispose, then lets the base release
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this._tlpnlMain = new TableLayoutPanel();
            this.panel2 = new Panel();
            this._picModule1 = new PictureBox();
            this._picModule2 = new PictureBox();
            this._pnlModule1 = new Panel();
            this._cmbModule1Temp = new ComboBox();
            this._chkSynchronous = new CheckBox();
            this._lblTempData1 = new Label();
            this._ucModule1DataSheet = new DataSheetCtrl();
            this._btnSelectModule1 = new Button();
            this._lblModule1Name = new Label();
            this._lblModule1PValue = new Label();
            this._pnlModule2 = new Panel();
            this._cmbModule2Temp = new ComboBox();
            this._lblTempData2 = new Label();
            this._ucModule2DataSheet = new DataSheetCtrl();
            this._lblModule2PValue = new Label();
            this._btnSelectModule2 = new Button();
            this._lblModule2Name = new Label();
            this._picCircuit = new PictureBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this._tlpnlMain.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picModule1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule2)).BeginInit();
            this._pnlModule1.SuspendLayout();
            this._pnlModule2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picCircuit)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // _tlpnlMain
            //
            this._tlpnlMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._tlpnlMain.ColumnCount = 1;
            this._tlpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._tlpnlMain.Controls.Add(this.panel2, 0, 0);
            this._tlpnlMain.Location = new Point(0, 0);
            this._tlpnlMain.Margin = new Padding(0);
            this._tlpnlMain.Name = "_tlpnlMain";
            this._tlpnlMain.RowCount = 1;
            this._tlpnlMain.RowStyles.Add(new RowStyle());
            this._tlpnlMain.Size = new Size(640, 303);
            this._tlpnlMain.TabIndex = 3;
            //
            // panel2
            //
            this.panel2.Controls.Add(this._picModule1);
            this.panel2.Controls.Add(this._picModule2);
            this.panel2.Controls.Add(this._pnlModule1);
            this.panel2.Controls.Add(this._pnlModule2);
            this.panel2.Controls.Add(this._picCircuit);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(634, 297);
            this.panel2.TabIndex = 2;
            //
            // _picModule1
            //
            this._picModule1.BackColor = Color.Transparent;
            this._picModule1.Location = new Point(356, 37);
            this._picModule1.Name = "_picModule1";
            this._picModule1.Size = new Size(77, 66);
            this._picModule1.SizeMode = PictureBoxSizeMode.Zoom;
            this._picModule1.TabIndex = 13;
            this._picModule1.TabStop = false;
            //
            // _picModule2
            //
            this._picModule2.BackColor = Color.Transparent;
            this._picModule2.Location = new Point(356, 167);
            this._picModule2.Name = "_picModule2";
            this._picModule2.Size = new Size(77, 66);
            this._picModule2.SizeMode = PictureBoxSizeMode.Zoom;
            this._picModule2.TabIndex = 14;
            this._picModule2.TabStop = false;
            //
            // _pnlModule1
            //
            this._pnlModule1.AutoSize = true;
            this._pnlModule1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._pnlModule1.Controls.Add(this._cmbModule1Temp);
            this._pnlModule1.Controls.Add(this._chkSynchronous);
            this._pnlModule1.Controls.Add(this._lblTempData1);
            this._pnlModule1.Controls.Add(this._ucModule1DataSheet);
            this._pnlModule1.Controls.Add(this._btnSelectModule1);
            this._pnlModule1.Controls.Add(this._lblModule1Name);
            this._pnlModule1.Controls.Add(this._lblModule1PValue);
            this._pnlModule1.Location = new Point(0, 0);
            this._pnlModule1.Margin = new Padding(0);
            this._pnlModule1.Name = "_pnlModule1";
            this._pnlModule1.Size = new Size(170, 131);
            this._pnlModule1.TabIndex = 4;
            //
            // _cmbModule1Temp
            //
            this._cmbModule1Temp.DrawMode = DrawMode.OwnerDrawFixed;
            this._cmbModule1Temp.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cmbModule1Temp.FormattingEnabled = true;
            this._cmbModule1Temp.ItemHeight = 15;
            this._cmbModule1Temp.Location = new Point(92, 83);
            this._cmbModule1Temp.Name = "_cmbModule1Temp";
            this._cmbModule1Temp.Size = new Size(58, 21);
            this._cmbModule1Temp.TabIndex = 9;
            this._cmbModule1Temp.DrawItem += new DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            this._cmbModule1Temp.SelectedIndexChanged += new EventHandler(this._cmbModule1Temp_SelectedIndexChanged);
            //
            // _chkSynchronous
            //
            this._chkSynchronous.AutoSize = true;
            this._chkSynchronous.Location = new Point(6, 106);
            this._chkSynchronous.Name = "_chkSynchronous";
            this._chkSynchronous.Size = new Size(145, 22);
            this._chkSynchronous.TabIndex = 11;
            this._chkSynchronous.Text = "chkSynchronous";
            this._chkSynchronous.UseVisualStyleBackColor = true;
            this._chkSynchronous.CheckedChanged += new EventHandler(this._chkSynchronous_CheckedChanged);
            //
            // _lblTempData1
            //
            this._lblTempData1.AutoSize = true;
            this._lblTempData1.Location = new Point(3, 84);
            this._lblTempData1.Name = "_lblTempData1";
            this._lblTempData1.Size = new Size(104, 18);
            this._lblTempData1.TabIndex = 10;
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
            this._ucModule1DataSheet.Size = new Size(158, 55);
            this._ucModule1DataSheet.TabIndex = 2;
            this._ucModule1DataSheet.OpenEnDataSheetLinkLabelClick += new EventHandler(this.Module1DataSheetCtrl_OpenEnDataSheetLinkLabelClick);
            this._ucModule1DataSheet.OpenJaDataSheetLinkLabelClick += new EventHandler(this.Module1DataSheetCtrl_OpenJaDataSheetLinkLabelClick);
            this._ucModule1DataSheet.OpenEnAppNoteLinkLabelClick += new EventHandler(this.Module1DataSheetCtrl_OpenEnAppNoteLinkLabelClick);
            this._ucModule1DataSheet.OpenJaAppNoteLinkLabelClick += new EventHandler(this.Module1DataSheetCtrl_OpenJaAppNoteLinkLabelClick);
            //
            // _btnSelectModule1
            //
            this._btnSelectModule1.Location = new Point(3, 55);
            this._btnSelectModule1.Margin = new Padding(0);
            this._btnSelectModule1.Name = "_btnSelectModule1";
            this._btnSelectModule1.Size = new Size(167, 25);
            this._btnSelectModule1.TabIndex = 1;
            this._btnSelectModule1.Text = "btnSelectModule1";
            this._btnSelectModule1.UseVisualStyleBackColor = true;
            this._btnSelectModule1.Click += new EventHandler(this.SelectModule1Button_Click);
            //
            // _lblModule1Name
            //
            this._lblModule1Name.Location = new Point(0, 56);
            this._lblModule1Name.Margin = new Padding(0);
            this._lblModule1Name.Name = "_lblModule1Name";
            this._lblModule1Name.Size = new Size(170, 25);
            this._lblModule1Name.TabIndex = 0;
            this._lblModule1Name.Text = "lblModule1Name";
            this._lblModule1Name.TextAlign = ContentAlignment.MiddleCenter;
            //
            // _lblModule1PValue
            //
            this._lblModule1PValue.Location = new Point(0, 31);
            this._lblModule1PValue.Margin = new Padding(0);
            this._lblModule1PValue.Name = "_lblModule1PValue";
            this._lblModule1PValue.Size = new Size(170, 25);
            this._lblModule1PValue.TabIndex = 0;
            this._lblModule1PValue.Text = "lblModule1PValue";
            this._lblModule1PValue.TextAlign = ContentAlignment.MiddleCenter;
            //
            // _pnlModule2
            //
            this._pnlModule2.AutoSize = true;
            this._pnlModule2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._pnlModule2.Controls.Add(this._cmbModule2Temp);
            this._pnlModule2.Controls.Add(this._lblTempData2);
            this._pnlModule2.Controls.Add(this._ucModule2DataSheet);
            this._pnlModule2.Controls.Add(this._lblModule2PValue);
            this._pnlModule2.Controls.Add(this._btnSelectModule2);
            this._pnlModule2.Controls.Add(this._lblModule2Name);
            this._pnlModule2.Location = new Point(0, 131);
            this._pnlModule2.Margin = new Padding(0);
            this._pnlModule2.Name = "_pnlModule2";
            this._pnlModule2.Size = new Size(170, 104);
            this._pnlModule2.TabIndex = 5;
            //
            // _cmbModule2Temp
            //
            this._cmbModule2Temp.DrawMode = DrawMode.OwnerDrawFixed;
            this._cmbModule2Temp.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cmbModule2Temp.FormattingEnabled = true;
            this._cmbModule2Temp.ItemHeight = 15;
            this._cmbModule2Temp.Location = new Point(93, 80);
            this._cmbModule2Temp.Name = "_cmbModule2Temp";
            this._cmbModule2Temp.Size = new Size(58, 21);
            this._cmbModule2Temp.TabIndex = 9;
            this._cmbModule2Temp.DrawItem += new DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            this._cmbModule2Temp.SelectedIndexChanged += new EventHandler(this._cmbModule2Temp_SelectedIndexChanged);
            //
            // _lblTempData2
            //
            this._lblTempData2.AutoSize = true;
            this._lblTempData2.Location = new Point(3, 81);
            this._lblTempData2.Name = "_lblTempData2";
            this._lblTempData2.Size = new Size(104, 18);
            this._lblTempData2.TabIndex = 10;
            this._lblTempData2.Text = "lblTempData2";
            //
            // _ucModule2DataSheet
            //
            this._ucModule2DataSheet.AutoSize = true;
            this._ucModule2DataSheet.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._ucModule2DataSheet.Font = new Font("Arial", 11.25F, FontStyle.Bold);
            this._ucModule2DataSheet.Location = new Point(0, 0);
            this._ucModule2DataSheet.Margin = new Padding(0);
            this._ucModule2DataSheet.Name = "_ucModule2DataSheet";
            this._ucModule2DataSheet.Size = new Size(158, 55);
            this._ucModule2DataSheet.TabIndex = 6;
            this._ucModule2DataSheet.OpenEnDataSheetLinkLabelClick += new EventHandler(this.Module2DataSheetCtrl_OpenEnDataSheetLinkLabelClick);
            this._ucModule2DataSheet.OpenJaDataSheetLinkLabelClick += new EventHandler(this.Module2DataSheetCtrl_OpenJaDataSheetLinkLabelClick);
            this._ucModule2DataSheet.OpenEnAppNoteLinkLabelClick += new EventHandler(this.Module2DataSheetCtrl_OpenEnAppNoteLinkLabelClick);
            this._ucModule2DataSheet.OpenJaAppNoteLinkLabelClick += new EventHandler(this.Module2DataSheetCtrl_OpenJaAppNoteLinkLabelClick);
            //
            // _lblModule2PValue
            //
            this._lblModule2PValue.Location = new Point(0, 29);
            this._lblModule2PValue.Margin = new Padding(0);
            this._lblModule2PValue.Name = "_lblModule2PValue";
            this._lblModule2PValue.Size = new Size(170, 25);
            this._lblModule2PValue.TabIndex = 5;
            this._lblModule2PValue.Text = "lblModule2PValue";
            this._lblModule2PValue.TextAlign = ContentAlignment.MiddleCenter;
            //
            // _btnSelectModule2
            //
            this._btnSelectModule2.Location = new Point(3, 53);
            this._btnSelectModule2.Margin = new Padding(0);
            this._btnSelectModule2.Name = "_btnSelectModule2";
            this._btnSelectModule2.Size = new Size(167, 25);
            this._btnSelectModule2.TabIndex = 1;
            this._btnSelectModule2.Text = "btnSelectModule2";
            this._btnSelectModule2.UseVisualStyleBackColor = true;
            this._btnSelectModule2.Click += new EventHandler(this.SelectModule2Button_Click);
            //
            // _lblModule2Name
            //
            this._lblModule2Name.Location = new Point(0, 55);
            this._lblModule2Name.Margin = new Padding(0);
            this._lblModule2Name.Name = "_lblModule2Name";
            this._lblModule2Name.Size = new Size(170, 25);
            this._lblModule2Name.TabIndex = 0;
            this._lblModule2Name.Text = "lblModule2Name";
            this._lblModule2Name.TextAlign = ContentAlignment.MiddleCenter;
            //
            // _picCircuit
            //
            this._picCircuit.Location = new Point(149, 0);
            this._picCircuit.Margin = new Padding(0);
            this._picCircuit.Name = "_picCircuit";
            this._picCircuit.Size = new Size(486, 268);
            this._picCircuit.SizeMode = PictureBoxSizeMode.Zoom;
            this._picCircuit.TabIndex = 0;
            this._picCircuit.TabStop = false;
            this._picCircuit.Click += new EventHandler(this.CircuitPictureBox_Click);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this._tlpnlMain, 0, 0);
            this.tableLayoutPanel1.Location = new Point(3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(640, 303);
            this.tableLayoutPanel1.TabIndex = 4;
            //
            // ChopperCircuitCtrl
            //
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ChopperCircuitCtrl";
            this.Size = new Size(646, 306);
            this._tlpnlMain.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picModule1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule2)).EndInit();
            this._pnlModule1.ResumeLayout(false);
            this._pnlModule1.PerformLayout();
            this._pnlModule2.ResumeLayout(false);
            this._pnlModule2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picCircuit)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TableLayoutPanel _tlpnlMain;
        private Panel panel2;
        private Panel _pnlModule1;
        private ComboBox _cmbModule1Temp;
        /// <summary>
        /// Public so that the design form and the parametric condition panel can read and set
        /// synchronous rectification.
        /// </summary>
        public CheckBox _chkSynchronous;
        private Label _lblTempData1;
        private DataSheetCtrl _ucModule1DataSheet;
        private Button _btnSelectModule1;
        private Label _lblModule1Name;
        private Label _lblModule1PValue;
        private Panel _pnlModule2;
        private ComboBox _cmbModule2Temp;
        private Label _lblTempData2;
        private DataSheetCtrl _ucModule2DataSheet;
        private Label _lblModule2PValue;
        private Button _btnSelectModule2;
        private Label _lblModule2Name;
        /// <summary>
        /// The constructor moves these two into _picCircuit, so their Location is relative to it,
        /// not to panel2.
        /// </summary>
        private PictureBox _picModule1;
        private PictureBox _picModule2;
        /// <summary>
        /// Holds the circuit picture and, after construction, the two element symbol boxes.
        /// </summary>
        private PictureBox _picCircuit;
        private TableLayoutPanel tableLayoutPanel1;

        #endregion
    }
}
