/*
 * Pushes changes from the design view model into the form's controls and redraws the loss graph.
 * Each Bind method takes a PropertyPath and reads the current value straight from View. Scalar
 * condition values are copied into the condition, result and graph condition controls alike.
 * Per-transistor values use the path's ConditionView/TransistorConditionViews index to update one
 * transistor, or every transistor when the path is null. BindSimulationResult rebuilds the result
 * tabs, moves united-module diode losses into the transistor results in place, writes per-module
 * totals and then calls DrawGraph, which sets up title, series and axes before resetting zoom and
 * user ranges.
 */
using Jp.Co.GalleRex.PowerLossSim;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;
using Jp.Co.GalleRex.PowerLossSim.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// 設計シートフォームのクラスです。
    /// </summary>
    public partial class ThreeLevelDesignForm : BaseForm
    {
        #region プロパティと値の紐付け

        /// <summary>
        /// The path argument is not read, so any notification for this property refreshes all three
        /// controls from the single value held by View.ConditionView; the condition, result and
        /// graph tabs therefore never show different Io values.
        /// </summary>
        private void BindConditionViewIoValue(PropertyPath path)
        {
            _ucConditionCondition.IoValue = View.ConditionView.IoValue;
            _ucResultCondition.IoValue = View.ConditionView.IoValue;
            _ucGraphCondition.IoValue = View.ConditionView.IoValue;
        }

        /// <summary>
        /// Same three-way copy as the Io binding, for the Pf value; the path is ignored here too.
        /// </summary>
        private void BindConditionViewPfValue(PropertyPath path)
        {
            _ucConditionCondition.PfValue = View.ConditionView.PfValue;
            _ucResultCondition.PfValue = View.ConditionView.PfValue;
            _ucGraphCondition.PfValue = View.ConditionView.PfValue;
        }

        /// <summary>
        /// Same three-way copy for the M value.
        /// </summary>
        private void BindConditionViewMValue(PropertyPath path)
        {
            _ucConditionCondition.MValue = View.ConditionView.MValue;
            _ucResultCondition.MValue = View.ConditionView.MValue;
            _ucGraphCondition.MValue = View.ConditionView.MValue;
        }

        /// <summary>
        /// Same three-way copy for the Fc value; SetupGraphAxesRange later parses
        /// View.ConditionView.FcValue itself, not these controls.
        /// </summary>
        private void BindConditionViewFcValue(PropertyPath path)
        {
            _ucConditionCondition.FcValue = View.ConditionView.FcValue;
            _ucResultCondition.FcValue = View.ConditionView.FcValue;
            _ucGraphCondition.FcValue = View.ConditionView.FcValue;
        }

        /// <summary>
        /// Same three-way copy for the Fo value.
        /// </summary>
        private void BindConditionViewFoValue(PropertyPath path)
        {
            _ucConditionCondition.FoValue = View.ConditionView.FoValue;
            _ucResultCondition.FoValue = View.ConditionView.FoValue;
            _ucGraphCondition.FoValue = View.ConditionView.FoValue;
        }
        
        /// <summary>
        /// Same three-way copy for the Tc value; BindSimulationResult separately overwrites
        /// View.ConditionView.TcValueForCsv from the result, not from this value.
        /// </summary>
        private void BindConditionViewTcValue(PropertyPath path)
        {
            _ucConditionCondition.TcValue = View.ConditionView.TcValue;
            _ucResultCondition.TcValue = View.ConditionView.TcValue;
            _ucGraphCondition.TcValue = View.ConditionView.TcValue;
        }

        /// <summary>
        /// Same three-way copy for the Tj value.
        /// </summary>
        private void BindConditionViewTjValue(PropertyPath path)
        {
            _ucConditionCondition.TjValue = View.ConditionView.TjValue;
            _ucResultCondition.TjValue = View.ConditionView.TjValue;
            _ucGraphCondition.TjValue = View.ConditionView.TjValue;
        }

        /// <summary>
        /// Sets the number of transistor sub-controls on all three condition controls to the view's
        /// count. The per-transistor bindings below index TransistorConditions by the same
        /// positions, so this binding must have run for the current count before they can reach a
        /// given index.
        /// </summary>
        private void BindTransistorConditionViews(PropertyPath path)
        {
            // Every circuit type, NPC type 2 too: a form opened on an NPC type 2 design has no
            // transistor controls before this.
            _ucConditionCondition.TransistorCount = View.ConditionView.TransistorConditionViews.Count;
            _ucResultCondition.TransistorCount = View.ConditionView.TransistorConditionViews.Count;
            _ucGraphCondition.TransistorCount = View.ConditionView.TransistorConditionViews.Count;

            // Only the graph tab's copies lose their tab stop, so the Tab key passes over them
            // there while the condition and result copies stay reachable.
            foreach (var ctrl in _ucGraphCondition.TransistorConditions)
            {
                ctrl.TabStop = false;
            }
        }

        /// <summary>
        /// A non-null path names one changed transistor through the index on its
        /// ConditionView/TransistorConditionViews segment, and only that position is updated; a
        /// null path refreshes every transistor from the view.
        /// </summary>
        private void BindTransistorConditionViewsRgOnValue(PropertyPath path)
        {
            if (path != null)
            {
                // For example, a change on the third transistor view carries index 2, so only
                // TransistorConditions[2] of each of the three controls receives the new RgOn
                // value.
                int number = (int)path["ConditionView/TransistorConditionViews"].Index;
                string value = View.ConditionView.TransistorConditionViews[number].RgOnValue;
                // Any exception from the three assignments is caught and discarded; if the first
                // assignment throws, the result and graph copies keep their old value.
                try
                {
                    _ucConditionCondition.TransistorConditions[number].RgOnValue = value;
                    _ucResultCondition.TransistorConditions[number].RgOnValue = value;
                    _ucGraphCondition.TransistorConditions[number].RgOnValue = value;
                }
                catch
                {
                }
            }
            else
            {
                // The loop bound comes from the view, so each control must already hold at least
                // that many TransistorConditions, which BindTransistorConditionViews provides.
                for (int i = 0; i < View.ConditionView.TransistorConditionViews.Count; i++)
                {
                    string value = View.ConditionView.TransistorConditionViews[i].RgOnValue;
                    _ucConditionCondition.TransistorConditions[i].RgOnValue = value;
                    _ucResultCondition.TransistorConditions[i].RgOnValue = value;
                    _ucGraphCondition.TransistorConditions[i].RgOnValue = value;
                }
            }
        }

        /// <summary>
        /// Same single-index or refresh-all scheme as the RgOn binding, applied to the RgOff value,
        /// with the same discarded-exception guard on the single-index branch.
        /// </summary>
        private void BindTransistorConditionViewsRgOffValue(PropertyPath path)
        {
            if (path != null)
            {
                int number = (int)path["ConditionView/TransistorConditionViews"].Index;
                string value = View.ConditionView.TransistorConditionViews[number].RgOffValue;
                try
                {
                    _ucConditionCondition.TransistorConditions[number].RgOffValue = value;
                    _ucResultCondition.TransistorConditions[number].RgOffValue = value;
                    _ucGraphCondition.TransistorConditions[number].RgOffValue = value;
                }
                catch
                {
                }
            }
            else
            {
                for (int i = 0; i < View.ConditionView.TransistorConditionViews.Count; i++)
                {
                    string value = View.ConditionView.TransistorConditionViews[i].RgOffValue;
                    _ucConditionCondition.TransistorConditions[i].RgOffValue = value;
                    _ucResultCondition.TransistorConditions[i].RgOffValue = value;
                    _ucGraphCondition.TransistorConditions[i].RgOffValue = value;
                }
            }
        }

        /// <summary>
        /// Returns at once while the condition control has no transistor sub-controls, so a
        /// notification arriving before BindTransistorConditionViews does not index an empty list;
        /// unlike the Rg bindings, the single-index branch has no try guard.
        /// </summary>
        private void BindTransistorConditionViewsRthTrValue(PropertyPath path)
        {
            if (_ucConditionCondition.TransistorCount == 0) return;
            if (path != null)
            {
                int number = (int)path["ConditionView/TransistorConditionViews"].Index;
                string value = View.ConditionView.TransistorConditionViews[number].RthTrValue;
                _ucConditionCondition.TransistorConditions[number].RthTrValue = value;
                _ucResultCondition.TransistorConditions[number].RthTrValue = value;
                _ucGraphCondition.TransistorConditions[number].RthTrValue = value;
            }
            else
            {
                for (int i = 0; i < View.ConditionView.TransistorConditionViews.Count; i++)
                {
                    string value = View.ConditionView.TransistorConditionViews[i].RthTrValue;
                    _ucConditionCondition.TransistorConditions[i].RthTrValue = value;
                    _ucResultCondition.TransistorConditions[i].RthTrValue = value;
                    _ucGraphCondition.TransistorConditions[i].RthTrValue = value;
                }
            }
        }

        /// <summary>
        /// Same count check and single-index or refresh-all scheme as the RthTr binding, for the
        /// RthDi value.
        /// </summary>
        private void BindTransistorConditionViewsRthDiValue(PropertyPath path)
        {
            if (_ucConditionCondition.TransistorCount == 0) return;
            if (path != null)
            {
                int number = (int)path["ConditionView/TransistorConditionViews"].Index;
                string value = View.ConditionView.TransistorConditionViews[number].RthDiValue;
                _ucConditionCondition.TransistorConditions[number].RthDiValue = value;
                _ucResultCondition.TransistorConditions[number].RthDiValue = value;
                _ucGraphCondition.TransistorConditions[number].RthDiValue = value;
            }
            else
            {
                for (int i = 0; i < View.ConditionView.TransistorConditionViews.Count; i++)
                {
                    string value = View.ConditionView.TransistorConditionViews[i].RthDiValue;
                    _ucConditionCondition.TransistorConditions[i].RthDiValue = value;
                    _ucResultCondition.TransistorConditions[i].RthDiValue = value;
                    _ucGraphCondition.TransistorConditions[i].RthDiValue = value;
                }
            }
        }

        /// <summary>
        /// Same count check and single-index or refresh-all scheme, for the RthCS value.
        /// </summary>
        private void BindTransistorConditionViewsRthCSValue(PropertyPath path)
        {
            if (_ucConditionCondition.TransistorCount == 0) return;
            if (path != null)
            {
                int number = (int)path["ConditionView/TransistorConditionViews"].Index;
                string value = View.ConditionView.TransistorConditionViews[number].RthCSValue;
                _ucConditionCondition.TransistorConditions[number].RthCSValue = value;
                _ucResultCondition.TransistorConditions[number].RthCSValue = value;
                _ucGraphCondition.TransistorConditions[number].RthCSValue = value;
            }
            else
            {
                for (int i = 0; i < View.ConditionView.TransistorConditionViews.Count; i++)
                {
                    string value = View.ConditionView.TransistorConditionViews[i].RthCSValue;
                    _ucConditionCondition.TransistorConditions[i].RthCSValue = value;
                    _ucResultCondition.TransistorConditions[i].RthCSValue = value;
                    _ucGraphCondition.TransistorConditions[i].RthCSValue = value;
                }
            }
        }

        /// <summary>
        /// Only the condition tab's control is affected, and the flag is inverted: CanChangeValues
        /// false makes that transistor control ReadOnly true. The result and graph copies keep
        /// whatever ReadOnly state they already have.
        /// </summary>
        private void BindTransistorConditionViewsCanChangeValues(PropertyPath path)
        {
            if (path != null)
            {
                int number = (int)path["ConditionView/TransistorConditionViews"].Index;
                bool value = View.ConditionView.TransistorConditionViews[number].CanChangeValues;
                _ucConditionCondition.TransistorConditions[number].ReadOnly = !value;
            }
            else
            {
                for (int i = 0; i < View.ConditionView.TransistorConditionViews.Count; i++)
                {
                    bool value = View.ConditionView.TransistorConditionViews[i].CanChangeValues;
                    _ucConditionCondition.TransistorConditions[i].ReadOnly = !value;
                }
            }
        }

        /// <summary>
        /// Does nothing when there is no simulation result; otherwise clears both result tab sets
        /// and the five graph data sets before rebuilding them from View.SimulationResult.
        /// </summary>
        private void BindSimulationResult(PropertyPath path)
        {
            if (View.SimulationResult == null) return;

            // 結果表示エリアの初期化
            this._tabResultTransistor.TabPages.Clear();
            this._tabResultDiode.TabPages.Clear();

            // グラフデータの初期化
            this._graphDataAngle.Reset();
            this._graphDataIo.Reset();
            this._graphDataIo2.Reset();
            this._graphDataFc.Reset();
            this._graphDataRg.Reset();

            // 表示デバイス番号生成
            List<int> deviceNumbers = new List<int> { 1, 2, 3, 4, 5, 6 };
            if (CircuitType == CircuitType.ThreePhaseAnpc)
                deviceNumbers = new List<int> { 1, 4, 2, 3 };

            // 前計算

            for (int i = 0; i < View.SimulationResult.TransistorResults.Count; i++)
            {
                // 表示用のモジュール情報をシミュレーション結果（Transistor、Diode）に設定する
                // ※AnpcのQ1,Q2の小信号用設定取得
                ModuleEntity module = AppEnvironments.ModuleData.FindModule(this._ucConditionCircuit.GetModuleName(i + 1), this._ucConditionCircuit.GetModuleTchValue(i + 1));
                // The first lookup uses circuit position i + 1; when FindModule returns null, a
                // second lookup uses position i. For example, i = 2 tries position 3 first and
                // then position 2.
                if (module == null)
                {   //AnpcのQ2,Q3の小信号用設定取得
                    module = AppEnvironments.ModuleData.FindModule(this._ucConditionCircuit.GetModuleName(i), this._ucConditionCircuit.GetModuleTchValue(i));
                }
                // The module is stored on the result itself, and the display loop below reads
                // tResult.Module.IsUnited, so this assignment must happen before the tabs are
                // built.
                this.View.SimulationResult.TransistorResults[i].Module = module;

                // For united modules the diode's losses are folded into the transistor result at
                // the same index: diode switching loss becomes ErrValue and diode DC loss becomes
                // DCSDValue. These writes change View.SimulationResult itself, so the tabs and
                // circuit totals below see the moved values.
                if (module.IsUnited)
                {
                    // When RthDiOriginalValue is anything other than 999, the SBD part of the
                    // diode DC loss stays with the diode and the rest moves to the transistor.
                    if (module.BaseInfo.RthDiOriginalValue != 999)
                    {
                        decimal sw = this.View.SimulationResult.DiodeResults[i].SwValue;
                        // Example: diode Sw 1.2, Dc 3.0, SBDDc 0.5 and transistor P 10 give dc
                        // 2.5. The transistor ends with P 9.5, DCSD 2.5 and Err 1.2, while the
                        // diode ends with P 0.5, Sw 0 and Dc 0.5.
                        decimal dc = this.View.SimulationResult.DiodeResults[i].DcValue - this.View.SimulationResult.DiodeResults[i].SBDDcValue;

                        this.View.SimulationResult.TransistorResults[i].PValue -= this.View.SimulationResult.DiodeResults[i].SBDDcValue;
                        this.View.SimulationResult.TransistorResults[i].DCSDValue = dc;
                        this.View.SimulationResult.TransistorResults[i].ErrValue = sw;
                        this.View.SimulationResult.DiodeResults[i].PValue = this.View.SimulationResult.DiodeResults[i].SBDDcValue;
                        this.View.SimulationResult.DiodeResults[i].SwValue = decimal.Zero;
                        this.View.SimulationResult.DiodeResults[i].DcValue = this.View.SimulationResult.DiodeResults[i].SBDDcValue;
                    }
                    else
                    {
                        // Here the whole diode switching and DC loss moves to the transistor. The
                        // transistor PValue is left as it is, and the diode's Sw and Dc become
                        // zero, so the diode tab later shows "-" for both.
                        decimal sw = this.View.SimulationResult.DiodeResults[i].SwValue;
                        decimal dc = this.View.SimulationResult.DiodeResults[i].DcValue;
                        this.View.SimulationResult.TransistorResults[i].DCSDValue = dc;
                        this.View.SimulationResult.TransistorResults[i].ErrValue = sw;
                        this.View.SimulationResult.DiodeResults[i].SwValue = decimal.Zero;
                        this.View.SimulationResult.DiodeResults[i].DcValue = decimal.Zero;
                    }
                }
            }

            #region 個別パワー計算

            // One tab and one result control per transistor result, in list order; the tab caption
            // and control label both come from deviceNumbers, so Number must lie between 1 and the
            // list length.
            foreach (TransistorSimulationResult tResult in View.SimulationResult.TransistorResults)
            {
                // T設定
                TabPage tabTransistor = new TabPage();
                tabTransistor.Text = String.Format(Resources.DesignForm_tabpTransistorSimulationReuslt, deviceNumbers[tResult.Number - 1]);
                tabTransistor.AutoScroll = true;
                tabTransistor.UseVisualStyleBackColor = true;
                this._tabResultTransistor.TabPages.Add(tabTransistor);

                TransistorSimulationResultCtrl resultTransistor = new TransistorSimulationResultCtrl();
                resultTransistor.Module = tResult.Module;
                resultTransistor.Number = tResult.Number;
                resultTransistor.Label = deviceNumbers[tResult.Number - 1];
                resultTransistor.Left = 10;
                resultTransistor.Top = 10;

                // Every transistor value shown is formatted through FormatResultValue; unlike the
                // diode tab, zero values are still printed as numbers.
                resultTransistor.PValue = PowerLossSimUtility.FormatResultValue(tResult.PValue);
                resultTransistor.SwValue = PowerLossSimUtility.FormatResultValue(tResult.SwValue);
                resultTransistor.DcValue = PowerLossSimUtility.FormatResultValue(tResult.DcValue);
                resultTransistor.SwOnValue = PowerLossSimUtility.FormatResultValue(tResult.SwOnValue);
                resultTransistor.SwOffValue = PowerLossSimUtility.FormatResultValue(tResult.SwOffValue);


                // DCSD and Err are shown only for united modules, matching the values filled in by
                // the loop above; for other modules these fields are not set.
                if (resultTransistor.Module.IsUnited)
                {
                    resultTransistor.DCSDValue = PowerLossSimUtility.FormatResultValue(tResult.DCSDValue);
                    resultTransistor.ErrValue = PowerLossSimUtility.FormatResultValue(tResult.ErrValue);
                }

                resultTransistor.TsValue = this.View.ConditionView.TsValue;
                resultTransistor.TcValue = PowerLossSimUtility.FormatResultValue(tResult.TcValue);
                // Overwritten on every pass, so after the loop TcValueForCsv holds the Tc value of
                // the last transistor result.
                this.View.ConditionView.TcValueForCsv = tResult.TcValue.ToString();
                resultTransistor.TjCAveValue = PowerLossSimUtility.FormatResultValue(tResult.TjCAveValue);
                resultTransistor.TjAveValue = PowerLossSimUtility.FormatResultValue(tResult.TjAveValue);
                resultTransistor.TjCMaxValue = PowerLossSimUtility.FormatResultValue(tResult.TjCMaxValue);
                resultTransistor.TjMaxValue = PowerLossSimUtility.FormatResultValue(tResult.TjMaxValue);

                tabTransistor.Controls.Add(resultTransistor);

            }

            // One tab per diode result, labelled through the same deviceNumbers mapping as the
            // transistor tabs.
            foreach (DiodeSimulationResult dResult in View.SimulationResult.DiodeResults)
            {
                // D設定
                TabPage tabDiode = new TabPage();
                tabDiode.Text = String.Format(Resources.DesignForm_tabpDiodeSimulationReuslt, deviceNumbers[dResult.Number - 1]);
                tabDiode.AutoScroll = true;
                tabDiode.UseVisualStyleBackColor = true;
                this._tabResultDiode.TabPages.Add(tabDiode);

                DiodeSimulationResultCtrl resultDiode = new DiodeSimulationResultCtrl();
                resultDiode.Number = dResult.Number;
                resultDiode.Label = deviceNumbers[dResult.Number - 1];
                resultDiode.Left = 10;
                resultDiode.Top = 10;

                // A value of exactly zero is shown as "-" instead of a formatted number; this
                // covers the diode Sw and Dc fields zeroed for united modules above.
                resultDiode.PValue = (dResult.PValue != decimal.Zero) ? PowerLossSimUtility.FormatResultValue(dResult.PValue) : "-";
                resultDiode.SwValue = (dResult.SwValue != decimal.Zero) ? PowerLossSimUtility.FormatResultValue(dResult.SwValue) : "-";
                resultDiode.DcValue = (dResult.DcValue != decimal.Zero) ? PowerLossSimUtility.FormatResultValue(dResult.DcValue) : "-";
                resultDiode.TjCAveValue = (dResult.TjCAveValue != decimal.Zero) ? PowerLossSimUtility.FormatResultValue(dResult.TjCAveValue) : "-";
                resultDiode.TjAveValue = (dResult.TjAveValue != decimal.Zero) ? PowerLossSimUtility.FormatResultValue(dResult.TjAveValue) : "-";
                resultDiode.TjCMaxValue = (dResult.TjCMaxValue != decimal.Zero) ? PowerLossSimUtility.FormatResultValue(dResult.TjCMaxValue) : "-";
                resultDiode.TjMaxValue = (dResult.TjMaxValue != decimal.Zero) ? PowerLossSimUtility.FormatResultValue(dResult.TjMaxValue) : "-";

                tabDiode.Controls.Add(resultDiode);
            }

            #endregion

            // Runs after both tab sets are rebuilt, so it sees the new result controls.
            UpdateResultNotRecommendedAlert();

            // 回路
            CircuitEntity circuit = this.View.CreateCircuit();
            // Clears the circuit view's stored totals first, so a module that the switch below
            // skips, or whose name is empty, is left as an empty string; only modules 1, 2, 3 and
            // 5 are kept in the circuit view.
            this.View.CircuitView.Module1PValue = "";
            this.View.CircuitView.Module2PValue = "";
            this.View.CircuitView.Module3PValue = "";
            this.View.CircuitView.Module5PValue = "";

            string ValueStr;
            // Each branch casts the result and graph circuit controls to the control type for
            // View.CircuitType, so those controls must already be of that type. Totals come from
            // CalcPValueTotal for each module position: positions 1 to 6 for NPC type 1, 1 to 4
            // for NPC type 2, and 1 to 3 for ANPC.
            switch (View.CircuitType)
            {
                case CircuitType.ThreePhaseNpcType1:
                    ThreePhaseNpcType1CircuitCtrl resultCircuit = (ThreePhaseNpcType1CircuitCtrl)this._ucResultCircuit;
                    ThreePhaseNpcType1CircuitCtrl graphCircuit = (ThreePhaseNpcType1CircuitCtrl)this._ucGraphCircuit;
                    ValueStr = PowerLossSimUtility.FormatResultValue(this.CalcPValueTotal(circuit, 1));

                    resultCircuit.Module1PValue = ValueStr;
                    graphCircuit.Module1PValue = ValueStr;
                    this.View.CircuitView.Module1PValue = ValueStr;

                    ValueStr = PowerLossSimUtility.FormatResultValue(this.CalcPValueTotal(circuit, 2));
                    resultCircuit.Module2PValue = ValueStr;
                    graphCircuit.Module2PValue = ValueStr;
                    // The controls always receive the module 2 total; the circuit view stores it
                    // only when module 2 has a name. An unnamed module 2 therefore keeps the empty
                    // string set above.
                    if (View.CircuitView.Module2Name != "")
                    {
                        this.View.CircuitView.Module2PValue = ValueStr;
                    }

                    ValueStr = PowerLossSimUtility.FormatResultValue(this.CalcPValueTotal(circuit, 3));
                    resultCircuit.Module3PValue = ValueStr;
                    graphCircuit.Module3PValue = ValueStr;
                    if (View.CircuitView.Module3Name != "")
                    {
                        this.View.CircuitView.Module3PValue = ValueStr;
                    }

                    // Module 4 goes only to the two controls; the circuit view has no module 4
                    // total to fill.
                    ValueStr = PowerLossSimUtility.FormatResultValue(this.CalcPValueTotal(circuit, 4));
                    resultCircuit.Module4PValue = ValueStr;
                    graphCircuit.Module4PValue = ValueStr;

                    ValueStr = PowerLossSimUtility.FormatResultValue(this.CalcPValueTotal(circuit, 5));
                    resultCircuit.Module5PValue = ValueStr;
                    graphCircuit.Module5PValue = ValueStr;
                    if (View.CircuitView.Module5Name != "")
                    {
                        this.View.CircuitView.Module5PValue = ValueStr;
                    }
                    // Module 6 also goes only to the two controls; the module 5 value above is the
                    // last one kept in the circuit view.
                    ValueStr = PowerLossSimUtility.FormatResultValue(this.CalcPValueTotal(circuit, 6));
                    resultCircuit.Module6PValue = ValueStr;
                    graphCircuit.Module6PValue = ValueStr;
                    break;
                // Same pattern as NPC type 1 but with four module positions, so
                // CircuitView.Module5PValue stays empty for this circuit type.
                case CircuitType.ThreePhaseNpcType2:
                    ThreePhaseNpcType2CircuitCtrl resultCircuit2 = (ThreePhaseNpcType2CircuitCtrl)this._ucResultCircuit;
                    ThreePhaseNpcType2CircuitCtrl graphCircuit2 = (ThreePhaseNpcType2CircuitCtrl)this._ucGraphCircuit;
                    ValueStr = PowerLossSimUtility.FormatResultValue(this.CalcPValueTotal(circuit, 1));

                    resultCircuit2.Module1PValue = ValueStr;
                    graphCircuit2.Module1PValue = ValueStr;
                    this.View.CircuitView.Module1PValue = ValueStr;

                    ValueStr = PowerLossSimUtility.FormatResultValue(this.CalcPValueTotal(circuit, 2));
                    resultCircuit2.Module2PValue = ValueStr;
                    graphCircuit2.Module2PValue = ValueStr;
                    if (View.CircuitView.Module2Name != "")
                    {
                        this.View.CircuitView.Module2PValue = ValueStr;
                    }

                    ValueStr = PowerLossSimUtility.FormatResultValue(this.CalcPValueTotal(circuit, 3));
                    resultCircuit2.Module3PValue = ValueStr;
                    graphCircuit2.Module3PValue = ValueStr;
                    if (View.CircuitView.Module3Name != "")
                    {
                        this.View.CircuitView.Module3PValue = ValueStr;
                    }

                    ValueStr = PowerLossSimUtility.FormatResultValue(this.CalcPValueTotal(circuit, 4));
                    resultCircuit2.Module4PValue = ValueStr;
                    graphCircuit2.Module4PValue = ValueStr;
                    break;
                // ANPC fills three module positions, and only modules 1 to 3 reach the circuit
                // view.
                case CircuitType.ThreePhaseAnpc:
                    ThreePhaseAnpcCircuitCtrl resultCircuit3 = (ThreePhaseAnpcCircuitCtrl)this._ucResultCircuit;
                    ThreePhaseAnpcCircuitCtrl graphCircuit3 = (ThreePhaseAnpcCircuitCtrl)this._ucGraphCircuit;

                    ValueStr = PowerLossSimUtility.FormatResultValue(this.CalcPValueTotal(circuit, 1));
                    resultCircuit3.Module1PValue = ValueStr;
                    graphCircuit3.Module1PValue = ValueStr;
                    this.View.CircuitView.Module1PValue = ValueStr;

                    ValueStr = PowerLossSimUtility.FormatResultValue(this.CalcPValueTotal(circuit, 2));
                    resultCircuit3.Module2PValue = ValueStr;
                    graphCircuit3.Module2PValue = ValueStr;
                    if (View.CircuitView.Module2Name != "")
                    {
                        this.View.CircuitView.Module2PValue = ValueStr;
                    }

                    ValueStr = PowerLossSimUtility.FormatResultValue(this.CalcPValueTotal(circuit, 3));
                    resultCircuit3.Module3PValue = ValueStr;
                    graphCircuit3.Module3PValue = ValueStr;
                    if (View.CircuitView.Module3Name != "")
                    {
                        this.View.CircuitView.Module3PValue = ValueStr;
                    }
                    break;
            }

            // All three axis choices return to the first item of their lists before DrawGraph, so
            // a new result is always drawn on the default axes.
            this._cboGraphXAxisItem.SelectedIndex = 0;
            this._cboGraphYAxisItem.SelectedIndex = 0;
            this._cboGraphY2AxisItem.SelectedIndex = 0;
            this.DrawGraph();
        }

        /// <summary>
        /// A change in the selected devices only switches series on or off; the graph is not
        /// redrawn.
        /// </summary>
        private void BindGraphDevices(PropertyPath path)
        {
            UpdateGraphSeriesEnabled();
        }

        /// <summary>
        /// Any change of this property triggers a full DrawGraph, which also resets zoom and user
        /// axis ranges.
        /// </summary>
        private void BindGraphCurrentPut(PropertyPath path)
        {
            DrawGraph();
        }

        /// <summary>
        /// Mirrors View.CanSave onto the save button on every notification.
        /// </summary>
        private void BindCanSave(PropertyPath path)
        {
            if (View.CanSave)
                _btnSaveDesign.Enabled = true;
            else
                _btnSaveDesign.Enabled = false;
        }

        /// <summary>
        /// Mirrors View.CanAcceptCircuit onto the button.
        /// </summary>
        private void BindCanAcceptCircuit(PropertyPath path)
        {
            //「回路構成確定」ボタンの活性・非活性
            if (View.CanAcceptCircuit)
                _btnAcceptCircuit.Enabled = true;
            else
                _btnAcceptCircuit.Enabled = false;
        }

        /// <summary>
        /// Mirrors View.CanSimulate onto the button.
        /// </summary>
        private void BindCanSimulate(PropertyPath path)
        {
            //「計算実行」ボタンの活性・非活性
            if (View.CanSimulate)
                _btnSimulate.Enabled = true;
            else
                _btnSimulate.Enabled = false;
        }

        #endregion

        #region グラフ

        /// <summary>
        /// The order matters: the title and series come first, then the axes, then the device
        /// filter. ResetGraphZoomAndRange runs last, clears the user ranges and calls
        /// SetupGraphAxes again, so the axes are set up twice and the second pass uses only default
        /// ranges.
        /// </summary>
        private void DrawGraph()
        {
            this.SetupGraphTitle();
            this.SetupGraphSeries();
            this.SetupGraphAxes();
            this.UpdateGraphSeriesEnabled();
            this.ResetGraphZoomAndRange();
        }

        /// <summary>
        /// Returns when the graph is not available. Otherwise the first title line joins module 1's
        /// name with the names of modules 2, 3 and 5, skipping empty ones. The second line is "Y[,
        /// Y2] - X" and is also stored as graph.Name. Example: modules "A", "", "B", Y "Tj", no Y2
        /// and X "Angle" give "A, B" and "Tj - Angle".
        /// </summary>
        private void SetupGraphTitle()
        {
            if (!View.Graph.Available)
                return;

            GraphEntity graph = View.Graph;
            string titleTop = View.CircuitView.Module1Name;
            if (View.CircuitView.Module2Name != "")
            {
                titleTop = titleTop + ", " + View.CircuitView.Module2Name;
            }
            if (View.CircuitView.Module3Name != "")
            {
                titleTop = titleTop + ", " + View.CircuitView.Module3Name;
            }
            if (View.CircuitView.Module5Name != "")
            {
                titleTop = titleTop + ", " + View.CircuitView.Module5Name;
            }

            GraphAxisItemEntity axisX = (GraphAxisItemEntity)this._cboGraphXAxisItem.SelectedItem;
            GraphAxisItemEntity axisY = (GraphAxisItemEntity)this._cboGraphYAxisItem.SelectedItem;
            GraphAxisItemEntity axisY2 = (GraphAxisItemEntity)this._cboGraphY2AxisItem.SelectedItem;
            string axisName = (axisY2 != null && axisY2.AxisItem != GraphAxisItem.None) ? ", " + axisY2.Name : string.Empty;
            graph.Name = axisY.Name + axisName + " - " + axisX.Name;
            this._chtGraph.Titles[0].Text = titleTop + "\n" + graph.Name;
        }

        /// <summary>
        /// A series with no Tag is always enabled. A tagged series is enabled only when some entry
        /// in View.GraphDevices has a Name equal to the tag, so an empty device list hides every
        /// tagged series.
        /// </summary>
        private void UpdateGraphSeriesEnabled()
        {
            foreach (Series series in _chtGraph.Series)
            {
                series.Enabled = (series.Tag == null)
                    ? true
                    : View.GraphDevices.Any(item => item.Name == (string)series.Tag);
            }
        }

        /// <summary>
        /// The min and max range fields can be edited only while none of the three axes is zoomed.
        /// The Y2 fields also need a Y2 item other than None, so they stay disabled whenever no
        /// second Y axis is chosen.
        /// </summary>
        private void UpdateGraphAxisRangeEnabled()
        {
            bool isEditable =
                !GraphChartArea.AxisX.ScaleView.IsZoomed
                && !GraphChartArea.AxisY.ScaleView.IsZoomed
                && !GraphChartArea.AxisY2.ScaleView.IsZoomed;
            bool isAxisY2Editable = View.Graph.AxisY2Item != GraphAxisItem.None;

            _lblGraphAxisXMinRange.Enabled = isEditable;
            _txtGraphAxisXMinRange.Enabled = isEditable;
            _lblGraphAxisXMaxRange.Enabled = isEditable;
            _txtGraphAxisXMaxRange.Enabled = isEditable;
            _lblGraphAxisYMinRange.Enabled = isEditable;
            _txtGraphAxisYMinRange.Enabled = isEditable;
            _lblGraphAxisYMaxRange.Enabled = isEditable;
            _txtGraphAxisYMaxRange.Enabled = isEditable;
            _lblGraphAxisY2MinRange.Enabled = isEditable && isAxisY2Editable;
            _txtGraphAxisY2MinRange.Enabled = isEditable && isAxisY2Editable;
            _lblGraphAxisY2MaxRange.Enabled = isEditable && isAxisY2Editable;
            _txtGraphAxisY2MaxRange.Enabled = isEditable && isAxisY2Editable;
        }

        private void ResetGraphZoomAndRange()
        {
            // カーソルと拡大を初期化する
            GraphChartArea.CursorX.Position = double.NaN;
            // Each ZoomReset call is repeated until IsZoomed is false, so stacked zoom steps are
            // all undone before the range fields are re-enabled.
            GraphChartArea.CursorY.Position = double.NaN;
            while (GraphChartArea.AxisX.ScaleView.IsZoomed)
            {
                GraphChartArea.AxisX.ScaleView.ZoomReset();
            }
            while (GraphChartArea.AxisY.ScaleView.IsZoomed)
            {
                GraphChartArea.AxisY.ScaleView.ZoomReset();
            }
            while (GraphChartArea.AxisY2.ScaleView.IsZoomed)
            {
                GraphChartArea.AxisY2.ScaleView.ZoomReset();
            }

            // 軸の最小値・最大値の入力欄の活性状態を制御する
            UpdateGraphAxisRangeEnabled();

            // 初期化した後に軸を再描画する
            GraphAxisXMinRange = null;
            // Clearing all six user ranges makes SetupGraphAxisRange fall back to the default
            // range of each axis on the next setup.
            GraphAxisXMaxRange = null;
            GraphAxisYMinRange = null;
            GraphAxisYMaxRange = null;
            GraphAxisY2MinRange = null;
            GraphAxisY2MaxRange = null;

            // Runs after the zoom is undone and the ranges are cleared, so the interval logic sees
            // an unzoomed X axis and can apply the fixed angle interval again.
            this.SetupGraphAxes();
        }

        /// <summary>
        /// Range is set before interval. SetupGraphAxesInterval computes its own data range and
        /// does not read the axis limits just set.
        /// </summary>
        private void SetupGraphAxes()
        {
            this.SetupGraphAxesTitle();
            this.SetupGraphAxesRange();
            this.SetupGraphAxesInterval();
        }

        /// <summary>
        /// Returns when the graph is not available; only axes with an item other than None get a
        /// title, so an unused Y2 axis keeps its previous title.
        /// </summary>
        private void SetupGraphAxesTitle()
        {
            if (!View.Graph.Available)
            {
                return;
            }

            GraphEntity graph = View.Graph;
            if (graph.AxisXItem != GraphAxisItem.None)
            {
                SetupGraphAxisTitle(GraphChartArea.AxisX, graph.AxisXItem);
            }
            if (graph.AxisYItem != GraphAxisItem.None)
            {
                SetupGraphAxisTitle(GraphChartArea.AxisY, graph.AxisYItem);
            }
            if (graph.AxisY2Item != GraphAxisItem.None)
            {
                SetupGraphAxisTitle(GraphChartArea.AxisY2, graph.AxisY2Item);
            }
        }

        /// <summary>
        /// An Io axis is titled with the IoArms name in place of the Io name.
        /// </summary>
        private void SetupGraphAxisTitle(Axis axis, GraphAxisItem axisItem)
        {
            axis.Title = ResourceUtility.GetGraphAxisName(axisItem);
            if (axisItem == GraphAxisItem.Io)
            {
                axis.Title = ResourceUtility.GetGraphAxisName(GraphAxisItem.IoArms);
            }
        }

        /// <summary>
        /// Builds default limits for each used axis and passes them, together with the user ranges,
        /// to SetupGraphAxisRange. An angle X axis gets its user minimum corrected against the
        /// angle interval. An Fc X axis paired with a CurrentMax Y axis gets a default maximum of
        /// the parsed FcValue times GraphFcValueMaxRangeScale. Every X axis has a default minimum
        /// of 0.
        /// </summary>
        private void SetupGraphAxesRange()
        {
            if (!View.Graph.Available) return;

            double axisMin, axisMax, axisInterval;
            GraphEntity graph = View.Graph;

            if (graph.AxisXItem != GraphAxisItem.None)
            {
                double? userMin = GraphAxisXMinRange;
                double? userMax = GraphAxisXMaxRange;
                double? curMax = null;

                switch (graph.AxisXItem)
                {
                    // 角度
                    case GraphAxisItem.Angle:
                        axisInterval = this.GetGraphAngleAxisInterval();
                        userMin = this.CorrectGraphAngleAxisMinRange(userMin, axisInterval);
                        break;
                    // スイッチング周波数
                    case GraphAxisItem.Fc:
                        if (graph.AxisYItem == GraphAxisItem.CurrentMax)
                        {
                            curMax = ConvertUtility.ParseAsDouble(View.ConditionView.FcValue) *
                                GraphFcValueMaxRangeScale;
                        }
                        break;
                }

                this.SetupGraphAxisRange(GraphChartArea.AxisX, userMin, userMax, 0, curMax);
            }
            if (graph.AxisYItem != GraphAxisItem.None)
            {
                double? userMin = GraphAxisYMinRange;
                double? userMax = GraphAxisYMaxRange;
                double? curMin = null;
                double? curMax = null;

                // Only a TemperatureAverage Y axis gets a default minimum: the lowest Y data value
                // minus 10, passed through MathUtility.Floor. Other Y items, and the Y2 axis, get
                // no defaults and scale automatically.
                if (graph.AxisYItem == GraphAxisItem.TemperatureAverage)
                {
                    this.GetGraphAxisValueRange(false, true, out axisMin, out axisMax);
                    curMin = MathUtility.Floor(axisMin - 10, -1);
                }

                this.SetupGraphAxisRange(GraphChartArea.AxisY, userMin, userMax, curMin, curMax);
            }
            if (graph.AxisY2Item != GraphAxisItem.None)
            {
                double? userMin = GraphAxisY2MinRange;
                double? userMax = GraphAxisY2MaxRange;
                double? curMin = null;
                double? curMax = null;

                this.SetupGraphAxisRange(GraphChartArea.AxisY2, userMin, userMax, curMin, curMax);
            }
        }

        /// <summary>
        /// The user range applies only when both ends are given and min is strictly less than max.
        /// Otherwise both ends fall back to the defaults, and a missing default becomes NaN, which
        /// lets the chart scale that end automatically. Example: user 5 and 5, or a user min with
        /// no max, ignores the user values entirely.
        /// </summary>
        private void SetupGraphAxisRange(Axis axis, double? userMinRange, double? userMaxRange, double? defaultMinRange, double? defaultMaxRange)
        {
            if (userMinRange.HasValue && userMaxRange.HasValue && userMinRange < userMaxRange)
            {
                axis.Minimum = userMinRange.Value;
                axis.Maximum = userMaxRange.Value;
            }
            else
            {
                axis.Minimum = (defaultMinRange.HasValue) ? defaultMinRange.Value : double.NaN;
                axis.Maximum = (defaultMaxRange.HasValue) ? defaultMaxRange.Value : double.NaN;
            }
        }

        /// <summary>
        /// Returns when the graph is not available. A fixed interval is passed only for an angle X
        /// axis that is not zoomed; every other axis is given null together with the data range
        /// from GetGraphAxisValueRange. The three axes call that method with different flag pairs.
        /// </summary>
        private void SetupGraphAxesInterval()
        {
            if (!View.Graph.Available) return;

            double axisMin, axisMax;
            double? axisInterval = null;

            GraphEntity graph = View.Graph;

            if (graph.AxisXItem != GraphAxisItem.None)
            {
                this.GetGraphAxisValueRange(true, true, out axisMin, out axisMax);

                if (graph.AxisXItem == GraphAxisItem.Angle && !GraphChartArea.AxisX.ScaleView.IsZoomed)
                {
                    axisInterval = this.GetGraphAngleAxisInterval();
                }

                this.SetupGraphAxisInterval(GraphChartArea.AxisX, axisInterval, axisMin, axisMax);
            }
            if (graph.AxisYItem != GraphAxisItem.None)
            {
                this.GetGraphAxisValueRange(false, true, out axisMin, out axisMax);
                this.SetupGraphAxisInterval(GraphChartArea.AxisY, null, axisMin, axisMax);
            }
            if (graph.AxisY2Item != GraphAxisItem.None)
            {
                this.GetGraphAxisValueRange(false, false, out axisMin, out axisMax);
                this.SetupGraphAxisInterval(GraphChartArea.AxisY2, null, axisMin, axisMax);
            }
        }

        #endregion

    }
}
