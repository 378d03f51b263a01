/*
 * Shows a three-phase NPC Type 2 circuit as a Windows Forms control with four module slots; the
 * user picks modules only for slots 1 and 2, while slots 3 and 4 show whatever
 * ThreePhaseNpcType2CircuitEntity holds. Name and temperature changes go into the entity through
 * the Module1Name/Module2Name setters, ModuleData lookups and the base SetModule, then come back
 * out through the UpdateModuleN methods, the circuit image and ModuleChanged events. Each slot has
 * a temperature combo box; slot 1's choice is copied into slot 4's box and slot 2's into slot 3's,
 * the same 1↔4 and 2↔3 pairing that ChangeElementImage uses for the element overlays. The
 * constructor hands UpdateTempComboBoxForModule1 and UpdateTempComboBoxForModule2 to the entity as
 * delegates, and those fill the combo lists from DuplicatedModules, which only the phase 1 method
 * recomputes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Jp.Co.GalleRex.PowerLossSim.Models;

using ModulationType = Jp.Co.GalleRex.PowerLossSim.ModulationType;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// 3相NPC・Type2回路制御クラス
    /// </summary>
    public class ThreePhaseNpcType2CircuitCtrl : CircuitCtrl
    {
        #region プロパティ

        /// <summary>
        /// 回路エンティティ
        /// </summary>
        private ThreePhaseNpcType2CircuitEntity _circuit;

        /// <summary>
        /// 回路エンティティ
        /// </summary>
        private ThreePhaseNpcType2CircuitEntity Circuit
        {
            get
            {
                return _circuit;
            }
            set
            {
                // Null is rejected because the ModuleNName getters, UpdateCircuitImage and
                // UpdateUsingTempList read Circuit without checking it; a valid assignment is
                // followed at once by a full view refresh.
                if (value == null)
                {
                    throw new ArgumentNullException("Circuit");
                }
                _circuit = value;
            UpdateByCircuit();
            }
        }

        /// <summary>
        /// 1相目モジュール名称
        /// </summary>
        public string Module1Name
        {
            get
            {
                // An empty slot reads as an empty string, so callers and the setter below compare
                // names with == instead of checking for null.
                if (Circuit.Module1 == null)
                {
                    return string.Empty;
                }
                return Circuit.Module1.Name;
            }
            set
            {
                // A write to a disabled slot is dropped silently: no entity change, no view
                // refresh and no ModuleChanged event.
                if (!Circuit.Module1Enabled)
                {
                    return;
                }

                // nullが指定された場合は空文字列
                if (value == null)
                {
                    value = string.Empty;
                }

                // 変化するプロパティが複数ある場合は、事前に変更前の対象プロパティの値を取得しておく
                // 値が変化していない場合は各種処理を行わない
                if (value == Module1Name)
                {
                    return;
                }

                var tempModule2Name = Module2Name;
                if (value != string.Empty)
                {
                    // The lookup uses the name together with the text now in the slot 1
                    // temperature box, so the same name at another temperature can resolve to a
                    // different ModuleEntity.
                    var module = ModuleData.FindModule(value, Module1TchValue);

                    // The two chopper segments are stored together with a second, lower module
                    // that ModuleData finds from the same name; every other segment is stored
                    // alone.
                    if (module.Segment == ModuleSegment.ChopperH_IGBT)
                    {
                        //HB4モジュールの場合
                        ModuleEntity shutDownmodule = ModuleData.FindChopperLower(value);
                        Circuit.SetModule1(module, shutDownmodule);
                    }
                    else if (module.Segment == ModuleSegment.ChopperDSeparate)
                    {
                        // HD3, HC3モジュールの場合
                        ModuleEntity shutDownmodule = ModuleData.FindChopperSeparateLower(value);
                        Circuit.SetModule1(module, shutDownmodule);
                    }
                    else
                    {
                        Circuit.SetModule1(module);
                    }
                }
                else
                {
                    // The cast picks the single-argument SetModule1 overload, and passing null
                    // empties slot 1.
                    Circuit.SetModule1((ModuleEntity)null);
                }

                // All four slots are redrawn because a slot 1 change goes through the entity and
                // can alter what the other slots show; the events are raised only after the views
                // match the entity.
                UpdateModule1();
                UpdateModule2();
                UpdateModule3();
                UpdateModule4();
                UpdateCircuitImage();

                OnModuleChanged(new ModuleEventArgs(1));

                // 2相目モジュールが解除された場合は2相目モジュール変更イベントを通知する。
                if (tempModule2Name != Module2Name)
                {
                    OnModuleChanged(new ModuleEventArgs(2));
                }
            }
        }


        /// <summary>
        /// 2相目モジュール名称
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
                if (!Circuit.Module2Enabled)
                {
                    return;
                }

                if (value == null)
                {
                    value = string.Empty;
                }

                // 変化するプロパティが複数ある場合は、事前に変更前の対象プロパティの値を取得しておく
                // 値が変化していない場合は各種処理を行わない
                if (value == Module2Name)
                {
                    return;
                }

                // Slot 2 has no paired lower module, so every segment goes through the plain
                // SetModule2 with the slot 2 temperature text.
                if (value != string.Empty)
                {
                    var module = ModuleData.FindModule(value, Module2TchValue);
                    Circuit.SetModule2(module);
                }
                else
                {
                    Circuit.SetModule2((ModuleEntity)null);
                }

                // Only slots 2 and 3 and the image are refreshed here; unlike the slot 1 setter,
                // no other slot's event is raised.
                UpdateModule2();
                UpdateModule3();
                UpdateCircuitImage();

                OnModuleChanged(new ModuleEventArgs(2));
            }
        }


        /// <summary>
        /// 3相目モジュール名称
        /// </summary>
        public string Module3Name
        {
            get
            {
                // Read-only: slot 3 can only change through the entity, and SetModuleName ignores
                // number 3.
                if (Circuit.Module3 == null)
                {
                    return string.Empty;
                }
                return Circuit.Module3.Name;
            }
        }


        /// <summary>
        /// 4相目モジュール名称
        /// </summary>
        public string Module4Name
        {
            get
            {
                if (Circuit.Module4 == null)
                {
                    return string.Empty;
                }
                return Circuit.Module4.Name;
            }
        }


        /// <summary>
        /// 1相目モジュールの温度
        /// </summary>
        public string Module1TchValue
        {
            get
            {
                // Returns the raw combo text; the module lookup for a temperature happens in the
                // SelectedIndexChanged handlers, not here.
                if (_cmbModule1Temp.Text == null)
                {
                    return string.Empty;
                }
                return _cmbModule1Temp.Text;
            }
            set
            {
                // Only the combo text is written; nothing is looked up or stored in the entity by
                // this setter.
                _cmbModule1Temp.Text = value;
            }
        }


        /// <summary>
        /// 2相目モジュールの温度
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
        /// 3相目モジュールの温度
        /// </summary>
        public string Module3TchValue
        {
            get
            {
                // Slot 3's box holds a copy of the slot 2 selection, written by
                // _cmbModule2Temp_SelectedIndexChanged and UpdateCircuitPanel.
                if (_cmbModule3Temp.Text == null)
                {
                    return string.Empty;
                }
                return _cmbModule3Temp.Text;
            }
        }


        /// <summary>
        /// 4相目モジュールの温度
        /// </summary>
        public string Module4TchValue
        {
            get
            {
                // Slot 4's box holds a copy of the slot 1 selection, written by
                // _cmbModule1Temp_SelectedIndexChanged and UpdateCircuitPanel.
                if (_cmbModule4Temp.Text == null)
                {
                    return string.Empty;
                }
                return _cmbModule4Temp.Text;
            }
        }


        /// <summary>
        /// 変調率のフィールド値
        /// </summary>
        private string _module1PValue;

        /// <summary>
        /// 変調率のフィールド値
        /// </summary>
        private string _module2PValue;

        /// <summary>
        /// 変調率のフィールド値
        /// </summary>
        private string _module3PValue;

        /// <summary>
        /// 変調率のフィールド値
        /// </summary>
        private string _module4PValue;

        /// <summary>
        /// 1相目モジュールのPwmパターンファイル名
        /// </summary>
        public string Module1PValue
        {
            get
            {
                return _module1PValue;
            }
            set
            {
                // Null is stored as an empty string, so the getter returns null only before the
                // constructor's first assignment.
                if (value == null)
                {
                    value = string.Empty;
                }

                // The backing field starts as null, so the constructor's assignment of
                // string.Empty passes this check and is stored.
                if (value == Module1PValue)
                {
                    return;
                }

                _module1PValue = value;

                // Only the slot 1 labels are redrawn; during construction this returns early
                // because Circuit is still null.
                UpdateModule1();
            }
        }


        /// <summary>
        /// 2相目モジュールのPwmパターンファイル名
        /// </summary>
        public string Module2PValue
        {
            get
            {
                return _module2PValue;
            }
            set
            {
                // Same null-to-empty and unchanged-value rules as Module1PValue, applied to slot
                // 2.
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == Module2PValue)
                {
                    return;
                }

                _module2PValue = value;

                // Redraws only the slot 2 panel, which shows this text through
                // UpdateModulePValueLabel.
                UpdateModule2();
            }
        }


        /// <summary>
        /// 3相目モジュールのPwmパターンファイル名
        /// </summary>
        public string Module3PValue
        {
            get
            {
                return _module3PValue;
            }
            set
            {
                // Same null-to-empty and unchanged-value rules as Module1PValue, applied to slot
                // 3.
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == Module3PValue)
                {
                    return;
                }

                _module3PValue = value;

                // Redraws only the slot 3 panel; slot 3 has no data sheet control or select button
                // to update.
                UpdateModule3();
            }
        }


        /// <summary>
        /// 4相目モジュールのPwmパターンファイル名
        /// </summary>
        public string Module4PValue
        {
            get
            {
                return _module4PValue;
            }
            set
            {
                // Same null-to-empty and unchanged-value rules as Module1PValue, applied to slot
                // 4.
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == Module4PValue)
                {
                    return;
                }

                _module4PValue = value;

                // Redraws only the slot 4 panel.
                UpdateModule4();
            }
        }

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ThreePhaseNpcType2CircuitCtrl()
        {
            // Must come first: every later step reads the designer-created controls.
            InitializeComponent();

            // These setters run before Circuit is assigned; their UpdateModuleN calls return at
            // the null check, so the only effect is that the fields become empty strings.
            Module1PValue = string.Empty;
            Module2PValue = string.Empty;
            Module3PValue = string.Empty;
            Module4PValue = string.Empty;
            // Every temperature box starts disabled and grey until a module list fills it, and
            // slot 4's label and box stay hidden until a slot 1 temperature is picked.
            _lblTempData1.Text = Properties.Resources.CircuitCtrl_lblTempData;
            _cmbModule1Temp.Enabled = false;
            _cmbModule1Temp.BackColor = Color.LightGray;
            _lblTempData2.Text = Properties.Resources.CircuitCtrl_lblTempData;
            _cmbModule2Temp.Enabled = false;
            _cmbModule2Temp.BackColor = Color.LightGray;
            _lblTempData3.Text = Properties.Resources.CircuitCtrl_lblTempData;
            _cmbModule3Temp.Enabled = false;
            _cmbModule3Temp.BackColor = Color.LightGray;
            _lblTempData4.Visible = false;
            _lblTempData4.Text = Properties.Resources.CircuitCtrl_lblTempData;
            _cmbModule4Temp.Visible = false;
            _cmbModule4Temp.Enabled = false;
            _cmbModule4Temp.BackColor = Color.LightGray;
            // The Circuit setter refreshes every view, so by the next statement the panels already
            // reflect an empty entity.
            Circuit = new ThreePhaseNpcType2CircuitEntity();

            //1相目でモジュールを登録したときに、1相目の温度コンボボックスを更新する
            Circuit.UpdateModule1TempComboBox = UpdateTempComboBoxForModule1;
            //2相目でモジュールを登録したときに、2相目の温度コンボボックスを更新する
            Circuit.UpdateModule2TempComboBox = UpdateTempComboBoxForModule2;

            // Lets the control and its children use Color.Transparent as a back color, as the
            // module picture boxes do.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // モジュール画像を回路画像の子にセットして回路画像の上に重ねる
            _picCircuit.Controls.Add(_picModule1);
            // The designer places the overlays in _pnlCircuit, and _picCircuit fills that panel
            // from (0,0), so their coordinates stay the same after reparenting. A Transparent back
            // color paints the parent's image, so only as children of _picCircuit do the overlays
            // show the circuit drawing through their cleared pixels.
            _picCircuit.Controls.Add(_picModule2);
            _picCircuit.Controls.Add(_picModule3);
            _picCircuit.Controls.Add(_picModule4);

            // Refreshes again now that the entity delegates and overlay parents are in place.
            UpdateByCircuit();
        }

        #endregion


        #region イベント

        /// <summary>
        /// 回路画像ピクチャボックスのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CircuitPictureBox_Click(object sender, EventArgs e)
        {
            // Clicking the circuit drawing is only forwarded; selection handling belongs to the
            // base class.
            OnImageClick();
        }

        /// <summary>
        /// 1相目モジュール選択ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SelectModule1Button_Click(object sender, EventArgs e)
        {
            // Slot 1 accepts 2in1 modules and the two chopper segments that the Module1Name setter
            // pairs with a lower module.
            var args = new ModuleSelectEventArgs(1);
            args.AllowTwoInOneSegment = true;
            args.AllowChopperDSeparateSegment = true;
            args.AllowChopperH_IGBTSegment = true;
            OnSelectModuleButtonClick(args);
        }

        //温度が変化したとき
        private void _cmbModule1Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox1 = (ComboBox)sender;
            // Re-resolves the current slot 1 name at the newly selected temperature and stores
            // that variant through the base SetModule.
            var module = ModuleData.FindModule(Module1Name, comboBox1.Text);
            SetModule(module, 1);
            OnModuleChanged(new ModuleEventArgs(1));

            //温度コンボボックスも更新
            _lblTempData4.Visible = true;
            // This is the only place slot 4's temperature label and box become visible; the box
            // gets exactly one item, a copy of slot 1's text, so it shows the same temperature.
            _cmbModule4Temp.Visible = true;
            _cmbModule4Temp.Items.Clear();
            _cmbModule4Temp.Items.Add(comboBox1.Text);
            _cmbModule4Temp.Text = comboBox1.Text;
        }

        /// <summary>
        /// 2相目モジュール選択ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SelectModule2Button_Click(object sender, EventArgs e)
        {
            // Slot 2 accepts 1in1 and 2in1 modules but not the chopper segments.
            var args = new ModuleSelectEventArgs(2);
            args.AllowOneInOneSegment = true;
            args.AllowTwoInOneSegment = true;
            OnSelectModuleButtonClick(args);
        }

        //温度が変化したとき
        private void _cmbModule2Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // UpdateTempComboBoxForModule1 may fill this box from module 1 while slot 2 is empty;
            // the guard stops that selection from storing a module or raising an event for slot 2.
            if (string.IsNullOrEmpty(Module2Name))
            {
                return;
            }
            var comboBox2 = (ComboBox)sender;
            var module = ModuleData.FindModule(Module2Name, comboBox2.Text);

            SetModule(module, 2);
            OnModuleChanged(new ModuleEventArgs(2));

            // Slot 3's box is given the slot 2 temperature as its only item.
            _cmbModule3Temp.Items.Clear();
            _cmbModule3Temp.Items.Add(comboBox2.Text);
            _cmbModule3Temp.Text = comboBox2.Text;
        }


        private void _cmbModuleTemp_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The temperature boxes are OwnerDrawFixed, so this handler draws each entry and the
            // closed box text itself.
            e.DrawBackground();
            var combo = (ComboBox)sender;
            // Index -1 is the closed box with no selected item, so the current Text is drawn
            // instead of an item.
            var text = e.Index > -1 ? combo.Items[e.Index].ToString() : combo.Text;

            using (var brush = new SolidBrush(e.ForeColor))
            {
                // Centres the text vertically: with the 15 px item height and text measuring 13 px
                // high, dy is (15 − 13) / 2 = 1 and the text is drawn 1 px below the top of the
                // bounds.
                float dy = (e.Bounds.Height - e.Graphics.MeasureString(text, combo.Font).Height) / 2;
                e.Graphics.DrawString(text, combo.Font, brush, e.Bounds.X, e.Bounds.Y + dy);
            }
        }


        /// <summary>
        /// 1相目モジュールのデータシート 英語リンククリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Module1DataSheetCtrl_OpenEnDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            // Each link handler only passes the slot number and a "en" or "ja" language code to
            // the base event; only slots 1 and 2 have data sheet controls.
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "en"));
        }

        /// <summary>
        /// 1相目モジュールのデータシート 日本語リンククリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Module1DataSheetCtrl_OpenJaDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "ja"));
        }


        /// <summary>
        /// 2相目モジュールのデータシート 英語リンククリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Module2DataSheetCtrl_OpenEnDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "en"));
        }

        /// <summary>
        /// 2相目モジュールのデータシート 日本語リンククリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Module2DataSheetCtrl_OpenJaDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "ja"));
        }

        /// <summary>
        /// 1相目モジュールのアプリケーションノート 英語リンククリックイベント(※NPCにAppNoteなし)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Module1DataSheetCtrl_OpenEnAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            // The application note handlers follow the same pattern, using the base app-note event
            // instead.
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "en"));
        }

        /// <summary>
        /// 1相目モジュールのアプリケーションノート 日本語リンククリックイベント(※NPCにAppNoteなし)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Module1DataSheetCtrl_OpenJaAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "ja"));
        }


        /// <summary>
        /// 2相目モジュールのアプリケーションノート 英語リンククリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Module2DataSheetCtrl_OpenEnAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "en"));
        }

        /// <summary>
        /// 2相目モジュールのアプリケーションノート 日本語リンククリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Module2DataSheetCtrl_OpenJaAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "ja"));
        }

        #endregion


        #region 更新メソッド

        /// <summary>
        /// 回路エンティティに応じてビューを更新する
        /// </summary>
        protected override void UpdateByCircuit()
        {
            // The slots are redrawn before the image, and the placeholder last, following Mode.
            UpdateModule1();
            UpdateModule2();
            UpdateModule3();
            UpdateModule4();
            UpdateCircuitImage();
            UpdatePlaceholder();
        }


        /// <summary>
        /// 1相目モジュールを更新する
        /// </summary>
        private void UpdateModule1()
        {
            // This guard is what allows the PValue setters to call here from the constructor
            // before Circuit exists.
            if (Circuit == null)
            {
                return;
            }

            // Slots 1 and 2 also update their data sheet control and select button and pass true
            // to UpdateModuleNameLabel; slots 3 and 4 pass false and have neither control.
            UpdateModulePanel(_pnlModule1, Circuit.Module1Enabled);
            UpdateModuleNameLabel(_lblModule1Name, Circuit.Module1, true);
            UpdateModulePValueLabel(_lblModule1PValue, Module1PValue);
            UpdateModuleDataSheetCtrl(_ucModule1DataSheet, Circuit.Module1);
            UpdateSelectModuleButton(_btnSelectModule1, Circuit.Module1);            
        }

        public void UpdateTempComboBoxForModule1(ModuleEntity module)
        {
            //温度コンボボックスを初期化
            _cmbModule1Temp.Items.Clear();
            // The module must not be null, because its BaseInfo is read at once;
            // UpdateUsingTempList checks before calling.
            _cmbModule1Temp.Items.Add(module.BaseInfo.TchValue);
            // Selecting the first entry changes the selected index and raises
            // _cmbModule1Temp_SelectedIndexChanged, which stores that variant and copies it into
            // slot 4's box.
            _cmbModule1Temp.SelectedItem = _cmbModule1Temp.Items[0];

            // Only this method refreshes DuplicatedModules. UpdateTempComboBoxForModule2 reads the
            // list as last stored here, so phase 1 has to be filled before phase 2 when both
            // change.
            DuplicatedModules = GetDuplicatedModules();
            // Other variants sharing the module's name are added as extra temperatures, for
            // example a module at "125" with one duplicate at "150" gives the list ["125", "150"].
            foreach(var dplModule in DuplicatedModules)
            {
                if(module.Name == dplModule.Name)
                {
                    _cmbModule1Temp.Items.Add(dplModule.BaseInfo.TchValue);
                }
            }

            // The box is enabled only when there is a choice: one entry (no duplicates) greys it
            // out, two or more make it selectable.
            if(_cmbModule1Temp.Items.Count == 1)
            {
                _cmbModule1Temp.Enabled = false;
                _cmbModule1Temp.BackColor = Color.LightGray;
            }
            else
            {
                _cmbModule1Temp.Enabled = true;
                _cmbModule1Temp.BackColor = Color.White;
            }

            // While slot 2's box is still blank, it is filled with module 1's temperatures, and
            // the slot 2 handler's empty-name guard keeps that from setting a module.
            if(string.IsNullOrEmpty(_cmbModule2Temp.Text))
            {
                UpdateTempComboBoxForModule2(module);
            }
        }


        /// <summary>
        /// 2相目モジュールを更新する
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
            UpdateModuleDataSheetCtrl(_ucModule2DataSheet, Circuit.Module2);
            UpdateSelectModuleButton(_btnSelectModule2, Circuit.Module2);
            
        }

        public void UpdateTempComboBoxForModule2(ModuleEntity module)
        {
            //温度コンボボックスを初期化
            _cmbModule2Temp.Items.Clear();
            // Same fill as the slot 1 method, but the first entry's selection raises
            // _cmbModule2Temp_SelectedIndexChanged, which copies it into slot 3.
            _cmbModule2Temp.Items.Add(module.BaseInfo.TchValue);
            _cmbModule2Temp.SelectedItem = _cmbModule2Temp.Items[0];

            // DuplicatedModules is read as stored, so a list older than the current modules gives
            // stale extra entries.
            foreach (var dplModule in DuplicatedModules)
            {
                if (module.Name == dplModule.Name)
                {
                    _cmbModule2Temp.Items.Add(dplModule.BaseInfo.TchValue);
                }
            }

            // Same rule as slot 1: greyed out with a single entry, enabled with two or more.
            if(_cmbModule2Temp.Items.Count == 1)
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
        /// 3相目モジュールを更新する
        /// </summary>
        private void UpdateModule3()
        {
            if (Circuit == null)
            {
                return;
            }

            // Slots 3 and 4 only show the panel state, name and text label, because their modules
            // are set through the entity and not by the user.
            UpdateModulePanel(_pnlModule3, Circuit.Module3Enabled);
            UpdateModuleNameLabel(_lblModule3Name, Circuit.Module3, false);
            UpdateModulePValueLabel(_lblModule3PValue, Module3PValue);
        }


        /// <summary>
        /// 4相目モジュールを更新する
        /// </summary>
        private void UpdateModule4()
        {
            if (Circuit == null)
            {
                return;
            }

            UpdateModulePanel(_pnlModule4, Circuit.Module4Enabled);
            UpdateModuleNameLabel(_lblModule4Name, Circuit.Module4, false);
            UpdateModulePValueLabel(_lblModule4PValue, Module4PValue);
        }


        /// <summary>
        /// 回路画像を更新する
        /// </summary>
        private void UpdateCircuitImage()
        {
            Bitmap image = null;

            // CircuitView shows a fixed drawing; any other mode builds the drawing from the chosen
            // module segments and shows the element overlays.
            switch (Mode)
            {
                case CircuitControlMode.CircuitView:
                    // The selected and unselected drawings differ only by the base Selected flag.
                    image = (Selected)
                        ? Properties.Resources.ThreePhaseNpcType2CircuitImage_Selected   // 選択中
                        : Properties.Resources.ThreePhaseNpcType2CircuitImage;           // 非選択中
                    UpdateModuleImageVisible(false);
                    break;
                default:
                    {
                        // A missing slot 1 module counts as NotSet, so p1 becomes 0.
                        var module1Segment = (Circuit.Module1 == null) ? ModuleSegment.NotSet : Circuit.Module1.Segment;
                        // シングル：１相目に入力しているモジュールがシングルモジュールでも2inOneでも２相分スイッチングする
                        int p1 = (module1Segment == ModuleSegment.TwoInOne || module1Segment == ModuleSegment.ChopperH_IGBT || module1Segment == ModuleSegment.ChopperL_IGBT || module1Segment == ModuleSegment.ChopperDSeparate ) ? 20 : 00;
                        // A missing slot 2 module counts as NotSet; p2 is 10 for 1in1, 20 for 2in1
                        // and 0 otherwise.
                        var module2Segment = (Circuit.Module2 == null) ? ModuleSegment.NotSet : Circuit.Module2.Segment;
                        int p2 = (module2Segment == ModuleSegment.OneInOne) ? 10 : (module2Segment == ModuleSegment.TwoInOne ? 20 : 00);
                        // The int 00 formats as "0", so an empty circuit gives
                        // "ThreePhaseNpcType2CircuitImage_0_0", the designer's default, and a 2in1
                        // slot 1 with a 1in1 slot 2 gives "ThreePhaseNpcType2CircuitImage_20_10".
                        var name = string.Format("ThreePhaseNpcType2CircuitImage_{0}_{1}", p1, p2);
                        // ResourceManager.GetObject returns null for a name with no resource, and
                        // the picture box is then left without an image.
                        image = (Bitmap)Properties.Resources.ResourceManager.GetObject(name);

                        var module1SwitchingElement = (Circuit.Module1 == null) ? SwitchingElement.NotSet : Circuit.Module1.SwitchingElement;
                        var module2SwitchingElement = (Circuit.Module2 == null) ? SwitchingElement.NotSet : Circuit.Module2.SwitchingElement;

                        // The overlays always get element images here, even for empty slots, and
                        // are then made visible.
                        ChangeElementImage(module1SwitchingElement, module2SwitchingElement);
                        UpdateModuleImageVisible(true);
                    }
                    break;
            }
            _picCircuit.Image = image;
        }


        /// <summary>
        /// モジュール画像の表示の有無を更新する
        /// </summary>
        /// <param name="visible"></param>
        private void UpdateModuleImageVisible(bool visible)
        {
            // All four overlays are shown or hidden together.
            _picModule1.Visible = visible;
            _picModule2.Visible = visible;
            _picModule3.Visible = visible;
            _picModule4.Visible = visible;
        }


        /// <summary>
        /// スイッチング素子の種類により、素子画像を差し替える
        /// </summary>
        /// <param name="module1SwitchingElement">1相目モジュールのスイッチング素子種類</param>
        /// <param name="module2SwitchingElement">2相目モジュールのスイッチング素子種類</param>
        private void ChangeElementImage(SwitchingElement module1SwitchingElement, SwitchingElement module2SwitchingElement)
        {
            Bitmap picModule1;
            Bitmap picModule2;
            Bitmap picModule3;
            Bitmap picModule4;
            // Slot 1's element type picks overlays 1 and 4; any unknown or NotSet value falls back
            // to the IGBT images.
            switch (module1SwitchingElement)
            {
                case SwitchingElement.IGBT:
                    picModule1 = Properties.Resources.IGBT1;
                    picModule4 = Properties.Resources.IGBT4;
                    break;
                case SwitchingElement.MOSFET:
                    picModule1 = Properties.Resources.MOSFET1;
                    picModule4 = Properties.Resources.MOSFET4;
                    break;
                case SwitchingElement.RCIGBT:
                    picModule1 = Properties.Resources.RCIGBT1;
                    picModule4 = Properties.Resources.RCIGBT4;
                    break;
                default:
                    picModule1 = Properties.Resources.IGBT1;
                    picModule4 = Properties.Resources.IGBT4;
                    break;
            }
            // Slot 2's element type picks overlays 2 and 3, with the same IGBT fallback.
            switch (module2SwitchingElement)
            {
                case SwitchingElement.IGBT:
                    picModule2 = Properties.Resources.IGBT2;
                    picModule3 = Properties.Resources.IGBT3;
                    break;
                case SwitchingElement.MOSFET:
                    picModule2 = Properties.Resources.MOSFET2;
                    picModule3 = Properties.Resources.MOSFET3;
                    break;
                case SwitchingElement.RCIGBT:
                    picModule2 = Properties.Resources.RCIGBT2;
                    picModule3 = Properties.Resources.RCIGBT3;
                    break;
                default:
                    picModule2 = Properties.Resources.IGBT2;
                    picModule3 = Properties.Resources.IGBT3;
                    break;
            }
            // White pixels are made transparent so the circuit drawing behind each overlay stays
            // visible around the element symbol.
            picModule1.MakeTransparent(Color.White);
            picModule2.MakeTransparent(Color.White);
            picModule3.MakeTransparent(Color.White);
            picModule4.MakeTransparent(Color.White);
            _picModule1.Image = picModule1;
            _picModule2.Image = picModule2;
            _picModule3.Image = picModule3;
            _picModule4.Image = picModule4;
        }


        /// <summary>
        /// プレースホルダの状態を更新する
        /// </summary>
        private void UpdatePlaceholder()
        {
            // The left placeholder panel reserves space in every mode except CircuitView.
            switch (Mode)
            {
                case CircuitControlMode.CircuitView:
                    _pnlPlaceholder.Visible = false;
                    break;
                default:
                    _pnlPlaceholder.Visible = true;
                    break;
            }
        }

        public void UpdateUsingTempList()
        {
            // Slot 1 goes first because only its method recomputes DuplicatedModules, which the
            // slot 2 rebuild then reads; an empty slot keeps its current list.
            if (Circuit.Module1 != null)
            {
                UpdateTempComboBoxForModule1(Circuit.Module1);
            }
            if (Circuit.Module2 != null)
            {
                UpdateTempComboBoxForModule2(Circuit.Module2);
            }
        }
        #endregion


        #region 公開メソッド

        /// <summary>
        /// モジュール名称を取得する
        /// </summary>
        /// <param name="number">該当相番号</param>
        /// <returns>モジュール名称</returns>
        public override string GetModuleName(int number)
        {
            // Numbers outside 1–4 return an empty string, the same as an empty slot.
            switch (number)
            {
                case 1:
                    return Module1Name;
                case 2:
                    return Module2Name;
                case 3:
                    return Module3Name;
                case 4:
                    return Module4Name;
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// モジュール温度を取得する
        /// </summary>
        /// <param name="number">該当相番号</param>
        /// <returns>モジュール温度</returns>
        public override string GetModuleTchValue(int number)
        {
            switch (number)
            {
                case 1:
                    return Module1TchValue;
                case 2:
                    return Module2TchValue;
                case 3:
                    return Module3TchValue;
                case 4:
                    return Module4TchValue;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// モジュール名称をセットする
        /// </summary>
        /// <param name="number">該当相番号</param>
        /// <param name="name">モジュール名称</param>
        public override void SetModuleName(int number, string name)
        {
            // Only slots 1 and 2 can be set by number; 3, 4 and any other value are ignored
            // because those slots follow the entity.
            switch (number)
            {
                case 1:
                    Module1Name = name;
                    break;
                case 2:
                    Module2Name = name;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// モジュール温度をセットする
        /// </summary>
        /// <param name="number">該当相番号</param>
        /// <param name="value">モジュール温度</param>
        public override void SetModuleTchValue(int number, string value)
        {
            // As with names, only slots 1 and 2 take a temperature; other numbers are ignored.
            switch (number)
            {
                case 1:
                    Module1TchValue = value;
                    break;
                case 2:
                    Module2TchValue = value;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Load Save時に呼ばれる。回路パネルのみに対応
        /// </summary>
        /// <param name="m1Tch">1相目モジュールの温度</param>
        /// <param name="m2Tch">2相目モジュールの温度</param>
        /// <param name="m3Tch">3相目モジュールの温度</param>
        /// <param name="m5Tch">5相目モジュールの温度</param>
        /// <param name="isChecked">チェックされているか</param>
        public override void UpdateCircuitPanel(string m1Tch, string m2Tch, string m3Tch, string m5Tch, bool isChecked)
        {
            // Restores the saved temperature texts as single-item lists; an empty or null text
            // leaves that slot's boxes as they are.
            if(!string.IsNullOrEmpty(m1Tch))
            {
                // The handler is detached while the selection is set, so restoring does not look
                // up a module, call SetModule or raise ModuleChanged; it is attached again
                // afterwards.
                _cmbModule1Temp.SelectedIndexChanged -= _cmbModule1Temp_SelectedIndexChanged;
                _cmbModule1Temp.Items.Clear();
                _cmbModule1Temp.Items.Add(m1Tch);
                _cmbModule1Temp.SelectedIndex = 0;
                _cmbModule1Temp.SelectedIndexChanged += new EventHandler(_cmbModule1Temp_SelectedIndexChanged);

                // Slot 4's box gets the same temperature without being made visible; it has no
                // SelectedIndexChanged handler, so no detach is needed.
                _cmbModule4Temp.Items.Clear();
                _cmbModule4Temp.Items.Add(m1Tch);
                _cmbModule4Temp.SelectedIndex = 0;
            }
            if (!string.IsNullOrEmpty(m2Tch))
            {
                _cmbModule2Temp.SelectedIndexChanged -= _cmbModule2Temp_SelectedIndexChanged;
                _cmbModule2Temp.Items.Clear();
                _cmbModule2Temp.Items.Add(m2Tch);
                _cmbModule2Temp.SelectedIndex = 0;
                _cmbModule2Temp.SelectedIndexChanged += new EventHandler(_cmbModule2Temp_SelectedIndexChanged);

                // Slot 3's box mirrors the restored slot 2 temperature in the same way.
                _cmbModule3Temp.Items.Clear();
                _cmbModule3Temp.Items.Add(m2Tch);
                _cmbModule3Temp.SelectedIndex = 0;
            }

            // After a restore both selectable boxes end disabled and grey, even when a text was
            // empty and the lists were left unchanged.
            _cmbModule1Temp.Enabled = false;
            _cmbModule1Temp.BackColor = Color.LightGray;
            _cmbModule2Temp.Enabled = false;
            _cmbModule2Temp.BackColor = Color.LightGray;
        }

        #endregion


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, before the base
            // class releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._btnSelectModule1 = new System.Windows.Forms.Button();
            this._btnSelectModule2 = new System.Windows.Forms.Button();
            this._tlpnlMain = new System.Windows.Forms.TableLayoutPanel();
            this._pnlRight = new System.Windows.Forms.Panel();
            this._pnlModule3 = new System.Windows.Forms.Panel();
            this._cmbModule3Temp = new System.Windows.Forms.ComboBox();
            this._lblTempData3 = new System.Windows.Forms.Label();
            this._lblModule3PValue = new System.Windows.Forms.Label();
            this._lblModule3Name = new System.Windows.Forms.Label();
            this._pnlModule4 = new System.Windows.Forms.Panel();
            this._cmbModule4Temp = new System.Windows.Forms.ComboBox();
            this._lblModule4PValue = new System.Windows.Forms.Label();
            this._lblTempData4 = new System.Windows.Forms.Label();
            this._lblModule4Name = new System.Windows.Forms.Label();
            this._pnlModule2 = new System.Windows.Forms.Panel();
            this._cmbModule2Temp = new System.Windows.Forms.ComboBox();
            this._lblModule2Name = new System.Windows.Forms.Label();
            this._lblTempData2 = new System.Windows.Forms.Label();
            this._ucModule2DataSheet = new Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms.DataSheetCtrl();
            this._lblModule2PValue = new System.Windows.Forms.Label();
            this._pnlModule1 = new System.Windows.Forms.Panel();
            this._cmbModule1Temp = new System.Windows.Forms.ComboBox();
            this._lblModule1Name = new System.Windows.Forms.Label();
            this._lblTempData1 = new System.Windows.Forms.Label();
            this._ucModule1DataSheet = new Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms.DataSheetCtrl();
            this._lblModule1PValue = new System.Windows.Forms.Label();
            this._pnlLeft = new System.Windows.Forms.Panel();
            this._pnlPlaceholder = new System.Windows.Forms.Panel();
            this._pnlCircuit = new System.Windows.Forms.Panel();
            this._picModule4 = new System.Windows.Forms.PictureBox();
            this._picModule3 = new System.Windows.Forms.PictureBox();
            this._picModule2 = new System.Windows.Forms.PictureBox();
            this._picModule1 = new System.Windows.Forms.PictureBox();
            this._picCircuit = new System.Windows.Forms.PictureBox();
            this._tlpnlMain.SuspendLayout();
            this._pnlRight.SuspendLayout();
            this._pnlModule3.SuspendLayout();
            this._pnlModule4.SuspendLayout();
            this._pnlModule2.SuspendLayout();
            this._pnlModule1.SuspendLayout();
            this._pnlLeft.SuspendLayout();
            this._pnlCircuit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picModule4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picCircuit)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnSelectModule1
            // 
            this._btnSelectModule1.Location = new System.Drawing.Point(0, 23);
            this._btnSelectModule1.Margin = new System.Windows.Forms.Padding(0);
            this._btnSelectModule1.Name = "_btnSelectModule1";
            this._btnSelectModule1.Size = new System.Drawing.Size(170, 25);
            this._btnSelectModule1.TabIndex = 1;
            this._btnSelectModule1.Text = "btnSelectModule1";
            this._btnSelectModule1.UseVisualStyleBackColor = true;
            this._btnSelectModule1.Click += new System.EventHandler(this.SelectModule1Button_Click);
            // 
            // _btnSelectModule2
            // 
            this._btnSelectModule2.Location = new System.Drawing.Point(0, 24);
            this._btnSelectModule2.Margin = new System.Windows.Forms.Padding(0);
            this._btnSelectModule2.Name = "_btnSelectModule2";
            this._btnSelectModule2.Size = new System.Drawing.Size(170, 25);
            this._btnSelectModule2.TabIndex = 1;
            this._btnSelectModule2.Text = "btnSelectModule2";
            this._btnSelectModule2.UseVisualStyleBackColor = true;
            this._btnSelectModule2.Click += new System.EventHandler(this.SelectModule2Button_Click);
            // 
            // _tlpnlMain
            // 
            this._tlpnlMain.AutoSize = true;
            this._tlpnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tlpnlMain.ColumnCount = 3;
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpnlMain.Controls.Add(this._pnlRight, 2, 0);
            this._tlpnlMain.Controls.Add(this._pnlLeft, 0, 0);
            this._tlpnlMain.Controls.Add(this._pnlCircuit, 1, 0);
            this._tlpnlMain.Location = new System.Drawing.Point(0, 0);
            this._tlpnlMain.Margin = new System.Windows.Forms.Padding(0);
            this._tlpnlMain.Name = "_tlpnlMain";
            this._tlpnlMain.RowCount = 1;
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.Size = new System.Drawing.Size(684, 288);
            this._tlpnlMain.TabIndex = 1;
            // 
            // _pnlRight
            // 
            this._pnlRight.AutoSize = true;
            this._pnlRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlRight.Controls.Add(this._pnlModule3);
            this._pnlRight.Controls.Add(this._pnlModule4);
            this._pnlRight.Controls.Add(this._pnlModule2);
            this._pnlRight.Controls.Add(this._pnlModule1);
            this._pnlRight.Location = new System.Drawing.Point(356, 0);
            this._pnlRight.Margin = new System.Windows.Forms.Padding(0);
            this._pnlRight.Name = "_pnlRight";
            this._pnlRight.Size = new System.Drawing.Size(328, 288);
            this._pnlRight.TabIndex = 1;
            // 
            // _pnlModule3
            // 
            this._pnlModule3.AutoSize = true;
            this._pnlModule3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlModule3.Controls.Add(this._cmbModule3Temp);
            this._pnlModule3.Controls.Add(this._lblTempData3);
            this._pnlModule3.Controls.Add(this._lblModule3PValue);
            this._pnlModule3.Controls.Add(this._lblModule3Name);
            this._pnlModule3.Location = new System.Drawing.Point(0, 158);
            this._pnlModule3.Margin = new System.Windows.Forms.Padding(0);
            this._pnlModule3.Name = "_pnlModule3";
            this._pnlModule3.Size = new System.Drawing.Size(170, 63);
            this._pnlModule3.TabIndex = 3;
            // 
            // _cmbModule3Temp
            // 
            this._cmbModule3Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule3Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule3Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule3Temp.FormattingEnabled = true;
            this._cmbModule3Temp.ItemHeight = 15;
            this._cmbModule3Temp.Location = new System.Drawing.Point(93, 39);
            this._cmbModule3Temp.Name = "_cmbModule3Temp";
            this._cmbModule3Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule3Temp.TabIndex = 13;
            this._cmbModule3Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            // 
            // _lblTempData3
            // 
            this._lblTempData3.AutoSize = true;
            this._lblTempData3.Location = new System.Drawing.Point(3, 40);
            this._lblTempData3.Name = "_lblTempData3";
            this._lblTempData3.Size = new System.Drawing.Size(104, 18);
            this._lblTempData3.TabIndex = 14;
            this._lblTempData3.Text = "lblTempData3";
            // 
            // _lblModule3PValue
            // 
            this._lblModule3PValue.Location = new System.Drawing.Point(0, -4);
            this._lblModule3PValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule3PValue.Name = "_lblModule3PValue";
            this._lblModule3PValue.Size = new System.Drawing.Size(170, 25);
            this._lblModule3PValue.TabIndex = 0;
            this._lblModule3PValue.Text = "lblModule3PValue";
            this._lblModule3PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblModule3Name
            // 
            this._lblModule3Name.Location = new System.Drawing.Point(0, 17);
            this._lblModule3Name.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule3Name.Name = "_lblModule3Name";
            this._lblModule3Name.Size = new System.Drawing.Size(170, 25);
            this._lblModule3Name.TabIndex = 0;
            this._lblModule3Name.Text = "lblModule3Name";
            this._lblModule3Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlModule4
            // 
            this._pnlModule4.AutoSize = true;
            this._pnlModule4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlModule4.Controls.Add(this._cmbModule4Temp);
            this._pnlModule4.Controls.Add(this._lblModule4PValue);
            this._pnlModule4.Controls.Add(this._lblTempData4);
            this._pnlModule4.Controls.Add(this._lblModule4Name);
            this._pnlModule4.Location = new System.Drawing.Point(0, 230);
            this._pnlModule4.Margin = new System.Windows.Forms.Padding(0);
            this._pnlModule4.Name = "_pnlModule4";
            this._pnlModule4.Size = new System.Drawing.Size(170, 58);
            this._pnlModule4.TabIndex = 4;
            // 
            // _cmbModule4Temp
            // 
            this._cmbModule4Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule4Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule4Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule4Temp.FormattingEnabled = true;
            this._cmbModule4Temp.ItemHeight = 15;
            this._cmbModule4Temp.Location = new System.Drawing.Point(93, 34);
            this._cmbModule4Temp.Name = "_cmbModule4Temp";
            this._cmbModule4Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule4Temp.TabIndex = 13;
            this._cmbModule4Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            // 
            // _lblModule4PValue
            // 
            this._lblModule4PValue.Location = new System.Drawing.Point(0, -5);
            this._lblModule4PValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule4PValue.Name = "_lblModule4PValue";
            this._lblModule4PValue.Size = new System.Drawing.Size(170, 25);
            this._lblModule4PValue.TabIndex = 0;
            this._lblModule4PValue.Text = "lblModule4PValue";
            this._lblModule4PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblTempData4
            // 
            this._lblTempData4.AutoSize = true;
            this._lblTempData4.Location = new System.Drawing.Point(3, 35);
            this._lblTempData4.Name = "_lblTempData4";
            this._lblTempData4.Size = new System.Drawing.Size(104, 18);
            this._lblTempData4.TabIndex = 14;
            this._lblTempData4.Text = "lblTempData4";
            // 
            // _lblModule4Name
            // 
            this._lblModule4Name.Location = new System.Drawing.Point(0, 14);
            this._lblModule4Name.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule4Name.Name = "_lblModule4Name";
            this._lblModule4Name.Size = new System.Drawing.Size(170, 25);
            this._lblModule4Name.TabIndex = 0;
            this._lblModule4Name.Text = "lblModule4Name";
            this._lblModule4Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlModule2
            // 
            this._pnlModule2.AutoSize = true;
            this._pnlModule2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlModule2.Controls.Add(this._cmbModule2Temp);
            this._pnlModule2.Controls.Add(this._btnSelectModule2);
            this._pnlModule2.Controls.Add(this._lblModule2Name);
            this._pnlModule2.Controls.Add(this._lblTempData2);
            this._pnlModule2.Controls.Add(this._ucModule2DataSheet);
            this._pnlModule2.Controls.Add(this._lblModule2PValue);
            this._pnlModule2.Location = new System.Drawing.Point(0, 81);
            this._pnlModule2.Margin = new System.Windows.Forms.Padding(0);
            this._pnlModule2.Name = "_pnlModule2";
            this._pnlModule2.Size = new System.Drawing.Size(328, 74);
            this._pnlModule2.TabIndex = 2;
            // 
            // _cmbModule2Temp
            // 
            this._cmbModule2Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule2Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule2Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule2Temp.FormattingEnabled = true;
            this._cmbModule2Temp.ItemHeight = 15;
            this._cmbModule2Temp.Location = new System.Drawing.Point(93, 50);
            this._cmbModule2Temp.Name = "_cmbModule2Temp";
            this._cmbModule2Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule2Temp.TabIndex = 12;
            this._cmbModule2Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            this._cmbModule2Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule2Temp_SelectedIndexChanged);
            // 
            // _lblModule2Name
            // 
            this._lblModule2Name.Location = new System.Drawing.Point(0, 26);
            this._lblModule2Name.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule2Name.Name = "_lblModule2Name";
            this._lblModule2Name.Size = new System.Drawing.Size(170, 25);
            this._lblModule2Name.TabIndex = 0;
            this._lblModule2Name.Text = "lblModule2Name";
            this._lblModule2Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblTempData2
            // 
            this._lblTempData2.AutoSize = true;
            this._lblTempData2.Location = new System.Drawing.Point(3, 52);
            this._lblTempData2.Name = "_lblTempData2";
            this._lblTempData2.Size = new System.Drawing.Size(104, 18);
            this._lblTempData2.TabIndex = 11;
            this._lblTempData2.Text = "lblTempData2";
            // 
            // _ucModule2DataSheet
            // 
            this._ucModule2DataSheet.AutoSize = true;
            this._ucModule2DataSheet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucModule2DataSheet.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._ucModule2DataSheet.Location = new System.Drawing.Point(170, 5);
            this._ucModule2DataSheet.Margin = new System.Windows.Forms.Padding(0);
            this._ucModule2DataSheet.Name = "_ucModule2DataSheet";
            this._ucModule2DataSheet.Size = new System.Drawing.Size(158, 55);
            this._ucModule2DataSheet.TabIndex = 2;
            this._ucModule2DataSheet.OpenEnAppNoteLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenEnAppNoteLinkLabelClick);
            this._ucModule2DataSheet.OpenEnDataSheetLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenEnDataSheetLinkLabelClick);
            this._ucModule2DataSheet.OpenJaAppNoteLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenJaAppNoteLinkLabelClick);
            this._ucModule2DataSheet.OpenJaDataSheetLinkLabelClick += new System.EventHandler(this.Module2DataSheetCtrl_OpenJaDataSheetLinkLabelClick);
            // 
            // _lblModule2PValue
            // 
            this._lblModule2PValue.Location = new System.Drawing.Point(0, 2);
            this._lblModule2PValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule2PValue.Name = "_lblModule2PValue";
            this._lblModule2PValue.Size = new System.Drawing.Size(170, 25);
            this._lblModule2PValue.TabIndex = 0;
            this._lblModule2PValue.Text = "lblModule2PValue";
            this._lblModule2PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlModule1
            // 
            this._pnlModule1.AutoSize = true;
            this._pnlModule1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlModule1.Controls.Add(this._cmbModule1Temp);
            this._pnlModule1.Controls.Add(this._btnSelectModule1);
            this._pnlModule1.Controls.Add(this._lblModule1Name);
            this._pnlModule1.Controls.Add(this._lblTempData1);
            this._pnlModule1.Controls.Add(this._ucModule1DataSheet);
            this._pnlModule1.Controls.Add(this._lblModule1PValue);
            this._pnlModule1.Location = new System.Drawing.Point(0, 6);
            this._pnlModule1.Margin = new System.Windows.Forms.Padding(0);
            this._pnlModule1.Name = "_pnlModule1";
            this._pnlModule1.Size = new System.Drawing.Size(328, 73);
            this._pnlModule1.TabIndex = 1;
            // 
            // _cmbModule1Temp
            // 
            this._cmbModule1Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule1Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule1Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule1Temp.FormattingEnabled = true;
            this._cmbModule1Temp.ItemHeight = 15;
            this._cmbModule1Temp.Location = new System.Drawing.Point(93, 49);
            this._cmbModule1Temp.Name = "_cmbModule1Temp";
            this._cmbModule1Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule1Temp.TabIndex = 11;
            this._cmbModule1Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            this._cmbModule1Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule1Temp_SelectedIndexChanged);
            // 
            // _lblModule1Name
            // 
            this._lblModule1Name.Location = new System.Drawing.Point(0, 26);
            this._lblModule1Name.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule1Name.Name = "_lblModule1Name";
            this._lblModule1Name.Size = new System.Drawing.Size(170, 25);
            this._lblModule1Name.TabIndex = 0;
            this._lblModule1Name.Text = "lblModule1Name";
            this._lblModule1Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblTempData1
            // 
            this._lblTempData1.AutoSize = true;
            this._lblTempData1.Location = new System.Drawing.Point(3, 50);
            this._lblTempData1.Name = "_lblTempData1";
            this._lblTempData1.Size = new System.Drawing.Size(104, 18);
            this._lblTempData1.TabIndex = 12;
            this._lblTempData1.Text = "lblTempData1";
            // 
            // _ucModule1DataSheet
            // 
            this._ucModule1DataSheet.AutoSize = true;
            this._ucModule1DataSheet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucModule1DataSheet.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._ucModule1DataSheet.Location = new System.Drawing.Point(170, 5);
            this._ucModule1DataSheet.Margin = new System.Windows.Forms.Padding(0);
            this._ucModule1DataSheet.Name = "_ucModule1DataSheet";
            this._ucModule1DataSheet.Size = new System.Drawing.Size(158, 55);
            this._ucModule1DataSheet.TabIndex = 2;
            this._ucModule1DataSheet.OpenEnAppNoteLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenEnAppNoteLinkLabelClick);
            this._ucModule1DataSheet.OpenEnDataSheetLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenEnDataSheetLinkLabelClick);
            this._ucModule1DataSheet.OpenJaAppNoteLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenJaAppNoteLinkLabelClick);
            this._ucModule1DataSheet.OpenJaDataSheetLinkLabelClick += new System.EventHandler(this.Module1DataSheetCtrl_OpenJaDataSheetLinkLabelClick);
            // 
            // _lblModule1PValue
            // 
            this._lblModule1PValue.Location = new System.Drawing.Point(0, 2);
            this._lblModule1PValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule1PValue.Name = "_lblModule1PValue";
            this._lblModule1PValue.Size = new System.Drawing.Size(170, 25);
            this._lblModule1PValue.TabIndex = 0;
            this._lblModule1PValue.Text = "lblModule1PValue";
            this._lblModule1PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlLeft
            // 
            this._pnlLeft.AutoSize = true;
            this._pnlLeft.Controls.Add(this._pnlPlaceholder);
            this._pnlLeft.Location = new System.Drawing.Point(0, 0);
            this._pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this._pnlLeft.Name = "_pnlLeft";
            this._pnlLeft.Size = new System.Drawing.Size(170, 25);
            this._pnlLeft.TabIndex = 1;
            // 
            // _pnlPlaceholder
            // 
            this._pnlPlaceholder.Location = new System.Drawing.Point(0, 0);
            this._pnlPlaceholder.Margin = new System.Windows.Forms.Padding(0);
            this._pnlPlaceholder.Name = "_pnlPlaceholder";
            this._pnlPlaceholder.Size = new System.Drawing.Size(170, 25);
            this._pnlPlaceholder.TabIndex = 0;
            // 
            // _pnlCircuit
            // 
            this._pnlCircuit.Controls.Add(this._picModule4);
            this._pnlCircuit.Controls.Add(this._picModule3);
            this._pnlCircuit.Controls.Add(this._picModule2);
            this._pnlCircuit.Controls.Add(this._picModule1);
            this._pnlCircuit.Controls.Add(this._picCircuit);
            this._pnlCircuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlCircuit.Location = new System.Drawing.Point(173, 3);
            this._pnlCircuit.Name = "_pnlCircuit";
            this._pnlCircuit.Size = new System.Drawing.Size(180, 282);
            this._pnlCircuit.TabIndex = 4;
            // 
            // _picModule4
            // 
            this._picModule4.BackColor = System.Drawing.Color.Transparent;
            this._picModule4.Location = new System.Drawing.Point(82, 209);
            this._picModule4.Name = "_picModule4";
            this._picModule4.Size = new System.Drawing.Size(56, 48);
            this._picModule4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule4.TabIndex = 11;
            this._picModule4.TabStop = false;
            // 
            // _picModule3
            // 
            this._picModule3.BackColor = System.Drawing.Color.Transparent;
            this._picModule3.Location = new System.Drawing.Point(82, 145);
            this._picModule3.Name = "_picModule3";
            this._picModule3.Size = new System.Drawing.Size(56, 48);
            this._picModule3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule3.TabIndex = 10;
            this._picModule3.TabStop = false;
            // 
            // _picModule2
            // 
            this._picModule2.BackColor = System.Drawing.Color.Transparent;
            this._picModule2.Location = new System.Drawing.Point(82, 89);
            this._picModule2.Name = "_picModule2";
            this._picModule2.Size = new System.Drawing.Size(56, 48);
            this._picModule2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule2.TabIndex = 9;
            this._picModule2.TabStop = false;
            // 
            // _picModule1
            // 
            this._picModule1.BackColor = System.Drawing.Color.Transparent;
            this._picModule1.Location = new System.Drawing.Point(82, 25);
            this._picModule1.Name = "_picModule1";
            this._picModule1.Size = new System.Drawing.Size(56, 48);
            this._picModule1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule1.TabIndex = 6;
            this._picModule1.TabStop = false;
            // 
            // _picCircuit
            // 
            this._picCircuit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._picCircuit.Image = global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ThreePhaseNpcType2CircuitImage_0_0;
            this._picCircuit.Location = new System.Drawing.Point(0, 0);
            this._picCircuit.Name = "_picCircuit";
            this._picCircuit.Size = new System.Drawing.Size(180, 282);
            this._picCircuit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picCircuit.TabIndex = 0;
            this._picCircuit.TabStop = false;
            this._picCircuit.Click += new System.EventHandler(this.CircuitPictureBox_Click);
            // 
            // ThreePhaseNpcType2CircuitCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tlpnlMain);
            this.Mode = Jp.Co.GalleRex.PowerLossSim.CircuitControlMode.CircuitView;
            this.ModulationType = Jp.Co.GalleRex.PowerLossSim.ModulationType.NotSet;
            this.Name = "ThreePhaseNpcType2CircuitCtrl";
            this.Size = new System.Drawing.Size(684, 288);
            this._tlpnlMain.ResumeLayout(false);
            this._tlpnlMain.PerformLayout();
            this._pnlRight.ResumeLayout(false);
            this._pnlRight.PerformLayout();
            this._pnlModule3.ResumeLayout(false);
            this._pnlModule3.PerformLayout();
            this._pnlModule4.ResumeLayout(false);
            this._pnlModule4.PerformLayout();
            this._pnlModule2.ResumeLayout(false);
            this._pnlModule2.PerformLayout();
            this._pnlModule1.ResumeLayout(false);
            this._pnlModule1.PerformLayout();
            this._pnlLeft.ResumeLayout(false);
            this._pnlCircuit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._picModule4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picCircuit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _btnSelectModule1;
        private System.Windows.Forms.Button _btnSelectModule2;
        private System.Windows.Forms.TableLayoutPanel _tlpnlMain;
        private System.Windows.Forms.Panel _pnlRight;
        private System.Windows.Forms.Panel _pnlModule3;
        private System.Windows.Forms.Panel _pnlModule4;
        private System.Windows.Forms.Panel _pnlModule2;
        private System.Windows.Forms.Panel _pnlModule1;
        private System.Windows.Forms.Label _lblModule3Name;
        private System.Windows.Forms.Label _lblModule4Name;
        private System.Windows.Forms.Label _lblModule2Name;
        private System.Windows.Forms.Label _lblModule1Name;
        private DataSheetCtrl _ucModule2DataSheet;
        private DataSheetCtrl _ucModule1DataSheet;
        private System.Windows.Forms.Panel _pnlLeft;
        /// <summary>
        /// Shown in every mode except CircuitView, as set by UpdatePlaceholder.
        /// </summary>
        private System.Windows.Forms.Panel _pnlPlaceholder;
        private System.Windows.Forms.Label _lblModule1PValue;
        private System.Windows.Forms.Label _lblModule2PValue;
        private System.Windows.Forms.Label _lblModule3PValue;
        private System.Windows.Forms.Label _lblModule4PValue;
        private System.Windows.Forms.Label _lblTempData1;
        /// <summary>
        /// Slot 1 temperature; its selection change stores the module variant and copies the text
        /// into _cmbModule4Temp.
        /// </summary>
        private System.Windows.Forms.ComboBox _cmbModule1Temp;
        private System.Windows.Forms.Label _lblTempData2;
        /// <summary>
        /// Slot 2 temperature; its selection change stores the variant only when slot 2 has a
        /// module, and copies the text into _cmbModule3Temp.
        /// </summary>
        private System.Windows.Forms.ComboBox _cmbModule2Temp;
        private System.Windows.Forms.Label _lblTempData3;
        /// <summary>
        /// Display-only copy of the slot 2 temperature, never enabled after construction.
        /// </summary>
        private System.Windows.Forms.ComboBox _cmbModule3Temp;
        private System.Windows.Forms.Label _lblTempData4;
        /// <summary>
        /// Display-only copy of the slot 1 temperature, hidden until the first slot 1 selection
        /// change.
        /// </summary>
        private System.Windows.Forms.ComboBox _cmbModule4Temp;
        private System.Windows.Forms.Panel _pnlCircuit;
        private System.Windows.Forms.PictureBox _picModule4;
        private System.Windows.Forms.PictureBox _picModule3;
        private System.Windows.Forms.PictureBox _picModule2;
        /// <summary>
        /// Reparented onto _picCircuit in the constructor; its image follows the slot 1 element
        /// type, as does _picModule4's.
        /// </summary>
        private System.Windows.Forms.PictureBox _picModule1;
        /// <summary>
        /// Parent of the four element overlays; its image is replaced on each UpdateCircuitImage
        /// call.
        /// </summary>
        private System.Windows.Forms.PictureBox _picCircuit;

        #endregion

        
    }
}
