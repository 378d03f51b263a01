/*
 * Checks the three-level design settings and simulation results against limits taken from the
 * circuit, and shows warnings for any value out of range. The checks build a circuit and a
 * condition from View, add one line per violation to a single warning box, and mark the offending
 * field on both the result and graph condition controls. The same limits drive the result alert
 * flag and the chart overlay. On each chart PrePaint, SetupGraphHatch works out the limit values
 * for the current axes and DrawHatch turns them into positioned chart titles 1–4. After that, the
 * axis bounds are copied into the range text boxes and title 5 is placed below the legend. A
 * static counter throttles the mouse-move tooltip that shows the cursor's (x, y) position.
 */
namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using Jp.Co.GalleRex.PowerLossSim.Forms;
    using Jp.Co.GalleRex.PowerLossSim.Models;
    /// <summary>
    /// 三相３レベル試験設計画面
    /// </summary>
    public partial class ThreeLevelDesignForm : BaseForm
    {
        // Add by V1.8.0 start
        /// <summary>
        /// パワー計を算出します。
        /// </summary>
        /// <param name="circuit">想定回路</param>
        /// <param name="elementNumber">素子番号</param>
        /// <returns>パワー計値</returns>
        private decimal CalcPValueTotal(CircuitEntity circuit, int elementNumber)
        {
            // The element's group members decide which results are summed. Each member number
            // contributes at most one transistor result and one diode result.
            var memberNumbers = circuit.GetElementGroupMemberNumbers(elementNumber);

            decimal pTotal = 0m;
            // Each P value is floored before it is added, so the total is a sum of floored values
            // rather than a floored sum. A member with no matching transistor or diode result adds
            // nothing, and an empty group returns 0.
            foreach (var number in memberNumbers)
            {
                var tr = View.SimulationResult.TransistorResults.FirstOrDefault((item) => item.Number == number);
                if (tr != null)
                {
                    pTotal += PowerLossSimUtility.FloorResultValue(tr.PValue);
                }

                var di = View.SimulationResult.DiodeResults.FirstOrDefault((item) => item.Number == number);
                if (di != null)
                {
                    pTotal += PowerLossSimUtility.FloorResultValue(di.PValue);
                }
            }

            return pTotal;
        }

        /// <summary>
        /// 設定値の範囲値オーバーをチェックし、メッセージボックスを表示します。
        /// </summary>
        private void ShowConditionRangeOverMessage()
        {
            // モジュール未選択の場合は何もしない
            var circuit = View.CreateCircuit();
            // Limits come from the circuit and values from the condition, so both are needed. If
            // either is null, the method returns without a message and without marking any field.
            if (circuit == null)
            {
                return;
            }

            // 設定値が未確定の場合は何もしない
            var condition = View.CreateCondition();
            if (condition == null)
            {
                return;
            }

            // アプリケーション
            var appName = AppEnvironments.AppTitle;
            // 範囲オーバーメッセージ
            var message = string.Empty;

            // Vcc
            if (!condition.IsVccValueInLowerRange(circuit))
            {
                // A lower-limit failure uses message W0004 and an upper-limit failure uses W0016.
                // Each line ends in "\n" so that every violation stacks into the one box shown at
                // the end.
                var lowerRange = circuit.GetVccValueLowerRange();
                message += ResourceUtility.GetMessageFormat(
                                "W0004",
                                Properties.Resources.ConditionCtrl_lblVccValue,
                                lowerRange,
                                Properties.Resources.Unit_Volt) + "\n";
                // The Vcc field is flagged on both the result tab and the graph tab, so the two
                // views stay consistent.
                _ucResultCondition.txtVccErrChg();
                _ucGraphCondition.txtVccErrChg();
            }

            // The lower and upper checks are separate ifs, so each is evaluated on its own rather
            // than as an else branch.
            if (!condition.IsVccValueInUpperRange(circuit))
            {
                var upperRange = circuit.GetVccValueUpperRange();
                message += ResourceUtility.GetMessageFormat(
                                "W0016",
                                Properties.Resources.ConditionCtrl_lblVccValue,
                                upperRange,
                                Properties.Resources.Unit_Volt) + "\n";
                _ucResultCondition.txtVccErrChg();
                _ucGraphCondition.txtVccErrChg();
            }

            // Io
            // 「変更時チェック」ボタンのチェック時は、
            // この値は2:1(変調率:100%)の実効値として計算し表示させる値
            // （制限チェックでもこの値で判定する）
            if (!condition.IsIoValueInUpperRange(circuit))
            {
                // Only the displayed limit is converted. The check itself uses
                // IsIoValueInUpperRange, and the message shows the circuit limit divided by √2 and
                // rounded to 2 decimals in Arms. For example, a limit of 100 is shown as 70.71. Io
                // has no lower-limit check.
                var upperRange = Math.Round(circuit.GetIoValueUpperRange() / (decimal)Math.Sqrt(2d), 2);  // Changed by V1.3.5  実効値表示
                message += ResourceUtility.GetMessageFormat(
                                "W0016",
                                Properties.Resources.ConditionCtrl_lblIoValue,
                                upperRange,
                                Properties.Resources.Unit_Arms) + "\n";
                _ucResultCondition.txtIoErrChg();
                _ucGraphCondition.txtIoErrChg();
            }

            // fc
            if (!condition.IsFcValueInLowerRange(circuit))
            {
                // fc limits are shown in kHz with the same W0004/W0016 pairing as Vcc.
                var lowerRange = circuit.GetFcValueLowerRange();
                message += ResourceUtility.GetMessageFormat(
                                "W0004",
                                Properties.Resources.ConditionCtrl_lblFcValue,
                                lowerRange,
                                Properties.Resources.Unit_Kilohertz) + "\n";
                _ucResultCondition.txtFcErrChg();
                _ucGraphCondition.txtFcErrChg();
            }

            if (!condition.IsFcValueInUpperRange(circuit))
            {
                var upperRange = circuit.GetFcValueUpperRange();
                message += ResourceUtility.GetMessageFormat(
                                "W0016",
                                Properties.Resources.ConditionCtrl_lblFcValue,
                                upperRange,
                                Properties.Resources.Unit_Kilohertz) + "\n";
                _ucResultCondition.txtFcErrChg();
                _ucGraphCondition.txtFcErrChg();
            }

            // Ts
            if (!condition.IsTsValueInLowerRange(circuit))
            {
                // The Ts lower limit is reported with the Ts label, but the field marked is the Tc
                // one (txtTcErrChg) on both controls.
                var lowerRange = circuit.GetTsValueLowerRange();
                message += ResourceUtility.GetMessageFormat(
                                "W0004",
                                Properties.Resources.ConditionCtrl_lblTsValue,
                                lowerRange,
                                Properties.Resources.Unit_DegreeCelsius) + "\n";
                _ucResultCondition.txtTcErrChg();
                _ucGraphCondition.txtTcErrChg();
            }

            if (!condition.IsTsValueInUpperRange(circuit))
            {
                // The Ts upper limit marks the same Tc field as the lower check.
                var upperRange = circuit.GetTsValueUpperRange();
                message += ResourceUtility.GetMessageFormat(
                                "W0016",
                                Properties.Resources.ConditionCtrl_lblTsValue,
                                upperRange,
                                Properties.Resources.Unit_DegreeCelsius) + "\n";
                _ucResultCondition.txtTcErrChg();
                _ucGraphCondition.txtTcErrChg();
            }

            // IGBT向け
            foreach (var igbtCondition in condition.TransistorConditions)
            {
                // Rg checks run only for transistors whose circuit reference element number has no
                // value. Transistors that have a reference number are skipped entirely.
                if (!circuit.GetRefElementNumber(igbtCondition.Number).HasValue)
                {
                    // Rg(on)
                    if (!igbtCondition.IsRgOnValueInLowerRange(circuit))
                    {
                        var lowerRange = circuit.GetTransistorRgOnValueLowerRange(igbtCondition.Number);
                        // Rg messages use W0020 for the lower limit and W0021 for the upper limit,
                        // and they carry the element name. Unlike Vcc, Io, fc and Ts, no input
                        // control is marked for an Rg violation.
                        message += ResourceUtility.GetMessageFormat(
                                        "W0020",
                                        igbtCondition.Name,
                                        Properties.Resources.ConditionCtrl_lblRgOnValue,
                                        lowerRange,
                                        Properties.Resources.Unit_Ohm) + "\n";
                    }

                    if (!igbtCondition.IsRgOnValueInUpperRange(circuit))
                    {
                        var upperRange = circuit.GetTransistorRgOnValueUpperRange(igbtCondition.Number);
                        message += ResourceUtility.GetMessageFormat(
                                        "W0021",
                                        igbtCondition.Name,
                                        Properties.Resources.ConditionCtrl_lblRgOnValue,
                                        upperRange,
                                        Properties.Resources.Unit_Ohm) + "\n";
                    }

                    // Rg(off)
                    if (!igbtCondition.IsRgOffValueInLowerRange(circuit))
                    {
                        var lowerRange = circuit.GetTransistorRgOffValueLowerRange(igbtCondition.Number);
                        message += ResourceUtility.GetMessageFormat(
                                        "W0020",
                                        igbtCondition.Name,
                                        Properties.Resources.ConditionCtrl_lblRgOffValue,
                                        lowerRange,
                                        Properties.Resources.Unit_Ohm) + "\n";
                    }

                    if (!igbtCondition.IsRgOffValueInUpperRange(circuit))
                    {
                        var upperRange = circuit.GetTransistorRgOffValueUpperRange(igbtCondition.Number);
                        message += ResourceUtility.GetMessageFormat(
                                        "W0021",
                                        igbtCondition.Name,
                                        Properties.Resources.ConditionCtrl_lblRgOffValue,
                                        upperRange,
                                        Properties.Resources.Unit_Ohm) + "\n";
                    }

                }
            }

            // The box appears only when at least one line was added, so in-range settings produce
            // no dialog.
            if (message != string.Empty)
            {
                MessageBoxWrapper.ShowWarning(this, appName, message);
            }
        }

        /// <summary>
        /// 計算結果の範囲値オーバーをチェックし、メッセージボックスを表示します。
        /// </summary>
        private void ShowResultRangeOverMessage()
        {
            // モジュール未選択の場合は何もしない
            var circuit = View.CreateCircuit();
            // With no circuit, there are no limits to compare the results against.
            if (circuit == null)
            {
                return;
            }

            // 計算結果が存在しない場合は何もしない
            var result = View.SimulationResult;
            // With no simulation result, there is nothing to check.
            if (result == null)
            {
                return;
            }

            // アプリケーション
            var appName = AppEnvironments.AppTitle;
            // 範囲オーバーメッセージ
            var message = string.Empty;

            // IGBT計算結果
            foreach (var tr in result.TransistorResults)
            {
                // Only element numbers accepted by IsResultRangeOverValidationTarget are checked,
                // so the circuit type decides which results can raise warnings.
                if (this.IsResultRangeOverValidationTarget(circuit, tr.Number))
                {
                    if (!tr.IsTjAveValueInUpperRange(circuit))
                    {
                        // The label is formatted with the element number, so each out-of-range Tj
                        // line names its element.
                        var upperRange = circuit.GetTransistorTjValueUpperRange(tr.Number);
                        message += ResourceUtility.GetMessageFormat(
                                        "W0016",
                                        string.Format(Properties.Resources.TransistorSimulationResultCtrl_lblTjAveValue, tr.Number),
                                        upperRange,
                                        Properties.Resources.Unit_DegreeCelsius) + "\n";
                    }

                    // 設定画面のTcと比較
                    if (!tr.IsTcValueInUpperRange(circuit))
                    {
                        // The case temperature result is compared against the Ts upper limit from
                        // the settings. The message uses the Tc label, and the Tc field is marked
                        // on both controls.
                        var upperRange = circuit.GetTsValueUpperRange();
                        message += ResourceUtility.GetMessageFormat(
                                        "W0016",
                                        Properties.Resources.ConditionCtrl_lblTcValue,
                                        upperRange,
                                        Properties.Resources.Unit_DegreeCelsius) + "\n";
                        _ucResultCondition.txtTcErrChg();
                        _ucGraphCondition.txtTcErrChg();
                    }
                }
            }

            // FWD計算結果
            foreach (var di in result.DiodeResults)
            {
                // Diodes use the same element filter as transistors and get only a Tj upper check,
                // with no Tc check.
                if (this.IsResultRangeOverValidationTarget(circuit, di.Number))
                {
                    // 上限チェックのみ
                    if (!di.IsTjAveValueInUpperRange(circuit))
                    {
                        var upperRange = circuit.GetDiodeTjValueUpperRange(di.Number);
                        message += ResourceUtility.GetMessageFormat(
                                        "W0016",
                                        string.Format(Properties.Resources.DiodeSimulationResultCtrl_lblTjAveValue, di.Number),
                                        upperRange,
                                        Properties.Resources.Unit_DegreeCelsius) + "\n";
                    }
                }
            }

            if (message != string.Empty)
            {
                MessageBoxWrapper.ShowWarning(this, appName, message);
            }
        }

        /// <summary>
        /// 想定回路の素子番号が計算結果の範囲値オーバーチェック対象かどうか判定します。
        /// </summary>
        /// <param name="circuit">回路モデル</param>
        /// <param name="circuitElementNumber">素子番号</param>
        /// <returns>計算結果の範囲値オーバーチェック対象の場合は True、それ以外は False</returns>
        private bool IsResultRangeOverValidationTarget(CircuitEntity circuit, int circuitElementNumber)
        {
            // NPC type 1 and type 2 check elements 1, 2 and 5, while ANPC checks elements 1 and 3.
            // For example, ANPC element 2 returns false, and any other circuit type returns false
            // for every element.
            switch (circuit.Type)
            {
                case CircuitType.ThreePhaseNpcType1:
                case CircuitType.ThreePhaseNpcType2:
                    if (circuitElementNumber == 1 || circuitElementNumber == 2 || circuitElementNumber == 5)
                    {
                        return true;
                    }
                    break;
                case CircuitType.ThreePhaseAnpc:
                    if (circuitElementNumber == 1 || circuitElementNumber == 3)
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }

        #region 計算した場合は、デバイスメーカ、型名、計算結果のみが有効となるように
        /// <summary>
        /// 推奨条件外アラートの表示を更新します。
        /// </summary>
        private void UpdateResultNotRecommendedAlert()
        {
            // The alert is shown when either the settings or the simulation result are out of
            // range. It is hidden only when every check that can run passes.
            var isShowAlert = false;

            var circuit = View.CreateCircuit();
            var condition = View.CreateCondition();

            // The condition check needs both objects. If either is missing, this part cannot turn
            // the alert on.
            if (condition != null && circuit != null)
            {
                if (!condition.IsInRange(circuit))
                {
                    isShowAlert = true;
                }
            }

            // The result check is independent of the condition check, so a result out of range
            // raises the alert even when the settings are in range.
            if (View.SimulationResult != null)
            {
                if (!View.SimulationResult.IsInRange(circuit))
                {
                    isShowAlert = true;
                }
            }

            // パフォーマンスのため、コントロールを作り直すのではなく、
            // 表示フラグを操作するだけにする。
            foreach (TabPage page in _tabResultTransistor.TabPages)
            {
                // Only direct children of each tab page that are of the matching result control
                // type get the flag; any other controls are ignored.
                foreach (Control c in page.Controls)
                {
                    var ctrl = c as TransistorSimulationResultCtrl;
                    if (ctrl != null)
                    {
                        ctrl.ShowAlert = isShowAlert;
                    }
                }
            }

            foreach (TabPage page in _tabResultDiode.TabPages)
            {
                foreach (Control c in page.Controls)
                {
                    var ctrl = c as DiodeSimulationResultCtrl;
                    if (ctrl != null)
                    {
                        ctrl.ShowAlert = isShowAlert;
                    }
                }
            }

            // The form-level alert label follows the same flag as the per-element controls.
            _lblResultAlert.Visible = isShowAlert;
        }
        #endregion

        /// <summary>
        /// Sets every segment flag in the criteria, then passes the dialog's DuplicatedModules,
        /// computed over all modules in AppEnvironments.ModuleData, to the circuit condition
        /// control.
        /// </summary>
        public void SetDuplicatedModules()
        {
            // The dialog is never shown. It is used only to obtain DuplicatedModules, so Criteria
            // and Modules must both be assigned before that property is read.
            var dialog = new SelectModuleDialog();
            var criteria = new SelectModuleCriteria();

            // チェックボックスにチェックをいれるためすべてtrue
            criteria.IncludeOneInOneSegment = true;
            criteria.IncludeOneInOneDiodeSegment = true;
            criteria.IncludeTwoInOneSegment = true;
            criteria.IncludeTwoInOneCCommonSegment = true;
            criteria.IncludeTwoInOneECommonSegment = true;
            criteria.IncludeTwoInOneDiodeSegment = true;
            criteria.IncludeChopperH_IGBTSegment = true;
            criteria.IncludeChopperL_IGBTSegment = true;
            criteria.IncludeChopperDSeparateSegment = true;
            criteria.IncludeFourInOneSegment = true;
            criteria.IncludeFourInOneWithOneChopperSegment = true;
            criteria.IncludeFourInOneWithTwoChopperSegment = true;
            criteria.IncludeFourInOneTtypeINVSegment = true;
            criteria.IncludeFourInOneTtypeACSWSegment = true;
            criteria.IncludeSixInOneSegment = true;
            criteria.IncludeSevenInOneSegment = true;
            criteria.IncludeCIBSegment = true;


            dialog.Criteria = criteria;
            dialog.Modules = AppEnvironments.ModuleData.Modules;
            _ucConditionCircuit.DuplicatedModules = dialog.DuplicatedModules;
        }

        /// <summary>
        /// 更新前一時ファイルに含まれているデバイスを使用中のデバイスに上書きします。
        /// </summary>
        public void UpdateUsingTempList()
        {
            // The cast through object compiles whatever the field's declared type is. At run time
            // the control must match CircuitType, or the cast throws InvalidCastException. Any
            // other circuit type does nothing.
            switch (this.CircuitType)
            {
                case CircuitType.ThreePhaseNpcType1:
                    ((ThreePhaseNpcType1CircuitCtrl)(object)_ucConditionCircuit).UpdateUsingTempList();
                    break;
                case CircuitType.ThreePhaseNpcType2:
                    ((ThreePhaseNpcType2CircuitCtrl)(object)_ucConditionCircuit).UpdateUsingTempList();
                    break;
                case CircuitType.ThreePhaseAnpc:
                    ((ThreePhaseAnpcCircuitCtrl)(object)_ucConditionCircuit).UpdateUsingTempList();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// This counter is static, so it is shared by every instance of the form rather than kept
        /// per chart.
        /// </summary>
        private static int _skipCount = 0;
        private void _chtGraph_MouseMove(object sender, MouseEventArgs e)
        {
            // Because of the post-increment, the first event sees 0 and returns, leaving the count
            // at 1. The second event sees 1, resets the count and continues. So only every second
            // mouse-move updates the tooltip.
            if (_skipCount++ < 1) { return; }
            else { _skipCount = 0; }
            try
            {
                // Any exception from converting pixels to values, or from setting the tooltip, is
                // swallowed by the empty catch, so mouse movement never surfaces an error.
                double xVal = _chtGraph.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                double yVal = _chtGraph.ChartAreas[0].AxisY.PixelPositionToValue(e.Y);
                // The tooltip is shown only when both values lie within the axis Minimum/Maximum.
                // The "#0.0" format gives one decimal, so 12.34 and 5.06 appear as "(12.3, 5.1)".
                if (xVal >= _chtGraph.ChartAreas[0].AxisX.Minimum && xVal <= _chtGraph.ChartAreas[0].AxisX.Maximum &&
                    yVal >= _chtGraph.ChartAreas[0].AxisY.Minimum && yVal <= _chtGraph.ChartAreas[0].AxisY.Maximum)
                {
                    _tipGraph.SetToolTip(_chtGraph, String.Format("({0:#0.0}, {1:#0.0})", xVal, yVal));
                }
                else
                {
                    // Outside the plot range, the tooltip is cleared rather than left showing the
                    // last position.
                    _tipGraph.SetToolTip(_chtGraph, "");
                }
            }
            catch
            {
                //  Nothing
            }

        }

        /// <summary>
        /// Prepaintイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _chtGraph_PrePaint(object sender, ChartPaintEventArgs e)
        {
            // グラフの斜線
            this.SetupGraphHatch();

            // The order matters: the hatch is laid out first from the current axes, then the axis
            // bounds are copied to the text boxes, then title 5 is positioned.
            SetInitialAxisMaxAndMinValue((Chart)sender);
            _chtGraph.Titles[5].Text           =  _ucGraphCondition.GetConditionText();
            _chtGraph.Titles[5].Position.X     =  _chtGraph.Legends[0].Position.X;
            // Title positions are percentages of the chart. Title 5 takes the legend's X and width
            // and starts at the legend's bottom edge. For example, a legend at Y 10 with height 30
            // places title 5 at Y 40 with height 60, reaching the bottom.
            _chtGraph.Titles[5].Position.Y     =  _chtGraph.Legends[0].Position.Y + _chtGraph.Legends[0].Position.Height;
            _chtGraph.Titles[5].Position.Width =  _chtGraph.Legends[0].Position.Width;
            _chtGraph.Titles[5].Position.Height = 100.0f - _chtGraph.Titles[5].Position.Y ; 
            _chtGraph.Titles[5].Visible = true;
        }

        /// <summary>
        /// グラフの斜線を更新する
        /// </summary>
        private void SetupGraphHatch()
        {
            // Each early return leaves titles 1–4 as they were, because only DrawHatch hides them.
            if (View.SimulationResult == null)
            {
                return;
            }

            // 制限チェック対象機能
            if (!View.Graph.Available)
            {
                return;
            }

            // モジュールを特定できない場合は何もしない
            var circuit = View.CreateCircuit();
            if (circuit == null)
            {
                return;
            }

            // 設定値が未確定の場合は何もしない
            var condition = View.CreateCondition();
            if (condition == null)
            {
                return;
            }

            // 閾値の最大-最小値
            var maxIo  = circuit.GetIoValueUpperRange() / (decimal)Math.Sqrt(2d); // Changed by V1.3.5  2:1(変調率:100%)
            var maxFc  = circuit.GetFcValueUpperRange();
            var maxTs  = circuit.GetTsValueUpperRange();
            var minTs  = circuit.GetTsValueLowerRange();

            var maxTjMax = circuit.getTjMaxValueUpperRange();

            // The lows start at 0 and the X low is never changed. So the X low hatch, when
            // enabled, runs from the left edge of the view to value 0, and is drawn only if 0 lies
            // strictly inside the view.
            var lowX = 0.0m;
            var highX = 0.0m;
            var lowY = 0.0m;
            var highY = 0.0m;
            var x = false;
            var y = false;

            // Only Io and fc on the X axis get a hatch; any other X item leaves xEnable false.
            switch (View.Graph.AxisXItem)
            {
                case GraphAxisItem.Io:
                    highX =  maxIo;
                    x = true;
                    break;
                case GraphAxisItem.Fc:
                    highX =  maxFc;
                    x = true;
                    break;
            }


            // CurrentMax uses the Io RMS limit, and the three temperature items use the Tj maximum
            // with a low of 0. TcMax uses both Ts limits. The rise items and any other item get no
            // Y hatch.
            switch (View.Graph.AxisYItem)
            {
                case GraphAxisItem.CurrentMax:
                    highY = maxIo;
                    y = true;
                    break;
                case GraphAxisItem.TemperatureRipple:
                case GraphAxisItem.TemperatureRippleMax:
                case GraphAxisItem.TemperatureAverage:
                    highY = maxTjMax;
                    y = true;
                    break;
                case GraphAxisItem.TcMax:
                    lowY = minTs;
                    highY = maxTs;
                    y = true;
                    break;
                case GraphAxisItem.TemperatureRiseRippleMax:
                case GraphAxisItem.TemperatureRiseAverage:
                default:
                    break;

            }

            DrawHatch(lowX, highX, x, lowY, highY, y);
        }

        /// <summary>
        /// グラフ上の斜線の描画処理
        /// </summary>
        /// <param name="xLo"></param>
        /// <param name="xHi"></param>
        /// <param name="xEnable"></param>
        /// <param name="yLo"></param>
        /// <param name="yHi"></param>
        /// <param name="yEnable"></param>
        private void DrawHatch(decimal xLo,decimal xHi,bool xEnable,decimal yLo,decimal yHi,bool yEnable)
        {
            // タイトルを消す
            _chtGraph.Titles[1].Visible = false;
            // All four hatch titles are hidden first, so stale rectangles disappear even when the
            // method returns early or draws nothing.
            _chtGraph.Titles[2].Visible = false;
            _chtGraph.Titles[3].Visible = false;
            _chtGraph.Titles[4].Visible = false;

            // If any axis bound is NaN, no pixel positions are computed and the hatch stays
            // hidden.
            if (double.IsNaN(_chtGraph.ChartAreas[0].AxisX.Minimum))
                return;
            if (double.IsNaN(_chtGraph.ChartAreas[0].AxisX.Maximum))
                return;
            if (double.IsNaN(_chtGraph.ChartAreas[0].AxisY.Maximum))
                return;
            if (double.IsNaN(_chtGraph.ChartAreas[0].AxisY.Minimum))
                return;


            // x,yそれぞれの値をポイントに変換
            var px1 = (float)_chtGraph.ChartAreas[0].AxisX.ValueToPixelPosition((double)xLo);
            var px2 = (float)_chtGraph.ChartAreas[0].AxisX.ValueToPixelPosition((double)xHi);
            // Pixel Y grows downward, so the high value maps to the upper pixel py1 and the low
            // value to the lower pixel py2.
            var py1 = (float)_chtGraph.ChartAreas[0].AxisY.ValueToPixelPosition((double)yHi);
            var py2 = (float)_chtGraph.ChartAreas[0].AxisY.ValueToPixelPosition((double)yLo);

            // X軸の開始と終了のポイント
            var fromXPoint = (float)_chtGraph.ChartAreas[0].AxisX.ValueToPixelPosition(_chtGraph.ChartAreas[0].AxisX.ScaleView.ViewMinimum);
            var toXPoint = (float)_chtGraph.ChartAreas[0].AxisX.ValueToPixelPosition(_chtGraph.ChartAreas[0].AxisX.ScaleView.ViewMaximum);

            // Y軸の開始と終了のポイント
            var fromYPoint = (float)_chtGraph.ChartAreas[0].AxisY.ValueToPixelPosition(_chtGraph.ChartAreas[0].AxisY.ScaleView.ViewMaximum);
            var toYPoint = (float)_chtGraph.ChartAreas[0].AxisY.ValueToPixelPosition(_chtGraph.ChartAreas[0].AxisY.ScaleView.ViewMinimum);

            //  X軸斜線
            if (xEnable == true)
                {
                    // X軸 低
                    if (px1 > fromXPoint && px1 < toXPoint)
                    {
                        // Pixels are converted to percent of the chart size. For example, with
                        // width 800, fromXPoint 80 and px1 240, the result is X 10 and Width 20.
                        // The rectangle covers the view's full height left of px1.
                        _chtGraph.Titles[1].Position.X = (fromXPoint) / (float)_chtGraph.Width * 100;
                        _chtGraph.Titles[1].Position.Width = (px1 - fromXPoint) / (float)_chtGraph.Width * 100;
                        _chtGraph.Titles[1].Position.Y = fromYPoint / (float)_chtGraph.Height * 100;
                        _chtGraph.Titles[1].Position.Height = (toYPoint - fromYPoint) / (float)_chtGraph.Height * 100;
                        _chtGraph.Titles[1].Visible = true;
                    }

                    // X軸 高
                    if (px2 < toXPoint && px2 > fromXPoint)
                    {
                        // The high X hatch spans from px2 to the right view edge. It is drawn only
                        // when px2 is strictly inside the view, so a limit beyond the view shows
                        // nothing.
                        _chtGraph.Titles[2].Position.X = (px2) / (float)_chtGraph.Width * 100;
                        _chtGraph.Titles[2].Position.Width = (toXPoint - px2 ) / (float)_chtGraph.Width * 100;
                        _chtGraph.Titles[2].Position.Y = fromYPoint / (float)_chtGraph.Height * 100;
                        _chtGraph.Titles[2].Position.Height = (toYPoint- fromYPoint) / (float)_chtGraph.Height * 100;
                        _chtGraph.Titles[2].Visible = true;
                    }
                }

            //  Y軸斜線
            if (yEnable == true)
                {
                    // Y軸 低
                    if (py2 < toYPoint && py2 > fromYPoint)
                    {
                        // The low Y hatch spans the full view width from py2 down to the bottom
                        // edge.
                        _chtGraph.Titles[3].Position.X = fromXPoint / (float)_chtGraph.Width * 100;
                        _chtGraph.Titles[3].Position.Width = (toXPoint - fromXPoint) / (float)_chtGraph.Width * 100;
                        _chtGraph.Titles[3].Position.Y = (py2) / (float)_chtGraph.Height * 100;
                        _chtGraph.Titles[3].Position.Height = (toYPoint- py2 ) / (float)_chtGraph.Height * 100;
                        _chtGraph.Titles[3].Visible = true;
                    }

                    // Y軸 高
                    if (py1 > fromYPoint && py1 < toYPoint)
                    {
                        // The high Y hatch spans from the top edge down to py1, the pixel of the
                        // upper limit.
                        _chtGraph.Titles[4].Position.X = fromXPoint / (float)_chtGraph.Width * 100;
                        _chtGraph.Titles[4].Position.Width = (toXPoint - fromXPoint) / (float)_chtGraph.Width * 100;
                        _chtGraph.Titles[4].Position.Y = fromYPoint / (float)_chtGraph.Height * 100;
                        _chtGraph.Titles[4].Position.Height = (py1 - fromYPoint)/ (float)_chtGraph.Height * 100;
                        _chtGraph.Titles[4].Visible = true;
                }
            }
        }

        private void SetInitialAxisMaxAndMinValue(Chart chart)
        {
            // Casting to int truncates toward zero, so 12.9 becomes "12" and -0.5 becomes "0".
            // Because this runs on every PrePaint, the text boxes are overwritten with the current
            // axis bounds each time the chart paints.
            var axisXMax  = (int)chart.ChartAreas.First().AxisX.Maximum;
            var axisXMin  = (int)chart.ChartAreas.First().AxisX.Minimum;
            var axisYMax  = (int)chart.ChartAreas.First().AxisY.Maximum;
            var axisYMin  = (int)chart.ChartAreas.First().AxisY.Minimum;
            var axisY2Max = (int)chart.ChartAreas.First().AxisY2.Maximum;
            var axisY2Min = (int)chart.ChartAreas.First().AxisY2.Minimum;

            _txtGraphAxisXMaxRange.Text  = axisXMax.ToString();;
            _txtGraphAxisXMinRange.Text  = axisXMin.ToString();;
            _txtGraphAxisYMaxRange.Text  = axisYMax.ToString();;
            _txtGraphAxisYMinRange.Text  = axisYMin.ToString();;
            _txtGraphAxisY2MaxRange.Text = axisY2Max.ToString();;
            _txtGraphAxisY2MinRange.Text = axisY2Min.ToString();;
        }
    }
}
