/*
 * Copies view-model property changes into the controls of the form's four areas: selection,
 * condition, result and graph. Most bind methods copy one value from View into the matching
 * control of the condition, result and graph areas, so all three show the same data.
 * BindModulationType rebuilds the circuit diagram controls in every area. It also stores the
 * modulation type in the form's ModulationType field, which BindTransistorConditionViews later
 * reads to decide which transistor rows are visible. For a Chopper circuit, changes to Io, Vi, Vo
 * and an edited duty call back into View to recompute dependent values. Transistor-row bindings
 * take an optional PropertyPath: with one they update only the indexed row, and without one they
 * update every row.
 */
using Jp.Co.GalleRex.PowerLossSim.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    public partial class TwoLevelDesignForm : BaseForm
    {
        /// <summary>
        /// <see cref="MainViewModel.ModulationType"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindModulationType(PropertyPath path)
        {
            // BindTransistorConditionViews reads this form-level field rather than View, so its
            // row visibility follows the value stored by the latest call here.
            ModulationType = View.ModulationType;

            // The circuit name is the fallback label text. The chain below replaces it with the
            // text of the first checked modulation radio button, in this fixed order. For example,
            // with the SVPWM button checked the labels show that button's text, and with no button
            // checked they show the circuit name.
            string name = ResourceUtility.GetCircuitName(View.CircuitType);

            if (_rdoTwoPhaseModulation.Checked)
                name = _rdoTwoPhaseModulation.Text;
            else if (_rdoThreePhaseModulation.Checked)
                name = _rdoThreePhaseModulation.Text;
            else if (_rdoSvpwmModulation.Checked)
                name = _rdoSvpwmModulation.Text;
            else if (_rdoTwoPhase2Modulation.Checked)
                name = _rdoTwoPhase2Modulation.Text;
            else if (_rdoHighSideChoppingModulation.Checked)
                name = _rdoHighSideChoppingModulation.Text;
            else if (_rdoFirstHalfChoppingModulation.Checked)
                name = _rdoFirstHalfChoppingModulation.Text;
            else if (_rdoDownModulation.Checked)
                name = _rdoDownModulation.Text;
            else if (_rdoBoostModulation.Checked)
                name = _rdoBoostModulation.Text;
            else if (_rdoMotorLockModulation.Checked)
                name = _rdoMotorLockModulation.Text;

            // 選択回路エリアのレイアウト更新
            if (_ucSelectionCircuit != null)
                _pnlSelectionCircuit.Controls.Remove(_ucSelectionCircuit);

            // For a None circuit type the old diagram has already been taken out of the panel and
            // nothing replaces it, so the area stays empty while the field still refers to the
            // removed control.
            if (View.CircuitType != CircuitType.None)
            {
                _lblConditionCircuitName.Text = name;

                // Each area gets a fresh diagram from CreateCircuitCtrl. The selection copy runs
                // in CircuitView mode and only reports module changes back to the form.
                _ucSelectionCircuit = CreateCircuitCtrl();
                _ucSelectionCircuit.Mode = CircuitControlMode.CircuitView;
                _ucSelectionCircuit.ModulationType = View.ModulationType;
                // Layout runs after the field holds the new control and its mode and modulation
                // are set, and before the control is added to the panel.
                LayoutSelectionCircuitCtrl();
                _ucSelectionCircuit.ModuleChanged += CircuitCtrl_ModuleChanged;
                _pnlSelectionCircuit.Controls.Add(_ucSelectionCircuit);
            }

            // 動作条件エリアのレイアウト更新
            _ucConditionCondition.SetTableLayoutPanel(View.CircuitType, View.ModulationType);
            // The label is cleared first, so a None circuit type leaves it blank instead of
            // showing the previous circuit's name.
            _lblConditionCircuitName.Text = string.Empty;

            // Removing the previous diagram before creating a new one keeps at most one diagram in
            // each panel.
            if (_ucConditionCircuit != null)
                _pnlConditionCircuit.Controls.Remove(_ucConditionCircuit);

            if (View.CircuitType != CircuitType.None)
            {
                _lblConditionCircuitName.Text = name;

                // The condition copy is the only one in ModuleSelect mode and the only one whose
                // select-module button event is handled, so module choice happens in this area.
                _ucConditionCircuit = CreateCircuitCtrl();
                _ucConditionCircuit.Mode = CircuitControlMode.ModuleSelect;
                _ucConditionCircuit.ModulationType = View.ModulationType;
                LayoutConditionCircuitCtrl();
                _ucConditionCircuit.SelectModuleButtonClick += CircuitCtrl_SelectModuleButtonClick;
                _ucConditionCircuit.OpenModuleDataSheetLinkLabelClick += CircuitCtrl_OpenModuleDataSheetLinkLabelClick;
                _ucConditionCircuit.OpenModuleAppNoteLinkLabelClick += CircuitCtrl_OpenModuleAppNoteLinkLabelClick;
                _ucConditionCircuit.ModuleChanged += CircuitCtrl_ModuleChanged;
                // SetModule is assigned with = rather than subscribed with +=. The lambda forwards
                // the module and its number to the form's SetModule.
                _ucConditionCircuit.SetModule = (module, number) => SetModule(module, number);
                _pnlConditionCircuit.Controls.Add(_ucConditionCircuit);
            }

            // 検討結果エリアのレイアウト更新
            _ucResultCondition.SetTableLayoutPanel(View.CircuitType, View.ModulationType);
            // SetTableLayoutPanel above runs even for a None circuit type, so the condition table
            // is re-laid out whether or not a diagram follows.
            _lblResultCircuitName.Text = string.Empty;

            if (_ucResultCircuit != null)
                _pnlResultCircuit.Controls.Remove(_ucResultCircuit);

            // 回路図のタブオーダー変更のためにタグを入れる
            if (View.CircuitType != CircuitType.None)
            {
                _lblResultCircuitName.Text = name;

                // The result diagram is built in ModuleView mode, which shows modules without the
                // select-module button handling the condition copy gets.
                _ucResultCircuit = CreateCircuitCtrl();
                _ucResultCircuit.Tag = "1";
                _ucResultCircuit.Mode = CircuitControlMode.ModuleView;
                _ucResultCircuit.ModulationType = View.ModulationType;
                LayoutResultCircuitCtrl();
                // TabStop is off for the result and graph diagrams, so the Tab key passes over
                // them.
                _ucResultCircuit.TabStop = false;
                _ucResultCircuit.OpenModuleDataSheetLinkLabelClick += CircuitCtrl_OpenModuleDataSheetLinkLabelClick;
                _ucResultCircuit.OpenModuleAppNoteLinkLabelClick += CircuitCtrl_OpenModuleAppNoteLinkLabelClick;
                _ucResultCircuit.SetModule = (module, number) => SetModule(module, number);
                // The new control is set up through UpdateCircuitPanel with null for all four
                // values and false before it is added to the panel.
                _ucResultCircuit.UpdateCircuitPanel(null, null, null, null, false);
                _pnlResultCircuit.Controls.Add(_ucResultCircuit);
            }

            // 波形グラフエリアのレイアウト更新
            _ucGraphCondition.SetTableLayoutPanel(View.CircuitType, View.ModulationType);
            // Same clearing step as the other areas, so a None circuit type leaves the graph label
            // blank.
            _lblGraphCircuitName.Text = string.Empty;

            if (_ucGraphCircuit != null)
                _pnlGraphCircuit.Controls.Remove(_ucGraphCircuit);

            if (View.CircuitType != CircuitType.None)
            {
                _lblGraphCircuitName.Text = name;

                // The graph diagram is built like the result one but without a Tag, so only the
                // result diagram carries the tab-order marker.
                _ucGraphCircuit = CreateCircuitCtrl();
                _ucGraphCircuit.Mode = CircuitControlMode.ModuleView;
                _ucGraphCircuit.ModulationType = View.ModulationType;
                LayoutGraphCircuitCtrl();
                _ucGraphCircuit.TabStop = false;
                _ucGraphCircuit.OpenModuleDataSheetLinkLabelClick += CircuitCtrl_OpenModuleDataSheetLinkLabelClick;
                _ucGraphCircuit.OpenModuleAppNoteLinkLabelClick += CircuitCtrl_OpenModuleAppNoteLinkLabelClick;
                _ucGraphCircuit.SetModule = (module, number) => SetModule(module, number);
                _ucGraphCircuit.UpdateCircuitPanel(null, null, null, null, false);
                _pnlGraphCircuit.Controls.Add(_ucGraphCircuit);
            }
        }

        /// <summary>
        /// <see cref="MainViewModel.CircuitView.Module1Name"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindCircuitViewModule1Name(PropertyPath path)
        {
            // No diagrams were added for a None circuit type, so there is nothing to update and
            // the method returns before touching the diagram fields.
            if (View.CircuitType == CircuitType.None)
                return;

            // 各コントロールのAラインモジュール名にバインド
            _ucConditionCircuit.SetModuleName(circuitNumber: 1, View.CircuitView.Module1Name);
            _ucResultCircuit.SetModuleName(circuitNumber: 1, View.CircuitView.Module1Name);
            // Once this last diagram has the new A-line name, View refreshes its transistor
            // condition views. Of the module bindings here, only the module 1 name does this.
            _ucGraphCircuit.SetModuleName(circuitNumber: 1, View.CircuitView.Module1Name);

            // スイッチ条件を更新する
            View.ConditionView.UpdateTransistorConditionViews();
        }

        /// <summary>
        /// <see cref="MainViewModel.CircuitView.Module1TchValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindCircuitViewModule1TchValue(PropertyPath path)
        {
            // Same None guard as BindCircuitViewModule1Name. Circuit number 1 addresses the A-line
            // slot in each diagram.
            if (View.CircuitType == CircuitType.None)
                return;

            // 各コントロールのAラインTch温度にバインド
            _ucConditionCircuit.SetModuleTchValue(circuitNumber: 1, View.CircuitView.Module1TchValue);
            _ucResultCircuit.SetModuleTchValue(circuitNumber: 1, View.CircuitView.Module1TchValue);
            _ucGraphCircuit.SetModuleTchValue(circuitNumber: 1, View.CircuitView.Module1TchValue);
        }

        /// <summary>
        /// <see cref="MainViewModel.CircuitView.Module2Name"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindCircuitViewModule2Name(PropertyPath path)
        {
            // Circuit number 2 addresses the B line. Unlike module 1, a new module 2 name is only
            // pushed to the diagrams and does not refresh the transistor conditions.
            if (View.CircuitType == CircuitType.None)
                return;

            // 各コントロールのBラインモジュール名にバインド
            _ucConditionCircuit.SetModuleName(circuitNumber: 2, View.CircuitView.Module2Name);
            _ucResultCircuit.SetModuleName(circuitNumber: 2, View.CircuitView.Module2Name);
            _ucGraphCircuit.SetModuleName(circuitNumber: 2, View.CircuitView.Module2Name);
        }

        /// <summary>
        /// <see cref="MainViewModel.CircuitView.Module2TchValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindCircuitViewModule2TchValue(PropertyPath path)
        {
            if (View.CircuitType == CircuitType.None)
                return;

            // 各コントロールのBラインTch温度にバインド
            _ucConditionCircuit.SetModuleTchValue(circuitNumber: 2, View.CircuitView.Module2TchValue);
            _ucResultCircuit.SetModuleTchValue(circuitNumber: 2, View.CircuitView.Module2TchValue);
            _ucGraphCircuit.SetModuleTchValue(circuitNumber: 2, View.CircuitView.Module2TchValue);
        }

        /// <summary>
        /// <see cref="MainViewModel.CircuitView.OriginalModule2Name"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindCircuitViewOriginalModule2Name(PropertyPath path)
        {
            // Writes the same B-line slot as BindCircuitViewModule2Name, so whichever of the two
            // bindings runs last decides the name the diagrams show.
            if (View.CircuitType == CircuitType.None)
                return;

            // 各コントロールのBラインモジュール名にバインド(変調方式でHCとTPS2のとき)
            _ucConditionCircuit.SetModuleName(circuitNumber: 2, View.CircuitView.OriginalModule2Name);
            _ucResultCircuit.SetModuleName(circuitNumber: 2, View.CircuitView.OriginalModule2Name);
            _ucGraphCircuit.SetModuleName(circuitNumber: 2, View.CircuitView.OriginalModule2Name);
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.VccValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewVccValue(PropertyPath path)
        {
            // Writing to all three condition controls keeps the operating values identical in the
            // condition, result and graph areas.
            _ucConditionCondition.VccValue = View.ConditionView.VccValue;
            _ucResultCondition.VccValue = View.ConditionView.VccValue;
            _ucGraphCondition.VccValue = View.ConditionView.VccValue;
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.IoValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewIoValue(PropertyPath path)
        {
            _ucConditionCondition.IoValue = View.ConditionView.IoValue;
            _ucResultCondition.IoValue = View.ConditionView.IoValue;
            _ucGraphCondition.IoValue = View.ConditionView.IoValue;

            // For a Chopper circuit a new Io makes View recompute duty and Ii. Other circuit types
            // only copy the value.
            if (View.CircuitType == CircuitType.Chopper)
                View.ReflectDutyAndIi();
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.IoValueUnit"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewIoValueUnit(PropertyPath path)
        {
            _ucConditionCondition.IoValueUnit = View.ConditionView.IoValueUnit;
            _ucResultCondition.IoValueUnit = View.ConditionView.IoValueUnit;
            _ucGraphCondition.IoValueUnit = View.ConditionView.IoValueUnit;
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.OriginalIoValueUnit"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewOriginalIoValueUnit(PropertyPath path)
        {
            // Sets the same IoValueUnit property as BindConditionViewIoValueUnit, so the displayed
            // unit comes from whichever of the two view properties changed last.
            _ucConditionCondition.IoValueUnit = View.ConditionView.OriginalIoValueUnit;
            _ucResultCondition.IoValueUnit = View.ConditionView.OriginalIoValueUnit;
            _ucGraphCondition.IoValueUnit = View.ConditionView.OriginalIoValueUnit;
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.PfValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewPfValue(PropertyPath path)
        {
            // This binding and the Pf, M, Fc, Fo, Ts, Tc and Tj bindings below are plain copies to
            // the three controls, with no recompute for any circuit type.
            _ucConditionCondition.PfValue = View.ConditionView.PfValue;
            _ucResultCondition.PfValue = View.ConditionView.PfValue;
            _ucGraphCondition.PfValue = View.ConditionView.PfValue;
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.MValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewMValue(PropertyPath path)
        {
            _ucConditionCondition.MValue = View.ConditionView.MValue;
            _ucResultCondition.MValue = View.ConditionView.MValue;
            _ucGraphCondition.MValue = View.ConditionView.MValue;
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.FcValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewFcValue(PropertyPath path)
        {
            _ucConditionCondition.FcValue = View.ConditionView.FcValue;
            _ucResultCondition.FcValue = View.ConditionView.FcValue;
            _ucGraphCondition.FcValue = View.ConditionView.FcValue;
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.FoValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewFoValue(PropertyPath path)
        {
            _ucConditionCondition.FoValue = View.ConditionView.FoValue;
            _ucResultCondition.FoValue = View.ConditionView.FoValue;
            _ucGraphCondition.FoValue = View.ConditionView.FoValue;
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.TsValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewTsValue(PropertyPath path)
        {
            _ucConditionCondition.TsValue = View.ConditionView.TsValue;
            _ucResultCondition.TsValue = View.ConditionView.TsValue;
            _ucGraphCondition.TsValue = View.ConditionView.TsValue;
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.TcValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewTcValue(PropertyPath path)
        {
            _ucConditionCondition.TcValue = View.ConditionView.TcValue;
            _ucResultCondition.TcValue = View.ConditionView.TcValue;
            _ucGraphCondition.TcValue = View.ConditionView.TcValue;
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.TjValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewTjValue(PropertyPath path)
        {
            _ucConditionCondition.TjValue = View.ConditionView.TjValue;
            _ucResultCondition.TjValue = View.ConditionView.TjValue;
            _ucGraphCondition.TjValue = View.ConditionView.TjValue;
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.DutyValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewDutyValue(PropertyPath path)
        {
            // The value is copied to all three controls before the Chopper check, so the display
            // updates whether or not a recompute follows.
            _ucConditionCondition.DutyValue = View.ConditionView.DutyValue;
            _ucResultCondition.DutyValue = View.ConditionView.DutyValue;
            _ucGraphCondition.DutyValue = View.ConditionView.DutyValue;

            // On a Chopper circuit, Vo and Ii are recomputed only while the condition control has
            // EditingDuty set. The flag is then cleared, so a later duty change arriving without
            // it only updates the three controls.
            if (View.CircuitType == CircuitType.Chopper && _ucConditionCondition.EditingDuty)
            {
                View.ReflectVoAndIi();
                _ucConditionCondition.EditingDuty = false;
            }
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.ViValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewViValue(PropertyPath path)
        {
            _ucConditionCondition.ViValue = View.ConditionView.ViValue;
            _ucResultCondition.ViValue = View.ConditionView.ViValue;
            _ucGraphCondition.ViValue = View.ConditionView.ViValue;

            // Like Io and Vo, a new Vi leads to a duty and Ii recompute on a Chopper circuit.
            if (View.CircuitType == CircuitType.Chopper)
                View.ReflectDutyAndIi();
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.VoValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewVoValue(PropertyPath path)
        {
            _ucConditionCondition.VoValue = View.ConditionView.VoValue;
            _ucResultCondition.VoValue = View.ConditionView.VoValue;
            _ucGraphCondition.VoValue = View.ConditionView.VoValue;

            // Same Chopper recompute as for Io and Vi, triggered here by a new Vo.
            if (View.CircuitType == CircuitType.Chopper)
                View.ReflectDutyAndIi();
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.IiValue"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindConditionViewIiValue(PropertyPath path)
        {
            // Ii is only copied. It triggers no recompute, even on a Chopper circuit.
            _ucConditionCondition.IiValue = View.ConditionView.IiValue;
            _ucResultCondition.IiValue = View.ConditionView.IiValue;
            _ucGraphCondition.IiValue = View.ConditionView.IiValue;
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.TransistorConditionViews"/>プロパティとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindTransistorConditionViews(PropertyPath path)
        {
            // Row count follows the size of the view collection. The indexing below expects each
            // control to have at least two rows, and six for MotorLock.
            _ucConditionCondition.TransistorCount = View.ConditionView.TransistorConditionViews.Count;
            _ucResultCondition.TransistorCount = View.ConditionView.TransistorConditionViews.Count;
            _ucGraphCondition.TransistorCount = View.ConditionView.TransistorConditionViews.Count;

            // Row 1 is shown only for TwoPhase2 and HighSideChopping and is hidden for every other
            // modulation.
            bool visible = false;
            if (ModulationType == ModulationType.TwoPhase2 ||
                ModulationType == ModulationType.HighSideChopping)
                visible = true;

            _ucConditionCondition.TransistorConditions[1].Visible = visible;
            _ucResultCondition.TransistorConditions[1].Visible = visible;
            _ucGraphCondition.TransistorConditions[1].Visible = visible;

            // MotorLock also hides rows 2 to 5, so with six rows only row 0 keeps its visibility.
            // Rows 2 to 5 are never made visible again by this method for other modulation types.
            if (ModulationType == ModulationType.MotorLock)
            {
                for (int i = 2; i < 6; i++)
                {
                    _ucConditionCondition.TransistorConditions[i].Visible = false;
                    _ucResultCondition.TransistorConditions[i].Visible = false;
                    _ucGraphCondition.TransistorConditions[i].Visible = false;
                }
            }

            // 波形確認エリアはタブキーを押下してもチェック外しはタブストップを無視して回って欲しい
            // そのためにタブストップを無効にしているが、チェック外しも無視されてしまうので
            // TransistorConditionCtrlのCheck_KeyDownで制御する
            foreach (var transistorCondition in _ucGraphCondition.TransistorConditions)
                transistorCondition.TabStop = false;
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.TransistorConditionViews"/>プロパティのRgOnValueとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        /// <remarks>引数に入ってくるパスはTransistorConditionViewsコレクションのプロパティのみのパス
        /// 例えばConditionView/TransistorConditionViews[0]/RgOnValueの場合は
        /// ConditionView/TransistorConditionViews[0]
        /// もしくはConditionView/TransistorConditionViewsを渡す</remarks>
        private void BindTransistorConditionViewsRgOnValue(PropertyPath path)
        {
            // With a path, only the changed row is copied. For example, for
            // ConditionView/TransistorConditionViews[3] the indexer yields Index 3, and view row 3
            // goes to row 3 of each control.
            if (path != null)
            {
                // 引数のpathが存在する場合はセットした要素のみ反映する
                var index = path["ConditionView/TransistorConditionViews"].Index;
                var value = View.ConditionView.TransistorConditionViews[index].RgOnValue;

                // Any exception from the three assignments is swallowed. If one control throws,
                // the controls after it in this order are left unchanged.
                try
                {
                    _ucConditionCondition.TransistorConditions[index].RgOnValue = value;
                    _ucResultCondition.TransistorConditions[index].RgOnValue = value;
                    _ucGraphCondition.TransistorConditions[index].RgOnValue = value;
                }
                catch
                {
                }
            }
            else
            {
                // 引数のpathが存在しない場合は全てのコレクション要素の値を反映する
                for (int i = 0; i < View.ConditionView.TransistorConditionViews.Count; i++)
                {
                    // The full refresh has no try, so every control needs at least as many rows as
                    // the view collection.
                    var value = View.ConditionView.TransistorConditionViews[i].RgOnValue;
                    _ucConditionCondition.TransistorConditions[i].RgOnValue = value;
                    _ucResultCondition.TransistorConditions[i].RgOnValue = value;
                    _ucGraphCondition.TransistorConditions[i].RgOnValue = value;
                }
            }
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.TransistorConditionViews"/>プロパティのRgOffValueとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindTransistorConditionViewsRgOffValue(PropertyPath path)
        {
            // Same single-row or all-rows split as BindTransistorConditionViewsRgOnValue, here for
            // RgOffValue, including the swallowed exceptions in the path branch.
            if (path != null)
            {
                var index = path["ConditionView/TransistorConditionViews"].Index;
                var value = View.ConditionView.TransistorConditionViews[index].RgOffValue;

                try
                {
                    _ucConditionCondition.TransistorConditions[index].RgOffValue = value;
                    _ucResultCondition.TransistorConditions[index].RgOffValue = value;
                    _ucGraphCondition.TransistorConditions[index].RgOffValue = value;
                }
                catch
                {
                }
            }
            else
            {
                // Every view row is copied by position, with no try, unlike the path branch above.
                for (int i = 0; i < View.ConditionView.TransistorConditionViews.Count; i++)
                {
                    var value = View.ConditionView.TransistorConditionViews[i].RgOffValue;
                    _ucConditionCondition.TransistorConditions[i].RgOffValue = value;
                    _ucResultCondition.TransistorConditions[i].RgOffValue = value;
                    _ucGraphCondition.TransistorConditions[i].RgOffValue = value;
                }
            }
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.TransistorConditionViews"/>プロパティのRthTrValueとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindTransistorConditionViewsRthTrValue(PropertyPath path)
        {
            // 整流回路選択時はスイッチコントロールが生成されていないのでここで制御しておく
            if (_ucConditionCondition.TransistorCount == 0)
                return;

            // Past the zero-count guard, neither branch has a try, so a failing assignment reaches
            // the caller.
            if (path != null)
            {
                var index = path["ConditionView/TransistorConditionViews"].Index;
                var value = View.ConditionView.TransistorConditionViews[index].RthTrValue;

                _ucConditionCondition.TransistorConditions[index].RthTrValue = value;
                _ucResultCondition.TransistorConditions[index].RthTrValue = value;
                _ucGraphCondition.TransistorConditions[index].RthTrValue = value;
            }
            else
            {
                // Rows are matched by position: view row i goes to row i of each of the three
                // controls.
                for (int i = 0; i < View.ConditionView.TransistorConditionViews.Count; i++)
                {
                    var value = View.ConditionView.TransistorConditionViews[i].RthTrValue;
                    _ucConditionCondition.TransistorConditions[i].RthTrValue = value;
                    _ucResultCondition.TransistorConditions[i].RthTrValue = value;
                    _ucGraphCondition.TransistorConditions[i].RthTrValue = value;
                }
            }
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.TransistorConditionViews"/>プロパティのRthDiValueとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindTransistorConditionViewsRthDiValue(PropertyPath path)
        {
            // 整流回路選択時はスイッチコントロールが生成されていないのでここで制御しておく
            if (_ucConditionCondition.TransistorCount == 0)
                return;

            // Same zero-count guard and single-row or all-rows split as the RthTr binding, here
            // for RthDiValue.
            if (path != null)
            {
                var index = path["ConditionView/TransistorConditionViews"].Index;
                var value = View.ConditionView.TransistorConditionViews[index].RthDiValue;

                _ucConditionCondition.TransistorConditions[index].RthDiValue = value;
                _ucResultCondition.TransistorConditions[index].RthDiValue = value;
                _ucGraphCondition.TransistorConditions[index].RthDiValue = value;
            }
            else
            {
                // Full refresh of RthDiValue across all view rows, matched by position.
                for (int i = 0; i < View.ConditionView.TransistorConditionViews.Count; i++)
                {
                    var value = View.ConditionView.TransistorConditionViews[i].RthDiValue;
                    _ucConditionCondition.TransistorConditions[i].RthDiValue = value;
                    _ucResultCondition.TransistorConditions[i].RthDiValue = value;
                    _ucGraphCondition.TransistorConditions[i].RthDiValue = value;
                }
            }
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.TransistorConditionViews"/>プロパティのRthCSValueとのバインドを行います。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindTransistorConditionViewsRthCSValue(PropertyPath path)
        {
            // 整流回路選択時はスイッチコントロールが生成されていないのでここで制御しておく
            if (_ucConditionCondition.TransistorCount == 0)
                return;

            // Same zero-count guard and split as the RthTr and RthDi bindings, here for
            // RthCSValue.
            if (path != null)
            {
                var index = path["ConditionView/TransistorConditionViews"].Index;
                var value = View.ConditionView.TransistorConditionViews[index].RthCSValue;

                _ucConditionCondition.TransistorConditions[index].RthCSValue = value;
                _ucResultCondition.TransistorConditions[index].RthCSValue = value;
                _ucGraphCondition.TransistorConditions[index].RthCSValue = value;
            }
            else
            {
                // Full refresh of RthCSValue across all view rows, matched by position.
                for (int i = 0; i < View.ConditionView.TransistorConditionViews.Count; i++)
                {
                    var value = View.ConditionView.TransistorConditionViews[i].RthCSValue;
                    _ucConditionCondition.TransistorConditions[i].RthCSValue = value;
                    _ucResultCondition.TransistorConditions[i].RthCSValue = value;
                    _ucGraphCondition.TransistorConditions[i].RthCSValue = value;
                }
            }
        }

        /// <summary>
        /// <see cref="MainViewModel.ConditionView.TransistorConditionViews"/>プロパティのCanChangeValuesにバインドします。
        /// </summary>
        /// <param name="path">パスを表すインスタンス</param>
        private void BindTransistorConditionViewsCanChangeValues(PropertyPath path)
        {
            // There is no zero-count guard and no try here. Only the condition area's rows change,
            // and the result and graph rows keep their ReadOnly state.
            if (path != null)
            {
                // The single-row update applies only to the row named by the path. For example,
                // index 2 makes row 2 of the condition control read-only when that view row's
                // CanChangeValues is false.
                var index = path["ConditionView/TransistorConditionViews"].Index;
                var value = View.ConditionView.TransistorConditionViews[index].CanChangeValues;

                // ReadOnly is the inverse of CanChangeValues: false in the view makes the row
                // read-only, and true makes it editable.
                _ucConditionCondition.TransistorConditions[index].ReadOnly = !value;
            }
            else
            {
                // CanChangeValuesに変更があった場合は全要素を反映する必要がある
                for (int i = 0; i < View.ConditionView.TransistorConditionViews.Count; i++)
                {
                    var value = View.ConditionView.TransistorConditionViews[i].CanChangeValues;
                    _ucConditionCondition.TransistorConditions[i].ReadOnly = !value;
                }
            }
        }

    }
}
