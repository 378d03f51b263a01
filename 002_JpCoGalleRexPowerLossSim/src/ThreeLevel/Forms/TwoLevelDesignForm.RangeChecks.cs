/*
 * Handles the two-level design screen's save prompt, circuit diagram creation, range checks on
 * conditions and results, and graph painting hooks. The range checks rebuild the circuit and
 * condition from View on each call. Each violated limit adds one line to a single warning text,
 * and the offending fields are marked in both the result and graph condition controls.
 * UpdateResultNotRecommendedAlert reuses the same checks to switch alert flags on the existing
 * result controls. On the graph, MouseMove shows cursor coordinates. PrePaint calls
 * SetupGraphHatch, which derives limits from the circuit and passes them to DrawHatch, then
 * refreshes the axis text boxes and the condition caption.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Jp.Co.GalleRex.PowerLossSim.Forms;

namespace Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms
{
    /// <summary>
    /// 2レベル設計画面：3レベル設計画面と同じ役割の処理（保存確認、範囲外の通知、グラフ描画時の処理、回路図の生成）。
    /// </summary>
    public partial class TwoLevelDesignForm : BaseForm
    {
        /// <summary>
        /// 設計ファイルの保存を確認します。編集されていなければ No を返します。
        /// </summary>
        private DialogResult ConfirmSaveDesign()
        {
            // Returning No without a dialog lets callers treat an unedited design as needing no
            // save.
            if (View.IsEdited == false)
            {
                return DialogResult.No;
            }
            return MessageBoxWrapper.ShowYesNoCancelQuestion(this, AppEnvironments.AppTitle, ResourceUtility.GetMessage("Q0000"));
        }

        /// <summary>
        /// 設計ファイルに名前を付けて保存します。キャンセル時は何もしません。
        /// </summary>
        private void SaveDesignAs()
        {
            string destFilePath;
            // When no path is selected, View is left untouched and nothing is written.
            if (!TrySelectSaveFilePath(out destFilePath))
            {
                return;
            }
            View.SaveAs(destFilePath);
        }

        /// <summary>
        /// 選択中の変調方式の回路図コントロールを生成します。変調方式が未選択なら null を返します。
        /// </summary>
        private CircuitCtrl CreateCircuitCtrl()
        {
            CircuitCtrl ctrl;
            // Modulation types share diagram controls by family: four sinusoidal types, two
            // six-step, two chopper and motor lock alone. Any other value returns null before
            // ModuleData is set, so callers must handle null.
            switch (View.ModulationType)
            {
                case ModulationType.ThreePhase:
                case ModulationType.Svpwm:
                case ModulationType.TwoPhase:
                case ModulationType.TwoPhase2:
                    ctrl = new SinusoidalCircuitCtrl();
                    break;
                case ModulationType.HighSideChopping:
                case ModulationType.FirstHalfChopping:
                    ctrl = new SixStepsCircuitCtrl();
                    break;
                case ModulationType.Boost:
                case ModulationType.Down:
                    ctrl = new ChopperCircuitCtrl();
                    break;
                case ModulationType.MotorLock:
                    ctrl = new MotorLockCircuitCtrl();
                    break;
                default:
                    return null;
            }
            // Every control created here receives the same AppEnvironments.ModuleData.
            ctrl.ModuleData = AppEnvironments.ModuleData;
            return ctrl;
        }

        /// <summary>
        /// 重複したモジュール（同じ型名で Tch 違い）の一覧を条件画面の回路図に設定します。
        /// </summary>
        public void SetDuplicatedModules()
        {
            // Does nothing when no condition diagram exists yet.
            if (_ucConditionCircuit != null)
            {
                _ucConditionCircuit.DuplicatedModules = _ucConditionCircuit.GetDuplicatedModules();
            }
        }

        /// <summary>
        /// 使用中のモジュールの Tch 一覧を作り直します。
        /// </summary>
        public void UpdateUsingTempList()
        {
            // Dispatches on the concrete control type; a null control or any other type does
            // nothing.
            if (_ucConditionCircuit is SinusoidalCircuitCtrl)
            {
                ((SinusoidalCircuitCtrl)_ucConditionCircuit).UpdateUsingTempList();
            }
            else if (_ucConditionCircuit is SixStepsCircuitCtrl)
            {
                ((SixStepsCircuitCtrl)_ucConditionCircuit).UpdateUsingTempList();
            }
            else if (_ucConditionCircuit is ChopperCircuitCtrl)
            {
                ((ChopperCircuitCtrl)_ucConditionCircuit).UpdateUsingTempList();
            }
            else if (_ucConditionCircuit is MotorLockCircuitCtrl)
            {
                ((MotorLockCircuitCtrl)_ucConditionCircuit).UpdateUsingTempList();
            }
        }

        /// <summary>
        /// 設定値の範囲値オーバーをチェックし、メッセージボックスを表示します。
        /// チョッパ回路は Vcc を持たないので Vcc はチェックしません。
        /// </summary>
        private void ShowConditionRangeOverMessage()
        {
            // Circuit and condition are rebuilt from View; if either is missing, no message is
            // shown and no field is marked.
            var circuit = View.CreateCircuit();
            var condition = View.CreateCondition();
            if (circuit == null || condition == null)
            {
                return;
            }

            var message = string.Empty;

            if (View.CircuitType != CircuitType.Chopper)
            {
                if (!condition.IsVccValueInLowerRange(circuit))
                {
                    message += ResourceUtility.GetMessageFormat("W0004", Properties.Resources.ConditionCtrl_lblVccValue, circuit.GetVccValueLowerRange(), Properties.Resources.Unit_Volt) + "\n";
                    // The same field is marked in both the result condition control and the graph
                    // condition control, so the error shows on both screens.
                    _ucResultCondition.txtVccErrChg();
                    _ucGraphCondition.txtVccErrChg();
                }
                if (!condition.IsVccValueInUpperRange(circuit))
                {
                    message += ResourceUtility.GetMessageFormat("W0016", Properties.Resources.ConditionCtrl_lblVccValue, circuit.GetVccValueUpperRange(), Properties.Resources.Unit_Volt) + "\n";
                    _ucResultCondition.txtVccErrChg();
                    _ucGraphCondition.txtVccErrChg();
                }
            }

            if (!condition.IsIoValueInUpperRange(circuit))
            {
                // 実効値で入力している場合は上限も実効値で表示する
                var upperRange = circuit.GetIoValueUpperRange();
                if (condition.PeakRmsFlag == "Arms")
                {
                    // The circuit limit is a peak value; in Arms mode it is divided by √2 and
                    // rounded to two places, so 100 becomes 70.71, and the unit shown is the
                    // PeakRmsFlag text.
                    upperRange = Math.Round(upperRange / (decimal)Math.Sqrt(2d), 2);
                }
                message += ResourceUtility.GetMessageFormat("W0016", Properties.Resources.ConditionCtrl_lblIoValue, upperRange, condition.PeakRmsFlag) + "\n";
                _ucResultCondition.txtIoErrChg();
                _ucGraphCondition.txtIoErrChg();
            }

            if (!condition.IsFcValueInLowerRange(circuit))
            {
                message += ResourceUtility.GetMessageFormat("W0004", Properties.Resources.ConditionCtrl_lblFcValue, circuit.GetFcValueLowerRange(), Properties.Resources.Unit_Kilohertz) + "\n";
                _ucResultCondition.txtFcErrChg();
                _ucGraphCondition.txtFcErrChg();
            }
            if (!condition.IsFcValueInUpperRange(circuit))
            {
                message += ResourceUtility.GetMessageFormat("W0016", Properties.Resources.ConditionCtrl_lblFcValue, circuit.GetFcValueUpperRange(), Properties.Resources.Unit_Kilohertz) + "\n";
                _ucResultCondition.txtFcErrChg();
                _ucGraphCondition.txtFcErrChg();
            }

            if (!condition.IsTsValueInLowerRange(circuit))
            {
                message += ResourceUtility.GetMessageFormat("W0004", Properties.Resources.ConditionCtrl_lblTsValue, circuit.GetTsValueLowerRange(), Properties.Resources.Unit_DegreeCelsius) + "\n";
                // Ts violations mark the fields through txtTcErrChg.
                _ucResultCondition.txtTcErrChg();
                _ucGraphCondition.txtTcErrChg();
            }
            if (!condition.IsTsValueInUpperRange(circuit))
            {
                message += ResourceUtility.GetMessageFormat("W0016", Properties.Resources.ConditionCtrl_lblTsValue, circuit.GetTsValueUpperRange(), Properties.Resources.Unit_DegreeCelsius) + "\n";
                _ucResultCondition.txtTcErrChg();
                _ucGraphCondition.txtTcErrChg();
            }

            foreach (var trCondition in condition.TransistorConditions)
            {
                // Rg が「-」（9999）の素子、他の素子を参照する素子はチェックしない
                if (trCondition.RgOnValue == 9999 || trCondition.RgOffValue == 9999 || circuit.GetRefElementNumber(trCondition.Number).HasValue)
                {
                    // A skipped element adds no line at all, even if another of its values is out
                    // of range.
                    continue;
                }
                // Each Rg bound is checked on its own, so one element can add up to four lines;
                // W0020 and W0021 carry the element name.
                if (!trCondition.IsRgOnValueInLowerRange(circuit))
                {
                    message += ResourceUtility.GetMessageFormat("W0020", trCondition.Name, Properties.Resources.ConditionCtrl_lblRgOnValue, circuit.GetTransistorRgOnValueLowerRange(trCondition.Number), Properties.Resources.Unit_Ohm) + "\n";
                }
                if (!trCondition.IsRgOnValueInUpperRange(circuit))
                {
                    message += ResourceUtility.GetMessageFormat("W0021", trCondition.Name, Properties.Resources.ConditionCtrl_lblRgOnValue, circuit.GetTransistorRgOnValueUpperRange(trCondition.Number), Properties.Resources.Unit_Ohm) + "\n";
                }
                if (!trCondition.IsRgOffValueInLowerRange(circuit))
                {
                    message += ResourceUtility.GetMessageFormat("W0020", trCondition.Name, Properties.Resources.ConditionCtrl_lblRgOffValue, circuit.GetTransistorRgOffValueLowerRange(trCondition.Number), Properties.Resources.Unit_Ohm) + "\n";
                }
                if (!trCondition.IsRgOffValueInUpperRange(circuit))
                {
                    message += ResourceUtility.GetMessageFormat("W0021", trCondition.Name, Properties.Resources.ConditionCtrl_lblRgOffValue, circuit.GetTransistorRgOffValueUpperRange(trCondition.Number), Properties.Resources.Unit_Ohm) + "\n";
                }
            }

            // All collected lines appear in one warning box; no box appears when every check
            // passed.
            if (message != string.Empty)
            {
                MessageBoxWrapper.ShowWarning(this, AppEnvironments.AppTitle, message);
            }
        }

        /// <summary>
        /// 計算結果の範囲値オーバーをチェックし、メッセージボックスを表示します。
        /// </summary>
        private void ShowResultRangeOverMessage()
        {
            // Checks the stored View.SimulationResult as it is; nothing is recalculated here.
            var circuit = View.CreateCircuit();
            var result = View.SimulationResult;
            if (circuit == null || result == null)
            {
                return;
            }

            var message = string.Empty;

            foreach (var tr in result.TransistorResults)
            {
                if (!tr.IsTjAveValueInUpperRange(circuit))
                {
                    // The label is formatted with the element number, so each transistor gets its
                    // own line.
                    message += ResourceUtility.GetMessageFormat("W0016", string.Format(Properties.Resources.TransistorSimulationResultCtrl_lblTjAveValue, tr.Number), circuit.GetTransistorTjValueUpperRange(tr.Number), Properties.Resources.Unit_DegreeCelsius) + "\n";
                }
                // 結果の Tc は設定画面の Ts 上限と比較する
                if (!tr.IsTcValueInUpperRange(circuit))
                {
                    // This line is added once for each transistor whose Tc is over the limit, and
                    // each time the same Tc fields are marked.
                    message += ResourceUtility.GetMessageFormat("W0016", Properties.Resources.ConditionCtrl_lblTcValue, circuit.GetTsValueUpperRange(), Properties.Resources.Unit_DegreeCelsius) + "\n";
                    _ucResultCondition.txtTcErrChg();
                    _ucGraphCondition.txtTcErrChg();
                }
            }

            foreach (var di in result.DiodeResults)
            {
                if (!di.IsTjAveValueInUpperRange(circuit))
                {
                    message += ResourceUtility.GetMessageFormat("W0016", string.Format(Properties.Resources.DiodeSimulationResultCtrl_lblTjAveValue, di.Number), circuit.GetDiodeTjValueUpperRange(di.Number), Properties.Resources.Unit_DegreeCelsius) + "\n";
                }
            }

            if (message != string.Empty)
            {
                MessageBoxWrapper.ShowWarning(this, AppEnvironments.AppTitle, message);
            }
        }

        /// <summary>
        /// 推奨条件外アラートの表示を更新します。条件か計算結果が範囲外なら表示します。
        /// </summary>
        private void UpdateResultNotRecommendedAlert()
        {
            var isShowAlert = false;

            var circuit = View.CreateCircuit();
            var condition = View.CreateCondition();
            // The condition check runs only when both condition and circuit exist; either this
            // check or the result check alone is enough to show the alert.
            if (condition != null && circuit != null && !condition.IsInRange(circuit))
            {
                isShowAlert = true;
            }
            if (View.SimulationResult != null && !View.SimulationResult.IsInRange(circuit))
            {
                isShowAlert = true;
            }

            // コントロールを作り直さず、表示フラグだけを切り替える
            foreach (TabPage page in _tabResultTransistor.TabPages)
            {
                // Only TransistorSimulationResultCtrl children of each tab page are updated; the
                // as-cast skips every other control.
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

            // The label follows the same flag as the per-control alerts.
            _lblResultAlert.Visible = isShowAlert;
        }

        /// <summary>
        /// グラフ上のマウス位置の座標をツールチップに表示します。2回に1回だけ処理します。
        /// </summary>
        private void _chtGraph_MouseMove(object sender, MouseEventArgs e)
        {
            // Starting from 0, the first event sees 0 < 1, returns and leaves the count at 1. The
            // next event sees 1 < 1 false, resets to 0 and runs, so every second move event is
            // processed.
            if (_skipCount++ < 1) { return; }
            else { _skipCount = 0; }
            // Any exception from the conversions or the tooltip call is swallowed, so a mouse move
            // never raises an error.
            try
            {
                var area = _chtGraph.ChartAreas[0];
                double xVal = area.AxisX.PixelPositionToValue(e.X);
                double yVal = area.AxisY.PixelPositionToValue(e.Y);
                // Coordinates are shown only inside the full axis Minimum and Maximum, not the
                // zoomed view; outside those limits the tooltip is cleared.
                if (xVal >= area.AxisX.Minimum && xVal <= area.AxisX.Maximum &&
                    yVal >= area.AxisY.Minimum && yVal <= area.AxisY.Maximum)
                {
                    // "#0.0" gives one decimal: values 12.34 and 5.06 show as "(12.3, 5.1)".
                    _tipGraph.SetToolTip(_chtGraph, String.Format("({0:#0.0}, {1:#0.0})", xVal, yVal));
                }
                else
                {
                    _tipGraph.SetToolTip(_chtGraph, "");
                }
            }
            catch
            {
                //  Nothing
            }
        }

        /// <summary>
        /// Prepaintイベント処理：推奨範囲外の斜線、軸範囲の表示、凡例下の条件テキスト。
        /// </summary>
        private void _chtGraph_PrePaint(object sender, ChartPaintEventArgs e)
        {
            // The hatch bands are placed first; the caption title 5 is positioned afterwards from
            // the legend.
            this.SetupGraphHatch();

            // Overwrites the range text boxes with the current axis limits on every paint.
            SetInitialAxisMaxAndMinValue((Chart)sender);
            _chtGraph.Titles[5].Text = _ucGraphCondition.GetConditionText();
            // The caption sits directly under the legend with the same width and reaches the
            // bottom of the chart: with legend Y at 20 and Height at 30, Y becomes 50 and Height
            // becomes 50.
            _chtGraph.Titles[5].Position.X = _chtGraph.Legends[0].Position.X;
            _chtGraph.Titles[5].Position.Y = _chtGraph.Legends[0].Position.Y + _chtGraph.Legends[0].Position.Height;
            _chtGraph.Titles[5].Position.Width = _chtGraph.Legends[0].Position.Width;
            _chtGraph.Titles[5].Position.Height = 100.0f - _chtGraph.Titles[5].Position.Y;
            _chtGraph.Titles[5].Visible = true;
        }

        /// <summary>
        /// グラフの推奨範囲外に斜線を引きます。結果、回路、条件のいずれかが無ければ何もしません。
        /// </summary>
        private void SetupGraphHatch()
        {
            // Returning here skips DrawHatch, so titles 1 to 4 keep whatever visibility they had.
            if (View.SimulationResult == null || !View.Graph.Available)
            {
                return;
            }
            var circuit = View.CreateCircuit();
            var condition = View.CreateCondition();
            if (circuit == null || condition == null)
            {
                return;
            }

            // Unlike the warning message, this value is not rounded: 100 A peak becomes about
            // 70.7107.
            var maxIo = circuit.GetIoValueUpperRange();
            if (condition.PeakRmsFlag == "Arms")
            {
                maxIo = maxIo / (decimal)Math.Sqrt(2d);
            }

            // The lower X bound is always 0. For axis items other than Io and Fc, x stays false
            // and DrawHatch hides both X bands.
            var highX = 0.0m;
            var lowY = 0.0m;
            var highY = 0.0m;
            var x = false;
            var y = false;

            switch (View.Graph.AxisXItem)
            {
                case GraphAxisItem.Io:
                    highX = maxIo;
                    x = true;
                    break;
                case GraphAxisItem.Fc:
                    highX = circuit.GetFcValueUpperRange();
                    x = true;
                    break;
            }

            // lowY stays 0 except for TcMax, which uses the Ts lower limit; other Y items leave y
            // false and no Y band is drawn.
            switch (View.Graph.AxisYItem)
            {
                case GraphAxisItem.CurrentMax:
                    highY = maxIo;
                    y = true;
                    break;
                case GraphAxisItem.TemperatureRipple:
                case GraphAxisItem.TemperatureRippleMax:
                case GraphAxisItem.TemperatureAverage:
                    highY = circuit.getTjMaxValueUpperRange();
                    y = true;
                    break;
                case GraphAxisItem.TcMax:
                    lowY = circuit.GetTsValueLowerRange();
                    highY = circuit.GetTsValueUpperRange();
                    y = true;
                    break;
            }

            // With xLo at 0, the left band appears only when 0 lies strictly inside the visible X
            // range.
            DrawHatch(0.0m, highX, x, lowY, highY, y);
        }
    }
}
