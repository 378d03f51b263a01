/*
 * Connects the three-level design form's circuit, condition and graph controls to the shared View
 * model, passing values both ways. SetModule copies a chosen module's base data into the condition
 * view. For module 1 it also fills the common operating values, and in the ANPC circuit it can
 * apply module 3 as well by calling itself. The PropertyChanged handler copies edits from the
 * condition control into View, and the Bind* methods copy View changes out to the condition,
 * result and graph controls. BindCircuitType rebuilds the three circuit controls and wires their
 * events, and the per-module name and channel-temperature bindings call those controls whenever a
 * circuit type is set. BindPhase adds and removes the result and graph tabs to match the design
 * phase, and the graph range text boxes confirm their value on Enter or when focus leaves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.Utility;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// 3レベル設計フォーム
    /// </summary>
    public partial class ThreeLevelDesignForm : BaseForm
    {
        #region パブリックメソッド
        /// <summary>
        /// モジュールを設定します。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <param name="moduleNumber">モジュール番号</param>
        public void SetModule(ModuleEntity module, int moduleNumber)
        {
            // A null module leaves everything unchanged, including the ANPC module 3 follow-up
            // further down.
            if (module == null)
            {
                return;
            }

            // The names are read up front and then indexed with moduleNumber when the transistor
            // display is initialised, so moduleNumber is expected to be a key of this dictionary.
            IDictionary<int, string> moduleNames = View.CircuitView.GetModuleNames();

            //1号機選択時は、VCC値、Io値なども設定
            //ただし、”温度情報をそのまま使用”にチェックを入れていた場合は、VCC値、Io値なども変更しない。
            if (moduleNumber == 1)
            {
                // Only an explicit true skips this block. The junction temperature below is still
                // written for module 1 even when the values are kept.
                if (_ucConditionCondition.KeepValues != true)
                {
                    // A circuit is built here only to read the Vcc scale for this module number.
                    CircuitEntity circuit = View.CreateCircuit(false);

                    // The displayed Vcc is the module's base Vcc multiplied by the circuit's
                    // max-range scale. For example, a base of 600 with a scale of 0.5 would show
                    // 300.
                    View.ConditionView.VccValue = ConvertUtility.DecimalToString(module.BaseInfo.VccValue * circuit.GetVccMaxRangeScale(moduleNumber));
                    // The Io field is filled from the module's Icp value, not from a field named
                    // Io.
                    View.ConditionView.IoValue = ConvertUtility.DecimalToString(module.BaseInfo.IcpValue);
                    View.ConditionView.PfValue = ConvertUtility.DecimalToString(module.BaseInfo.PfValue);
                    // M does not come from the module. It is reset to the form's default constant
                    // each time module 1 is set.
                    View.ConditionView.MValue = ConvertUtility.DecimalToString(DefaultConditionMValue);
                    View.ConditionView.FcValue = ConvertUtility.DecimalToString(module.BaseInfo.FswValue);
                    View.ConditionView.FoValue = ConvertUtility.DecimalToString(module.BaseInfo.FoValue);
                    // Tc and Ts (next line) are both seeded from the same module Tf value.
                    View.ConditionView.TcValue = ConvertUtility.DecimalToString(module.BaseInfo.TfValue);
                    View.ConditionView.TsValue = ConvertUtility.DecimalToString(module.BaseInfo.TfValue);
                }

                // Tj is outside the KeepValues check, so choosing module 1 always overwrites it.
                View.ConditionView.TjValue = ConvertUtility.DecimalToString(module.BaseInfo.TjValue);
            }

            //モジュール番号に対応するトランジスタ設定View情報取得
            ThreeLevelDesignTransistorConditionView transistorConditionView = View.ConditionView.TransistorConditionViews.FirstOrDefault(item => item.Number == moduleNumber);

            //トランジスタ設定View情報を更新
            if (transistorConditionView != null)
            {
                // Each transistor field is written into the view and then reflected at once for
                // this module number. Keeping each pair together means every Reflect call sees the
                // value just set.
                transistorConditionView.RgOnValue  = ConvertUtility.DecimalToString(module.BaseInfo.RgOnValue);
                View.ReflectTransistorConditionRgOnValue(moduleNumber);

                // The off-side gate resistance follows the same write-then-reflect pattern, using
                // the module's RgOff value.
                transistorConditionView.RgOffValue = ConvertUtility.DecimalToString(module.BaseInfo.RgOffValue);
                View.ReflectTransistorConditionRgOffValue(moduleNumber);

                // Transistor and diode thermal resistances (next pair) are copied from the
                // module's own Rth values.
                transistorConditionView.RthTrValue = ConvertUtility.DecimalToString(module.BaseInfo.RthTrValue);
                View.ReflectTransistorConditionRthTrValue(moduleNumber);

                transistorConditionView.RthDiValue = ConvertUtility.DecimalToString(module.BaseInfo.RthDiValue);
                View.ReflectTransistorConditionRthDiValue(moduleNumber);

                // RthCS is taken from the module's thermal contact resistance value.
                transistorConditionView.RthCSValue = ConvertUtility.DecimalToString(module.BaseInfo.ThermalContactResistanceValue);
                View.ReflectTransistorConditionRthCSValue(moduleNumber);

                //表示初期化
                View.InitializeTransistorConditionValues(moduleNumber, moduleNames[moduleNumber]);
            }

            //3相ANPC回路では、モジュール3が4in1 T型ACSWで未反映の場合、モジュール3も設定する。
            if (CircuitType == CircuitType.ThreePhaseAnpc && moduleNumber != 3)
            {
                // The cast relies on the condition circuit control being the ANPC control whenever
                // CircuitType is ANPC. A different control type would make the cast throw.
                var pnlCircuit = (ThreePhaseAnpcCircuitCtrl)_ucConditionCircuit;

                // Despite the local name, this holds the circuit's module 3.
                var module2 = pnlCircuit.Circuit.Module3;

                // Module 3 is applied only when it exists, is the 4in1 T-type ACSW segment, and
                // its name differs from the one the view already shows, meaning it has not yet
                // been reflected.
                if ((module2 != null) && (module2.Segment == ModuleSegment.FourInOneTtypeACSW) && (module2.Name != View.CircuitView.Module3Name))
                {
                    // The recursive call passes 3, so the moduleNumber != 3 check stops it from
                    // recursing again.
                    SetModule(module2, 3);
                    // The temperature combo box for module 3 is refreshed only after its values
                    // have been applied.
                    pnlCircuit.UpdateTempComboBoxForModule3(module2);
                }
            }
        }
        #endregion

        #region イベントハンドラ

        #region 回路選択画面

        /// <summary>
        /// [回路選択]画面 [データシート]リンクボタンクリック
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void CircuitCtrl_OpenModuleDataSheetLinkLabelClick(object sender, OpenModuleDataSheetEventArgs e)
        {
            // Passes the clicked module number and the language from the event args straight to
            // the View, which opens the data sheet.
            this.View.OpenModuleDataSheet(e.Number, e.Language);
        }

        /// <summary>
        /// [回路選択]画面 [アプリケーションノート]リンクボタンクリック
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void CircuitCtrl_OpenModuleAppNoteLinkLabelClick(object sender, OpenModuleDataSheetEventArgs e)
        {
            // Uses the same event-args type as the data-sheet link. Only the View method called is
            // different.
            this.View.OpenModuleAppNote(e.Number, e.Language);
        }

        /// <summary>
        /// [回路選択]画面 モジュール変更
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void CircuitCtrl_ModuleChanged(object sender, ModuleEventArgs e)
        {
            //変更された情報をViewに反映
            string name = _ucConditionCircuit.GetModuleName(e.Number);
            // Name and channel temperature are read from the control that raised the change, using
            // the module number in the event, and stored into the matching View slots.
            string tchValue = _ucConditionCircuit.GetModuleTchValue(e.Number);

            View.CircuitView.SetModuleName(e.Number, name);
            View.CircuitView.SetModuleTchValue(e.Number, tchValue);
        }

        #endregion

        #region 設定条件設定画面

        /// <summary>
        /// [設定条件設定]画面 プロパティ値変更時処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void ConditionConditionCtrl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Dispatches on the property path string. Any path not listed below is ignored.
            switch (e.Path.Value)
            {
                #region 共通設定条件
                // Each common value is copied as text from the condition control into the View
                // property of the same name.
                case "VccValue":
                    View.ConditionView.VccValue = _ucConditionCondition.VccValue;
                    break;
                case "IoValue":
                    View.ConditionView.IoValue = _ucConditionCondition.IoValue;
                    break;
                case "PfValue":
                    View.ConditionView.PfValue = _ucConditionCondition.PfValue;
                    break;
                case "MValue":
                    View.ConditionView.MValue = _ucConditionCondition.MValue;
                    break;
                case "FcValue":
                    View.ConditionView.FcValue = _ucConditionCondition.FcValue;
                    break;
                case "FoValue":
                    View.ConditionView.FoValue = _ucConditionCondition.FoValue;
                    break;
                case "TcValue":
                    View.ConditionView.TcValue = _ucConditionCondition.TcValue;
                    break;
                case "TjValue":
                    View.ConditionView.TjValue = _ucConditionCondition.TjValue;
                    break;
                #endregion
                #region トランジスタ設定条件
                case "TransistorConditions/RgOnValue":
                    // The index comes from the "TransistorConditions" segment of the path. It is
                    // used for both the control's list and the View's list, so the two lists must
                    // line up by position. The Reflect call takes the view's Number rather than
                    // the index: for example, index 0 holding Number 1 reflects module 1.
                    int indexRgOn = e.Path["TransistorConditions"].Index;
                    View.ConditionView.TransistorConditionViews[indexRgOn].RgOnValue = _ucConditionCondition.TransistorConditions[indexRgOn].RgOnValue;
                    View.ReflectTransistorConditionRgOnValue(View.ConditionView.TransistorConditionViews[indexRgOn].Number);
                    break;
                case "TransistorConditions/RgOffValue":
                    // Same index-then-reflect handling as RgOn, for the off-side gate resistance.
                    int indexRgOff = e.Path["TransistorConditions"].Index;
                    View.ConditionView.TransistorConditionViews[indexRgOff].RgOffValue = _ucConditionCondition.TransistorConditions[indexRgOff].RgOffValue;
                    View.ReflectTransistorConditionRgOffValue(View.ConditionView.TransistorConditionViews[indexRgOff].Number);
                    break;
                case "TransistorConditions/RthTrValue":
                    // Same handling for the transistor thermal resistance.
                    int indexRthTr = e.Path["TransistorConditions"].Index;
                    View.ConditionView.TransistorConditionViews[indexRthTr].RthTrValue = _ucConditionCondition.TransistorConditions[indexRthTr].RthTrValue;
                    View.ReflectTransistorConditionRthTrValue(View.ConditionView.TransistorConditionViews[indexRthTr].Number);
                    break;
                case "TransistorConditions/RthDiValue":
                    // Same handling for the diode thermal resistance.
                    int indexRthDi = e.Path["TransistorConditions"].Index;
                    View.ConditionView.TransistorConditionViews[indexRthDi].RthDiValue = _ucConditionCondition.TransistorConditions[indexRthDi].RthDiValue;
                    View.ReflectTransistorConditionRthDiValue(View.ConditionView.TransistorConditionViews[indexRthDi].Number);
                    break;
                case "TransistorConditions/RthCSValue":
                    // Same handling for the case-to-sink resistance.
                    int indexRthCS = e.Path["TransistorConditions"].Index;
                    View.ConditionView.TransistorConditionViews[indexRthCS].RthCSValue = _ucConditionCondition.TransistorConditions[indexRthCS].RthCSValue;
                    View.ReflectTransistorConditionRthCSValue(View.ConditionView.TransistorConditionViews[indexRthCS].Number);
                    break;
                #endregion
            }
        }

        #endregion

        #region メインタブ

        /// <summary>
        /// メインタブ選択中
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void MainTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Compares phases by enum order. Before the circuit-setting phase, selecting the
            // circuit tab is cancelled outright.
            if ((View.Phase < DesignPhase.CircuitSetting) && (e.TabPage == _tabpCircuit))
            {
                e.Cancel = true;
                return;
            }
            // Before the condition-setting phase, choosing the condition tab runs the
            // accept-circuit handler. The selection itself is not cancelled here.
            if ((View.Phase < DesignPhase.ConditionSetting) && (e.TabPage == _tabpCondition))
            {
                this.AcceptCircuitButton_Click(sender, e);
                return;
            }
        }

        /// <summary>
        /// メインタブ選択変更
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void MainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 条件tabで、Manual(ヘルプ)を設定する。
            if (_tabMain.SelectedTab == _tabpCondition)
            {
                // The help text is reloaded from resources each time the condition tab becomes
                // selected.
                _txtConditionManual.Text = Properties.Resources.ThreeLevelDesignForm_txtConditionManual;
            }
            //結果画面を表示
            if (_tabMain.SelectedTab == _tabpResult)
            {
                // Temperatures are re-read every time the result tab is shown, so the result and
                // graph panels reflect the current condition circuit.
                UpdateTempList();
            }
        }

        /// <summary>
        /// 温度を見れるコントロールから温度情報を取ってきて、結果、グラフtabのコントロールを更新する。
        /// </summary>
        private void UpdateTempList()
        {
            // Slots that a circuit type does not fill stay empty. For example, NPC type 2 leaves
            // the 4in1 and module-5 values empty, and CircuitType.Nothing leaves all four empty.
            string restemp_1234 = string.Empty;
            string restemp_4in1 = string.Empty;
            string restemp_3_6 = string.Empty;
            string restemp_5 = string.Empty;

            // No path in this method sets the snubber flag, so both panels always receive false.
            bool isSnubber = false;

            // 条件設定画面の回路から温度を取得する。
            switch (View.CircuitType)
            {
                case CircuitType.ThreePhaseNpcType1:
                    // Each case casts the condition control to the type that matches
                    // View.CircuitType, so the two must agree.
                    var pnlCircuit1 = (ThreePhaseNpcType1CircuitCtrl)_ucConditionCircuit;
                    restemp_1234 = pnlCircuit1.Module1TchValue;
                    // Module 2's temperature goes into the 3_6 slot and module 5's into the 5
                    // slot.
                    restemp_3_6 = pnlCircuit1.Module2TchValue;
                    restemp_5 = pnlCircuit1.Module5TchValue;
                    break;
                case CircuitType.ThreePhaseNpcType2:
                    var pnlCircuit2 = (ThreePhaseNpcType2CircuitCtrl)_ucConditionCircuit;
                    restemp_1234 = pnlCircuit2.Module1TchValue;
                    restemp_3_6 = pnlCircuit2.Module2TchValue;
                    break;
                case CircuitType.ThreePhaseAnpc:
                    var pnlCircuit3 = (ThreePhaseAnpcCircuitCtrl)_ucConditionCircuit;
                    restemp_1234 = pnlCircuit3.Module1TchValue;
                    // For ANPC, module 3's temperature fills the 4in1 slot instead of 3_6.
                    restemp_4in1 = pnlCircuit3.Module3TchValue;
                    break;
            }

            // The result and graph panels get the same four values in the same argument order:
            // 1234, 3_6, 4in1, 5.
            _ucResultCircuit.UpdateCircuitPanel(restemp_1234, restemp_3_6, restemp_4in1, restemp_5, isSnubber);
            _ucGraphCircuit.UpdateCircuitPanel(restemp_1234, restemp_3_6, restemp_4in1, restemp_5, isSnubber);
        }

        /// <summary>
        /// グラフのズーム、スクロール変更時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void GraphChart_AxisViewChanged(object sender, ViewEventArgs e)
        {
            // After zoom or scroll, the axis intervals are recalculated first, then the enabled
            // state of the range inputs.
            SetupGraphAxesInterval();
            UpdateGraphAxisRangeEnabled();
        }

        /// <summary>
        /// グラフのX軸最小値テキストボックスのフォーカスが外れた時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void GraphAxisXMinRangeTextBox_Leave(object sender, EventArgs e)
        {
            // Losing focus confirms the typed minimum. Enter confirms it too, so one edit followed
            // by leaving the box runs confirmation twice.
            ConfirmGraphAxisXMinRange();
        }

        /// <summary>
        /// グラフのX軸最小値テキストボックスで入力された時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void GraphAxisXMinRangeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character a KeyPress reports for the Enter key. Other keys are left to
            // the text box.
            if (e.KeyChar == '\r')
            {
                ConfirmGraphAxisXMinRange();
            }
        }

        /// <summary>
        /// グラフのX軸最大値テキストボックスのフォーカスが外れた時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void GraphAxisXMaxRangeTextBox_Leave(object sender, EventArgs e)
        {
            // Same leave-to-confirm handling as the X minimum, for the X maximum.
            ConfirmGraphAxisXMaxRange();
        }

        /// <summary>
        /// グラフのX軸最大値テキストボックスで入力された時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void GraphAxisXMaxRangeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter confirms the X maximum.
            if (e.KeyChar == '\r')
            {
                ConfirmGraphAxisXMaxRange();
            }
        }

        /// <summary>
        /// グラフのY軸最小値テキストボックスのフォーカスが外れた時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void GraphAxisYMinRangeTextBox_Leave(object sender, EventArgs e)
        {
            // Leave confirms the left Y axis minimum.
            ConfirmGraphAxisYMinRange();
        }

        /// <summary>
        /// グラフのY軸最小値テキストボックスで入力された時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void GraphAxisYMinRangeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter confirms the left Y axis minimum.
            if (e.KeyChar == '\r')
            {
                ConfirmGraphAxisYMinRange();
            }
        }

        /// <summary>
        /// グラフのY軸最大値テキストボックスのフォーカスが外れた時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void GraphAxisYMaxRangeTextBox_Leave(object sender, EventArgs e)
        {
            // Leave confirms the left Y axis maximum.
            ConfirmGraphAxisYMaxRange();
        }

        /// <summary>
        /// グラフのY軸最大値テキストボックスで入力された時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void GraphAxisYMaxRangeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter confirms the left Y axis maximum.
            if (e.KeyChar == '\r')
            {
                ConfirmGraphAxisYMaxRange();
            }
        }

        /// <summary>
        /// グラフの右側のY軸最小値テキストボックスのフォーカスが外れた時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void GraphAxisY2MinRangeTextBox_Leave(object sender, EventArgs e)
        {
            // Leave confirms the right (Y2) axis minimum.
            ConfirmGraphAxisY2MinRange();
        }

        /// <summary>
        /// グラフの右側のY軸最小値テキストボックスで入力された時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void GraphAxisY2MinRangeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter confirms the right axis minimum.
            if (e.KeyChar == '\r')
            {
                ConfirmGraphAxisY2MinRange();
            }
        }

        /// <summary>
        /// グラフの右側のY軸最大値テキストボックスのフォーカスが外れた時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void GraphAxisY2MaxRangeTextBox_Leave(object sender, EventArgs e)
        {
            // Leave confirms the right axis maximum.
            ConfirmGraphAxisY2MaxRange();
        }

        /// <summary>
        /// グラフの右側のY軸最大値テキストボックスで入力された時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void GraphAxisY2MaxRangeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter confirms the right axis maximum.
            if (e.KeyChar == '\r')
            {
                ConfirmGraphAxisY2MaxRange();
            }
        }

        /// <summary>
        /// 範囲リセットボタンクリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void ResetGraphRangeButton_Click(object sender, EventArgs e)
        {
            // A single call resets both the zoom and the typed ranges.
            ResetGraphZoomAndRange();
        }

        /// <summary>
        /// バインド：名前
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindName(PropertyPath path)
        {
            // The title is the View name, " - ", then the app title with version. For example, a
            // name of "Test" gives "Test - " followed by that title.
            this.Text = View.Name + " - " + AppEnvironments.AppTitleWithVersion;
        }

        /// <summary>
        /// バインド：フェーズ
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindPhase(PropertyPath path)
        {
            //Selectedプロパティ設定時点ではIsHandleCreatedがfalseのため、初期化メソッドではなくバインド処理で対応
            _tabpCircuit.ImageKey = (View.Phase > DesignPhase.CircuitSetting) ? AcceptedImageKey : null;
            // A tab shows the accepted icon only once the phase has moved past that tab's step.
            // Null clears the icon.
            _tabpCondition.ImageKey = (View.Phase > DesignPhase.ConditionSetting) ? AcceptedImageKey : null;

            // The Contains checks keep each tab from being removed twice or added twice across
            // repeated bindings.
            if (View.Phase <= DesignPhase.ConditionSetting)
            {
                //「計算結果」未処理の場合「計算結果」タブを非表示
                if (_tabMain.Controls.Contains(_tabpResult) == true)
                {
                    // The result tab stays hidden until the phase is past condition setting.
                    _tabMain.TabPages.Remove(_tabpResult);
                }
                if (_tabMain.Controls.Contains(_tabpGraph) == true)
                {
                    // グラフの横軸コンボボックスを合わせて消す。
                    _cboGraphXAxisItem.Visible = false;

                    // グラフの横軸コンボボックスを表示先のpanelを変える。
                    _cboGraphXAxisItem.Parent = _tabpCircuit;

                    //「グラフ」未処理の場合「グラフ」タブを非表示
                    _tabMain.TabPages.Remove(_tabpGraph);
                }
            }
            else
            {
                //「計算結果」処理済の場合には「計算結果」タブを表示
                if (_tabMain.Controls.Contains(_tabpResult) == false)
                {
                    // Pages are appended, so the result tab ends up after any tab already present,
                    // and the graph tab after it.
                    _tabMain.TabPages.Add(_tabpResult);
                }
                if (_tabMain.Controls.Contains(_tabpGraph) == false)
                {
                    // グラフの横軸コンボボックスを表示先のpanelを変える。
                    _cboGraphXAxisItem.Parent = _pnlGraphType;

                    // グラフの横軸コンボボックスを表示
                    _cboGraphXAxisItem.Visible = true;

                    //「グラフ」処理済の場合には「グラフ」タブを表示
                    _tabMain.TabPages.Add(_tabpGraph);
                }
            }

            // The selected tab follows the phase. Phases not listed here leave the selection as it
            // is.
            switch (View.Phase)
            {
                case DesignPhase.CircuitSetting:
                    // In WinForms, setting SelectedTab raises Selecting, so
                    // MainTabControl_Selecting also runs for these programmatic changes.
                    _tabMain.SelectedTab = _tabpCircuit;
                    break;
                case DesignPhase.ConditionSetting:
                    _tabMain.SelectedTab = _tabpCondition;
                    break;
                case DesignPhase.Completed:
                    _tabMain.SelectedTab = _tabpResult;
                    break;
            }
        }

        /// <summary>
        /// バインド：グラフのX軸選択候補リスト
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindGraphXItemList(PropertyPath path)
        {
            // The X list is rebuilt with no attempt to keep the previous selection, unlike the Y
            // lists below.
            _cboGraphXAxisItem.Items.Clear();
            View.GraphXItemsList.ToList().ForEach(delegate(GraphAxisItemEntity i) { _cboGraphXAxisItem.Items.Add(i); });
            _cboGraphXAxisItem.DisplayMember = "Name";
            _cboGraphXAxisItem.ValueMember = "Name";
        }

        /// <summary>
        /// バインド：グラフのY軸選択候補リスト
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindGraphYItemList(PropertyPath path)
        {
            // The previous selection is captured before Clear, because clearing the items drops
            // it.
            GraphAxisItemEntity tmpItem = (GraphAxisItemEntity)_cboGraphYAxisItem.SelectedItem;
            _cboGraphYAxisItem.Items.Clear();
            View.GraphYItemsList.ToList().ForEach(delegate(GraphAxisItemEntity i) { _cboGraphYAxisItem.Items.Add(i); });
            // The axis is reset first. It stays NotSet when there was no previous selection or the
            // new list is empty.
            View.Graph.AxisYItem = GraphAxisItem.NotSet;
            _cboGraphYAxisItem.DisplayMember = "Name";
            _cboGraphYAxisItem.ValueMember = "Name";

            // 変更前選択していた項目と同名の項目がコンボボックスに存在する場合は、同名の項目を選択済とする
            if ((tmpItem != null) && (_cboGraphYAxisItem.Items.Count > 0))
            {
                // Falls back to the first item. The loop keeps the last item whose name matches,
                // so a previous "A" missing from the new list leaves item 0 selected.
                GraphAxisItemEntity tmpSelectedItem = (GraphAxisItemEntity)_cboGraphYAxisItem.Items[0];
                foreach (GraphAxisItemEntity i in _cboGraphYAxisItem.Items)
                {
                    if (i.Name == tmpItem.Name)
                    {
                        tmpSelectedItem = i;
                    }
                }
                _cboGraphYAxisItem.SelectedItem = tmpSelectedItem;
                // The graph's Y axis is set from whichever item ended up selected.
                View.Graph.AxisYItem = tmpSelectedItem.AxisItem;
            }
        }

        /// <summary>
        /// バインド：グラフ右側のY軸選択候補リスト
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindGraphY2ItemList(PropertyPath path)
        {
            // Same capture-before-clear step for the right axis.
            GraphAxisItemEntity tmpItem = (GraphAxisItemEntity)_cboGraphY2AxisItem.SelectedItem;
            _cboGraphY2AxisItem.Items.Clear();
            View.GraphY2ItemsList.ToList().ForEach(delegate(GraphAxisItemEntity i) { _cboGraphY2AxisItem.Items.Add(i); });
            View.Graph.AxisY2Item = GraphAxisItem.NotSet;
            _cboGraphY2AxisItem.DisplayMember = "Name";
            _cboGraphY2AxisItem.ValueMember = "Name";

            // 変更前選択していた項目と同名の項目がコンボボックスに存在する場合は、同名の項目を選択済とする
            if ((tmpItem != null) && (_cboGraphY2AxisItem.Items.Count > 0))
            {
                // Unlike the left axis, the fallback is a new NotSet entity, so AxisY2Item becomes
                // NotSet when no name matches.
                GraphAxisItemEntity tmpSelectedItem = new GraphAxisItemEntity(GraphAxisItem.NotSet);
                foreach (GraphAxisItemEntity i in _cboGraphY2AxisItem.Items)
                {
                    if (i.Name == tmpItem.Name)
                    {
                        tmpSelectedItem = i;
                    }
                }
                _cboGraphY2AxisItem.SelectedItem = tmpSelectedItem;
                View.Graph.AxisY2Item = tmpSelectedItem.AxisItem;
            }
        }

        /// <summary>
        /// バインド：回路選択状態
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindCircuitType(PropertyPath path)
        {
            // The form's CircuitType is updated first because SetModule reads it for the ANPC
            // module 3 check.
            this.CircuitType =  View.CircuitType;

            // Each radio button and circuit control pair gets its own flag, so only the pair
            // matching the current type is marked selected.
            this.SetCircuitSelected(View.CircuitType == CircuitType.ThreePhaseNpcType1, _rdoThreePhaseNpcType1Circuit, _ucThreePhaseNpcType1Circuit);
            this.SetCircuitSelected(View.CircuitType == CircuitType.ThreePhaseNpcType2, _rdoThreePhaseNpcType2Circuit, _ucThreePhaseNpcType2Circuit);
            this.SetCircuitSelected(View.CircuitType == CircuitType.ThreePhaseAnpc, _rdoThreePhaseAnpcCircuit, _ucThreePhaseAnpcCircuit);

            // The name is looked up once and shared by all three circuit labels.
            string circuitName = ResourceUtility.GetCircuitName(View.CircuitType);

            //[設定条件設定]画面の回路部品を再生成
            _lblConditionCircuitName.Text = string.Empty;

            // The old control is taken off its panel before any replacement. When the type becomes
            // Nothing, no new control is made and the label stays empty.
            if (_ucConditionCircuit != null)
            {
                _pnlConditionCircuit.Controls.Remove(_ucConditionCircuit);
            }

            if (View.CircuitType != CircuitType.Nothing)
            {
                _lblConditionCircuitName.Text = circuitName;
                // A fresh control is created on every call, in module-select mode. It is laid out
                // before its events are wired.
                _ucConditionCircuit = this.CreateCircuitCtrl();
                _ucConditionCircuit.Mode = CircuitControlMode.ModuleSelect;
                // 回路とvcmaxの係数入力欄をレイアウトする
                this.LayoutConditionCircuitCtrl();
                // Only the condition control is wired for module selection and module-change
                // events. The result and graph controls get only the link events.
                _ucConditionCircuit.SelectModuleButtonClick += this.CircuitCtrl_SelectModuleButtonClick;
                _ucConditionCircuit.OpenModuleDataSheetLinkLabelClick += this.CircuitCtrl_OpenModuleDataSheetLinkLabelClick;
                _ucConditionCircuit.OpenModuleAppNoteLinkLabelClick += this.CircuitCtrl_OpenModuleAppNoteLinkLabelClick;
                _ucConditionCircuit.ModuleChanged += this.CircuitCtrl_ModuleChanged;
                // Handing over SetModule lets the control call back into this form to apply a
                // chosen module.
                _ucConditionCircuit.SetModule = SetModule;
                // The control goes onto the panel last, after layout and event wiring.
                _pnlConditionCircuit.Controls.Add(_ucConditionCircuit);
            }

            //[計算結果]画面の回路部品を再生成
			_lblResultCircuitName.Text = string.Empty;

			// Removes the previous result control before a new one is built.
			if (_ucResultCircuit != null)
			{
				_pnlResultCircuit.Controls.Remove(_ucResultCircuit);
			}

			if (View.CircuitType != CircuitType.Nothing)
			{
                //回路部品をAddする前に、スクロールのサイズを計算させないように
                _pnlResultCircuit.AutoScroll = false;
                // The result copy is view-only and cannot take focus (TabStop false below).
                _lblResultCircuitName.Text = circuitName;
				_ucResultCircuit = this.CreateCircuitCtrl();
				_ucResultCircuit.Mode = CircuitControlMode.ModuleView;

				// 回路要素をレイアウトする
				this.LayoutResultCircuitCtrl();
				_ucResultCircuit.TabStop = false;
				_ucResultCircuit.OpenModuleDataSheetLinkLabelClick += this.CircuitCtrl_OpenModuleDataSheetLinkLabelClick;
                _ucResultCircuit.OpenModuleAppNoteLinkLabelClick += this.CircuitCtrl_OpenModuleAppNoteLinkLabelClick;
				_ucResultCircuit.SetModule = SetModule;
				_pnlResultCircuit.Controls.Add(_ucResultCircuit);
                // AutoScroll is turned back on only after the control is added, so the scroll size
                // is worked out for the finished layout.
                _pnlResultCircuit.AutoScroll = true;
			}

			//[グラフ]画面の回路部品を再生成
			_lblGraphCircuitName.Text = string.Empty;

			// Removes the previous graph control before a new one is built.
			if (_ucGraphCircuit != null)
			{
                _pnlGraphCircuit.Controls.Remove(_ucGraphCircuit);
			}

			if (View.CircuitType != CircuitType.Nothing)
			{
                //回路部品をAddする前に、スクロールのサイズを計算させないように
                _pnlGraphCircuit.AutoScroll = false;
                _lblGraphCircuitName.Text = circuitName;
				// The graph copy is built the same way as the result copy, in view mode with link
				// events only.
				_ucGraphCircuit = this.CreateCircuitCtrl();
				_ucGraphCircuit.Mode = CircuitControlMode.ModuleView;

				// 回路要素をレイアウトする
				this.LayoutGraphCircuitCtrl();
				_ucGraphCircuit.TabStop = false;
				_ucGraphCircuit.OpenModuleDataSheetLinkLabelClick += this.CircuitCtrl_OpenModuleDataSheetLinkLabelClick;
                _ucGraphCircuit.OpenModuleAppNoteLinkLabelClick += this.CircuitCtrl_OpenModuleAppNoteLinkLabelClick;
				_ucGraphCircuit.SetModule = SetModule;
				_pnlGraphCircuit.Controls.Add(_ucGraphCircuit);
                // Scrolling is re-enabled after the add, as on the result panel.
                _pnlGraphCircuit.AutoScroll = true;
			}
        }

        /// <summary>
        /// バインド：回路画面モジュール1名称
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindCircuitViewModule1Name(PropertyPath path)
        {
            // These module bindings skip work when no circuit is chosen. Otherwise they assume all
            // three circuit controls exist, which BindCircuitType ensures for any other type.
            if (View.CircuitType == CircuitType.Nothing)
            {
                return;
            }

            // The same name is pushed to the condition, result and graph copies so all three
            // match.
            _ucConditionCircuit.SetModuleName(1, View.CircuitView.Module1Name);
            _ucResultCircuit.SetModuleName(1, View.CircuitView.Module1Name);
            _ucGraphCircuit.SetModuleName(1, View.CircuitView.Module1Name);
        }

        /// <summary>
        /// バインド：回路画面モジュール1チャンネル温度
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindCircuitViewModule1TchValue(PropertyPath path)
        {
            if (View.CircuitType == CircuitType.Nothing)
            {
                return;
            }

            // Module 1's channel temperature is sent to all three controls.
            _ucConditionCircuit.SetModuleTchValue(1, View.CircuitView.Module1TchValue);
            _ucResultCircuit.SetModuleTchValue(1, View.CircuitView.Module1TchValue);
            _ucGraphCircuit.SetModuleTchValue(1, View.CircuitView.Module1TchValue);
        }

        /// <summary>
        /// バインド：回路画面モジュール2名称
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindCircuitViewModule2Name(PropertyPath path)
        {
            if (View.CircuitType == CircuitType.Nothing)
            {
                return;
            }

            // Module 2's name is sent to all three controls.
            _ucConditionCircuit.SetModuleName(2, View.CircuitView.Module2Name);
            _ucResultCircuit.SetModuleName(2, View.CircuitView.Module2Name);
            _ucGraphCircuit.SetModuleName(2, View.CircuitView.Module2Name);
        }

        /// <summary>
        /// バインド：回路画面モジュール2チャンネル温度
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindCircuitViewModule2TchValue(PropertyPath path)
        {
            if (View.CircuitType == CircuitType.Nothing)
            {
                return;
            }

            // Module 2's channel temperature is sent to all three controls.
            _ucConditionCircuit.SetModuleTchValue(2, View.CircuitView.Module2TchValue);
            _ucResultCircuit.SetModuleTchValue(2, View.CircuitView.Module2TchValue);
            _ucGraphCircuit.SetModuleTchValue(2, View.CircuitView.Module2TchValue);
        }

        /// <summary>
        /// バインド：回路画面モジュール3名称
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindCircuitViewModule3Name(PropertyPath path)
        {
            if (View.CircuitType == CircuitType.Nothing)
            {
                return;
            }

            // Module 3's name is sent to all three controls.
            _ucConditionCircuit.SetModuleName(3, View.CircuitView.Module3Name);
            _ucResultCircuit.SetModuleName(3, View.CircuitView.Module3Name);
            _ucGraphCircuit.SetModuleName(3, View.CircuitView.Module3Name);
        }

        /// <summary>
        /// バインド：回路画面モジュール3チャンネル温度
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindCircuitViewModule3TchValue(PropertyPath path)
        {
            if (View.CircuitType == CircuitType.Nothing)
            {
                return;
            }

            // Module 3's channel temperature is sent to all three controls.
            _ucConditionCircuit.SetModuleTchValue(3, View.CircuitView.Module3TchValue);
            _ucResultCircuit.SetModuleTchValue(3, View.CircuitView.Module3TchValue);
            _ucGraphCircuit.SetModuleTchValue(3, View.CircuitView.Module3TchValue);
        }

        /// <summary>
        /// バインド：回路画面モジュール5名称
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindCircuitViewModule5Name(PropertyPath path)
        {
            if (View.CircuitType == CircuitType.Nothing)
            {
                return;
            }

            // Module 5's name is sent to all three controls.
            _ucConditionCircuit.SetModuleName(5, View.CircuitView.Module5Name);
            _ucResultCircuit.SetModuleName(5, View.CircuitView.Module5Name);
            _ucGraphCircuit.SetModuleName(5, View.CircuitView.Module5Name);
        }

        /// <summary>
        /// バインド：回路画面モジュール5チャンネル温度
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindCircuitViewModule5TchValue(PropertyPath path)
        {
            if (View.CircuitType == CircuitType.Nothing)
            {
                return;
            }

            // Module 5's channel temperature is sent to all three controls.
            _ucConditionCircuit.SetModuleTchValue(5, View.CircuitView.Module5TchValue);
            _ucResultCircuit.SetModuleTchValue(5, View.CircuitView.Module5TchValue);
            _ucGraphCircuit.SetModuleTchValue(5, View.CircuitView.Module5TchValue);
        }

        /// <summary>
        /// バインド：回路画面モジュール2名称比較用
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindCircuitViewOriginalModule2Name(PropertyPath path)
        {
            if (View.CircuitType == CircuitType.Nothing)
            {
                return;
            }

            // This writes the same name slot as BindCircuitViewModule2Name, so whichever of the
            // two bindings runs last decides the name shown.
            _ucConditionCircuit.SetModuleName(2, View.CircuitView.OriginalModule2Name);
            _ucResultCircuit.SetModuleName(2, View.CircuitView.OriginalModule2Name);
            _ucGraphCircuit.SetModuleName(2, View.CircuitView.OriginalModule2Name);
        }

        /// <summary>
        /// バインド：回路画面モジュール3名称比較用
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindCircuitViewOriginalModule3Name(PropertyPath path)
        {
            if (View.CircuitType == CircuitType.Nothing)
            {
                return;
            }

            // Shares slot 3 with the Module3Name binding. The last one to run wins.
            _ucConditionCircuit.SetModuleName(3, View.CircuitView.OriginalModule3Name);
            _ucResultCircuit.SetModuleName(3, View.CircuitView.OriginalModule3Name);
            _ucGraphCircuit.SetModuleName(3, View.CircuitView.OriginalModule3Name);
        }

        /// <summary>
        /// バインド：回路画面モジュール5名称比較用
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindCircuitViewOriginalModule5Name(PropertyPath path)
        {
            if (View.CircuitType == CircuitType.Nothing)
            {
                return;
            }

            // Shares slot 5 with the Module5Name binding. The last one to run wins.
            _ucConditionCircuit.SetModuleName(5, View.CircuitView.OriginalModule5Name);
            _ucResultCircuit.SetModuleName(5, View.CircuitView.OriginalModule5Name);
            _ucGraphCircuit.SetModuleName(5, View.CircuitView.OriginalModule5Name);
        }

        /// <summary>
        /// バインド：条件設定画面Vcc値
        /// </summary>
        /// <param name="path">プロパティ経路情報</param>
        private void BindConditionViewVccValue(PropertyPath path)
        {
            // Vcc is copied to all three condition controls, including the condition control an
            // edit may have come from through the PropertyChanged handler.
            _ucConditionCondition.VccValue = View.ConditionView.VccValue;
            _ucResultCondition.VccValue = View.ConditionView.VccValue;
            _ucGraphCondition.VccValue = View.ConditionView.VccValue;
        }
        #endregion

        #endregion
    }
}
