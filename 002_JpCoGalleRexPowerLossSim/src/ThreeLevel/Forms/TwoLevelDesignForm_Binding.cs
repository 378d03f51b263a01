/*
 * Pushes simulation results and view state held by View onto this form's WinForms controls and
 * chart. BindSimulationResult first moves diode losses into the transistor results for united
 * modules. It then builds one tab per transistor and diode result, totals per-module losses by
 * module segment, and writes those totals into the two circuit controls and CircuitView. Finally
 * it resets the axis combo boxes and calls DrawGraph. DrawGraph sets the chart title, series, axes
 * and series visibility, then clears zoom and user ranges and runs axis setup again, so axis
 * bounds and tick intervals come from either valid user bounds or data-derived defaults. The
 * remaining Bind handlers each take a PropertyPath and either mirror a View flag onto a button's
 * Enabled state or refresh the chart.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties;
using Jp.Co.GalleRex.PowerLossSim.Utility;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    public partial class TwoLevelDesignForm : BaseForm
    {
        #region シミュレーション結果のバインディング

        /// <summary>
        /// Rebuilds every result display from View.SimulationResult. It mutates the result objects
        /// in place before showing them, so the tabs, the circuit totals and anything reading the
        /// results afterwards see the adjusted transistor and diode values.
        /// </summary>
        private void BindSimulationResult(PropertyPath path)
        {
            // With no result there is nothing to rebind, and the existing tabs and graph data are
            // left as they were.
            if (View.SimulationResult == null)
            {
                return;
            }

            bool isDiodeGraph = true;

            // Both tab controls are emptied before pages are added, so binding again does not
            // duplicate pages.
            _tabResultTransistor.TabPages.Clear();
            _tabResultDiode.TabPages.Clear();

            // Each graph data holder is reset before the new results are bound, so values from a
            // previous simulation are not mixed in.
            _graphDataAngle.Reset();
            _graphDataIo.Reset();
            _graphDataIo2.Reset();
            _graphDataFc.Reset();
            _graphDataRg.Reset();

            // These hold the floored per-device losses used for the module totals. They are
            // assigned only inside the block that follows the circuit creation.
            decimal module1T1;
            decimal module1D1;
            decimal module1T2;
            decimal module1D2;
            decimal module1T3;
            decimal module1D4;

            // 個別でドライブするとき
            for (int i = 0; i < View.SimulationResult.TransistorResults.Count; i++)
            {
                // Results alternate between the two module slots. For example, i = 0 gives k = 0,
                // which looks up module 1 and falls back to slot 0. i = 1 gives k = 1, which looks
                // up module 2 and falls back to module 1.
                int k = i % 2;

                // The lookup uses the module name and the Tch value from the circuit condition
                // control for the chosen slot.
                ModuleEntity module = AppEnvironments.ModuleData.FindModule(this._ucConditionCircuit.GetModuleName(k + 1), _ucConditionCircuit.GetModuleTchValue(k + 1));
                // 見つからなければもう一つのモジュールを選択
                if (module == null)
                {
                    module = AppEnvironments.ModuleData.FindModule(this._ucConditionCircuit.GetModuleName(k), _ucConditionCircuit.GetModuleTchValue(k));
                }

                // The module is stored on the result because the result tabs later read IsUnited
                // from it.
                View.SimulationResult.TransistorResults[i].Module = module;

                //CIBモジュール
                if (module.IsUnited && View.CircuitType != CircuitType.Chopper)
                {
                    // The branch depends on whether RthDiOriginalValue differs from 999. Only this
                    // branch treats the SBD DC loss separately from the rest of the diode DC loss.
                    if (module.BaseInfo.RthDiOriginalValue != 999)
                    {
                        // Example: diode Sw 2, Dc 5, SBDDc 1 and transistor P 20 become transistor
                        // P 19, DCSD 4 and Err 2, and diode P 1, Sw 0 and Dc 1. The diode keeps
                        // only its SBD DC loss.
                        decimal dioSw = View.SimulationResult.DiodeResults[i].SwValue;
                        decimal dioDc = View.SimulationResult.DiodeResults[i].DcValue - View.SimulationResult.DiodeResults[i].SBDDcValue;
                        View.SimulationResult.TransistorResults[i].PValue -= View.SimulationResult.DiodeResults[i].SBDDcValue;
                        View.SimulationResult.TransistorResults[i].DCSDValue = dioDc;
                        View.SimulationResult.TransistorResults[i].ErrValue = dioSw; //ERR値を一時的にdioSwに

                        View.SimulationResult.DiodeResults[i].PValue = View.SimulationResult.DiodeResults[i].SBDDcValue;
                        View.SimulationResult.DiodeResults[i].SwValue = decimal.Zero;
                        View.SimulationResult.DiodeResults[i].DcValue = View.SimulationResult.DiodeResults[i].SBDDcValue;

                    }
                    else
                    {
                        // In this branch the whole diode DC and switching loss is copied to the
                        // transistor. The transistor PValue and the diode PValue are left
                        // unchanged.
                        decimal dioSw = View.SimulationResult.DiodeResults[i].SwValue;
                        decimal dioDc = View.SimulationResult.DiodeResults[i].DcValue;
                        View.SimulationResult.TransistorResults[i].DCSDValue = dioDc;
                        View.SimulationResult.TransistorResults[i].ErrValue = dioSw; //ERR値を一時的にdioSwに
                        View.SimulationResult.DiodeResults[i].SwValue = decimal.Zero;
                        View.SimulationResult.DiodeResults[i].DcValue = decimal.Zero;
                    }
                }
            }

            // 2. 結果表示
            foreach (Models.TransistorSimulationResult result in View.SimulationResult.TransistorResults)
            {
                // One scrollable tab page is created per transistor result, titled with its Number
                // through a resource format string.
                TabPage tabpage = new TabPage();
                tabpage.Text = string.Format(Resources.DesignForm_tabpTransistorSimulationReuslt, result.Number);
                tabpage.AutoScroll = true;
                tabpage.UseVisualStyleBackColor = true;
                _tabResultTransistor.TabPages.Add(tabpage);

                TransistorSimulationResultCtrl ctrlTSR = new TransistorSimulationResultCtrl();
                ctrlTSR.Module = result.Module;
                ctrlTSR.Number = result.Number;
                ctrlTSR.Label = result.Number;
                ctrlTSR.Left = 10;
                ctrlTSR.Top = 10;
                // Transistor values are always formatted, even when zero. Diode values below are
                // shown as "-" when zero.
                ctrlTSR.PValue = PowerLossSimUtility.FormatResultValue(result.PValue);
                ctrlTSR.SwValue = PowerLossSimUtility.FormatResultValue(result.SwValue);
                ctrlTSR.DcValue = PowerLossSimUtility.FormatResultValue(result.DcValue);
                ctrlTSR.SwOnValue = PowerLossSimUtility.FormatResultValue(result.SwOnValue);
                ctrlTSR.SwOffValue = PowerLossSimUtility.FormatResultValue(result.SwOffValue);
                // DCSD and Err are shown only for united modules, matching the fields that the
                // first loop can fill in.
                if (ctrlTSR.Module.IsUnited)
                {
                    ctrlTSR.DCSDValue = PowerLossSimUtility.FormatResultValue(result.DCSDValue);
                    ctrlTSR.ErrValue = PowerLossSimUtility.FormatResultValue(result.ErrValue);
                }

                // Ts is taken directly from the condition view and is not formatted.
                ctrlTSR.TsValue = View.ConditionView.TsValue;

                ctrlTSR.TcValue = PowerLossSimUtility.FormatResultValue(result.TcValue);
                // The value is overwritten on each pass, so after the loop it holds the Tc of the
                // last transistor result.
                View.ConditionView.TcValueForCsv = result.TcValue.ToString();

                ctrlTSR.TjCAveValue = PowerLossSimUtility.FormatResultValue(result.TjCAveValue);
                ctrlTSR.TjAveValue = PowerLossSimUtility.FormatResultValue(result.TjAveValue);

                ctrlTSR.TjCMaxValue = PowerLossSimUtility.FormatResultValue(result.TjCMaxValue);
                ctrlTSR.TjMaxValue = PowerLossSimUtility.FormatResultValue(result.TjMaxValue);

                tabpage.Controls.Add(ctrlTSR);
               
            }

            // Builds one tab per diode result in the same way as the transistor tabs, replacing
            // zero values with "-".
            foreach (Models.DiodeSimulationResult result in View.SimulationResult.DiodeResults)
            {
                TabPage tabpage = new TabPage();
                tabpage.Text = string.Format(Resources.DesignForm_tabpDiodeSimulationReuslt, result.Number);
                tabpage.AutoScroll = true;
                tabpage.UseVisualStyleBackColor = true;
                // isDiodeGraph is initialised to true and is only ever set to true, so each diode
                // tab page is added.
                if (isDiodeGraph)
                {
                    this._tabResultDiode.TabPages.Add(tabpage);
                }

                DiodeSimulationResultCtrl ctrlDSR = new DiodeSimulationResultCtrl();
                ctrlDSR.Number = result.Number;
                ctrlDSR.Label = result.Number;
                ctrlDSR.Left = 10;
                ctrlDSR.Top = 10;
                ctrlDSR.PValue = result.PValue != decimal.Zero ? PowerLossSimUtility.FormatResultValue(result.PValue) : "-";
                ctrlDSR.SwValue = result.SwValue != decimal.Zero ? PowerLossSimUtility.FormatResultValue(result.SwValue) : "-";
                ctrlDSR.DcValue = result.DcValue != decimal.Zero ? PowerLossSimUtility.FormatResultValue(result.DcValue) : "-";

                ctrlDSR.TjCAveValue = result.TjCAveValue != decimal.Zero ? PowerLossSimUtility.FormatResultValue(result.TjCAveValue) : "-";
                ctrlDSR.TjAveValue = result.TjAveValue != decimal.Zero ? PowerLossSimUtility.FormatResultValue(result.TjAveValue) : "-";

                ctrlDSR.TjCMaxValue = result.TjCMaxValue != decimal.Zero ? PowerLossSimUtility.FormatResultValue(result.TjCMaxValue) : "-";
                ctrlDSR.TjMaxValue = result.TjMaxValue != decimal.Zero ? PowerLossSimUtility.FormatResultValue(result.TjMaxValue) : "-";

                tabpage.Controls.Add(ctrlDSR);

                if (!isDiodeGraph)
                {
                    isDiodeGraph = true;
                }
            }

            UpdateResultNotRecommendedAlert();

            // 回路図を生成
            View.CreateCircuit();

            {
                // Device results are matched by Number, and their PValues go through
                // FloorResultValue before they are summed below. T3 and D4 are read only for
                // MotorLock modulation; otherwise they count as 0.
                decimal module1T1PValue = PowerLossSimUtility.FloorResultValue(View.SimulationResult.TransistorResults.FirstOrDefault(item => item.Number == 1).PValue);
                decimal module1D1PValue = PowerLossSimUtility.FloorResultValue(View.SimulationResult.DiodeResults.FirstOrDefault(item => item.Number == 1).PValue);
                decimal module1T2PValue = PowerLossSimUtility.FloorResultValue(View.SimulationResult.TransistorResults.FirstOrDefault(item => item.Number == 2).PValue);
                decimal module1D2PValue = PowerLossSimUtility.FloorResultValue(View.SimulationResult.DiodeResults.FirstOrDefault(item => item.Number == 2).PValue);
                decimal module1T3PValue = ModulationType != PowerLossSim.ModulationType.MotorLock ? 0.0M : PowerLossSimUtility.FloorResultValue(View.SimulationResult.TransistorResults.FirstOrDefault(item => item.Number == 3).PValue);
                decimal module1D4PValue = ModulationType != PowerLossSim.ModulationType.MotorLock ? 0.0M : PowerLossSimUtility.FloorResultValue(View.SimulationResult.DiodeResults.FirstOrDefault(item => item.Number == 4).PValue);

                module1T1 = module1T1PValue;
                module1D1 = module1D1PValue;
                module1T2 = module1T2PValue;
                module1D2 = module1D2PValue;
                module1T3 = module1T3PValue;
                module1D4 = module1D4PValue;
            }
            
            // Module 1 is looked up again from the CircuitView name and Tch value, and its Segment
            // decides how device losses scale to a whole-module total.
            ModuleEntity module1 = AppEnvironments.ModuleData.FindModule(View.CircuitView.Module1Name, View.CircuitView.Module1TchValue);
            ModuleEntity module2 = AppEnvironments.ModuleData.FindModule(View.CircuitView.Module2Name, View.CircuitView.Module2TchValue);

            // Every total starts at 0, so any total that a segment case does not set is shown as
            // 0.
            decimal pValue1 = 0.0M;
            decimal pValue2_6IN1 = 0.0M;
            decimal pValue2 = 0.0M;

            decimal pValue1_1In1 = 0.0M;
            decimal pValueBoth_1In1 = 0.0M;
            decimal pValue_7In1 = 0.0M;
            decimal pValueBoth_2In1 = 0.0M;
            decimal pValueBoth_4In1 = 0.0M;

            // The multipliers follow the segment: 1, 2, 4, or 6 for a single device pair, and 1, 2
            // or 3 for the T1+D1+T2+D2 group. Example for SixInOne with T1 3, D1 1, T2 2 and D2 1:
            // pValue1 = (3+1)*6 = 24 and pValueBoth_4In1 = 7*3 = 21.
            switch (module1.Segment)
            {
                case ModuleSegment.OneInOne:
                    pValue1 = module1T1 + module1D1;
                    pValueBoth_4In1 = module1T1 + module1D1;
                    pValue_7In1 = module1T2 + module1D2;
                    pValue1_1In1 = module1T1 + module1D1;
                    pValueBoth_1In1 = module1T1;
                    pValue2 = module1D2;
                    pValueBoth_2In1 = module1T1 + module1D1;
                    pValue2_6IN1 = module1T2 + module1D2;
                    break;
                // A diode-only module sets only pValueBoth_1In1, from D2, so every other total
                // stays 0.
                case ModuleSegment.OneInOneDiode:
                    pValueBoth_1In1 = module1D2;
                    break;
                case ModuleSegment.TwoInOne:
                    pValue1 = (module1T1 + module1D1) * 2;
                    pValueBoth_4In1 = module1T1 + module1D1 + module1T2 + module1D2;
                    pValue1_1In1 = (module1T1 + module1D1) * 2;
                    pValueBoth_1In1 = module1T1 + module1D2;
                    pValueBoth_2In1 = module1T1 + module1D1 + module1T2 + module1D2;
                    break;
                case ModuleSegment.FourInOne:
                case ModuleSegment.FourInOneWithOneChopper:
                case ModuleSegment.FourInOneWithTwoChopper:
                    pValue1 = (module1T1 + module1D1) * 4;
                    pValueBoth_4In1 = (module1T1 + module1D1 + module1T2 + module1D2) * 2;
                    pValue1_1In1 = (module1T1 + module1D1) * 4;
                    pValueBoth_1In1 = module1T1 + module1D2;
                    pValueBoth_2In1 = (module1T1 + module1D1 + module1T2 + module1D2) * 2;
                    break;

                case ModuleSegment.SixInOne:
                case ModuleSegment.SevenInOne:
                case ModuleSegment.CIB:
                    pValue1 = (module1T1 + module1D1) * 6;
                    pValueBoth_4In1 = (module1T1 + module1D1 + module1T2 + module1D2) * 3;
                    pValue1_1In1 = (module1T1 + module1D1) * 6;
                    // Under MotorLock, the T3 and D4 losses are added twice on top of T1 + D2.
                    pValueBoth_1In1 = ModulationType != PowerLossSim.ModulationType.MotorLock ? module1T1 + module1D2 : module1T1 + module1D2 + (module1T3 + module1D4) * 2;
                    pValueBoth_2In1 = (module1T1 + module1D1 + module1T2 + module1D2) * 3;
                    break;
                // Segments not listed above use the same single-device sums as OneInOne.
                default:
                    pValue1 = module1T1 + module1D1;
                    pValueBoth_4In1 = module1T1 + module1D1;
                    pValue_7In1 = module1T2 + module1D2;
                    pValue1_1In1 = module1T1 + module1D1;
                    pValueBoth_1In1 = module1T1;
                    pValue2 = module1D2;
                    pValueBoth_2In1 = module1T1 + module1D1;
                    pValue2_6IN1 = module1T2 + module1D2;
                    break;
            }

            // CircuitView values are cleared first, so a circuit type not handled below, or an
            // empty Module2Name, leaves them empty instead of stale.
            View.CircuitView.Module1PValue = "";
            View.CircuitView.Module2PValue = "";
            // Each case casts both the result and graph circuit controls to the circuit-specific
            // type and gives them the same strings. CircuitView's module 2 value is written only
            // when a second module name is set.
            switch (View.CircuitType)
            {
                case CircuitType.Sinusoidal:
                    SinusoidalCircuitCtrl circuitSiCtrl = (SinusoidalCircuitCtrl)_ucResultCircuit;
                    SinusoidalCircuitCtrl circuitSiGraphCtrl = (SinusoidalCircuitCtrl)_ucGraphCircuit;

                    // TwoPhase2 shows the paired total for module 1 and the second-pair total for
                    // module 2. Other modulations show pValue1 for both modules.
                    if (View.ModulationType == PowerLossSim.ModulationType.TwoPhase2)
                    {
                        circuitSiCtrl.Module1PValue = pValueBoth_2In1.ToString();
                        circuitSiGraphCtrl.Module1PValue = pValueBoth_2In1.ToString();
                        circuitSiCtrl.Module2PValue = pValue2_6IN1.ToString();
                        circuitSiGraphCtrl.Module2PValue = pValue2_6IN1.ToString();

                        View.CircuitView.Module1PValue = pValueBoth_2In1.ToString();
                        if (View.CircuitView.Module2Name != "")
                        {
                            View.CircuitView.Module2PValue = pValue2_6IN1.ToString();
                        }
                    }
                    else
                    {
                        circuitSiCtrl.Module1PValue = pValue1.ToString();
                        circuitSiGraphCtrl.Module1PValue = pValue1.ToString();
                        circuitSiCtrl.Module2PValue = pValue1.ToString();
                        circuitSiGraphCtrl.Module2PValue = pValue1.ToString();

                        View.CircuitView.Module1PValue = pValue1.ToString();
                        if (View.CircuitView.Module2Name != "")
                        {
                            View.CircuitView.Module2PValue = pValue1.ToString();
                        }
                    }

                    break;

                case CircuitType.SixSteps:
                    SixStepsCircuitCtrl circuitSsCtrl = (SixStepsCircuitCtrl)_ucResultCircuit;
                    SixStepsCircuitCtrl circuitSsGraphCtrl = (SixStepsCircuitCtrl)_ucGraphCircuit;
                    // HighSideChopping splits the losses between the two modules. Other
                    // modulations show the same total for both.
                    if (View.ModulationType == PowerLossSim.ModulationType.HighSideChopping)
                    {
                        circuitSsCtrl.Module1PValue = pValueBoth_4In1.ToString();
                        circuitSsGraphCtrl.Module1PValue = pValueBoth_4In1.ToString();
                        circuitSsCtrl.Module2PValue = pValue_7In1.ToString();
                        circuitSsGraphCtrl.Module2PValue = pValue_7In1.ToString();

                        View.CircuitView.Module1PValue = pValueBoth_4In1.ToString();
                        if (View.CircuitView.Module2Name != "")
                        {
                            View.CircuitView.Module2PValue = pValue_7In1.ToString();
                        }
                    }
                    else
                    {
                        circuitSsCtrl.Module1PValue = pValue1_1In1.ToString();
                        circuitSsGraphCtrl.Module1PValue = pValue1_1In1.ToString();
                        circuitSsCtrl.Module2PValue = pValue1_1In1.ToString();
                        circuitSsGraphCtrl.Module2PValue = pValue1_1In1.ToString();

                        View.CircuitView.Module1PValue = pValue1_1In1.ToString();
                        if (View.CircuitView.Module2Name != "")
                        {
                            View.CircuitView.Module2PValue = pValue1_1In1.ToString();
                        }
                    }

                    break;

                case CircuitType.Chopper:
                    // The Chopper circuit uses a different control type under MotorLock, but both
                    // variants show the same two totals.
                    if (View.ModulationType != PowerLossSim.ModulationType.MotorLock)
                    {
                        ChopperCircuitCtrl circuitChCtrl = (ChopperCircuitCtrl)_ucResultCircuit;
                        ChopperCircuitCtrl circuitChGraphCtrl = (ChopperCircuitCtrl)_ucGraphCircuit;

                        circuitChCtrl.Module1PValue = pValueBoth_1In1.ToString();
                        circuitChGraphCtrl.Module1PValue = pValueBoth_1In1.ToString();
                        circuitChCtrl.Module2PValue = pValue2.ToString();
                        circuitChGraphCtrl.Module2PValue = pValue2.ToString();

                        View.CircuitView.Module1PValue = pValueBoth_1In1.ToString();
                        if (View.CircuitView.Module2Name != "")
                        {
                            View.CircuitView.Module2PValue = pValue2.ToString();
                        }
                    }
                    else
                    {
                        MotorLockCircuitCtrl circuitMlCtrl = (MotorLockCircuitCtrl)_ucResultCircuit;
                        MotorLockCircuitCtrl circuitMlGraphCtrl = (MotorLockCircuitCtrl)_ucGraphCircuit;

                        circuitMlCtrl.Module1PValue = pValueBoth_1In1.ToString();
                        circuitMlGraphCtrl.Module1PValue = pValueBoth_1In1.ToString();
                        circuitMlCtrl.Module2PValue = pValue2.ToString();
                        circuitMlGraphCtrl.Module2PValue = pValue2.ToString();

                        View.CircuitView.Module1PValue = pValueBoth_1In1.ToString();
                        if (View.CircuitView.Module2Name != "")
                        {
                            View.CircuitView.Module2PValue = pValue2.ToString();
                        }
                    }

                    break;
            }

            // 4. グラフを描画
            _cboGraphXAxisItem.SelectedIndex = 0;
            // All three axis selectors go back to their first item before the graph is redrawn
            // from the new results.
            _cboGraphYAxisItem.SelectedIndex = 0;
            _cboGraphY2AxisItem.SelectedIndex = 0;
            DrawGraph();
        }

        #endregion シミュレーション結果のバインディング

        #region グラフのバインディング

        /// <summary>
        /// Only toggles which chart series are visible after the selected devices change; axes and
        /// zoom are left as they are.
        /// </summary>
        private void BindGraphDevices(PropertyPath path)
        {
            UpdateGraphSeriesEnabled();
        }

        /// <summary>
        /// Redraws the whole chart, which also drops any zoom and user-entered axis ranges.
        /// </summary>
        private void BindGraphCurrentPut(PropertyPath path)
        {
            DrawGraph();
        }

        #endregion グラフのバインディング

        #region 操作ボタンのバインディング

        /// <summary>
        /// The save button's Enabled state mirrors View.CanSave.
        /// </summary>
        private void BindCanSave(PropertyPath path)
        {
            if (View.CanSave)
            {
                _btnSaveDesign.Enabled = true;
            }
            else
            {
                _btnSaveDesign.Enabled = false;
            }
        }

        /// <summary>
        /// The accept-circuit button's Enabled state mirrors View.CanAcceptCircuit.
        /// </summary>
        private void BindCanAcceptCircuit(PropertyPath path)
        {
            if (View.CanAcceptCircuit)
            {
                _btnAcceptCircuit.Enabled = true;
            }
            else
            {
                _btnAcceptCircuit.Enabled = false;
            }
        }

        /// <summary>
        /// The simulate button's Enabled state mirrors View.CanSimulate.
        /// </summary>
        private void BindCanSimulate(PropertyPath path)
        {
            if (View.CanSimulate)
            {
                _btnSimulate.Enabled = true;
            }
            else
            {
                _btnSimulate.Enabled = false;
            }
        }

        #endregion 操作ボタンのバインディング

        #region グラフの描画

        /// <summary>
        /// The order matters: axes are set up once here, and ResetGraphZoomAndRange sets them up
        /// again after clearing the user ranges, so the final axes always use the default ranges.
        /// </summary>
        private void DrawGraph()
        {
            SetupGraphTitle();
            SetupGraphSeries();
            SetupGraphAxes();
            UpdateGraphSeriesEnabled();
            ResetGraphZoomAndRange();
        }

        /// <summary>
        /// Builds a two-line chart title: the module names, then "Y, Y2 - X". For example "A,
        /// B\nIo, Tj - Fc". Module 2 is added only when it is set and differs from module 1. The Y2
        /// part is left out when Y2 is None.
        /// </summary>
        private void SetupGraphTitle()
        {
            if (!View.Graph.Available)
            {
                return;
            }

            GraphEntity graph = View.Graph;

            // チャート タイトル文字列
            // "モジュール型番 1, モジュール型番 2\n縦軸項目, 第 2 縦軸項目 - 横軸項目"
            string moduleNames = View.CircuitView.Module1Name;
            if (View.CircuitView.Module2Name != "" && View.CircuitView.Module1Name != View.CircuitView.Module2Name)
            {
                moduleNames += ", " + View.CircuitView.Module2Name;
            }

            GraphAxisItemEntity axisX = (GraphAxisItemEntity)_cboGraphXAxisItem.SelectedItem;
            GraphAxisItemEntity axisY = (GraphAxisItemEntity)_cboGraphYAxisItem.SelectedItem;
            GraphAxisItemEntity axisY2 = (GraphAxisItemEntity)_cboGraphY2AxisItem.SelectedItem;
            string axisY2Name = axisY2 != null && axisY2.AxisItem != GraphAxisItem.None ? ", " + axisY2.Name : string.Empty;
            // The composed name is also stored on the graph entity, not only shown in the title.
            graph.Name = axisY.Name + axisY2Name + " - " + axisX.Name;
            _chtGraph.Titles[0].Text = moduleNames + "\n" + graph.Name;
        }

        private void UpdateGraphSeriesEnabled()
        {
            foreach (Series series in _chtGraph.Series)
            {
                // A series with no Tag is always shown. A tagged series is shown only when some
                // selected graph device has a Name equal to its Tag.
                series.Enabled = series.Tag == null || View.GraphDevices.Any(item => item.Name == (string)series.Tag);
            }
        }

        private void UpdateGraphAxisRangeEnabled()
        {
            // Manual range inputs are enabled only while no axis is zoomed. The Y2 inputs also
            // require a Y2 item to be selected.
            bool enabled = !GraphChartArea.AxisX.ScaleView.IsZoomed && !GraphChartArea.AxisY.ScaleView.IsZoomed && !GraphChartArea.AxisY2.ScaleView.IsZoomed;
            bool axisY2Enabled = View.Graph.AxisY2Item != GraphAxisItem.None;

            _lblGraphAxisXMinRange.Enabled = enabled;
            _txtGraphAxisXMinRange.Enabled = enabled;
            _lblGraphAxisXMaxRange.Enabled = enabled;
            _txtGraphAxisXMaxRange.Enabled = enabled;
            _lblGraphAxisYMinRange.Enabled = enabled;
            _txtGraphAxisYMinRange.Enabled = enabled;
            _lblGraphAxisYMaxRange.Enabled = enabled;
            _txtGraphAxisYMaxRange.Enabled = enabled;
            _lblGraphAxisY2MinRange.Enabled = enabled & axisY2Enabled;
            _txtGraphAxisY2MinRange.Enabled = enabled & axisY2Enabled;
            _lblGraphAxisY2MaxRange.Enabled = enabled & axisY2Enabled;
            _txtGraphAxisY2MaxRange.Enabled = enabled & axisY2Enabled;
        }

        // ズームのリセット、min/max 範囲をクリアしてグラフを描画
        private void ResetGraphZoomAndRange()
        {
            // NaN positions remove the chart cursors. ZoomReset undoes one zoom step per call, so
            // each loop repeats until the axis is fully unzoomed.
            GraphChartArea.CursorX.Position = double.NaN;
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
            // This runs after the zoom is cleared, so the range inputs become enabled again.
            UpdateGraphAxisRangeEnabled();
            GraphAxisXMinRange = null;
            GraphAxisXMaxRange = null;
            GraphAxisYMinRange = null;
            GraphAxisYMaxRange = null;
            GraphAxisY2MinRange = null;
            GraphAxisY2MaxRange = null;

            // Axis setup runs again with the user ranges now null, so defaults and auto-scaling
            // apply.
            SetupGraphAxes();
        }

        /// <summary>
        /// Titles, ranges and intervals are set in that order, because the interval step reads the
        /// axis Minimum and Maximum set by the range step.
        /// </summary>
        private void SetupGraphAxes()
        {
            SetupGraphAxesTitle();
            SetupGraphAxesRange();
            SetupGraphAxesInterval();
        }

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
        /// An Io axis on a sinusoidal circuit is retitled to match the user's chosen unit:
        /// "Io(Apeak)" when the unit is "Apeak", and "Io(Arms)" otherwise.
        /// </summary>
        private void SetupGraphAxisTitle(Axis axis, GraphAxisItem axisItem)
        {
            // 軸のタイトルを設定
            axis.Title = ResourceUtility.GetGraphAxisName(axisItem);

            // 正弦波のときは、振幅電流の軸タイトルの表記をユーザーに合わせる
            if (axisItem == GraphAxisItem.Io && View.CircuitType == CircuitType.Sinusoidal)
            {
                axis.Title = View.ConditionView.IoValueUnit == "Apeak" ? "Io(Apeak)" : "Io(Arms)";
            }
        }

        /// <summary>
        /// Works out the default bounds for each selected axis and passes them, together with any
        /// user-entered bounds, to SetupGraphAxisRange.
        /// </summary>
        private void SetupGraphAxesRange()
        {
            if (!View.Graph.Available)
            {
                return;
            }

            GraphEntity graph = View.Graph;
           
            if (graph.AxisXItem != GraphAxisItem.None)
            {
                double? defaultMin = null;
                double? defaultMax = null;
                double? userMin = GraphAxisXMinRange;
                double? userMax = GraphAxisXMaxRange;

                switch (graph.AxisXItem)
                {
                    case GraphAxisItem.Angle:
                        // グラフ角度軸は 0~360 度を想定して目盛り間隔の最適化を行う
                        double angleAxisInterval = GetGraphAngleAxisInterval();
                        // For the angle axis, the user minimum is snapped down to a multiple of
                        // the tick interval. Example: a user range of 100 to 250 has width 150,
                        // which gives interval 30, so the minimum becomes 90.
                        userMin = CorrectGraphAngleAxisMinRange(userMin, angleAxisInterval);
                        break;

                    case GraphAxisItem.Fc:
                        // 最大定格電流 vs. キャリア周波数のグラフでは、軸の最大値をキャリア周波数から算出
                        if (graph.AxisYItem == GraphAxisItem.CurrentMax)
                        {
                            // The Fc value is parsed from the condition text and scaled by
                            // GraphFcValueMaxRangeScale to give the X maximum.
                            defaultMax = ConvertUtility.ParseAsDouble(View.ConditionView.FcValue) * GraphFcValueMaxRangeScale;
                        }
                        break;
                }

                // 横軸の最小値は 0
                defaultMin = 0;

                // defaultMin is set to 0 for every X item before this call, so the X minimum falls
                // back to 0 whenever user bounds are not used.
                SetupGraphAxisRange(GraphChartArea.AxisX, userMin, userMax, defaultMin, defaultMax);
            }
            if (graph.AxisYItem != GraphAxisItem.None)
            {
                double? defaultMin = null;
                double? defaultMax = null;
                double? userMin = GraphAxisYMinRange;
                double? userMax = GraphAxisYMaxRange;

                // 平均温度グラフのみ、最小値を [最小値 - 10] に設定
                if (graph.AxisYItem == GraphAxisItem.TemperatureAverage)
                {
                    double valueMin;
                    double valueMax;
                    GetGraphAxisValueRange(false, true, out valueMin, out valueMax);
                    // For the average temperature, the default Y minimum starts 10 below the
                    // smallest plotted value and is then passed through MathUtility.Floor. For
                    // example, a data minimum of 47 passes 37.
                    defaultMin = MathUtility.Floor(valueMin - 10, -1);
                }
                SetupGraphAxisRange(GraphChartArea.AxisY, userMin, userMax, defaultMin, defaultMax);
            }
            if (graph.AxisY2Item != GraphAxisItem.None)
            {
                double? defaultMin = null;
                double? defaultMax = null;
                double? userMin = GraphAxisY2MinRange;
                double? userMax = GraphAxisY2MaxRange;

                SetupGraphAxisRange(GraphChartArea.AxisY2, userMin, userMax, defaultMin, defaultMax);
            }
        }

        /// <summary>
        /// グラフの 1 つの軸の表示レンジを指定された最小値と最大値から算出して設定します。
        /// </summary>
        /// <param name="axis">設定対象のグラフ軸。</param>
        /// <param name="userMin">軸の最小値としてユーザーが指定した値。</param>
        /// <param name="userMax">軸の最大値としてユーザーが指定した値。</param>
        /// <param name="defaultMin">軸の最小値として初期化した最小値。</param>
        /// <param name="defaultMax">軸の最大値として初期化した最大値。</param>
        private void SetupGraphAxisRange(Axis axis, double? userMin, double? userMax, double? defaultMin, double? defaultMax)
        {
            // ユーザーが軸の範囲（グラフの表示レンジ）を入力した場合は
            // ユーザーが入力した範囲下値と上限値を、軸の最小値と最大値に設定
            if (userMin.HasValue && userMax.HasValue && userMin < userMax)
            {
                // User bounds are applied only as a valid pair. A missing value or min ≥ max (for
                // example 5 and 5) falls back to both defaults.
                axis.Minimum = userMin.Value;
                axis.Maximum = userMax.Value;
            }
            // ユーザーが軸の範囲（グラフの表示レンジ）を入力していない場合は
            // 関連するプロパティの値から算出した範囲上下限値を、軸の最小値と最大値に設定
            else
            {
                // A missing default becomes NaN, which makes the chart choose that bound
                // automatically.
                axis.Minimum = defaultMin.HasValue ? defaultMin.Value : double.NaN;
                axis.Maximum = defaultMax.HasValue ? defaultMax.Value : double.NaN;
            }
        }

        /// <summary>
        /// Sets the tick interval for each selected axis from its data range.
        /// GetGraphAxisValueRange is called with a different flag pair for X, Y and Y2.
        /// </summary>
        private void SetupGraphAxesInterval()
        {
            if (!View.Graph.Available)
            {
                return;
            }

            double min;
            double max;
            double? interval = null;

            GraphEntity graph = View.Graph;
            if (graph.AxisXItem != GraphAxisItem.None)
            {
                GetGraphAxisValueRange(true, true, out min, out max);

                // グラフ角度軸は 0～360 度を想定して目盛り間隔の最適化を行う
                if (graph.AxisXItem == GraphAxisItem.Angle && !GraphChartArea.AxisX.ScaleView.IsZoomed)
                {
                    // An explicit angle interval is used only when X is not zoomed. Once zoomed,
                    // the interval is recomputed from the visible range.
                    interval = GetGraphAngleAxisInterval();
                }

                SetupGraphAxisInterval(GraphChartArea.AxisX, interval, min, max);
            }
            if (graph.AxisYItem != GraphAxisItem.None)
            {
                GetGraphAxisValueRange(false, true, out min, out max);

                SetupGraphAxisInterval(GraphChartArea.AxisY, null, min, max);
            }
            if (graph.AxisY2Item != GraphAxisItem.None)
            {
                GetGraphAxisValueRange(false, false, out min, out max);

                SetupGraphAxisInterval(GraphChartArea.AxisY2, null, min, max);
            }
        }

        /// <summary>
        /// グラフの 1 つの軸の目盛りの間隔を指定された値から算出して設定します。
        /// </summary>
        /// <param name="axis">設定対象のグラフ軸。</param>
        /// <param name="interval">軸の目盛り間隔。null のときは valueMinRange と valueMaxRange から最適な値を算出。</param>
        /// <param name="valueMinRange">軸の最小値。interval が null のときのみ使用。</param>
        /// <param name="valueMaxRange">軸の最大値。interval が null のときのみ使用。</param>
        private void SetupGraphAxisInterval(Axis axis, double? interval, double? valueMinRange, double? valueMaxRange)
        {
            // Throws ArgumentException when there is neither an explicit interval nor a complete
            // min/max pair to compute one from.
            if (!interval.HasValue && !(valueMinRange.HasValue && valueMaxRange.HasValue))
            {
                throw new ArgumentException("interval と valueMinRange/valueMaxRange の両方が null です。");
            }

            if (interval.HasValue)
            {
                axis.Interval = interval.Value;
            }
            // 目盛りの間隔設定時の最大値範囲・最小値範囲の取得順序は以下のとおり
            // 1, ズームの状態
            // 2, 軸の表示レンジ
            // 3, 振幅電流に応じて初期表示されるグラフの範囲
            else
            {
                // When the axis is neither zoomed nor given a fixed bound, the range is widened to
                // include 0. For example, data from 20 to 80 gives a range of 0 to 80, and data
                // from -30 to -5 gives -30 to 0.
                double minRange = axis.ScaleView.IsZoomed ? axis.ScaleView.ViewMinimum :
                    !double.IsNaN(axis.Minimum) ? axis.Minimum :
                    valueMinRange.Value <= 0 ? valueMinRange.Value : 0;

                double maxRange = axis.ScaleView.IsZoomed ? axis.ScaleView.ViewMaximum :
                    !double.IsNaN(axis.Maximum) ? axis.Maximum :
                    0 <= valueMaxRange.Value ? valueMaxRange.Value : 0;

                axis.Interval = CalcGraphAxisInterval(minRange, maxRange);
            }
        }

        /// <summary>
        /// グラフの 1 つの軸の目盛り間隔を、指定された最小値と最大値から算出します。
        /// </summary>
        /// <param name="minRange">グラフ軸の最小値。</param>
        /// <param name="maxRange">グラフ軸の最大値。</param>
        /// <returns>グラフ軸の表示目盛り間隔。</returns>
        private double CalcGraphAxisInterval(double minRange, double maxRange)
        {
            // minRange が maxRange より大きい場合
            if (maxRange < minRange)
            {
                // Throws ArgumentOutOfRangeException when maxRange is below minRange.
                throw new ArgumentOutOfRangeException("minRange", minRange, "maxRange より大きい値です。");
            }

            double rangeWidth = maxRange - minRange;

            // レンジの幅が 0 の時は目盛り間隔に 0 を返す
            if (rangeWidth == 0)
            {
                // A zero-width range returns an interval of 0.
                return 0;
            }

            // min～max の間に最小目盛り数の目盛りを入れる場合の目盛り間の長さを算出
            double intervalAtLeast = rangeWidth / GraphMinTickMarkCount;

            // 目盛り間隔の最大桁を求める
            int maxDigitPos = MathUtility.GetMaxDigitPosition(intervalAtLeast);

            // 最大桁が 1 以上の時は 10^(maxDigitPos - 1) に、それ以外の時は 10^maxDigitPos に補正
            double interval = maxDigitPos < 1 ? Math.Pow(10, maxDigitPos) : Math.Pow(10, maxDigitPos - 1);

            // 補正後の目盛り間隔の 5 倍が最小の目盛り間隔以下の場合は 5 倍にする
            if (interval * 5 <= intervalAtLeast)
            {
                interval *= 5;
            }

            return interval;
        }

        /// <summary>
        /// グラフ角度軸の目盛り間隔を度数に従って最適化します。
        /// </summary>
        /// <returns>グラフ角度軸の目盛り間隔。</returns>
        private double GetGraphAngleAxisInterval()
        {
            // 軸の表示レンジが指定されていない場合は 90 度間隔
            if (GraphAxisXMinRange == null || GraphAxisXMaxRange == null)
            {
                return 90;
            }

            if (GraphAxisXMaxRange <= GraphAxisXMinRange)
            {
                return 90;
            }

            // 度数の値で考えた軸の表示レンジの幅を算出
            double rangeWidth = (GraphAxisXMaxRange.Value - GraphAxisXMinRange.Value);

            // 180 度より(表示レンジ ≧ 180)なら、多めに目盛り間隔は 90 度
            // 180 度より(表示レンジ < 180)なら、少なめに目盛り間隔は 30 度
            return 180 <= rangeWidth ? 90 : 30;
        }

        /// <summary>
        /// グラフ角度軸の 軸の表示レンジの最小値を度数に従って最適化します。
        /// </summary>
        /// <param name="userMinRange">角度軸の表示レンジの最小値。</param>
        /// <param name="interval">グラフ角度軸の目盛り間隔。</param>
        /// <returns>最適化されたグラフ角度軸の表示レンジの最小値。</returns>
        private double? CorrectGraphAngleAxisMinRange(double? userMinRange, double interval)
        {
            // A null minimum is returned as is, so the axis keeps its default. Otherwise
            // Math.Floor rounds toward negative infinity, so -10 with interval 30 becomes -30.
            if (!userMinRange.HasValue)
            {
                return userMinRange;
            }

            return Math.Floor(userMinRange.Value / interval) * interval;
        }

        #endregion グラフの描画
    }
}
