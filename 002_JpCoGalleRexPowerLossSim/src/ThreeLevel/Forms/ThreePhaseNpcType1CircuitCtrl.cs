/*
 * Runs a user control that draws a three-phase NPC Type1 circuit with six module slots, keeping
 * the display in step with a ThreePhaseNpcType1CircuitEntity held in Circuit. Only slots 1, 2 and
 * 5 can be chosen: they have name setters, select buttons, data-sheet links and temperature combos
 * whose handlers look modules up through ModuleData. Slots 4, 3 and 6 are read-only and copy the
 * temperature chosen for slots 1, 2 and 5. Each change goes into the entity, then the matching
 * UpdateModuleN methods and UpdateCircuitImage redraw the panels, and base-class events such as
 * OnModuleChanged report it. The circuit picture depends on Mode and on the segment types of
 * modules 1, 2 and 5, with switching-element pictures for modules 1 and 2 drawn on top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// 3相NPC Type1回路のコントロールを表します
    /// </summary>
    public partial class ThreePhaseNpcType1CircuitCtrl : Forms.CircuitCtrl
    {
        #region コンストラクタ
        /// <summary>
        /// ThreePhaseNpcType1CircuitCtrlクラスの新しいインスタンスを初期化します。
        /// </summary>
        public ThreePhaseNpcType1CircuitCtrl()
        {
            // Must come first, because every later line uses controls that InitializeComponent
            // creates.
            InitializeComponent();
            // 所有するデータの初期化
            this.Module1PValue = string.Empty;
            // Circuit is still null here, so each PValue setter stores the empty string and its
            // UpdateModuleN call returns early at the null guard. The backing fields start as
            // null, so the change check does not skip the assignment.
            this.Module2PValue = string.Empty;
            this.Module3PValue = string.Empty;
            this.Module4PValue = string.Empty;
            this.Module5PValue = string.Empty;
            this.Module6PValue = string.Empty;
            this._lblTempData1.Text = Properties.Resources.CircuitCtrl_lblTempData;
            // Every temperature combo starts disabled and grey. The UpdateTempComboBox methods
            // enable one only when its list holds more than one entry.
            this._cmbModule1Temp.Enabled = false;
            this._cmbModule1Temp.BackColor = System.Drawing.Color.LightGray;
            this._lblTempData2.Text = Properties.Resources.CircuitCtrl_lblTempData;
            this._cmbModule2Temp.Enabled = false;
            this._cmbModule2Temp.BackColor = System.Drawing.Color.LightGray;
            this._lblTempData3.Text = Properties.Resources.CircuitCtrl_lblTempData;
            this._cmbModule3Temp.Enabled = false;
            this._cmbModule3Temp.BackColor = System.Drawing.Color.LightGray;
            // The module 4 label and combo stay hidden until a temperature is picked for module 1;
            // _cmbModule1Temp_SelectedIndexChanged shows them.
            this._lblTempData4.Visible = false;
            this._lblTempData4.Text = Properties.Resources.CircuitCtrl_lblTempData;
            this._cmbModule4Temp.Visible = false;
            this._cmbModule4Temp.Enabled = false;
            this._cmbModule4Temp.BackColor = System.Drawing.Color.LightGray;
            this._lblTempData5.Text = Properties.Resources.CircuitCtrl_lblTempData;
            this._cmbModule5Temp.Enabled = false;
            this._cmbModule5Temp.BackColor = System.Drawing.Color.LightGray;
            this._lblTempData6.Text = Properties.Resources.CircuitCtrl_lblTempData;
            this._cmbModule6Temp.Enabled = false;
            this._cmbModule6Temp.BackColor = System.Drawing.Color.LightGray;

            // The Circuit setter already calls UpdateByCircuit, so the display is synchronised as
            // soon as the entity exists.
            this.Circuit = new Models.ThreePhaseNpcType1CircuitEntity();
            // Gives the entity callbacks for refilling the temperature combos of slots 1, 2 and 5.
            // The entity decides when to call them.
            this.Circuit.UpdateModule1TempComboBox = UpdateTempComboBoxForModule1;
            this.Circuit.UpdateModule2TempComboBox = UpdateTempComboBoxForModule2;
            this.Circuit.UpdateModule5TempComboBox = UpdateTempComboBoxForModule5;
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            // Makes the four element pictures children of the circuit picture, so their
            // transparent BackColor shows the circuit image rather than the panel. _picCircuit
            // sits at 0,0 and fills the panel, so their locations mean the same under either
            // parent.
            _picCircuit.Controls.Add(_picModule1);
            _picCircuit.Controls.Add(_picModule2);
            _picCircuit.Controls.Add(_picModule3);
            _picCircuit.Controls.Add(_picModule4);
            // Redraws once more now that the callbacks, transparency style and picture parents are
            // in place.
            this.UpdateByCircuit();
        }
        #endregion


        #region メンバ
        // Circuitプロパティの格納先
        private Models.ThreePhaseNpcType1CircuitEntity _circuit;
        // Module1PValueプロパティの格納先
        private string _module1PValue;
        // Module2PValueプロパティの格納先
        private string _module2PValue;
        // Module3PValueプロパティの格納先
        private string _module3PValue;
        // Module4PValueプロパティの格納先
        private string _module4PValue;
        // Module5PValueプロパティの格納先
        private string _module5PValue;
        // Module6PValueプロパティの格納先
        private string _module6PValue;

        /// <summary>
        /// Module 2 name seen on the last call to UpdateTempComboBoxForModule2. When it has not
        /// changed, that method only copies module 1's selection and keeps the list. It starts
        /// empty, so the first call with an unset module 2 also takes that branch.
        /// </summary>
        private string _previousModule2Name = string.Empty;
        #endregion


        #region プロパティ
        /// <summary>
        /// ThreePhaseNpcType1CircuitCtrlクラスが所有するThreePhaseNpcType1CircuitEntityクラスの
        /// インスタンスを取得または設定します。
        /// </summary>
        private Models.ThreePhaseNpcType1CircuitEntity Circuit
        {
            // Returns the same entity instance, so changes made through its methods are seen by
            // every reader.
            get
            {
                return _circuit;
            }
            // Rejects null, because every Module*Name getter reads Circuit.ModuleN with no null
            // check on Circuit itself.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Circuit");
                }
                _circuit = value;
                // Swapping the entity redraws all six slots and the picture immediately.
                this.UpdateByCircuit();
            }
        }
        /// <summary>
        /// Module1の名称を取得または設定します。
        /// </summary>
        public string Module1Name
        {
            // An empty slot reads as the empty string, so callers can compare names without null
            // checks.
            get
            {
                if (Circuit.Module1 == null)
                {
                    return string.Empty;
                }
                else
                {
                    return Circuit.Module1.Name;
                }
            }
            set
            {
                // Assignments are ignored while the entity reports the slot disabled, and no event
                // is raised.
                if (!Circuit.Module1Enabled)
                {
                    return;
                }
                if (value == null)
                {
                    // Null is treated as the empty string, which clears the slot below.
                    value = string.Empty;
                }
                // 変更判定
                if (value == this.Module1Name)
                {
                    return;
                }

                // Module 2 is captured before the change because SetModule1 can also alter the
                // entity's module 2. The comparison at the end raises a second ModuleChanged event
                // only when module 2 really changed.
                var module2Name = this.Module2Name;

                if (value != string.Empty)
                {
                    // Module1に設定するモジュールデータを取得
                    Models.ModuleEntity module = ModuleData.FindModule(value, Module1TchValue);
                    // The module is looked up by name together with the temperature currently
                    // shown in module 1's combo. Whatever FindModule returns, including null, is
                    // passed to the entity.
                    Circuit.SetModule1(module);
                }
                else
                {
                    Circuit.SetModule1(null);
                }

                // Slots 1 to 4 and the picture are all refreshed because the entity may have
                // changed the other slots too.
                this.UpdateModule1();
                this.UpdateModule2();
                this.UpdateModule3();
                this.UpdateModule4();
                this.UpdateCircuitImage();

                // Raised after the display is refreshed, so handlers read the new state.
                OnModuleChanged(new ModuleEventArgs(1));

                if (this.Module2Name != module2Name)
                {
                    OnModuleChanged(new ModuleEventArgs(2));
                }
            }
        }
        /// <summary>
        /// Module2の名称を取得または設定します。
        /// </summary>
        public string Module2Name
        {
            get
            {
                if (Circuit.Module2 == null)
                {
                    return string.Empty;
                }
                else
                {
                    return Circuit.Module2.Name;
                }
            }
            set
            {
                // Like Module1Name, this does nothing while the slot is disabled.
                if (!Circuit.Module2Enabled)
                {
                    return;
                }
                if (value == null)
                {
                    value = string.Empty;
                }
                // 変更判定
                if (value == this.Module2Name)
                {
                    return;
                }
                if (value != string.Empty)
                {
                    // Module2に設定するモジュールデータを取得
                    Models.ModuleEntity module = ModuleData.FindModule(value, Module2TchValue);
                    Circuit.SetModule2(module);
                }
                else
                {
                    Circuit.SetModule2(null);
                }

                // Only slots 2 and 3 are refreshed; slot 3 is display-only and follows module 2.
                this.UpdateModule2();
                this.UpdateModule3();
                this.UpdateCircuitImage();

                OnModuleChanged(new ModuleEventArgs(2));
            }
        }
        /// <summary>
        /// Module3の名称を取得します。
        /// </summary>
        public string Module3Name
        {
            // Read-only: slot 3 has no setter and changes only through the entity.
            get
            {
                if (Circuit.Module3 == null)
                {
                    return string.Empty;
                }
                else
                {
                    return Circuit.Module3.Name;
                }
            }
        }
        /// <summary>
        /// Module4の名称を取得します。
        /// </summary>
        public string Module4Name
        {
            // Read-only: slot 4 changes only through the entity.
            get
            {
                if (Circuit.Module4 == null)
                {
                    return string.Empty;
                }
                else
                {
                    return Circuit.Module4.Name;
                }
            }
        }
        /// <summary>
        /// Module5の名称を取得または設定します。
        /// </summary>
        public string Module5Name
        {
            get
            {
                if (Circuit.Module5 == null)
                {
                    return string.Empty;
                }
                else
                {
                    return Circuit.Module5.Name;
                }
            }
            set
            {
                // Slot 5 works on its own: changing it refreshes only slots 5 and 6 and the
                // picture.
                if (!Circuit.Module5Enabled)
                {
                    return;
                }
                if (value == null)
                {
                    value = string.Empty;
                }
                // 変更判定
                if (value == this.Module5Name)
                {
                    return;
                }

                if (value != string.Empty)
                {
                    // Module5に設定するモジュールデータを取得
                    Models.ModuleEntity module = ModuleData.FindModule(value, Module5TchValue);
                    Circuit.SetModule5(module);
                }
                else
                {
                    Circuit.SetModule5(null);
                }

                // Slot 6 is refreshed with slot 5 because the entity can change it as well.
                this.UpdateModule5();
                this.UpdateModule6();
                this.UpdateCircuitImage();

                OnModuleChanged(new ModuleEventArgs(5));
            }
        }
        /// <summary>
        /// Module6の名称を取得します。
        /// </summary>
        public string Module6Name
        {
            // Read-only: slot 6 follows the entity.
            get
            {
                if (Circuit.Module6 == null)
                {
                    return string.Empty;
                }
                else
                {
                    return Circuit.Module6.Name;
                }
            }
        }
        /// <summary>
        /// Module1の温度データを取得または設定します。
        /// </summary>
        public string Module1TchValue
        {
            get
            {
                // The temperature value is whatever text the combo currently shows, with null
                // turned into the empty string.
                if (_cmbModule1Temp.Text == null)
                {
                    return string.Empty;
                }
                else
                {
                    return _cmbModule1Temp.Text;
                }
            }
            set
            {
                // Assigns the combo text directly. This does not go through the entity or raise
                // ModuleChanged here.
                _cmbModule1Temp.Text = value;
            }
        }
        /// <summary>
        /// Module2の温度データを取得または設定します。
        /// </summary>
        public string Module2TchValue
        {
            get
            {
                if (_cmbModule2Temp.Text == null)
                {
                    return string.Empty;
                }
                else
                {
                    return _cmbModule2Temp.Text;
                }
            }
            set
            {
                _cmbModule2Temp.Text = value;
            }
        }
        /// <summary>
        /// Module3の温度データを取得します。
        /// </summary>
        public string Module3TchValue
        {
            get
            {
                if (_cmbModule3Temp.Text == null)
                {
                    return string.Empty;
                }
                else
                {
                    return _cmbModule3Temp.Text;
                }
            }
        }
        /// <summary>
        /// Module4の温度データを取得します。
        /// </summary>
        public string Module4TchValue
        {
            get
            {
                if (_cmbModule4Temp.Text == null)
                {
                    return string.Empty;
                }
                else
                {
                    return _cmbModule4Temp.Text;
                }
            }
        }
        /// <summary>
        /// Module5の温度データを取得または設定します。
        /// </summary>
        public string Module5TchValue
        {
            get
            {
                if (_cmbModule5Temp.Text == null)
                {
                    return string.Empty;
                }
                else
                {
                    return _cmbModule5Temp.Text;
                }
            }
            set
            {
                _cmbModule5Temp.Text = value;
            }
        }
        /// <summary>
        /// Module6の温度データを取得します。
        /// </summary>
        public string Module6TchValue
        {
            get
            {
                if (_cmbModule6Temp.Text == null)
                {
                    return string.Empty;
                }
                else
                {
                    return _cmbModule6Temp.Text;
                }
            }
        }
        /// <summary>
        /// Module1の通流電力Pの値を取得または設定します。
        /// </summary>
        public string Module1PValue
        {
            get
            {
                return _module1PValue;
            }
            set
            {
                // All six PValue setters work the same way: null becomes the empty string, an
                // equal value returns at once, and otherwise only this slot's labels are redrawn.
                if (value == null)
                {
                    value = string.Empty;
                }
                // 変更判定
                if (value == this.Module1PValue)
                {
                    return;
                }
                _module1PValue = value;
                // Only slot 1's labels are redrawn, because a P value change does not alter the
                // circuit picture.
                this.UpdateModule1();
            }
        }
        /// <summary>
        /// Module2の通流電力Pの値を取得または設定します。
        /// </summary>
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
                // 変更判定
                if (value == this.Module2PValue)
                {
                    return;
                }
                _module2PValue = value;
                this.UpdateModule2();
            }
        }
        /// <summary>
        /// Module3の通流電力Pの値を取得または設定します。
        /// </summary>
        public string Module3PValue
        {
            get
            {
                return _module3PValue;
            }
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
                // 変更判定
                if (value == this.Module3PValue)
                {
                    return;
                }
                _module3PValue = value;
                // Slot 3 has no name setter, but its P value can be set like any other slot.
                this.UpdateModule3();
            }
        }
        /// <summary>
        /// Module4の通流電力Pの値を取得または設定します。
        /// </summary>
        public string Module4PValue
        {
            get
            {
                return _module4PValue;
            }
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
                // 変更判定
                if (value == this.Module4PValue)
                {
                    return;
                }
                _module4PValue = value;
                this.UpdateModule4();
            }
        }
        /// <summary>
        /// Module5の通流電力Pの値を取得または設定します。
        /// </summary>
        public string Module5PValue
        {
            get
            {
                return _module5PValue;
            }
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
                // 変更判定
                if (value == this.Module5PValue)
                {
                    return;
                }
                _module5PValue = value;
                this.UpdateModule5();
            }
        }
        /// <summary>
        /// Module6の通流電力Pの値を取得または設定します。
        /// </summary>
        public string Module6PValue
        {
            get
            {
                return _module6PValue;
            }
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
                // 変更判定
                if (value == this.Module6PValue)
                {
                    return;
                }
                _module6PValue = value;
                this.UpdateModule6();
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 回路パネルの回路画像がクリックされたときに発生します。
        /// </summary>
        private void CircuitPictureBox_Click(object sender, EventArgs e)
        {
            // Passes the click on to the base class, which decides what selecting the circuit
            // means.
            OnImageClick();
        }


        /// <summary>
        /// モジュールAの選択ボタンがクリックされたときに発生します。
        /// </summary>
        public void SelectModule1Button_Click(object sender, EventArgs e)
        {
            // Asks the base class to open module selection for slot 1, allowing one-in-one and
            // two-in-one segments. The diode segment flags are not set here, unlike slots 2 and 5.
            var data = new ModuleSelectEventArgs(1);
            data.AllowOneInOneSegment = true;
            data.AllowTwoInOneSegment = true;
            OnSelectModuleButtonClick(data);
        }

        private void _cmbModule1Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo raising the event is read through sender, which is always _cmbModule1Temp
            // as wired in InitializeComponent.
            var tempComboBox = (ComboBox)sender;

            // Looks up the module with the current slot 1 name and the newly selected temperature;
            // a failed lookup leaves every control unchanged.
            Models.ModuleEntity module = ModuleData.FindModule(Module1Name, tempComboBox.Text);

            if (module == null)
            {
                return;
            }

            // SetModule and OnModuleChanged are base-class members; the module is applied before
            // the event is raised.
            SetModule(module, 1);
            OnModuleChanged(new ModuleEventArgs(1));

            // A one-in-one module, diode or not, also fills slot 2. The same entity is then stored
            // as module 2 directly on Circuit.
            if (module.Segment == ModuleSegment.OneInOne || module.Segment == ModuleSegment.OneInOneDiode)
            {
                SetModule(module, 2);
                OnModuleChanged(new ModuleEventArgs(2));
                Circuit.SetModule2(module);
            }

            // Slot 2's button and combo text are overwritten for every segment type, not just
            // one-in-one.
            _btnSelectModule2.Text = module.Name;
            _cmbModule2Temp.Text = tempComboBox.Text;

            // Slot 4 becomes visible from here on; no shown code hides it again.
            _lblTempData4.Visible = true;
            _cmbModule4Temp.Visible = true;

            // Slot 4 gets a single entry equal to slot 1's temperature. Its combo has no
            // SelectedIndexChanged handler, so this raises nothing further.
            _cmbModule4Temp.Items.Clear();
            _cmbModule4Temp.Items.Add(tempComboBox.Text);
            _cmbModule4Temp.Text = tempComboBox.Text;
        }
        /// <summary>
        /// モジュールBの選択ボタンがクリックされたときに発生します。
        /// </summary>
        public void SelectModule2Button_Click(object sender, EventArgs e)
        {
            // Slot 2 accepts all four segment types, diode variants included.
            var data = new ModuleSelectEventArgs(2);
            data.AllowOneInOneSegment = true;
            data.AllowOneInOneDiodeSegment = true;
            data.AllowTwoInOneSegment = true;
            data.AllowTwoInOneDiodeSegment = true;
            OnSelectModuleButtonClick(data);
        }

        private void _cmbModule2Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Module2が設定されていなければ何もしない
            if (string.IsNullOrEmpty(Module2Name))
            {
                return;
            }

            ComboBox tempComboBox = (ComboBox)sender;
            Models.ModuleEntity module = ModuleData.FindModule(Module2Name, tempComboBox.Text);
            // The result of FindModule goes straight to SetModule with no null check, unlike the
            // slot 1 handler.
            SetModule(module, 2);
            OnModuleChanged(new ModuleEventArgs(2));
            // Module3の温度データコンボボックスを再設定
            _cmbModule3Temp.Items.Clear();
            _cmbModule3Temp.Items.Add(tempComboBox.Text);
            _cmbModule3Temp.Text = tempComboBox.Text;
        }
        /// <summary>
        /// モジュールEの選択ボタンがクリックされたときに発生します。
        /// </summary>
        public void SelectModule5Button_Click(object sender, EventArgs e)
        {
            // Slot 5 accepts all four segment types, diode variants included.
            var data = new ModuleSelectEventArgs(5);
            data.AllowOneInOneSegment = true;
            data.AllowOneInOneDiodeSegment = true;
            data.AllowTwoInOneSegment = true;
            data.AllowTwoInOneDiodeSegment = true;
            OnSelectModuleButtonClick(data);
        }

        private void _cmbModule5Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Module5が設定されていなければ何もしない
            if (string.IsNullOrEmpty(Module5Name))
            {
                return;
            }

            ComboBox tempComboBox = (ComboBox)sender;
            Models.ModuleEntity module = ModuleData.FindModule(Module5Name, tempComboBox.Text);
            SetModule(module, 5);
            OnModuleChanged(new ModuleEventArgs(5));
            // Module6の温度データコンボボックスを再設定
            _cmbModule6Temp.Items.Clear();
            _cmbModule6Temp.Items.Add(tempComboBox.Text);
            _cmbModule6Temp.Text = tempComboBox.Text;
        }

        /// <summary>
        /// Shared owner-draw handler for all six temperature combos, whose DrawMode is
        /// OwnerDrawFixed.
        /// </summary>
        private void _cmbModuleTemp_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            var comboBox = (ComboBox)sender;
            // An index of -1 means no item is being drawn, such as the closed box with no
            // selection, so the combo's Text is drawn instead.
            var str = (e.Index > -1) ? comboBox.Items[e.Index].ToString() : comboBox.Text;
            var brush = new SolidBrush(e.ForeColor);
            // Centres the text vertically. For example, a 15-pixel item with text 11 pixels tall
            // gives an offset of 2.
            var offsetY = (e.Bounds.Height - e.Graphics.MeasureString(str, comboBox.Font).Height) / 2;
            e.Graphics.DrawString(str, comboBox.Font, brush, e.Bounds.X, (e.Bounds.Y + offsetY));
            // The brush is created on every draw, so it is disposed at once.
            brush.Dispose();
        }

        /// <summary>
        /// モジュールAデータシートコントロールのEN登録資料リンクラベルがクリックされたときに発生します。
        /// </summary>
        private void Module1DataSheetCtrl_OpenEnDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            // Each link handler sends only a slot number and a language code; the base class works
            // out what to open. Data-sheet and app-note links share the same argument type but go
            // to different base methods.
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "en"));
        }

        /// <summary>
        /// モジュールAデータシートコントロールのJA登録資料リンクラベルがクリックされたときに発生します。
        /// </summary>
        private void Module1DataSheetCtrl_OpenJaDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "ja"));
        }
        /// <summary>
        /// モジュールBデータシートコントロールのEN登録資料リンクラベルがクリックされたときに発生します。
        /// </summary>
        private void Module2DataSheetCtrl_OpenEnDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "en"));
        }
        /// <summary>
        /// モジュールBデータシートコントロールのJA登録資料リンクラベルがクリックされたときに発生します。
        /// </summary>
        private void Module2DataSheetCtrl_OpenJaDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "ja"));
        }
        /// <summary>
        /// モジュールEデータシートコントロールのEN登録資料リンクラベルがクリックされたときに発生します。
        /// </summary>
        private void Module5DataSheetCtrl_OpenEnDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(5, "en"));
        }
        /// <summary>
        /// モジュールEデータシートコントロールのJA登録資料リンクラベルがクリックされたときに発生します。
        /// </summary>
        private void Module5DataSheetCtrl_OpenJaDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(5, "ja"));
        }
        /// <summary>
        /// モジュールAデータシートコントロールのENアプリケーションノートリンクラベルがクリックされたときに発生します。
        /// </summary>
        private void Module1DataSheetCtrl_OpenEnAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            // App-note links for slot 1, sent to OnOpenModuleAppNoteLinkLabelClick.
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "en"));
        }
        /// <summary>
        /// モジュールAデータシートコントロールのJAアプリケーションノートリンクラベルがクリックされたときに発生します。
        /// </summary>
        private void Module1DataSheetCtrl_OpenJaAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "ja"));
        }
        /// <summary>
        /// モジュールBデータシートコントロールのENアプリケーションノートリンクラベルがクリックされたときに発生します。
        /// </summary>
        private void Module2DataSheetCtrl_OpenEnAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "en"));
        }
        /// <summary>
        /// モジュールBデータシートコントロールのJAアプリケーションノートリンクラベルがクリックされたときに発生します。
        /// </summary>
        private void Module2DataSheetCtrl_OpenJaAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(2, "ja"));
        }
        /// <summary>
        /// モジュールEデータシートコントロールのENアプリケーションノートリンクラベルがクリックされたときに発生します。
        /// </summary>
        private void Module5DataSheetCtrl_OpenEnAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(5, "en"));
        }
        /// <summary>
        /// モジュールEデータシートコントロールのJAアプリケーションノートリンクラベルがクリックされたときに発生します。
        /// </summary>
        private void Module5DataSheetCtrl_OpenJaAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(5, "ja"));
        }
        #endregion


        #region privateメソッド
        /// <summary>
        /// 表示をCircuitプロパティと同期します。
        /// </summary>
        protected override void UpdateByCircuit()
        {
            // Redraws every slot in order and then the picture; the constructor and the Circuit
            // setter both depend on this.
            this.UpdateModule1();
            this.UpdateModule2();
            this.UpdateModule3();
            this.UpdateModule4();
            this.UpdateModule5();
            this.UpdateModule6();
            this.UpdateCircuitImage();
        }
        /// <summary>
        /// モジュールAの表示をCircuit.Module1と同期します。
        /// </summary>
        private void UpdateModule1()
        {
            // Guards the constructor's PValue assignments, which run before any entity exists.
            if (this.Circuit == null)
            {
                return;
            }
            UpdateModulePanel(_pnlModule1, Circuit.Module1Enabled);
            // Slots 1, 2 and 5 pass true here, while the display-only slots 3, 4 and 6 pass false.
            // Only slots 1, 2 and 5 also refresh a data-sheet control and a select button.
            UpdateModuleNameLabel(_lblModule1Name, Circuit.Module1, true);
            UpdateModulePValueLabel(_lblModule1PValue, Module1PValue);
            UpdateModuleDataSheetCtrl(_ucModule1DataSheet, Circuit.Module1);
            UpdateSelectModuleButton(_btnSelectModule1, Circuit.Module1);
        }
        /// <summary>
        /// モジュールAの温度データコンボボックスを更新します。
        /// </summary>
        public void UpdateTempComboBoxForModule1(Models.ModuleEntity module)
        {
            // Rebuilds the list: the module's own temperature goes first and is selected.
            // Assigning SelectedItem can raise SelectedIndexChanged and run
            // _cmbModule1Temp_SelectedIndexChanged.
            _cmbModule1Temp.Items.Clear();
            _cmbModule1Temp.Items.Add(module.BaseInfo.TchValue);
            _cmbModule1Temp.SelectedItem = _cmbModule1Temp.Items[0];

            // Refreshes the base-class DuplicatedModules list, then adds the temperature of each
            // entry with the same name. For example, a module with two same-name duplicates ends
            // with three entries.
            DuplicatedModules = GetDuplicatedModules();

            foreach (var item in DuplicatedModules)
            {
                if (module.Name == item.Name)
                {
                    _cmbModule1Temp.Items.Add(item.BaseInfo.TchValue);
                }
            }

            // One entry means there is nothing to choose, so the combo is locked and greyed. Two
            // or more enable it with a white background.
            if (_cmbModule1Temp.Items.Count == 1)
            {
                _cmbModule1Temp.Enabled = false;
                _cmbModule1Temp.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                _cmbModule1Temp.Enabled = true;
                _cmbModule1Temp.BackColor = System.Drawing.Color.White;
            }

            // Module 2's combo is refreshed with module 1's entity, not module 2's.
            UpdateTempComboBoxForModule2(module);
        }
        /// <summary>
        /// モジュールBの表示をCircuit.Module2と同期します。
        /// </summary>
        private void UpdateModule2()
        {
            if (this.Circuit == null)
            {
                return;
            }
            UpdateModulePanel(_pnlModule2, Circuit.Module2Enabled);
            UpdateModuleNameLabel(_lblModule2Name, Circuit.Module2, true);
            UpdateModulePValueLabel(_lblModule2PValue, Module2PValue);
            UpdateModuleDataSheetCtrl(_ucModule2DataSheet, Circuit.Module2);
            UpdateSelectModuleButton(_btnSelectModule2, Circuit.Module2);
        }
        /// <summary>
        /// モジュールBの温度データコンボボックスを更新します。
        /// </summary>
        public void UpdateTempComboBoxForModule2(Models.ModuleEntity module)
        {
            // When slot 2's name has not changed, the existing list is kept and only module 1's
            // selected item is copied over. For example, a first call with module 2 named X after
            // an empty start rebuilds the list; a second call while it is still X only copies the
            // selection.
            if(Module2Name == _previousModule2Name)
            {
                _cmbModule2Temp.SelectedItem = _cmbModule1Temp.SelectedItem;
            }
            else
            {
                // Rebuilt the same way as module 1's list, from the module passed in and its
                // same-name duplicates.
                _cmbModule2Temp.Items.Clear();
                _cmbModule2Temp.Items.Add(module.BaseInfo.TchValue);
                _cmbModule2Temp.SelectedItem = _cmbModule2Temp.Items[0];

                DuplicatedModules = GetDuplicatedModules();

                foreach (var item in DuplicatedModules)
                {
                    if (module.Name == item.Name)
                    {
                        _cmbModule2Temp.Items.Add(item.BaseInfo.TchValue);
                    }
                }
            }

            // Runs after either branch, so a kept list is also re-checked for locking.
            if (_cmbModule2Temp.Items.Count == 1)
            {
                _cmbModule2Temp.Enabled = false;
                _cmbModule2Temp.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                _cmbModule2Temp.Enabled = true;
                _cmbModule2Temp.BackColor = System.Drawing.Color.White;
            }

            // Stored last, so the next call can tell whether slot 2's module changed.
            _previousModule2Name = Module2Name;
        }
        /// <summary>
        /// モジュールCの表示をCircuit.Module3と同期します。
        /// </summary>
        private void UpdateModule3()
        {
            if (this.Circuit == null)
            {
                return;
            }
            UpdateModulePanel(_pnlModule3, Circuit.Module3Enabled);
            // Slots 3, 4 and 6 get no data-sheet control or select button; only panel state, name
            // and P value are refreshed.
            UpdateModuleNameLabel(_lblModule3Name, Circuit.Module3, false);
            UpdateModulePValueLabel(_lblModule3PValue, Module3PValue);
        }
        /// <summary>
        /// モジュールDの表示をCircuit.Module4と同期します。
        /// </summary>
        private void UpdateModule4()
        {
            if (this.Circuit == null)
            {
                return;
            }
            UpdateModulePanel(_pnlModule4, Circuit.Module4Enabled);
            UpdateModuleNameLabel(_lblModule4Name, Circuit.Module4, false);
            UpdateModulePValueLabel(_lblModule4PValue, Module4PValue);
        }
        /// <summary>
        /// モジュールEの表示をCircuit.Module5と同期します。
        /// </summary>
        private void UpdateModule5()
        {
            if (this.Circuit == null)
            {
                return;
            }
            UpdateModulePanel(_pnlModule5, Circuit.Module5Enabled);
            UpdateModuleNameLabel(_lblModule5Name, Circuit.Module5, true);
            UpdateModulePValueLabel(_lblModule5PValue, Module5PValue);
            UpdateModuleDataSheetCtrl(_ucModule5DataSheet, Circuit.Module5);
            UpdateSelectModuleButton(_btnSelectModule5, Circuit.Module5);
        }
        /// <summary>
        /// モジュールEの温度データコンボボックスを更新します。
        /// </summary>
        public void UpdateTempComboBoxForModule5(Models.ModuleEntity module)
        {
            // Same rebuild as module 1's combo, but with no chained call, since slot 5 has no
            // follower list to refresh here.
            _cmbModule5Temp.Items.Clear();
            _cmbModule5Temp.Items.Add(module.BaseInfo.TchValue);
            _cmbModule5Temp.SelectedItem = _cmbModule5Temp.Items[0];

            DuplicatedModules = GetDuplicatedModules();

            foreach(var item in DuplicatedModules)
            {
                if(module.Name == item.Name)
                {
                    _cmbModule5Temp.Items.Add(item.BaseInfo.TchValue);
                }
            }

            // A single entry locks and greys the combo; two or more enable it.
            if (_cmbModule5Temp.Items.Count == 1)
            {
                _cmbModule5Temp.Enabled = false;
                _cmbModule5Temp.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                _cmbModule5Temp.Enabled = true;
                _cmbModule5Temp.BackColor = System.Drawing.Color.White;
            }
        }
        /// <summary>
        /// モジュールFの表示をCircuit.Module6と同期します。
        /// </summary>
        private void UpdateModule6()
        {
            if (this.Circuit == null)
            {
                return;
            }
            UpdateModulePanel(_pnlModule6, Circuit.Module6Enabled);
            UpdateModuleNameLabel(_lblModule6Name, Circuit.Module6, false);
            UpdateModulePValueLabel(_lblModule6PValue, Module6PValue);
        }
        /// <summary>
        /// 回路の画像を更新します。
        /// </summary>
        private void UpdateCircuitImage()
        {
            System.Drawing.Bitmap circuitImage = null;

            switch (Mode)
            {
                case CircuitControlMode.None:
                    // With no mode, the plain or selected drawing is shown and the element
                    // pictures are hidden.
                    circuitImage = (Selected ? Properties.Resources.ThreePhaseNpcType1CircuitImage_Selected : Properties.Resources.ThreePhaseNpcType1CircuitImage);
                    UpdateModuleImageVisible(false);
                    break;
                case CircuitControlMode.Design:
                case CircuitControlMode.Calculation:

                    int module1Src;

                    // Each of slots 1, 2 and 5 is turned into a code: 10 for one-in-one, 20 for
                    // two-in-one, 0 otherwise. A null module switches on default(ModuleSegment)
                    // instead.
                    switch (Circuit.Module1 != null ? Circuit.Module1.Segment : default(ModuleSegment))
                    {
                        case ModuleSegment.OneInOne:
                        case ModuleSegment.OneInOneDiode:
                            module1Src = 10; //単品
                            break;
                        case ModuleSegment.TwoInOne:
                        case ModuleSegment.TwoInOneDiode:
                            module1Src = 20; //2 in 1
                            break;
                        default:
                            module1Src = 0;  //モジュール選択無し
                            break;
                    }

                    int module2Src;

                    switch (Circuit.Module2 != null ? Circuit.Module2.Segment : default(ModuleSegment))
                    {
                        case ModuleSegment.OneInOne:
                        case ModuleSegment.OneInOneDiode:
                            module2Src = 10; //単品
                            break;
                        case ModuleSegment.TwoInOne:
                        case ModuleSegment.TwoInOneDiode:
                            module2Src = 20; //2 in 1
                            break;
                        default:
                            module2Src = 0;  //モジュール選択無し
                            break;
                    }

                    int module5Src;

                    switch (Circuit.Module5 != null ? Circuit.Module5.Segment : default(ModuleSegment))
                    {
                        case ModuleSegment.OneInOne:
                        case ModuleSegment.OneInOneDiode:
                            module5Src = 10; //単品
                            break;
                        case ModuleSegment.TwoInOne:
                        case ModuleSegment.TwoInOneDiode:
                            module5Src = 20; //2 in 1
                            break;
                        default:
                            module5Src = 0;  //モジュール選択無し
                            break;
                    }
                    // The three codes pick a resource by name. For example, module 1 two-in-one,
                    // module 2 empty and module 5 one-in-one give
                    // ThreePhaseNpcType1CircuitImage_20_0_10.
                    var resourceName = string.Format("ThreePhaseNpcType1CircuitImage_{0}_{1}_{2}", module1Src, module2Src, module5Src);

                    // 画像切替処理
                    circuitImage = (System.Drawing.Bitmap)global::Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ResourceManager.GetObject(resourceName);

                    //素子回路画像の表示処理
                    SwitchingElement Module1SwitchingElement;
                    SwitchingElement Module2SwitchingElement;

                    // Element pictures depend only on modules 1 and 2. An empty slot passes
                    // default(SwitchingElement), which ChangeElementImage handles in its switch.
                    if (Circuit.Module1 != null)
                    {
                        Module1SwitchingElement = Circuit.Module1.SwitchingElement;
                    }
                    else
                    {
                        Module1SwitchingElement = default(SwitchingElement);
                    }
                    if (Circuit.Module2 != null)
                    {
                        Module2SwitchingElement = Circuit.Module2.SwitchingElement;
                    }
                    else
                    {
                        Module2SwitchingElement = default(SwitchingElement);
                    }

                    ChangeElementImage(Module1SwitchingElement, Module2SwitchingElement);
                    // The element pictures are shown only in Design and Calculation modes.
                    UpdateModuleImageVisible(true);

                    break;
            }
            _picCircuit.Image = circuitImage;
        }

        private void UpdateModuleImageVisible(bool visible)
        {
            // All four element pictures are always shown or hidden together.
            _picModule1.Visible = visible;
            _picModule2.Visible = visible;
            _picModule3.Visible = visible;
            _picModule4.Visible = visible;
        }

        private void ChangeElementImage(SwitchingElement module1SwitchingElement, SwitchingElement module2SwitchingElement)
        {
            System.Drawing.Bitmap module1Bitmap1 = null;
            System.Drawing.Bitmap module2Bitmap1 = null;
            System.Drawing.Bitmap module1Bitmap2 = null;
            System.Drawing.Bitmap module2Bitmap2 = null;

            // Module 1's element type picks the pictures for positions 1 and 4, and module 2's
            // picks positions 2 and 3. Any value not listed falls back to IGBT pictures.
            switch(module1SwitchingElement)
            {
                case SwitchingElement.IGBT:
                    module1Bitmap1 = Properties.Resources.IGBT1;
                    module2Bitmap2 = Properties.Resources.IGBT4;
                    break;
                case SwitchingElement.MOSFET:
                    module1Bitmap1 = Properties.Resources.MOSFET1;
                    module2Bitmap2 = Properties.Resources.MOSFET4;
                    break;
                case SwitchingElement.RCIGBT:
                    module1Bitmap1 = Properties.Resources.RCIGBT1;
                    module2Bitmap2 = Properties.Resources.RCIGBT4;
                    break;
                default:
                    module1Bitmap1 = Properties.Resources.IGBT1;
                    module2Bitmap2 = Properties.Resources.IGBT4;
                    break;
            }

            switch (module2SwitchingElement)
            {
                case SwitchingElement.IGBT:
                    module1Bitmap2 = Properties.Resources.IGBT2;
                    module2Bitmap1 = Properties.Resources.IGBT3;
                    break;
                case SwitchingElement.MOSFET:
                    module1Bitmap2 = Properties.Resources.MOSFET2;
                    module2Bitmap1 = Properties.Resources.MOSFET3;
                    break;
                case SwitchingElement.RCIGBT:
                    module1Bitmap2 = Properties.Resources.RCIGBT2;
                    module2Bitmap1 = Properties.Resources.RCIGBT3;
                    break;
                default:
                    module1Bitmap2 = Properties.Resources.IGBT2;
                    module2Bitmap1 = Properties.Resources.IGBT3;
                    break;
            }

            // White pixels are made transparent so the overlays show the circuit drawing
            // underneath. For example, module 1 MOSFET with module 2 empty gives MOSFET1, IGBT2,
            // IGBT3 and MOSFET4.
            module1Bitmap1.MakeTransparent(System.Drawing.Color.White);
            module1Bitmap2.MakeTransparent(System.Drawing.Color.White);
            module2Bitmap1.MakeTransparent(System.Drawing.Color.White);
            module2Bitmap2.MakeTransparent(System.Drawing.Color.White);

            _picModule1.Image = module1Bitmap1;
            _picModule2.Image = module1Bitmap2;
            _picModule3.Image = module2Bitmap1;
            _picModule4.Image = module2Bitmap2;
        }

        public void UpdateUsingTempList()
        {
            // Refreshes the temperature lists of the slots that hold a module. When module 1 is
            // set, its call has already stored module 2's name, so the module 2 call below only
            // copies module 1's selection.
            if(Circuit.Module1 != null)
            {
                UpdateTempComboBoxForModule1(Circuit.Module1);
            }
            if (Circuit.Module2 != null)
            {
                UpdateTempComboBoxForModule2(Circuit.Module2);
            }
            if (Circuit.Module5 != null)
            {
                UpdateTempComboBoxForModule5(Circuit.Module5);
            }
        }
        #endregion

        /// <summary>
        /// 所有するThreePhaseNpcType1CircuitEntityの各Module名称にアクセスします。
        /// </summary>
        /// <param name="number">モジュール番号</param>
        /// <returns>モジュール名称</returns>
        public override string GetModuleName(int number)
        {
            // Numbers outside 1 to 6 give the empty string, not an error.
            switch (number)
            {
                case 1: return Module1Name;
                case 2: return Module2Name;
                case 3: return Module3Name;
                case 4: return Module4Name;
                case 5: return Module5Name;
                case 6: return Module6Name;
            }
            return string.Empty;
        }
        /// <summary>
        /// 所有するThreePhaseNpcType1CircuitEntityの各Module温度データにアクセスします。
        /// </summary>
        /// <param name="number">モジュール番号</param>
        /// <returns>温度データ</returns>
        public override string GetModuleTchValue(int number)
        {
            switch (number)
            {
                case 1: return Module1TchValue;
                case 2: return Module2TchValue;
                case 3: return Module3TchValue;
                case 4: return Module4TchValue;
                case 5: return Module5TchValue;
                case 6: return Module6TchValue;
            }
            return string.Empty;
        }
        /// <summary>
        /// 所有するThreePhaseNpcType1CircuitEntityの各Module名称にアクセスします。
        /// </summary>
        /// <param name="number">モジュール番号</param>
        /// <param name="name">モジュール名称</param>
        public override void SetModuleName(int number, string name)
        {
            // Only the selectable slots 1, 2 and 5 are handled; other numbers are silently
            // ignored.
            switch (number)
            {
                case 1: Module1Name = name; break;
                case 2: Module2Name = name; break;
                case 5: Module5Name = name; break;
            }
        }

        /// <summary>
        /// 所有するThreePhaseNpcType1CircuitEntityの各Module温度データにアクセスします。
        /// </summary>
        /// <param name="number">モジュール番号</param>
        /// <param name="value">温度データ</param>
        public override void SetModuleTchValue(int number, string value)
        {
            switch (number)
            {
                // Sets combo text for slots 1, 2 and 5 only, through the TchValue setters, with no
                // module lookup.
                case 1: Module1TchValue = value; break;
                case 2: Module2TchValue = value; break;
                case 5: Module5TchValue = value; break;
            }
        }

        public override void UpdateCircuitPanel(string m1Tch, string m2Tch, string m3Tch, string m5Tch, bool isChecked)
        {
            // An empty value leaves that slot's combos as they were.
            if(!string.IsNullOrEmpty(m1Tch))
            {
                // The handler is detached while the list is replaced, so selecting index 0 does
                // not trigger a module lookup, SetModule or ModuleChanged. It is reattached at
                // once.
                _cmbModule1Temp.SelectedIndexChanged -= _cmbModule1Temp_SelectedIndexChanged;
                _cmbModule1Temp.Items.Clear();
                _cmbModule1Temp.Items.Add(m1Tch);
                _cmbModule1Temp.SelectedIndex = 0;
                _cmbModule1Temp.SelectedIndexChanged += _cmbModule1Temp_SelectedIndexChanged;

                // The follower combo gets the same single entry. Combos 4, 3 and 6 have no
                // SelectedIndexChanged handler, so they need no detaching.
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
                _cmbModule2Temp.SelectedIndexChanged += _cmbModule2Temp_SelectedIndexChanged;

                _cmbModule3Temp.Items.Clear();
                _cmbModule3Temp.Items.Add(m2Tch);
                _cmbModule3Temp.SelectedIndex = 0;
            }
            if (!string.IsNullOrEmpty(m5Tch))
            {
                _cmbModule5Temp.SelectedIndexChanged -= _cmbModule5Temp_SelectedIndexChanged;
                _cmbModule5Temp.Items.Clear();
                _cmbModule5Temp.Items.Add(m5Tch);
                _cmbModule5Temp.SelectedIndex = 0;
                _cmbModule5Temp.SelectedIndexChanged += _cmbModule5Temp_SelectedIndexChanged;

                _cmbModule6Temp.Items.Clear();
                _cmbModule6Temp.Items.Add(m5Tch);
                _cmbModule6Temp.SelectedIndex = 0;
            }
            // Combos 1, 2 and 5 end disabled and grey whichever values were passed, including when
            // all were empty.
            _cmbModule1Temp.Enabled = false;
            _cmbModule1Temp.BackColor = System.Drawing.Color.LightGray;
            _cmbModule2Temp.Enabled = false;
            _cmbModule2Temp.BackColor = System.Drawing.Color.LightGray;
            _cmbModule5Temp.Enabled = false;
            _cmbModule5Temp.BackColor = System.Drawing.Color.LightGray;
        }
    }
}
