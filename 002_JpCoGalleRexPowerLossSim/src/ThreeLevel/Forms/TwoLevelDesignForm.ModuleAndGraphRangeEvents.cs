/*
 * Copies a chosen module's base data into the condition view, mirrors user edits from the
 * condition control into View.ConditionView, and drives tab navigation and the graph's axis
 * controls. SetModule and the property-changed handler follow the same pattern: write a value into
 * the view, then call the matching View.Reflect method with the transistor condition's Number. Tab
 * handlers gate navigation on View.Phase, and BindPhase adds or removes the result and graph tabs
 * to match it. Graph range text boxes commit on Enter or on focus loss through the Confirm
 * methods. The Bind methods rebuild the axis combo boxes from View's lists and try to keep the
 * previous Y or Y2 choice by Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.Utility;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// Two-level設計画面のフォームクラスを定義します。
    /// </summary>
    public partial class TwoLevelDesignForm : BaseForm
    {
        #region プロパティ

        /// <summary>
        /// 素子条件側から面付けてきたモジュールの情報を回路、素子条件に反映させます。
        /// </summary>
        /// <param name="module">モジュール情報</param>
        /// <param name="moduleNumber">モジュール番号（1 or 2）</param>
        public void SetModule(ModuleEntity module, int moduleNumber)
        {
            // A null module returns before anything is written, so the view keeps its current
            // values.
            if (module == null)
            {
                return;
            }

            // Names are fetched once, before any writes, and later indexed by moduleNumber and, in
            // the Six-Steps branch, by 2. The collection therefore needs entries at those
            // positions.
            var moduleNames = View.CircuitView.GetModuleNames();

            // 推奨条件
            if (moduleNumber == 1)
            {
                // Only module 1 supplies the recommended operating conditions, and only while the
                // condition control's KeepValues is false. Otherwise the values the user already
                // entered are left as they are.
                if (!this._ucConditionCondition.KeepValues)
                {
                    // The circuit is built here only to get GetVccMaxRangeScale. Vcc, Vi and Vo
                    // all become the module's VccValue times that scale; for example, a VccValue
                    // of 600 with a scale of 0.5 puts 300 in all three fields.
                    var circuit = View.CreateCircuit(false);

                    View.ConditionView.VccValue = (module.BaseInfo.VccValue *
                        circuit.GetVccMaxRangeScale(moduleNumber)).DecimalToString();

                    View.ConditionView.IoValue = module.BaseInfo.IcpValue.DecimalToString();
                    View.ConditionView.PfValue = module.BaseInfo.PfValue.DecimalToString();
                    // M and Duty come from the form's default constants, not from the module.
                    View.ConditionView.MValue = DefaultConditionMValue.DecimalToString();
                    View.ConditionView.FcValue = module.BaseInfo.FswValue.DecimalToString();
                    View.ConditionView.FoValue = module.BaseInfo.FoValue.DecimalToString();

                    // Tc and Ts are both filled from the module's TfValue.
                    View.ConditionView.TcValue = module.BaseInfo.TfValue.DecimalToString();
                    View.ConditionView.TsValue = module.BaseInfo.TfValue.DecimalToString();
                    View.ConditionView.TjValue = module.BaseInfo.TjValue.DecimalToString();
                    View.ConditionView.DutyValue = DefaultConditionDutyValue.DecimalToString();
                    View.ConditionView.ViValue = (module.BaseInfo.VccValue *
                        circuit.GetVccMaxRangeScale(moduleNumber)).DecimalToString();
                    View.ConditionView.VoValue = (module.BaseInfo.VccValue *
                        circuit.GetVccMaxRangeScale(moduleNumber)).DecimalToString();
                    View.ConditionView.IiValue = module.BaseInfo.IcpValue.DecimalToString();
                }

                // Tj is written again outside the KeepValues check. Module 1 therefore refreshes
                // Tj even when the other recommended values are kept.
                View.ConditionView.TjValue = module.BaseInfo.TjValue.DecimalToString();
            }

            // These shared thermal resistance fields are written for any module number, not only
            // module 1.
            View.ConditionView.RthTrValue = module.BaseInfo.RthTrValue.DecimalToString();
            View.ConditionView.RthDiValue = module.BaseInfo.RthDiValue.DecimalToString();
            View.ConditionView.RthCSValue = module.BaseInfo.ThermalContactResistanceValue.DecimalToString();

            // The per-module transistor condition is found by its Number rather than by list
            // position. If no entry has that Number, the whole block is skipped.
            var transistorConditionView = View.ConditionView.TransistorConditionViews.
                FirstOrDefault(item => item.Number == moduleNumber);
            if (transistorConditionView != null)
            {
                // Each field is written and then the matching Reflect method is called with the
                // same module number. Keep each setter paired with its Reflect call.
                transistorConditionView.RgOnValue = module.BaseInfo.RgOnValue.DecimalToString();
                View.ReflectTransistorConditionRgOnValue(moduleNumber);
                transistorConditionView.RgOffValue = module.BaseInfo.RgOffValue.DecimalToString();
                View.ReflectTransistorConditionRgOffValue(moduleNumber);
                transistorConditionView.RthTrValue = module.BaseInfo.RthTrValue.DecimalToString();
                View.ReflectTransistorConditionRthTrValue(moduleNumber);
                transistorConditionView.RthDiValue = module.BaseInfo.RthDiValue.DecimalToString();
                View.ReflectTransistorConditionRthDiValue(moduleNumber);
                transistorConditionView.RthCSValue = module.BaseInfo.ThermalContactResistanceValue.DecimalToString();
                View.ReflectTransistorConditionRthCSValue(moduleNumber);

                // Initialization runs only after all five fields are set and is given the module
                // name taken from moduleNames.
                View.InitializeTransistorConditionValues(moduleNumber, moduleNames[moduleNumber]);
            }

            // 6Stepsの場合
            if (moduleNumber == 1 &&
                module.Segment == ModuleSegment.OneInOne &&
                View.CircuitType == CircuitType.SixSteps)
            {
                // For a 1-in-1 module placed as module 1 in a Six-Steps circuit, the same Rg and
                // Rth values also go into transistor condition 2. Both conditions then carry
                // module 1's data.
                transistorConditionView = View.ConditionView.TransistorConditionViews.
                    FirstOrDefault(item => item.Number == 2);
                if (transistorConditionView != null)
                {
                    transistorConditionView.RgOnValue = module.BaseInfo.RgOnValue.DecimalToString();
                    View.ReflectTransistorConditionRgOnValue(2);
                    transistorConditionView.RgOffValue = module.BaseInfo.RgOffValue.DecimalToString();
                    View.ReflectTransistorConditionRgOffValue(2);
                    transistorConditionView.RthTrValue = module.BaseInfo.RthTrValue.DecimalToString();
                    View.ReflectTransistorConditionRthTrValue(2);
                    transistorConditionView.RthDiValue = module.BaseInfo.RthDiValue.DecimalToString();
                    View.ReflectTransistorConditionRthDiValue(2);
                    transistorConditionView.RthCSValue = module.BaseInfo.ThermalContactResistanceValue.DecimalToString();
                    View.ReflectTransistorConditionRthCSValue(2);

                    // Uses moduleNames[2], so the name for condition 2 comes from the second
                    // module slot.
                    View.InitializeTransistorConditionValues(2, moduleNames[2]);
                }
            }

            // Clears the second module's name when the segment cannot share the circuit: in
            // Six-Steps, any segment other than 1-in-1; in Chopper, any segment other than 1-in-1
            // or 1-in-1-diode. For example, a Chopper with a 1-in-1-diode module keeps
            // Module2Name.
            if ((View.CircuitType == CircuitType.SixSteps && module.Segment != ModuleSegment.OneInOne) ||
                (View.CircuitType == CircuitType.Chopper &&
                 module.Segment != ModuleSegment.OneInOne &&
                 module.Segment != ModuleSegment.OneInOneDiode))
            {
                this.View.CircuitView.Module2Name = string.Empty;
            }

            if (View.CircuitType == CircuitType.Chopper)
            {
                // For Chopper, ReflectDutyAndIi runs last, after every value above has been
                // written.
                View.ReflectDutyAndIi();
            }
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// Open Module's Datasheetリンクラベルがクリックされたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void CircuitCtrl_OpenModuleDataSheetLinkLabelClick(
            object sender, OpenModuleDataSheetEventArgs e)
        {
            // Passes the module number and language from the event arguments straight to the view.
            this.View.OpenModuleDataSheet(e.Number, e.Language);
        }

        /// <summary>
        /// Open Module's Application Noteリンクラベルがクリックされたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void CircuitCtrl_OpenModuleAppNoteLinkLabelClick(
            object sender, OpenModuleDataSheetEventArgs e)
        {
            // Same forwarding as the datasheet link, but for the application note.
            this.View.OpenModuleAppNote(e.Number, e.Language);
        }

        /// <summary>
        /// Module1 or Module2 コンボボックスの選択項目が変更されたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void CircuitCtrl_ModuleChanged(object sender, ModuleEventArgs e)
        {
            // Reads the name and Tch for the changed module number from the circuit control and
            // writes both into CircuitView under that same number, so the view follows the combo
            // box.
            var moduleName = _ucConditionCircuit.GetModuleName(e.Number);
            var moduleTchValue = _ucConditionCircuit.GetModuleTchValue(e.Number);

            this.View.CircuitView.SetModuleName(e.Number, moduleName);
            this.View.CircuitView.SetModuleTchValue(e.Number, moduleTchValue);
        }

        /// <summary>
        /// View.ConditionViewのPropertyChangedイベントを処理します。
        /// （プロパティ名で分岐させると処理速度が改善せず、プロパティパスすべて分岐させると処理速度が改善する
        /// ため、このようにしています）
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void ConditionConditionCtrl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Branches on the full property path, so nested transistor paths get their own cases.
            // Any path not listed reaches default and is ignored; a new bound property needs its
            // own case here.
            switch (e.Path.Value)
            {
                case "VccValue":
                    View.ConditionView.VccValue = this._ucConditionCondition.VccValue;
                    break;
                case "IoValue":
                    View.ConditionView.IoValue = this._ucConditionCondition.IoValue;
                    break;
                case "PfValue":
                    View.ConditionView.PfValue = this._ucConditionCondition.PfValue;
                    break;
                case "MValue":
                    View.ConditionView.MValue = this._ucConditionCondition.MValue;
                    break;
                case "FcValue":
                    View.ConditionView.FcValue = this._ucConditionCondition.FcValue;
                    break;
                case "FoValue":
                    View.ConditionView.FoValue = this._ucConditionCondition.FoValue;
                    break;

                case "TcValue":
                    View.ConditionView.TcValue = this._ucConditionCondition.TcValue;
                    break;
                case "TransistorConditions/RgOnValue":
                    // The index comes from the "TransistorConditions" segment of the path and is
                    // used for both the control's list and the view's list. The two lists must
                    // therefore be in the same order. The Reflect call takes the entry's Number,
                    // not the index.
                    int index1 = e.Path["TransistorConditions"].Index;
                    View.ConditionView.TransistorConditionViews[index1].RgOnValue =
                        this._ucConditionCondition.TransistorConditions[index1].RgOnValue;
                    View.ReflectTransistorConditionRgOnValue(
                        View.ConditionView.TransistorConditionViews[index1].Number);
                    break;
                case "TransistorConditions/RgOffValue":
                    // Same index-then-Number pattern as RgOnValue, applied to RgOffValue.
                    int index2 = e.Path["TransistorConditions"].Index;
                    View.ConditionView.TransistorConditionViews[index2].RgOffValue =
                        this._ucConditionCondition.TransistorConditions[index2].RgOffValue;
                    View.ReflectTransistorConditionRgOffValue(View.ConditionView.TransistorConditionViews[index2].Number);
                    break;
                case "TransistorConditions/RthTrValue":
                    // Same pattern for the transistor thermal resistance.
                    int index3 = e.Path["TransistorConditions"].Index;
                    View.ConditionView.TransistorConditionViews[index3].RthTrValue =
                        this._ucConditionCondition.TransistorConditions[index3].RthTrValue;
                    View.ReflectTransistorConditionRthTrValue(View.ConditionView.TransistorConditionViews[index3].Number);
                    break;
                case "TransistorConditions/RthDiValue":
                    // Same pattern for the diode thermal resistance.
                    int index4 = e.Path["TransistorConditions"].Index;
                    View.ConditionView.TransistorConditionViews[index4].RthDiValue =
                        this._ucConditionCondition.TransistorConditions[index4].RthDiValue;
                    View.ReflectTransistorConditionRthDiValue(View.ConditionView.TransistorConditionViews[index4].Number);
                    break;
                case "TransistorConditions/RthCSValue":
                    // Same pattern for the contact thermal resistance.
                    int index5 = e.Path["TransistorConditions"].Index;
                    View.ConditionView.TransistorConditionViews[index5].RthCSValue =
                        this._ucConditionCondition.TransistorConditions[index5].RthCSValue;
                    View.ReflectTransistorConditionRthCSValue(View.ConditionView.TransistorConditionViews[index5].Number);
                    break;
                case "IoValueUnit":
                    // The unit is copied alone; no Reflect method is called for it.
                    View.ConditionView.IoValueUnit = this._ucConditionCondition.IoValueUnit;
                    break;
                case "TsValue":
                    View.ConditionView.TsValue = this._ucConditionCondition.TsValue;
                    break;
                case "TjValue":
                    View.ConditionView.TjValue = this._ucConditionCondition.TjValue;
                    break;

                case "DutyValue":
                    // The duty text is copied first, whatever it contains, before the Chopper-only
                    // check below.
                    View.ConditionView.DutyValue = this._ucConditionCondition.DutyValue;

                    decimal dutyDistribution;
                    // For Chopper only, and only while the control flags an active duty edit, the
                    // text must parse as a decimal between 0 and 1 inclusive. For example, "0.5"
                    // passes, while "1.2" or "abc" does not and leaves EditingDuty set.
                    if (View.CircuitType == CircuitType.Chopper &&
                        this._ucConditionCondition.EditingDuty &&
                        decimal.TryParse(this._ucConditionCondition.DutyValue, out dutyDistribution) &&
                        decimal.Zero <= dutyDistribution && dutyDistribution <= decimal.One)
                    {
                        // ReflectVoAndIi runs once for the accepted edit.
                        View.ReflectVoAndIi();
                        // Clearing the flag stops later DutyValue changes from reflecting again
                        // until the control sets EditingDuty again.
                        this._ucConditionCondition.EditingDuty = false;
                    }
                    break;
                case "ViValue":
                    View.ConditionView.ViValue = this._ucConditionCondition.ViValue;
                    break;
                case "VoValue":
                    View.ConditionView.VoValue = this._ucConditionCondition.VoValue;
                    break;
                case "IiValue":
                    View.ConditionView.IiValue = this._ucConditionCondition.IiValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// タブページが選択されるときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void MainTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // 回路図画面の回路図の決定ボタン未選択時は回路図画面から移動できない
            if (View.Phase < DesignPhase.CircuitSetting && e.TabPage == this._tabpCircuit)
            {
                // Before the circuit-setting phase, selecting the circuit tab is cancelled.
                e.Cancel = true;
                return;
            }

            // 回路図画面の回路図の決定ボタン未選択時は素子・推奨条件画面へ移動できない
            if (View.Phase < DesignPhase.ConditionSetting && e.TabPage == this._tabpCondition)
            {
                // Selecting the condition tab before the condition-setting phase runs the circuit
                // accept handler instead. This branch does not set e.Cancel, so the selection
                // itself is not cancelled here.
                AcceptCircuitButton_Click(sender, e);
                return;
            }
        }

        /// <summary>
        /// タブページが変更されたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void MainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 変調方式を切り替えてから回路図を表示する初期化
            // (決定ボタン、次へボタンで回路図画面に戻ってくると以下が実行される)
            if (!_initRadioButtonLayoutFlg && _tabMain.SelectedTab == this._tabpCircuit)
            {
                // 正弦波
                LayoutModulationRadioButton(this._rdoThreePhaseModulation, this._grpSinusoidalCircuit);
                // The modulation radio buttons are laid out inside their circuit group boxes, one
                // call per button.
                LayoutModulationRadioButton(this._rdoSvpwmModulation, this._grpSinusoidalCircuit);
                LayoutModulationRadioButton(this._rdoTwoPhaseModulation, this._grpSinusoidalCircuit);
                LayoutModulationRadioButton(this._rdoTwoPhase2Modulation, this._grpSinusoidalCircuit);
                // Six-Steps
                LayoutModulationRadioButton(this._rdoHighSideChoppingModulation, this._grpSixStepsCircuit);
                LayoutModulationRadioButton(this._rdoFirstHalfChoppingModulation, this._grpSixStepsCircuit);
                // Chopper
                LayoutModulationRadioButton(this._rdoDownModulation, this._grpChopperCircuit);
                LayoutModulationRadioButton(this._rdoBoostModulation, this._grpChopperCircuit);
                // Others
                LayoutModulationRadioButton(this._rdoMotorLockModulation, this._grpOthersCircuit);

                // Once set, the flag stops the layout above from running again on later visits to
                // the circuit tab.
                _initRadioButtonLayoutFlg = true;
            }

            // 回路図画面が行きがけに文言が変わるテキストボックスがあるためここで設定
            if (_tabMain.SelectedTab == this._tabpCondition)
            {
                // The manual text is reset from resources every time the condition tab becomes
                // selected.
                this._txtConditionManual.Text = Properties.Resources.TwoLevelDesignForm_txtConditionManual;
            }

            // 結果表示画面へ行くときにtchのリストを更新する
            if (_tabMain.SelectedTab == this._tabpResult)
            {
                // Tch values are refreshed only when the result tab becomes selected.
                UpdateTempList();
            }
        }

        /// <summary>
        /// 結果表示画面のtchリストを最新のデータに更新します。
        /// </summary>
        private void UpdateTempList()
        {
            // Module 3 and 4 Tch stay empty for every circuit type handled here; only modules 1
            // and 2 are read.
            var module1Tch = string.Empty;
            var module2Tch = string.Empty;
            var module3Tch = string.Empty;
            var module4Tch = string.Empty;
            var isSynchronous = false;

            // The circuit control is cast to the concrete type that matches the circuit type.
            // Circuit types without a case leave both Tch values empty and isSynchronous false.
            switch (View.CircuitType)
            {
                case CircuitType.Sinusoidal:
                    var uc5 = (SinusoidalCircuitCtrl)this._ucConditionCircuit;
                    module1Tch = uc5.Module1TchValue;
                    module2Tch = uc5.Module2TchValue;
                    break;

                case CircuitType.SixSteps:
                    var uc6 = (SixStepsCircuitCtrl)this._ucConditionCircuit;
                    module1Tch = uc6.Module1TchValue;
                    module2Tch = uc6.Module2TchValue;
                    // For Six-Steps, the synchronous flag comes from the complemental check box.
                    isSynchronous = uc6._chkComplemental.Checked;
                    break;

                case CircuitType.Chopper:
                    // Chopper uses the motor lock control when the modulation is MotorLock, and
                    // the chopper control otherwise. The cast must match the control actually
                    // loaded.
                    if (View.ModulationType == ModulationType.MotorLock)
                    {
                        var ucMl = (MotorLockCircuitCtrl)this._ucConditionCircuit;
                        module1Tch = ucMl.Module1TchValue;
                        module2Tch = ucMl.Module2TchValue;
                        isSynchronous = ucMl._chkSynchronous.Checked;
                    }
                    else
                    {
                        var ucCh = (ChopperCircuitCtrl)this._ucConditionCircuit;
                        module1Tch = ucCh.Module1TchValue;
                        module2Tch = ucCh.Module2TchValue;
                        isSynchronous = ucCh._chkSynchronous.Checked;
                    }
                    break;
            }

            // The result panel and the graph panel receive identical values.
            this._ucResultCircuit.UpdateCircuitPanel(module1Tch, module2Tch, module3Tch, module4Tch, isSynchronous);
            this._ucGraphCircuit.UpdateCircuitPanel(module1Tch, module2Tch, module3Tch, module4Tch, isSynchronous);
        }

        /// <summary>
        /// グラフのズーム範囲か軸のレンジが変更されたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void GraphChart_AxisViewChanged(object sender, System.Windows.Forms.DataVisualization.Charting.ViewEventArgs e)
        {
            // Axis intervals are recomputed first, then the enabled state of the range inputs is
            // updated for the new view.
            SetupGraphAxesInterval();
            UpdateGraphAxisRangeEnabled();
        }

        /// <summary>
        /// テキストボックスからフォーカスが外れたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void GraphAxisXMinRangeTextBox_Leave(object sender, EventArgs e)
        {
            // Losing focus commits the typed X minimum.
            ConfirmGraphAxisXMinRange();
        }

        /// <summary>
        /// テキストボックス上でキーが押されたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void GraphAxisXMinRangeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter ('\r') commits the same way as losing focus. Other keys only edit the text.
            if (e.KeyChar == '\r')
            {
                ConfirmGraphAxisXMinRange();
            }
        }

        /// <summary>
        /// テキストボックスからフォーカスが外れたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void GraphAxisXMaxRangeTextBox_Leave(object sender, EventArgs e)
        {
            // Losing focus commits the typed X maximum.
            ConfirmGraphAxisXMaxRange();
        }

        /// <summary>
        /// テキストボックス上でキーが押されたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void GraphAxisXMaxRangeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the X maximum, as for the X minimum box.
            if (e.KeyChar == '\r')
            {
                ConfirmGraphAxisXMaxRange();
            }
        }

        /// <summary>
        /// テキストボックスからフォーカスが外れたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void GraphAxisYMinRangeTextBox_Leave(object sender, EventArgs e)
        {
            // Losing focus commits the typed Y minimum.
            ConfirmGraphAxisYMinRange();
        }

        /// <summary>
        /// テキストボックス上でキーが押されたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void GraphAxisYMinRangeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the Y minimum.
            if (e.KeyChar == '\r')
            {
                ConfirmGraphAxisYMinRange();
            }
        }

        /// <summary>
        /// テキストボックスからフォーカスが外れたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void GraphAxisYMaxRangeTextBox_Leave(object sender, EventArgs e)
        {
            // Losing focus commits the typed Y maximum.
            ConfirmGraphAxisYMaxRange();
        }

        /// <summary>
        /// テキストボックス上でキーが押されたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void GraphAxisYMaxRangeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the Y maximum.
            if (e.KeyChar == '\r')
            {
                ConfirmGraphAxisYMaxRange();
            }
        }

        /// <summary>
        /// テキストボックスからフォーカスが外れたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void GraphAxisY2MinRangeTextBox_Leave(object sender, EventArgs e)
        {
            // Losing focus commits the secondary Y axis minimum.
            ConfirmGraphAxisY2MinRange();
        }

        /// <summary>
        /// テキストボックス上でキーが押されたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void GraphAxisY2MinRangeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the secondary Y axis minimum.
            if (e.KeyChar == '\r')
            {
                ConfirmGraphAxisY2MinRange();
            }
        }

        /// <summary>
        /// テキストボックスからフォーカスが外れたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void GraphAxisY2MaxRangeTextBox_Leave(object sender, EventArgs e)
        {
            // Losing focus commits the secondary Y axis maximum.
            ConfirmGraphAxisY2MaxRange();
        }

        /// <summary>
        /// テキストボックス上でキーが押されたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void GraphAxisY2MaxRangeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the secondary Y axis maximum.
            if (e.KeyChar == '\r')
            {
                ConfirmGraphAxisY2MaxRange();
            }
        }

        /// <summary>
        /// グラフの範囲リセットボタン上でマウスのButtonが押されたときに発生します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void ResetGraphRangeButton_Click(object sender, EventArgs e)
        {
            // Clears both the zoom and any typed axis ranges in one step.
            this.ResetGraphZoomAndRange();
        }

        /// <summary>
        /// 設問名を画面にバインドします。
        /// </summary>
        /// <param name="path">プロパティパス</param>
        private void BindName(PropertyPath path)
        {
            // The title is the design name, a hyphen, then the application title with version; for
            // example, a design named "A" gives "A - " followed by that title.
            this.Text = $"{View.Name} - {AppEnvironments.AppTitleWithVersion}";
        }

        /// <summary>
        /// 工程を画面にバインドします。
        /// </summary>
        /// <param name="path">プロパティパス</param>
        private void BindPhase(PropertyPath path)
        {
            // A tab shows the accepted image only once the phase has moved strictly past that
            // tab's step; otherwise the image key is cleared.
            this._tabpCircuit.ImageKey = View.Phase > DesignPhase.CircuitSetting ? AcceptedImageKey : null;
            this._tabpCondition.ImageKey = View.Phase > DesignPhase.ConditionSetting ? AcceptedImageKey : null;

            // Up to and including condition setting, the result and graph tabs are removed. The
            // Contains checks keep removal to tabs that are present.
            if (View.Phase <= DesignPhase.ConditionSetting)
            {
                if (_tabMain.Controls.Contains(this._tabpResult))
                {
                    _tabMain.TabPages.Remove(this._tabpResult);
                }

                if (_tabMain.Controls.Contains(this._tabpGraph))
                {
                    // The X axis combo box is hidden and moved onto the circuit tab before the
                    // graph tab is removed.
                    this._cboGraphXAxisItem.Visible = false;
                    this._cboGraphXAxisItem.Parent = this._tabpCircuit;
                    _tabMain.TabPages.Remove(this._tabpGraph);
                }
            }
            else
            {
                // Tabs are added back only when missing, so repeated phase changes do not add
                // duplicates.
                if (!_tabMain.Controls.Contains(this._tabpResult))
                {
                    _tabMain.TabPages.Add(this._tabpResult);
                }
                if (!_tabMain.Controls.Contains(this._tabpGraph))
                {
                    // When the graph tab returns, the X axis combo box moves back to the graph
                    // type panel and is shown.
                    this._cboGraphXAxisItem.Parent = this._pnlGraphType;
                    this._cboGraphXAxisItem.Visible = true;
                    _tabMain.TabPages.Add(this._tabpGraph);
                }
            }

            // Selects the tab that matches the new phase. Phases without a case leave the current
            // selection unchanged.
            switch (View.Phase)
            {
                case DesignPhase.CircuitSetting:
                    _tabMain.SelectedTab = this._tabpCircuit;
                    break;
                case DesignPhase.ConditionSetting:
                    _tabMain.SelectedTab = this._tabpCondition;
                    break;
                case DesignPhase.Completed:
                    _tabMain.SelectedTab = this._tabpResult;
                    break;
            }
        }

        /// <summary>
        /// グラフのX軸の選択項目を画面にバインドします。
        /// </summary>
        /// <param name="path">プロパティパス</param>
        private void BindGraphXItemList(PropertyPath path)
        {
            // The X list is rebuilt from scratch on every call; no previous selection is restored.
            this._cboGraphXAxisItem.Items.Clear();
            View.GraphXItemsList.ToList().ForEach(i => { this._cboGraphXAxisItem.Items.Add(i); });
            this._cboGraphXAxisItem.DisplayMember = "Name";
            this._cboGraphXAxisItem.ValueMember = "Name";
        }

        /// <summary>
        /// グラフのY軸の選択項目を画面にバインドします。
        /// </summary>
        /// <param name="path">プロパティパス</param>
        private void BindGraphYItemList(PropertyPath path)
        {
            // The current Y selection is captured before the items are cleared, so it can be
            // matched by Name afterwards.
            var oldYAxisItem = (GraphAxisItemEntity)this._cboGraphYAxisItem.SelectedItem;

            this._cboGraphYAxisItem.Items.Clear();
            View.GraphYItemsList.ToList().ForEach(i => { this._cboGraphYAxisItem.Items.Add(i); });
            // The graph's Y item is reset to NotSet. It stays NotSet when nothing was selected
            // before or the new list is empty.
            View.Graph.AxisYItem = GraphAxisItem.NotSet;
            this._cboGraphYAxisItem.DisplayMember = "Name";
            this._cboGraphYAxisItem.ValueMember = "Name";

            if (oldYAxisItem != null && this._cboGraphYAxisItem.Items.Count > 0)
            {
                // Falls back to the first item when the old Name is not in the new list. If
                // several items share that Name, the last one wins. For example, an old "Tj"
                // selection missing from the new list selects item 0.
                var draftSelectedItem = (GraphAxisItemEntity)this._cboGraphYAxisItem.Items[0];
                foreach (GraphAxisItemEntity item in this._cboGraphYAxisItem.Items)
                {
                    if (item.Name == oldYAxisItem.Name)
                    {
                        // 以前選択していた項目があれば選択する
                        draftSelectedItem = item;
                    }
                }
                this._cboGraphYAxisItem.SelectedItem = draftSelectedItem;
                // The graph's axis item is set from the chosen entry, so the graph and the combo
                // box agree.
                View.Graph.AxisYItem = draftSelectedItem.AxisItem;
            }
        }

        /// <summary>
        /// グラフのY2軸の選択項目を画面にバインドします。
        /// </summary>
        /// <param name="path">プロパティパス</param>
        private void BindGraphY2ItemList(PropertyPath path)
        {
            // The current Y2 selection is captured before clearing, as for the Y axis.
            var oldYAxisItem = (GraphAxisItemEntity)this._cboGraphY2AxisItem.SelectedItem;

            this._cboGraphY2AxisItem.Items.Clear();
            View.GraphY2ItemsList.ToList().ForEach(i => { this._cboGraphY2AxisItem.Items.Add(i); });
            // The graph's Y2 item starts as NotSet and stays so unless a previous selection is
            // found below.
            View.Graph.AxisY2Item = GraphAxisItem.NotSet;
            this._cboGraphY2AxisItem.DisplayMember = "Name";
            this._cboGraphY2AxisItem.ValueMember = "Name";

            if (oldYAxisItem != null && this._cboGraphY2AxisItem.Items.Count > 0)
            {
                // Unlike the Y axis, the fallback here is a new NotSet entry that is not in the
                // list. A Name that disappeared therefore leaves Y2 unset instead of picking the
                // first item.
                var draftSelectedItem = new GraphAxisItemEntity(GraphAxisItem.NotSet);
                foreach (GraphAxisItemEntity item in this._cboGraphY2AxisItem.Items)
                {
                    if (item.Name == oldYAxisItem.Name)
                    {
                        // 以前選択していた項目があれば選択する
                        draftSelectedItem = item;
                    }
                }
                this._cboGraphY2AxisItem.SelectedItem = draftSelectedItem;
                // Sets the graph's Y2 item from the match, or to NotSet from the fallback entry.
                View.Graph.AxisY2Item = draftSelectedItem.AxisItem;
            }
        }

        #endregion
    }
}
