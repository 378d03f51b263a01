/*
 * A WinForms control shows and edits a three-level, three-phase ANPC circuit with up to three
 * modules. Modules 1 and 3 are chosen through select buttons and Tch drop-downs, and module 2 is
 * only displayed. A change enters through a property setter or a combo-box handler and is written
 * to the ThreePhaseAnpcCircuitEntity held in Circuit. UpdateModuleN and UpdateCircuitImage then
 * refresh the panels, labels and element images, and a ModuleChanged event goes out. The
 * power-loss strings live in this control, not in the entity. Only the module 1 Tch refresh
 * reloads DuplicatedModules, which both Tch handlers and module 3's refresh read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// 3 レベル 3相 ANPC回路の表示・操作を担う <see cref="CircuitCtrl"/> のクラスを表します。
    /// </summary>
    public class ThreePhaseAnpcCircuitCtrl : CircuitCtrl
    {
        #region フィールド

        /// <summary>
        /// 回路を保持するフィールドです。
        /// </summary>
        private ThreePhaseAnpcCircuitEntity _circuit;

        /// <summary>
        /// モジュール1のPの値を保持するフィールドです。
        /// </summary>
        private string _module1PValue;
        
        /// <summary>
        /// モジュール2のPの値を保持するフィールドです。
        /// </summary>
        private string _module2PValue;
        
        /// <summary>
        /// モジュール3のPの値を保持するフィールドです。
        /// </summary>
        private string _module3PValue;

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// <see cref="ThreePhaseAnpcCircuitCtrl"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ThreePhaseAnpcCircuitCtrl()
        {
            // InitializeComponent must run first, because every statement below reads or changes
            // controls it creates.
            InitializeComponent();

            // The setters are used instead of the fields. The fields start as null, so assigning
            // "" passes the equality check and stores an empty string. The setter's UpdateModuleN
            // call returns at once because Circuit has not been assigned yet.
            Module1PValue = string.Empty;
            Module2PValue = string.Empty;
            Module3PValue = string.Empty;

            // All three Tch lists start disabled and grey. Lists 1 and 3 are enabled only when
            // their refresher finds more than one Tch for the selected module.
            _lblTempData1.Text = Resources.CircuitCtrl_lblTempData;
            _cmbModule1Temp.Enabled = false;
            _cmbModule1Temp.BackColor = Color.LightGray;
            _lblTempData2.Text = Resources.CircuitCtrl_lblTempData;
            _cmbModule2Temp.Enabled = false;
            _cmbModule2Temp.BackColor = Color.LightGray;
            _lblTempData3.Text = Resources.CircuitCtrl_lblTempData;
            _cmbModule3Temp.Enabled = false;
            _cmbModule3Temp.BackColor = Color.LightGray;

            // Assigning through the property, rather than the field, runs UpdateByCircuit once
            // with an empty entity, so the panels and circuit picture get their initial state.
            Circuit = new ThreePhaseAnpcCircuitEntity();

            // The entity receives the module 1 and module 3 Tch refreshers as delegates. Module 2
            // gets none, because its list is copied from module 1's selection in the module 1
            // handler and in UpdateCircuitPanel.
            Circuit.UpdateModule1TempComboBox = new Action<ModuleEntity>(UpdateTempComboBoxForModule1);
            Circuit.UpdateModule3TempComboBox = new Action<ModuleEntity>(UpdateTempComboBoxForModule3);

            // The back colour read here is written back unchanged when visual styles are off.
            Color color = _btnSelectModule3.BackColor;
            if (!Application.RenderWithVisualStyles)
            {
                //Visual Styles無効の場合は、元の色を復元する
                this._btnSelectModule3.BackColor = color;
            }

            //_picCircuit背景透過対応
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // モジュール画像
            _picCircuit.Controls.Add(_picModule1);
            // The element pictures become children of _picCircuit rather than _pnlLeft. Their
            // Transparent back colour then shows the circuit picture beneath them, and their
            // Location values become relative to _picCircuit.
            _picCircuit.Controls.Add(_picModule2);
            _picCircuit.Controls.Add(_picModule3);
            _picCircuit.Controls.Add(_picModule4);

            // A second full refresh runs now that the element pictures are parented, so
            // UpdateCircuitImage can set their images and visibility.
            UpdateByCircuit();
        }

        #endregion コンストラクタ

        #region プロパティ

        /// <summary>
        /// 回路を取得または設定します。
        /// </summary>
        public ThreePhaseAnpcCircuitEntity Circuit
        {
            get
            {
                return this._circuit;
            }

            set
            {
                // Null is refused, so the other members can dereference Circuit without checks.
                // The null guards in UpdateModuleN only matter during construction, before the
                // first assignment.
                if (value == null)
                {
                    throw new ArgumentNullException(nameof(Circuit));
                }

                this._circuit = value;

                // Replacing the entity redraws everything. It raises no ModuleChanged event and
                // leaves the loss strings and the Tch list contents as they were.
                UpdateByCircuit();
            }
        }

        /// <summary>
        /// モジュール1の名前を取得または設定します。
        /// </summary>
        public string Module1Name
        {
            get
            {
                // An empty module slot reads as "". The setter compares against this value, so
                // assigning null or "" to an already empty slot does nothing.
                return this.Circuit.Module1 == null ? string.Empty : this.Circuit.Module1.Name;
            }

            set
            {
                // When the entity reports module 1 as disabled, any assignment is ignored
                // silently, including one made through SetModuleName(1, ...).
                if (!this.Circuit.Module1Enabled)
                {
                    return;
                }

                if (value == null)
                {
                    value = string.Empty;
                }

                // Assigning the name already shown is a no-op: no lookup, no redraw and no event.
                // For example, null on an empty slot becomes "", which equals "", so the setter
                // returns.
                if (value == Module1Name)
                {
                    return;
                }
                // Module 3's name is captured before SetModule1 because changing module 1 on the
                // entity can change module 3. The comparison after the redraw decides whether a
                // second event is raised.
                string oldModule3Name = this.Module3Name;

                if (value != string.Empty)
                {
                    // The lookup gets both the name and the Tch text currently shown in module 1's
                    // list.
                    ModuleEntity module = ModuleData.FindModule(value, Module1TchValue);

                    this.Circuit.SetModule1(module);
                }
                else
                {
                    this.Circuit.SetModule1(null);
                }

                // Modules 2 and 3 are redrawn as well, since their state can follow module 1.
                // UpdateModule3 also decides whether module 1's loss label shows a combined value.
                UpdateModule1();
                UpdateModule2();
                UpdateModule3();
                UpdateCircuitImage();

                // Events go out in this order: module 1 always, then module 3 only if its name
                // differs from the one captured above. Module 2 never gets its own event here.
                OnModuleChanged(new ModuleEventArgs(1));
                if (this.Module3Name != oldModule3Name)
                {
                    // モジュールのセグメントが整合するように選択状態を解除したので、3相ANPCのみ発火する対応とする
                    this.OnModuleChanged(new ModuleEventArgs(3));
                }
            }
        }

        /// <summary>
        /// モジュール2の名前を取得します。
        /// </summary>
        /// <remarks>
        /// モジュール1のメインダイTch温度より切られたデータを使用してダミーモジュールを作成するため、選択不可とする。
        /// </remarks>
        public string Module2Name
        {
            get
            {
                return this.Circuit.Module2 == null ? string.Empty : this.Circuit.Module2.Name;
            }
        }

        /// <summary>
        /// モジュール3の名前を取得または設定します。 
        /// </summary>
        public string Module3Name
        {
            get
            {
                return this.Circuit.Module3 == null ? string.Empty : this.Circuit.Module3.Name;
            }

            set
            {
                // When the entity reports module 3 as disabled, the assignment is ignored
                // silently.
                if (!this.Circuit.Module3Enabled)
                {
                    return;
                }

                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this.Module3Name)
                {
                    return;
                }

                // A non-empty name is resolved together with the Tch text shown in module 3's
                // list. An empty name clears the slot on the entity.
                if (value != string.Empty)
                {
                    ModuleEntity module = ModuleData.FindModule(value, Module3TchValue);

                    this.Circuit.SetModule3(module);
                }
                else
                {
                    this.Circuit.SetModule3(null);
                }

                // Only module 3 and the circuit picture are redrawn. UpdateModule3 still rewrites
                // module 1's loss label when module 1 is a 4-in-1 T-type INV.
                UpdateModule3();
                UpdateCircuitImage();

                OnModuleChanged(new ModuleEventArgs(3));
            }
        }

        /// <summary>
        /// モジュール1のメインダイTchの値を取得または設定します。
        /// </summary>
        public string Module1TchValue
        {
            get
            {
                // The Text of the list is the shown Tch. A null Text is mapped to "", so callers
                // can compare plain strings.
                return this._cmbModule1Temp.Text ?? string.Empty;
            }

            set
            {
                // If this changes the selected item of the list, its SelectedIndexChanged handler
                // runs, resolves module 1 again and raises ModuleChanged(1).
                this._cmbModule1Temp.Text = value;
            }
        }

        /// <summary>
        /// モジュール2のメインダイTchの値を取得します。
        /// </summary>
        /// <remarks>
        /// モジュール1のメインダイTch温度より切られたデータを使用してダミーモジュールを作成するため、選択不可とする。
        /// </remarks>
        public string Module2TchValue
        {
            get
            {
                // This list holds only the single Tch copied from module 1's selection, so it
                // always reports the same text as module 1 once filled.
                return this._cmbModule2Temp.Text ?? string.Empty;
            }
        }

        /// <summary>
        /// モジュール3のメインダイTchの値を取得または設定します。
        /// </summary>
        public string Module3TchValue
        {
            get
            {
                return this._cmbModule3Temp.Text ?? string.Empty;
            }

            set
            {
                this._cmbModule3Temp.Text = value;
            }
        }

        /// <summary>
        /// モジュール1の電力損失の値を取得または設定します。
        /// </summary>
        public string Module1PValue
        {
            get
            {
                return this._module1PValue;
            }

            set
            {
                // Null is stored as "". Later comparisons and the string.IsNullOrEmpty checks in
                // UpdateModule3 then see one empty form.
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this.Module1PValue)
                {
                    return;
                }

                _module1PValue = value;

                // Only module 1 is redrawn, so its label shows its own value. Setting
                // Module3PValue afterwards replaces the label with the sum, while setting
                // Module1PValue last overwrites the sum. Order matters when module 1 is a 4-in-1
                // T-type INV.
                UpdateModule1();
            }
        }

        /// <summary>
        /// モジュール2の電力損失の値を取得または設定します。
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

                // Module 2 takes no part in the combined display, so its label always shows its
                // own stored value.
                UpdateModule2();
            }
        }

        /// <summary>
        /// モジュール3の電力損失の値を取得または設定します。
        /// </summary>
        public string Module3PValue
        {
            get
            {
                return this._module3PValue;
            }

            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }

                if (value == this.Module3PValue)
                {
                    return;
                }

                this._module3PValue = value;

                // UpdateModule3 also rewrites module 1's label. For example, with module 1 at
                // "12.34" and a 4-in-1 T-type INV, setting "5.60" here shows "17.94" on module 1
                // and blanks module 3's label.
                UpdateModule3();
            }
        }

        #endregion プロパティ
        #region イベント ハンドラ

        /// <summary>
        /// 回路をクリックしたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを含む <see cref="EventArgs"/>。</param>
        private void CircuitPictureBox_Click(object sender, EventArgs e)
        {
            // The click is only forwarded to the base class through OnImageClick.
            OnImageClick();
        }

        /// <summary>
        /// モジュール1を選択するボタンをクリックしたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを含む <see cref="EventArgs"/>。</param>
        public void SelectModule1Button_Click(object sender, EventArgs e)
        {
            // The request for slot 1 allows 1-in-1, 2-in-1 and 4-in-1 T-type INV segments before
            // it is passed to OnSelectModuleButtonClick.
            ModuleSelectEventArgs moduleEventArgs = new ModuleSelectEventArgs(1);
            moduleEventArgs.AllowOneInOneSegment = true;

            // 3相ANPC用の入力用データあるセグメント
            moduleEventArgs.AllowTwoInOneSegment = true;
            moduleEventArgs.AllowFourInOneTtypeINV = true;

            OnSelectModuleButtonClick(moduleEventArgs);
        }
        /// <summary>
        /// Module01温度選択リスト 変更後処理
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを含む <see cref="EventArgs"/>。</param>
        private void _cmbModule1Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is always _cmbModule1Temp, the only list wired to this handler, so the
            // cast cannot fail here.
            ComboBox cmb = (ComboBox)sender;

            // The handler starts from the entry found by name alone, then swaps in any duplicate
            // whose name matches and whose TchValue prints the same as the selected text.
            // Selecting "150" picks a duplicate whose TchValue.ToString() is "150". Later matches
            // overwrite earlier ones, and if none match, the first entry is kept.
            ModuleEntity module = ModuleData.FindModule(Module1Name, null);
            // If no duplicates have been loaded yet, the handler returns without applying a module
            // or raising an event.
            if (this.DuplicatedModules == null)
            {
                return;
            }
            foreach (ModuleEntity module1 in DuplicatedModules)
            {
                if (module.Name == module1.Name)
                {
                    if (module1.BaseInfo.TchValue.ToString() == cmb.Text)
                    {
                        module = module1;
                    }
                }
            }
            // The resolved entry is passed to SetModule for slot 1 before the change event, so
            // listeners see the new Tch entry.
            this.SetModule(module, 1);
            OnModuleChanged(new ModuleEventArgs(1));

            // The module 2 list is shown and reduced to the single Tch just chosen for module 1.
            // No SelectedIndexChanged handler is attached to it, so setting its Text starts
            // nothing further.
            this._lblTempData2.Visible = true;
            this._cmbModule2Temp.Visible = true;

            // モジュール1の温度リストが選択された場合、モジュール2の温度リストを選択したモジュール1の温度に合わせる。
            _cmbModule2Temp.Items.Clear();
            _cmbModule2Temp.Items.Add(cmb.Text);
            _cmbModule2Temp.Text = cmb.Text;
        }


        /// <summary>
        /// モジュール3を選択するボタンをクリックしたときの処理を行います。
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを含む <see cref="EventArgs"/>。</param>
        public void SelectModule3Button_Click(object sender, EventArgs e)
        {
            ModuleSelectEventArgs moduleEventArgs = new ModuleSelectEventArgs(3);
            moduleEventArgs.AllowOneInOneSegment = true;
            moduleEventArgs.AllowTwoInOneECommonSegment = true;
            moduleEventArgs.AllowTwoInOneCCommonSegment = true;

            OnSelectModuleButtonClick(moduleEventArgs);
        }

        /// <summary>
        /// Module03温度選択リスト 変更後処理
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを含む <see cref="EventArgs"/>。</param>
        private void _cmbModule3Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With module 3 empty there is no name to look up, so the selection change is ignored.
            if (string.IsNullOrEmpty(this.Module3Name) == true)
            {
                return;
            }

            ComboBox cmb = (ComboBox)sender;

            // The same resolution as for module 1: a lookup by name, then the last duplicate whose
            // name matches and whose TchValue text equals the selected item.
            ModuleEntity module = ModuleData.FindModule(Module3Name, null);
            if (this.DuplicatedModules == null)
            {
                return;
            }
            foreach (ModuleEntity module3 in DuplicatedModules)
            {
                if (module.Name == module3.Name)
                {
                    if (module3.BaseInfo.TchValue.ToString() == cmb.Text)
                    {
                        module = module3;
                    }
                }
            }
            // The resolved entry goes to SetModule for slot 3, followed by ModuleChanged(3). The
            // module 2 list is not touched for module 3.
            this.SetModule(module, 3);

            OnModuleChanged(new ModuleEventArgs(3));
        }

        /// <summary>
        /// 温度リスト描写処理（温度テキスト舎台リサイズ用、オーナードロー）
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを含む <see cref="DrawItemEventArgs"/>。</param>
        private void _cmbModuleTemp_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The three Tch lists share this owner-draw routine. e.Index is -1 when there is no
            // item to draw, and then the current Text is drawn instead.
            e.DrawBackground();
            ComboBox cmb = (ComboBox)sender;
            string strText = e.Index > -1 ? cmb.Items[e.Index].ToString() : cmb.Text;
            SolidBrush b = new SolidBrush(e.ForeColor);
            // posY centres the text vertically. An item 15 pixels high with text measuring 13
            // pixels gives posY = (15 - 13) / 2 = 1.
            float posY = (e.Bounds.Height - e.Graphics.MeasureString(strText, cmb.Font).Height) / 2;

            e.Graphics.DrawString(strText, cmb.Font, b, e.Bounds.X, e.Bounds.Y + posY);

            // A new brush is created for every item drawn, so it is disposed at once.
            b.Dispose();
        }

        /// <summary>
        /// モジュール1 データシート リンクを開くイベント
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを含む <see cref="EventArgs"/>。</param>
        private void Module1DataSheetCtrl_OpenEnDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            // The eight link handlers differ only in slot (1 or 3) and language code ("en" or
            // "ja"), and pass both to the base class.
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "en"));
        }

        /// <summary>
        /// モジュール1 データシート リンクを開くイベント
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを含む <see cref="EventArgs"/>。</param>
        private void Module1DataSheetCtrl_OpenJaDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "ja"));
        }

        /// <summary>
        /// モジュール3 データシート リンクを開くイベント
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを含む <see cref="EventArgs"/>。</param>
        private void Module3DataSheetCtrl_OpenEnDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(3, "en"));
        }

        /// <summary>
        /// モジュール3 データシート リンクを開くイベント
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを含む <see cref="EventArgs"/>。</param>
        private void Module3DataSheetCtrl_OpenJaDataSheetLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleDataSheetLinkLabelClick(new OpenModuleDataSheetEventArgs(3, "ja"));
        }

        /// <summary>
        /// モジュール1 アプリケーションノート リンクを開くイベント
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを含む <see cref="EventArgs"/>。</param>
        private void Module1DataSheetCtrl_OpenEnAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            // App-note links reuse OpenModuleDataSheetEventArgs with the same slot and language
            // pair, but go through OnOpenModuleAppNoteLinkLabelClick.
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "en"));
        }

        /// <summary>
        /// モジュール1 アプリケーションノート リンクを開くイベント
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを含む <see cref="EventArgs"/>。</param>
        private void Module1DataSheetCtrl_OpenJaAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(1, "ja"));
        }

        /// <summary>
        /// モジュール3 アプリケーションノート リンクを開くイベント
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを含む <see cref="EventArgs"/>。</param>
        private void Module3DataSheetCtrl_OpenEnAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(3, "en"));
        }

        /// <summary>
        /// モジュール3 アプリケーションノート リンクを開くイベント
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">イベント データを含む <see cref="EventArgs"/>。</param>
        private void Module3DataSheetCtrl_OpenJaAppNoteLinkLabelClick(object sender, EventArgs e)
        {
            OnOpenModuleAppNoteLinkLabelClick(new OpenModuleDataSheetEventArgs(3, "ja"));
        }
        #endregion イベント ハンドラ
        #region メソッド

        /// <summary>
        /// 回路の状態を基に <see cref="ThreePhaseAnpcCircuitCtrl"/> を更新します。
        /// </summary>
        protected override void UpdateByCircuit()
        {
            // UpdateModule3 must run after UpdateModule1. Otherwise module 1's own loss would
            // overwrite the combined value UpdateModule3 writes into module 1's label.
            UpdateModule1();
            UpdateModule2();
            UpdateModule3();
            UpdateCircuitImage();
        }

        #region UpdateModule

        /// <summary>
        /// モジュール1を基に <see cref="ThreePhaseAnpcCircuitCtrl"/> を更新します。
        /// </summary>
        private void UpdateModule1()
        {
            // Circuit is null only inside the constructor, when the loss setters call here before
            // the entity is assigned.
            if (this.Circuit == null)
            {
                return;
            }

            // The final flag passed to UpdateModuleNameLabel is true for the selectable modules 1
            // and 3 and false for module 2.
            UpdateModulePanel(this._pnlModule1, this.Circuit.Module1Enabled);
            UpdateModuleNameLabel(this._lblModule1Name, this.Circuit.Module1, true);
            UpdateModulePValueLabel(this._lblModule1PValue, this.Module1PValue);
            UpdateModuleDataSheetCtrl(this._ucModule1DataSheet, this.Circuit.Module1);
            UpdateSelectModuleButton(this._btnSelectModule1, this.Circuit.Module1);
        }

        /// <summary>
        /// Module01温度リストを更新します
        /// </summary>
        /// <param name="module">モジュール。</param>
        public void UpdateTempComboBoxForModule1(ModuleEntity module)
        {
            // The module's own Tch is always item 0. Setting SelectedItem after Clear moves the
            // index from -1 to 0, which raises SelectedIndexChanged. That handler therefore runs
            // with the DuplicatedModules list from before the refresh below.
            this._cmbModule1Temp.Items.Clear();
            // TchValue is added as an object, so the item text is its ToString form. The selection
            // handler compares against that form.
            this._cmbModule1Temp.Items.Add(module.BaseInfo.TchValue);
            this._cmbModule1Temp.SelectedItem = this._cmbModule1Temp.Items[0];

            // Only this method refreshes DuplicatedModules. The module 3 list and both
            // SelectedIndexChanged handlers reuse whatever was last loaded here.
            this.DuplicatedModules = GetDuplicatedModules();

            // Each duplicate with the same name adds one more Tch, and duplicates with other names
            // are skipped. For example, a module at 150 with same-name duplicates at 175 and 125
            // gives the items 150, 175, 125 in that order.
            foreach (ModuleEntity md in DuplicatedModules)
            {
                if (module.Name == md.Name)
                {
                    this._cmbModule1Temp.Items.Add(md.BaseInfo.TchValue);
                }
            }

            // A single item means no other Tch exists for this module, so the list stays disabled
            // and grey.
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
        }

        /// <summary>
        /// モジュール2を基に <see cref="ThreePhaseAnpcCircuitCtrl"/> を更新します。
        /// </summary>
        private void UpdateModule2()
        {
            if (this.Circuit == null)
            {
                return;
            }

            // Module 2 has no data sheet control or select button, so only its panel, name and
            // loss label are refreshed.
            UpdateModulePanel(this._pnlModule2, this.Circuit.Module2Enabled);
            UpdateModuleNameLabel(this._lblModule2Name, this.Circuit.Module2, false);
            UpdateModulePValueLabel(this._lblModule2PValue, this.Module2PValue);
        }

        /// <summary>
        /// モジュール3を基に <see cref="ThreePhaseAnpcCircuitCtrl"/> を更新します。
        /// </summary>
        private void UpdateModule3()
        {
            if (this.Circuit == null)
            {
                return;
            }

            UpdateModulePanel(this._pnlModule3, this.Circuit.Module3Enabled);
            UpdateModuleNameLabel(this._lblModule3Name, this.Circuit.Module3, true);
            UpdateModulePValueLabel(this._lblModule3PValue, this.Module3PValue);

            // モジュール1も4in1 T-type INVの場合は、モジュール1に合計した値のみを表示させて
            // モジュール3の電力損失Pの値は空を代入して表示しない対応を行わないと、
            // 4-in-1 T type INVの横に3相ANPCを接続しますかの確認MSGで「いいえ」を選択すると
            // モジュール1は、4in1 T type INVで無いのにモジュール3と合計した値となっている
            // バグが発生してしまう
            if (this.Circuit.Module1 != null && this.Circuit.Module1.Segment == ModuleSegment.FourInOneTtypeINV
                && !string.IsNullOrEmpty(this.Module1PValue) && !string.IsNullOrEmpty(this.Module3PValue))
            {
                // Module 1's label shows the sum of both losses, while Module1PValue keeps module
                // 1's own value. For example, "12.34" and "5.60" give "17.94".
                // double.Parse uses the current culture and throws FormatException on text that is
                // not a number.
                UpdateModulePValueLabel(this._lblModule1PValue, (double.Parse(this.Module1PValue) + double.Parse(this.Module3PValue)).ToString("0.00"));
                // Module 3's own label is blanked after the sum is written, so its loss is not
                // shown twice.
                this._lblModule3PValue.Text = string.Empty;
            }

            // The data sheet and select button are refreshed whether or not the combined value was
            // applied.
            UpdateModuleDataSheetCtrl(this._ucModule3DataSheet, this.Circuit.Module3);
            UpdateSelectModuleButton(this._btnSelectModule3, this.Circuit.Module3);
        }

        /// <summary>
        /// Module03温度リストを更新します
        /// </summary>
        /// <param name="module">モジュール。</param>
        public void UpdateTempComboBoxForModule3(ModuleEntity module)
        {
            // A null module empties the list and disables it. The early return skips the refill
            // below.
            if (module == null)
            {
                this._cmbModule3Temp.Items.Clear();
                //module3 温度の項目を無くした際は温度リストの使用不可と背景色のグレーにします。
                this._cmbModule3Temp.Enabled = false;
                this._cmbModule3Temp.BackColor = Color.LightGray;
                return;
            }

            // This refill matches module 1's, but it reads DuplicatedModules without reloading it,
            // so it relies on the last module 1 refresh. If nothing is loaded yet, it returns
            // after the first item and leaves Enabled and BackColor unchanged.
            this._cmbModule3Temp.Items.Clear();
            this._cmbModule3Temp.Items.Add(module.BaseInfo.TchValue);
            this._cmbModule3Temp.SelectedItem = this._cmbModule3Temp.Items[0];

            if (this.DuplicatedModules == null)
            {
                return;
            }

            foreach (ModuleEntity md in DuplicatedModules)
            {
                if (module.Name == md.Name)
                {
                    this._cmbModule3Temp.Items.Add(md.BaseInfo.TchValue);
                }
            }

            if (this._cmbModule3Temp.Items.Count == 1)
            {
                this._cmbModule3Temp.Enabled = false;
                this._cmbModule3Temp.BackColor = Color.LightGray;
            }
            else
            {
                this._cmbModule3Temp.Enabled = true;
                this._cmbModule3Temp.BackColor = Color.White;
            }
        }

        #endregion UpdateModule

        /// <summary>
        /// 回路画像を更新します。
        /// </summary>
        private void UpdateCircuitImage()
        {
            // The picture depends on Mode. A Mode value not listed below leaves image null, which
            // clears the picture and leaves the overlay visibility as it was.
            Bitmap image = null;
            switch (Mode)
            {
                case CircuitControlMode.Operation:
                    // In plain operation mode the fixed circuit picture is shown, in its selected
                    // variant when Selected is set, and the element overlays are hidden.
                    image = this.Selected ? Properties.Resources.ThreePhaseAnpcCircuitImage_Selected : Resources.ThreePhaseAnpcCircuitImage;
                    this.UpdateModuleImageVisible(false);
                    break;
                case CircuitControlMode.OperationWithModule:
                case CircuitControlMode.ViewOnly:
                    // An empty slot counts as segment None. The resource name is built from the
                    // integer values of both segments. For example, values 2 and 0 give
                    // "ThreePhaseAnpcCircuitImage_2_0".
                    ModuleSegment module1Segment = Circuit.Module1?.Segment ?? ModuleSegment.None;
                    ModuleSegment module3Segment = Circuit.Module3?.Segment ?? ModuleSegment.None;
                    string bitmapName = string.Format(@"ThreePhaseAnpcCircuitImage_{0}_{1}", (int)module1Segment, (int)module3Segment);
                    // ResourceManager.GetObject returns null when no resource has that name, and
                    // the picture box is then cleared.
                    image = (Bitmap)Properties.Resources.ResourceManager.GetObject(bitmapName);
                    //スイッチング素子の種類によって画像切り替え。
                    //共立先モジュールが未選択時でもモジュール1のみ更新。
                    SwitchingElement module1SwitchingElement = Circuit.Module1?.SwitchingElement ?? SwitchingElement.None;
                    SwitchingElement module3SwitchingElement = Circuit.Module3?.SwitchingElement ?? SwitchingElement.None;
                    // Element images are chosen even when module 3 is empty, so module 1's
                    // elements still appear on their own.
                    ChangeElementImage(module1SwitchingElement, module3Segment, module3SwitchingElement);
                    this.UpdateModuleImageVisible(true);
                    break;
            }

            this._picCircuit.Image = image;
        }

        /// <summary>
        /// Modoule画像の表示・非表示を行う
        /// </summary>
        /// <param name="visible">表示・非表示フラグ</param>
        private void UpdateModuleImageVisible(bool visible)
        {
            // All four overlays are shown or hidden together. Individual positions are emptied in
            // ChangeElementImage by setting their Image to null.
            _picModule1.Visible = visible;
            _picModule2.Visible = visible;
            _picModule3.Visible = visible;
            _picModule4.Visible = visible;
        }

        /// <summary>
        /// DiodeModuleと共通化するために追加
        /// </summary>
        /// <param name="module1SwitchingElement"></param>
        /// <param name="module3Segment"></param>
        /// <param name="module3SwitchingElement"></param>
        private void ChangeElementImage(SwitchingElement module1SwitchingElement, ModuleSegment module3Segment, SwitchingElement module3SwitchingElement)
        {
            // Module 1's element type picks the images for positions 1 and 4. None, or any type
            // not listed, falls back to the IGBT pair.
            Bitmap module1H = null; Bitmap module2L = null; Bitmap module3R = null; Bitmap module4L = null;

            switch (module1SwitchingElement)
            {
                case SwitchingElement.IGBT:
                    module1H = Resources.IGBT1;
                    module4L = Resources.IGBT4;
                    break;
                case SwitchingElement.MOSFET:
                    module1H = Resources.MOSFET1;
                    module4L = Resources.MOSFET4;
                    break;
                case SwitchingElement.RCIGBT:
                    module1H = Resources.RCIGBT1;
                    module4L = Resources.RCIGBT4;
                    break;
                default:
                    module1H = Resources.IGBT1;
                    module4L = Resources.IGBT4;
                    break;
            }
            // MakeTransparent turns the white pixels of each bitmap transparent, so only the
            // element shape covers the circuit drawing.
            module1H.MakeTransparent(Color.White);
            module4L.MakeTransparent(Color.White);
            _picModule1.Image = module1H;
            _picModule4.Image = module4L;

            // モジュール3は1in1、四角いモールモジュールあとに置き換える
            // 回路の色ぬでの小さな四角形を塗る
            if (module3Segment == ModuleSegment.None || module3SwitchingElement == SwitchingElement.None)
            {
                // Without a module 3 segment or element type, positions 2 and 3 are emptied and
                // only module 1's elements are shown.
                _picModule2.Image = null;
                _picModule3.Image = null;
                return;
            }
            else
            {
                // 1-in-1, 2-in-1 E-common and 4-in-1 T-type AC switch put the L image at position
                // 2 and the R image at 3. 2-in-1 C-common swaps them, with R at 2 and L at 3.
                switch (module3Segment)
                {
                    case ModuleSegment.OneInOne:
                    case ModuleSegment.TwoInOneECommon:
                    case ModuleSegment.FourInOneTtypeACSW:
                        switch (module3SwitchingElement)
                        {
                            case SwitchingElement.IGBT:
                                module2L = Resources.IGBT2L;
                                module3R = Resources.IGBT3R;
                                break;
                            case SwitchingElement.MOSFET:
                                module2L = Resources.MOSFET2L; module3R = Resources.MOSFET3R;
                                break;
                            case SwitchingElement.RCIGBT:
                                module2L = Resources.RCIGBT2L; module3R = Resources.RCIGBT3R;
                                break;
                            default:
                                module2L = Resources.IGBT2L; module3R = Resources.IGBT3R;
                                break;
                        }
                        break;
                    case ModuleSegment.TwoInOneCCommon:
                        switch (module3SwitchingElement)
                        {
                            case SwitchingElement.IGBT:
                                module2L = Resources.IGBT2R;
                                module3R = Resources.IGBT3L;
                                break;
                            case SwitchingElement.MOSFET:
                                module2L = Resources.MOSFET2R;
                                module3R = Resources.MOSFET3L;
                                break;
                            case SwitchingElement.RCIGBT:
                                module2L = Resources.RCIGBT2R;
                                module3R = Resources.RCIGBT3L;
                                break;
                            default:
                                module2L = Resources.IGBT2R;
                                module3R = Resources.IGBT3L;
                                break;
                        }
                        break;
                }
            }
            module2L.MakeTransparent(Color.White);
            module3R.MakeTransparent(Color.White);
            _picModule2.Image = module2L;
            _picModule3.Image = module3R;
        }

        /// <summary>
        /// 回路を基に 使用条件リスト[現在温度Tch]を更新する
        /// </summary>
        public void UpdateUsingTempList()
        {
            // Each list is refreshed only for a slot that holds a module. Module 1 goes first
            // because its refresh reloads DuplicatedModules, which module 3's refresh reads.
            if (Circuit.Module1 != null)
            {
                UpdateTempComboBoxForModule1(Circuit.Module1);
            }
            if (Circuit.Module3 != null)
            {
                UpdateTempComboBoxForModule3(Circuit.Module3);
            }
        }

        /// <summary>
        /// モジュール名を取得します。
        /// </summary>
        /// <param name="number">モジュールの番号。</param>
        /// <returns>モジュールの名前。</returns>
        public override string GetModuleName(int number)
        {
            // Any number other than 1, 2 or 3 yields "" instead of throwing.
            switch (number)
            {
                case 1:
                    return this.Module1Name;
                case 2:
                    return this.Module2Name;
                case 3:
                    return this.Module3Name;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// モジュールの温度を取得します。
        /// </summary>
        /// <param name="number">モジュールの番号。</param>
        /// <returns>モジュールの温度。</returns>
        public override string GetModuleTchValue(int number)
        {
            switch (number)
            {
                case 1:
                    return this.Module1TchValue;
                case 2:
                    return this.Module2TchValue;
                case 3:
                    return this.Module3TchValue;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// モジュールの名前を設定します。
        /// </summary>
        /// <param name="number">モジュールの番号。</param>
        /// <param name="name">モジュールの名前。</param>
        public override void SetModuleName(int number, string name)
        {
            // Only slots 1 and 3 can be set. Slot 2 and any other number are ignored without
            // error.
            switch (number)
            {
                case 1:
                    this.Module1Name = name;
                    break;
                case 3:
                    this.Module3Name = name;
                    break;
            }
        }

        /// <summary>
        /// モジュールの温度を設定します。
        /// </summary>
        /// <param name="number">モジュールの番号。</param>
        /// <param name="value">モジュールの温度。</param>
        public override void SetModuleTchValue(int number, string value)
        {
            // Only the lists for slots 1 and 3 can be set, and each follows the rule of its Tch
            // setter. Other numbers are ignored.
            switch (number)
            {
                case 1:
                    this.Module1TchValue = value;
                    break;
                case 3:
                    this.Module3TchValue = value;
                    break;
            }
        }

        /// <summary>
        /// 1回路パネルを更新する(条件・結果リスト用)。
        /// </summary>
        /// <param name="m1Tch">モジュール1Tch(温度)。</param>
        /// <param name="m2Tch">モジュール2Tch(温度)。</param>
        /// <param name="m3Tch">モジュール3Tch(温度)。</param>
        /// <param name="isChecked">チェック状態。</param>
        public override void UpdateCircuitPanel(
            string m1Tch,
            string m2Tch,
            string m3Tch,
            string m5Tch,
            bool isChecked)
        {
            //温度設定
            if (!string.IsNullOrEmpty(m1Tch))
            {
                // The handler is detached while the list is replaced, so selecting index 0 neither
                // resolves the module again nor raises ModuleChanged. It is reattached right
                // after.
                this._cmbModule1Temp.SelectedIndexChanged -= this._cmbModule1Temp_SelectedIndexChanged;
                this._cmbModule1Temp.Items.Clear();
                this._cmbModule1Temp.Items.Add(m1Tch);
                this._cmbModule1Temp.SelectedIndex = 0;
                this._cmbModule1Temp.SelectedIndexChanged += this._cmbModule1Temp_SelectedIndexChanged;

                // モジュール1の温度リストが選択された場合、モジュール2の温度リストを選択したモジュール1の温度に合わせる。
                this._cmbModule2Temp.Items.Clear();
                // Module 2's list again mirrors module 1's Tch as its only item.
                this._cmbModule2Temp.Items.Add(m1Tch);
                this._cmbModule2Temp.SelectedIndex = 0;
            }
            // An empty m3Tch leaves module 3's list as it was.
            if (!string.IsNullOrEmpty(m3Tch))
            {
                //温度リストSelectedIndexChangedイベント削除
                this._cmbModule3Temp.SelectedIndexChanged -= this._cmbModule3Temp_SelectedIndexChanged;

                //module3
                this._cmbModule3Temp.Items.Clear();
                this._cmbModule3Temp.Items.Add(m3Tch);
                this._cmbModule3Temp.SelectedIndex = 0;

                //温度リストSelectedIndexChangedイベント追加
                this._cmbModule3Temp.SelectedIndexChanged += this._cmbModule3Temp_SelectedIndexChanged;
            }

            //温度リストは使用不可
            this._cmbModule1Temp.Enabled = false;
            // Both editable lists end disabled and grey whatever the arguments were, including a
            // list whose contents were left unchanged.
            this._cmbModule1Temp.BackColor = Color.LightGray;
            this._cmbModule3Temp.Enabled = false;
            this._cmbModule3Temp.BackColor = Color.LightGray;
        }

        #endregion メソッド

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は <b>true</b>、破棄しない場合は <c>false</c>。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose. The base call then
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーによって生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._picCircuit = new System.Windows.Forms.PictureBox();
            this._btnSelectModule1 = new System.Windows.Forms.Button();
            this._btnSelectModule3 = new System.Windows.Forms.Button();
            this._tlpnlMain = new System.Windows.Forms.TableLayoutPanel();
            this._pnlLeft = new System.Windows.Forms.Panel();
            this._picModule4 = new System.Windows.Forms.PictureBox();
            this._picModule3 = new System.Windows.Forms.PictureBox();
            this._picModule2 = new System.Windows.Forms.PictureBox();
            this._picModule1 = new System.Windows.Forms.PictureBox();
            this._pnlModule3 = new System.Windows.Forms.Panel();
            this._cmbModule3Temp = new System.Windows.Forms.ComboBox();
            this._ucModule3DataSheet = new DataSheetCtrl();
            this._lblModule3Name = new System.Windows.Forms.Label();
            this._lblModule3PValue = new System.Windows.Forms.Label();
            this._lblTempData3 = new System.Windows.Forms.Label();
            this._pnlRight = new System.Windows.Forms.Panel();
            this._pnlModule1 = new System.Windows.Forms.Panel();
            this._cmbModule1Temp = new System.Windows.Forms.ComboBox();
            this._ucModule1DataSheet = new DataSheetCtrl();
            this._lblModule1PValue = new System.Windows.Forms.Label();
            this._lblModule1Name = new System.Windows.Forms.Label();
            this._lblTempData1 = new System.Windows.Forms.Label();
            this._pnlModule2 = new System.Windows.Forms.Panel();
            this._cmbModule2Temp = new System.Windows.Forms.ComboBox();
            this._lblTempData2 = new System.Windows.Forms.Label();
            this._lblModule2Name = new System.Windows.Forms.Label();
            this._lblModule2PValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._picCircuit)).BeginInit();
            this._tlpnlMain.SuspendLayout();
            this._pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picModule4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule1)).BeginInit();
            this._pnlModule3.SuspendLayout();
            this._pnlRight.SuspendLayout();
            this._pnlModule1.SuspendLayout();
            this._pnlModule2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _picCircuit
            // 
            this._picCircuit.Image = Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources.ThreePhaseAnpcCircuitImage_0_0;
            this._picCircuit.Location = new System.Drawing.Point(0, 0);
            this._picCircuit.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this._picCircuit.Name = "_picCircuit";
            this._picCircuit.Size = new System.Drawing.Size(322, 257);
            this._picCircuit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picCircuit.TabIndex = 0;
            this._picCircuit.TabStop = false;
            this._picCircuit.Click += new System.EventHandler(this.CircuitPictureBox_Click);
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
            // _btnSelectModule3
            // 
            this._btnSelectModule3.Location = new System.Drawing.Point(8, 56);
            this._btnSelectModule3.Margin = new System.Windows.Forms.Padding(0);
            this._btnSelectModule3.Name = "_btnSelectModule3";
            this._btnSelectModule3.Size = new System.Drawing.Size(161, 25);
            this._btnSelectModule3.TabIndex = 1;
            this._btnSelectModule3.Text = "btnSelectModule3";
            this._btnSelectModule3.UseVisualStyleBackColor = true;
            this._btnSelectModule3.Click += new System.EventHandler(this.SelectModule3Button_Click);
            // 
            // _tlpnlMain
            // 
            this._tlpnlMain.AutoSize = true;
            this._tlpnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tlpnlMain.ColumnCount = 2;
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpnlMain.Controls.Add(this._pnlLeft, 0, 0);
            this._tlpnlMain.Controls.Add(this._pnlRight, 1, 0);
            this._tlpnlMain.Location = new System.Drawing.Point(0, 0);
            this._tlpnlMain.Margin = new System.Windows.Forms.Padding(0);
            this._tlpnlMain.Name = "_tlpnlMain";
            this._tlpnlMain.RowCount = 1;
            this._tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpnlMain.Size = new System.Drawing.Size(495, 284);
            this._tlpnlMain.TabIndex = 0;
            // 
            // _pnlLeft
            // 
            this._pnlLeft.AutoSize = true;
            this._pnlLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlLeft.BackColor = System.Drawing.Color.White;
            this._pnlLeft.Controls.Add(this._picModule4);
            this._pnlLeft.Controls.Add(this._picModule3);
            this._pnlLeft.Controls.Add(this._picModule2);
            this._pnlLeft.Controls.Add(this._picModule1);
            this._pnlLeft.Controls.Add(this._pnlModule3);
            this._pnlLeft.Controls.Add(this._picCircuit);
            this._pnlLeft.Location = new System.Drawing.Point(0, 0);
            this._pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this._pnlLeft.Name = "_pnlLeft";
            this._pnlLeft.Size = new System.Drawing.Size(325, 284);
            this._pnlLeft.TabIndex = 1;
            // 
            // _picModule4
            // 
            this._picModule4.BackColor = System.Drawing.Color.Transparent;
            this._picModule4.Location = new System.Drawing.Point(185, 157);
            this._picModule4.Name = "_picModule4";
            this._picModule4.Size = new System.Drawing.Size(77, 66);
            this._picModule4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule4.TabIndex = 12;
            this._picModule4.TabStop = false;
            // 
            // _picModule3
            // 
            this._picModule3.BackColor = System.Drawing.Color.Transparent;
            this._picModule3.Location = new System.Drawing.Point(115, 89);
            this._picModule3.Name = "_picModule3";
            this._picModule3.Size = new System.Drawing.Size(66, 77);
            this._picModule3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule3.TabIndex = 11;
            this._picModule3.TabStop = false;
            // 
            // _picModule2
            // 
            this._picModule2.BackColor = System.Drawing.Color.Transparent;
            this._picModule2.Location = new System.Drawing.Point(48, 89);
            this._picModule2.Name = "_picModule2";
            this._picModule2.Size = new System.Drawing.Size(66, 77);
            this._picModule2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule2.TabIndex = 10;
            this._picModule2.TabStop = false;
            // 
            // _picModule1
            // 
            this._picModule1.BackColor = System.Drawing.Color.Transparent;
            this._picModule1.Location = new System.Drawing.Point(185, 30);
            this._picModule1.Name = "_picModule1";
            this._picModule1.Size = new System.Drawing.Size(77, 66);
            this._picModule1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._picModule1.TabIndex = 9;
            this._picModule1.TabStop = false;
            // 
            // _pnlModule3
            // 
            this._pnlModule3.AutoSize = true;
            this._pnlModule3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlModule3.Controls.Add(this._cmbModule3Temp);
            this._pnlModule3.Controls.Add(this._ucModule3DataSheet);
            this._pnlModule3.Controls.Add(this._btnSelectModule3);
            this._pnlModule3.Controls.Add(this._lblModule3Name);
            this._pnlModule3.Controls.Add(this._lblModule3PValue);
            this._pnlModule3.Controls.Add(this._lblTempData3);
            this._pnlModule3.Location = new System.Drawing.Point(0, 176);
            this._pnlModule3.Margin = new System.Windows.Forms.Padding(0);
            this._pnlModule3.Name = "_pnlModule3";
            this._pnlModule3.Size = new System.Drawing.Size(170, 108);
            this._pnlModule3.TabIndex = 1;
            // 
            // _cmbModule3Temp
            // 
            this._cmbModule3Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule3Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule3Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule3Temp.FormattingEnabled = true;
            this._cmbModule3Temp.ItemHeight = 15;
            this._cmbModule3Temp.Location = new System.Drawing.Point(94, 84);
            this._cmbModule3Temp.Name = "_cmbModule3Temp";
            this._cmbModule3Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule3Temp.TabIndex = 15;
            this._cmbModule3Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            this._cmbModule3Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule3Temp_SelectedIndexChanged);
            // 
            // _ucModule3DataSheet
            // 
            this._ucModule3DataSheet.AutoSize = true;
            this._ucModule3DataSheet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucModule3DataSheet.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this._ucModule3DataSheet.Location = new System.Drawing.Point(0, 0);
            this._ucModule3DataSheet.Margin = new System.Windows.Forms.Padding(0);
            this._ucModule3DataSheet.Name = "_ucModule3DataSheet";
            this._ucModule3DataSheet.Size = new System.Drawing.Size(158, 35);
            this._ucModule3DataSheet.TabIndex = 2;
            this._ucModule3DataSheet.OpenEnDataSheetLinkLabelClick += new System.EventHandler(this.Module3DataSheetCtrl_OpenEnDataSheetLinkLabelClick);
            this._ucModule3DataSheet.OpenJaDataSheetLinkLabelClick += new System.EventHandler(this.Module3DataSheetCtrl_OpenJaDataSheetLinkLabelClick);
            this._ucModule3DataSheet.OpenEnAppNoteLinkLabelClick += new System.EventHandler(this.Module3DataSheetCtrl_OpenEnAppNoteLinkLabelClick);
            this._ucModule3DataSheet.OpenJaAppNoteLinkLabelClick += new System.EventHandler(this.Module3DataSheetCtrl_OpenJaAppNoteLinkLabelClick);
            // 
            // _lblModule3Name
            // 
            this._lblModule3Name.Location = new System.Drawing.Point(8, 58);
            this._lblModule3Name.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule3Name.Name = "_lblModule3Name";
            this._lblModule3Name.Size = new System.Drawing.Size(162, 25);
            this._lblModule3Name.TabIndex = 0;
            this._lblModule3Name.Text = "lblModule3Name";
            this._lblModule3Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblModule3PValue
            // 
            this._lblModule3PValue.Location = new System.Drawing.Point(9, 34);
            this._lblModule3PValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule3PValue.Name = "_lblModule3PValue";
            this._lblModule3PValue.Size = new System.Drawing.Size(158, 25);
            this._lblModule3PValue.TabIndex = 0;
            this._lblModule3PValue.Text = "lblModule3PValue";
            this._lblModule3PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblTempData3
            // 
            this._lblTempData3.AutoSize = true;
            this._lblTempData3.Location = new System.Drawing.Point(5, 85);
            this._lblTempData3.Name = "_lblTempData3";
            this._lblTempData3.Size = new System.Drawing.Size(104, 18);
            this._lblTempData3.TabIndex = 16;
            this._lblTempData3.Text = "lblTempData3";
            // 
            // _pnlRight
            // 
            this._pnlRight.AutoSize = true;
            this._pnlRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlRight.Controls.Add(this._pnlModule1);
            this._pnlRight.Controls.Add(this._pnlModule2);
            this._pnlRight.Location = new System.Drawing.Point(325, 0);
            this._pnlRight.Margin = new System.Windows.Forms.Padding(0);
            this._pnlRight.Name = "_pnlRight";
            this._pnlRight.Size = new System.Drawing.Size(170, 229);
            this._pnlRight.TabIndex = 2;
            // 
            // _pnlModule1
            // 
            this._pnlModule1.AutoSize = true;
            this._pnlModule1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlModule1.Controls.Add(this._cmbModule1Temp);
            this._pnlModule1.Controls.Add(this._ucModule1DataSheet);
            this._pnlModule1.Controls.Add(this._btnSelectModule1);
            this._pnlModule1.Controls.Add(this._lblModule1PValue);
            this._pnlModule1.Controls.Add(this._lblModule1Name);
            this._pnlModule1.Controls.Add(this._lblTempData1);
            this._pnlModule1.Location = new System.Drawing.Point(0, 3);
            this._pnlModule1.Margin = new System.Windows.Forms.Padding(0);
            this._pnlModule1.Name = "_pnlModule1";
            this._pnlModule1.Size = new System.Drawing.Size(170, 106);
            this._pnlModule1.TabIndex = 2;
            // 
            // _cmbModule1Temp
            // 
            this._cmbModule1Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule1Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule1Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule1Temp.FormattingEnabled = true;
            this._cmbModule1Temp.ItemHeight = 15;
            this._cmbModule1Temp.Location = new System.Drawing.Point(92, 82);
            this._cmbModule1Temp.Name = "_cmbModule1Temp";
            this._cmbModule1Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule1Temp.TabIndex = 13;
            this._cmbModule1Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            this._cmbModule1Temp.SelectedIndexChanged += new System.EventHandler(this._cmbModule1Temp_SelectedIndexChanged);
            // 
            // _ucModule1DataSheet
            // 
            this._ucModule1DataSheet.AutoSize = true;
            this._ucModule1DataSheet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucModule1DataSheet.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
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
            this._lblModule1PValue.Location = new System.Drawing.Point(0, 33);
            this._lblModule1PValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule1PValue.Name = "_lblModule1PValue";
            this._lblModule1PValue.Size = new System.Drawing.Size(170, 25);
            this._lblModule1PValue.TabIndex = 0;
            this._lblModule1PValue.Text = "lblModule1PValue";
            this._lblModule1PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblModule1Name
            // 
            this._lblModule1Name.Location = new System.Drawing.Point(0, 57);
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
            this._lblTempData1.Location = new System.Drawing.Point(3, 84);
            this._lblTempData1.Name = "_lblTempData1";
            this._lblTempData1.Size = new System.Drawing.Size(104, 18);
            this._lblTempData1.TabIndex = 14;
            this._lblTempData1.Text = "lblTempData1";
            // 
            // _pnlModule2
            // 
            this._pnlModule2.AutoSize = true;
            this._pnlModule2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlModule2.Controls.Add(this._cmbModule2Temp);
            this._pnlModule2.Controls.Add(this._lblTempData2);
            this._pnlModule2.Controls.Add(this._lblModule2Name);
            this._pnlModule2.Controls.Add(this._lblModule2PValue);
            this._pnlModule2.Location = new System.Drawing.Point(0, 161);
            this._pnlModule2.Margin = new System.Windows.Forms.Padding(0);
            this._pnlModule2.Name = "_pnlModule2";
            this._pnlModule2.Size = new System.Drawing.Size(170, 68);
            this._pnlModule2.TabIndex = 3;
            // 
            // _cmbModule2Temp
            // 
            this._cmbModule2Temp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._cmbModule2Temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbModule2Temp.ForeColor = System.Drawing.SystemColors.WindowText;
            this._cmbModule2Temp.FormattingEnabled = true;
            this._cmbModule2Temp.ItemHeight = 15;
            this._cmbModule2Temp.Location = new System.Drawing.Point(92, 44);
            this._cmbModule2Temp.Name = "_cmbModule2Temp";
            this._cmbModule2Temp.Size = new System.Drawing.Size(58, 21);
            this._cmbModule2Temp.TabIndex = 14;
            this._cmbModule2Temp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._cmbModuleTemp_DrawItem);
            // 
            // _lblTempData2
            // 
            this._lblTempData2.AutoSize = true;
            this._lblTempData2.Location = new System.Drawing.Point(3, 45);
            this._lblTempData2.Name = "_lblTempData2";
            this._lblTempData2.Size = new System.Drawing.Size(104, 18);
            this._lblTempData2.TabIndex = 13;
            this._lblTempData2.Text = "lblTempData2";
            // 
            // _lblModule2Name
            // 
            this._lblModule2Name.Location = new System.Drawing.Point(0, 22);
            this._lblModule2Name.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule2Name.Name = "_lblModule2Name";
            this._lblModule2Name.Size = new System.Drawing.Size(170, 25);
            this._lblModule2Name.TabIndex = 0;
            this._lblModule2Name.Text = "lblModule2Name";
            this._lblModule2Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblModule2PValue
            // 
            this._lblModule2PValue.Location = new System.Drawing.Point(0, 0);
            this._lblModule2PValue.Margin = new System.Windows.Forms.Padding(0);
            this._lblModule2PValue.Name = "_lblModule2PValue";
            this._lblModule2PValue.Size = new System.Drawing.Size(170, 25);
            this._lblModule2PValue.TabIndex = 0;
            this._lblModule2PValue.Text = "lblModule2PValue";
            this._lblModule2PValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ThreePhaseAnpcCircuitCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tlpnlMain);
            this.Name = "ThreePhaseAnpcCircuitCtrl";
            this.Size = new System.Drawing.Size(495, 284);
            ((System.ComponentModel.ISupportInitialize)(this._picCircuit)).EndInit();
            this._tlpnlMain.ResumeLayout(false);
            this._tlpnlMain.PerformLayout();
            this._pnlLeft.ResumeLayout(false);
            this._pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picModule4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._picModule1)).EndInit();
            this._pnlModule3.ResumeLayout(false);
            this._pnlModule3.PerformLayout();
            this._pnlRight.ResumeLayout(false);
            this._pnlRight.PerformLayout();
            this._pnlModule1.ResumeLayout(false);
            this._pnlModule1.PerformLayout();
            this._pnlModule2.ResumeLayout(false);
            this._pnlModule2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox _picCircuit;
        private System.Windows.Forms.Button _btnSelectModule1;
        private System.Windows.Forms.Button _btnSelectModule3;
        private System.Windows.Forms.TableLayoutPanel _tlpnlMain;
        private System.Windows.Forms.Panel _pnlRight;
        private System.Windows.Forms.Panel _pnlLeft;
        private System.Windows.Forms.Panel _pnlModule1;
        private System.Windows.Forms.Panel _pnlModule2;
        private System.Windows.Forms.Panel _pnlModule3;
        private System.Windows.Forms.Label _lblModule2Name;
        private System.Windows.Forms.Label _lblModule1Name;
        private System.Windows.Forms.Label _lblModule3Name;
        /// <summary>
        /// Only modules 1 and 3 have data sheet controls. Their four link events each feed the link
        /// handlers above.
        /// </summary>
        private DataSheetCtrl _ucModule3DataSheet;
        private DataSheetCtrl _ucModule1DataSheet;
        private System.Windows.Forms.Label _lblModule1PValue;
        private System.Windows.Forms.Label _lblModule2PValue;
        private System.Windows.Forms.Label _lblModule3PValue;
        private System.Windows.Forms.Label _lblTempData1;
        /// <summary>
        /// The three Tch lists are owner-drawn DropDownLists that share _cmbModuleTemp_DrawItem.
        /// Only lists 1 and 3 have a SelectedIndexChanged handler.
        /// </summary>
        private System.Windows.Forms.ComboBox _cmbModule1Temp;
        private System.Windows.Forms.Label _lblTempData2;
        private System.Windows.Forms.ComboBox _cmbModule2Temp;
        private System.Windows.Forms.Label _lblTempData3;
        private System.Windows.Forms.ComboBox _cmbModule3Temp;
        /// <summary>
        /// These are the element overlays. ChangeElementImage fills positions 1 and 4 from module 1
        /// and positions 2 and 3 from module 3.
        /// </summary>
        private System.Windows.Forms.PictureBox _picModule4;
        private System.Windows.Forms.PictureBox _picModule3;
        private System.Windows.Forms.PictureBox _picModule2;
        private System.Windows.Forms.PictureBox _picModule1;

        #endregion
    }
}
