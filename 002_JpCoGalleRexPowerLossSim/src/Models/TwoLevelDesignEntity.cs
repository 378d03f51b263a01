/*
 * Computes power loss and junction temperatures for the six switch slots of a two-level circuit
 * and turns them into result-panel values and graph series. Assigning Circuit picks four
 * calculation delegates from ModType and sets static state on the shared calculation classes.
 * CalcResults lazily runs one cycle, applies the temperature conditions, runs the
 * upper-temperature step, folds diode values into united modules and caches the array. Simulate
 * clears that cache and fills the summary and angle data from it. It then runs the Io, Io2, Fc and
 * optional Rg sweeps, each building a fresh condition and result array per point and throwing
 * InvalidOperationException when a delegate returns false.
 */
using Jp.Co.GalleRex.PowerLossSim.Calc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// Holds ModType, Condition and Circuit for one design. The delegate fields are usable only
    /// after a non-null Circuit is assigned, and a later change of ModType is not picked up until
    /// Circuit is assigned a different value.
    /// </summary>
    public sealed class TwoLevelDesignEntity
    {
        /// <summary>
        /// Number of times the single computed cycle is repeated in the angle graphs; the second
        /// copy is shifted by the last angle and time value.
        /// </summary>
        private static readonly Int32 AngleDetailCycleNumber = 2;
        /// <summary>
        /// Extra Io point put in front of the Io sweep whenever it is below the smallest swept
        /// step.
        /// </summary>
        private static readonly Decimal AdditionalIoMinValue = 0.1M;
        /// <summary>
        /// FcValue of the closing Io2 point that is appended to every transistor and diode after
        /// the sweep.
        /// </summary>
        private static readonly Decimal AdditionalFcMinValue = 0M;

        private CircuitEntity _circuit;
        /// <summary>
        /// Cache behind CalcResults; null means the next read recomputes everything from the
        /// current Condition.
        /// </summary>
        private ModuleSimulationResult[] _calcResults;
        /// <summary>
        /// Calculation steps bound by UpdateCalculationMethods. Each takes the condition, six
        /// module slots and six result slots, and every caller here treats a false return as
        /// failure. They stay null while Circuit is null or when ModType matches none of the cases.
        /// </summary>
        private Func<SimulationCondition, ModuleEntity[], ModuleSimulationResult[], Boolean> _doCalculationOneCycle;
        private Func<SimulationCondition, ModuleEntity[], ModuleSimulationResult[], Boolean> _doCalculationTempUpper;
        private Func<SimulationCondition, ModuleEntity[], ModuleSimulationResult[], Boolean> _doCalculationFcPropertyFromIc;
        private Func<SimulationCondition, ModuleEntity[], ModuleSimulationResult[], Boolean> _doCalculationTcmax;
        public ConditionEntity Condition { get; set; }
        public ModulationType ModType { get; set; }

        /// <summary>
        /// Assigning null to Circuit here does not call UpdateCalculationMethods, because the
        /// backing field is already null, so the delegates stay null until a circuit is set.
        /// </summary>
        public TwoLevelDesignEntity(ModulationType modType)
        {
            this.Circuit = null;
            this.Condition = null;
            this.ModType = modType;
        }

        #region Property


        public CircuitEntity Circuit
        {
            get
            {
                return this._circuit;
            }
            set
            {
                // Only a change of value reselects the calculation methods; reassigning the same
                // circuit leaves the delegates and the static settings as they are.
                if (value != this._circuit)
                {
                    this._circuit = value;
                    this.UpdateCalculationMethods();
                }
            }
        }

        /// <summary>
        /// Lazily computed full-condition result for all six slots. Order matters: one cycle fills
        /// the losses, _SetResultFromTempCondition turns them into case and chip temperatures, the
        /// upper-temperature step works from those, and the diode fold runs last so it sees final
        /// values. Unlike the sweeps, this path does not call the Tcmax delegate.
        /// </summary>
        public ModuleSimulationResult[] CalcResults
        {
            get
            {
                if (this._calcResults == null)
                {
                    SimulationCondition calcCondition = this.CreateCalcCondition();
                    ModuleEntity[] modules = this.CreateModuleArray();
                    ModuleSimulationResult[] calcResults = this.CreateCalcResultArray();

                    // A failed step throws before anything is cached, so the next read starts the
                    // whole calculation again.
                    if (!this._doCalculationOneCycle(calcCondition, modules, calcResults)) {
                        throw new InvalidOperationException("計算に失敗しました。");
                    }
                    this._SetResultFromTempCondition(calcResults);

                    if (!this._doCalculationTempUpper(calcCondition, modules, calcResults)) {
                        throw new InvalidOperationException("計算に失敗しました。");
                    }
                    this._ConsiderSwitchingElementToResult(calcCondition, modules, calcResults);

                    this._calcResults = calcResults;
                }
                return this._calcResults;
            }
            // The assigned value is ignored; any assignment, even of a non-null array, only clears
            // the cache.
            set
            {
                this._calcResults = null;
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// 設定値をお客様プログラムに渡し、計算結果を格納したモデルを返します。
        /// </summary>
        /// <param name="hasTr1RgGraph">回路構成が1in1以外のとき、Rgのグラフが有効かどうか</param>
        /// <param name="hasTr1RgOnOffGraph">Rgonoffのグラフが有効かどうか</param>
        /// <param name="hasTr2RgGraph">回路構成が1in1以外のとき、Tr2A項目のグラフが有効かどうか</param>
        /// <param name="hasTr2RgOnOffGraph">回路構成が1in1以外のとき、Rgonoffのグラフが有効かどうか</param>
        /// <returns></returns>
        public SimulationResult Simulate(Boolean hasTr1RgGraph,
                                         Boolean hasTr1RgOnOffGraph,
                                         Boolean hasTr2RgGraph,
                                         Boolean hasTr2RgOnOffGraph)
        {
            // Circuit, a circuit type other than NotEntry and Condition are all required before
            // any calculation runs.
            if (this.Circuit == null)
            {
                throw new InvalidOperationException("Circuit プロパティの値が null です。");
            }
            if (this.Circuit.Type == CircuitType.NotEntry)
            {
                throw new InvalidOperationException("Circuit.Type プロパティの値が null です。");
            }
            if (this.Condition == null)
            {
                throw new InvalidOperationException("Condition プロパティの値が null です。");
            }

            var result = new SimulationResult();

            // カスコードは使われないので割愛

            // result.TransistorResults（TrにFWRを加えた物）に対して1:1で生成
            //（out_fw_tr）が4つの場合は4つ生成されるし、FWRはないがトランジスタがある場合は、トランジスタだけ生成される
            this.Circuit.Transistors.ToList().ForEach(t => result.AddTransistorResult(t.Number, t.Name));
            // One diode result per circuit diode, in circuit order. The sweeps later index
            // DiodeResults with transistor indices, so they need at least as many diodes as
            // transistors.
            this.Circuit.Diodes.ToList().ForEach(d => result.AddDiodeResult(d.Number, d.Name));

            // Clears the cache so SimulateSummary recalculates from the current Condition;
            // SimulateAngle then reuses that same cached array.
            this.CalcResults = null;

            this.SimulateSummary(result);   //★メイン計算
            this.SimulateAngle(result);     //回路シミュ-角度
            this.SimulateIo(result);
            this.SimulateIo2(result);
            this.SimulateFc(result);        //回路シミュ-出力周波数
            // For Tr1 sweeps, hasTr2RgGraph decides whether the Tr2 gate resistors follow the Tr1
            // value: when no separate Tr2 graph is requested, Tr2 is swept together with Tr1.
            if (hasTr1RgGraph)
            {
                this.SimulateRg(result, GraphAxisItem.Tr1Rg, hasTr2RgGraph);
            }
            if (hasTr1RgOnOffGraph)
            {
                this.SimulateRg(result, GraphAxisItem.Tr1RgOn, hasTr2RgOnOffGraph);
                this.SimulateRg(result, GraphAxisItem.Tr1RgOff, hasTr2RgOnOffGraph);
            }
            // Tr2 sweeps pass false, which has no effect because tr2RgEnable is only read in the
            // Tr1 cases.
            if (hasTr2RgGraph)
            {
                this.SimulateRg(result, GraphAxisItem.Tr2Rg, false);
            }
            if (hasTr2RgOnOffGraph)
            {
                this.SimulateRg(result, GraphAxisItem.Tr2RgOn, false);
                this.SimulateRg(result, GraphAxisItem.Tr2RgOff, false);
            }
            return result;
        }
        /// <summary>
        /// Returns the entered duty for modulation types other than Boost, Down and MotorLock; for
        /// those three it derives the duty from Vi, Vo and Io through ChopperCalculation.
        /// </summary>
        public Decimal SimulateDuty()
        {
            if (this.ModType != ModulationType.Boost && this.ModType != ModulationType.Down && this.ModType != ModulationType.MotorLock)
            {
                return this.Condition.dutyValue;
            }
            Decimal retVal = 0.0M;

            SimulationCondition calcCondition = new SimulationCondition();
            calcCondition.dtInputVi = (Double)this.Condition.viValue;
            calcCondition.dtInputVo = (Double)this.Condition.voValue;
            calcCondition.dtInputArms = (Double)this.Condition.IoValue;
            //回路計算で利用しているdutyの取得の計算式が異なるので、モドVipwmまたはVdownに入れ替える
            ChopperCalculation.ModulationType = this.ModType;
            // Rounded to four decimal places, so 0.666666 becomes 0.6667.
            retVal = (Decimal)Math.Round(ChopperCalculation.getDutyFromVoltage(calcCondition), 4);
            // checkInputVdown関数と同じ条件で例外返すようにして、暫定的に処理を止める
            if (retVal < 0.0M || retVal > 1.0M)
            {
                throw new Exception();
            }
            return retVal;
        }
        /// <summary>
        /// Returns the entered Ii unless ModType is Boost, Down or MotorLock, in which case the
        /// input current is derived from Vi, Vo and Io.
        /// </summary>
        public Decimal SimulateIi()
        {
            // 昇圧・降圧・モータロック以外は該当しない
            if (this.ModType != ModulationType.Boost && this.ModType != ModulationType.Down && this.ModType != ModulationType.MotorLock)
            {
                return this.Condition.iiValue;
            }

            // Viの計算は行わずにすでに保持しているメソッド内のIi算出部分を呼び出す
            //（そのメソッドでは条件からViを算出していないので、そのまま渡せばいい。
            //（2段MotorLock計算内ではViの算出を行っているのでこのメソッドにはない）
            SimulationCondition calcCondition = new SimulationCondition();
            calcCondition.dtInputVi = (Double)this.Condition.viValue;
            calcCondition.dtInputVo = (Double)this.Condition.voValue;
            calcCondition.dtInputArms = (Double)this.Condition.IoValue;
            // This method does not set ChopperCalculation.ModulationType, so the value last set by
            // UpdateCalculationMethods or SimulateDuty stays in effect. Only a negative result is
            // rejected below.
            decimal retVal = (Decimal)ChopperCalculation.getInputCurrentFromVoltage(calcCondition);
            // checkInputVdown関数と同じ条件で例外返すようにして、暫定的に処理を止める
            if (retVal < 0.0M)
            {
                throw new Exception();
            }
            return retVal;
        }
        /// <summary>
        /// Returns the entered Vo unless ModType is Boost, Down or MotorLock, in which case Vo is
        /// computed from Vi and duty and kept to four significant digits by RoundEx.
        /// </summary>
        public Decimal SimulateVo()
        {
            Decimal retVal = 0.0M;
            if (this.ModType != ModulationType.Boost && this.ModType != ModulationType.Down && this.ModType != ModulationType.MotorLock)
            {
                return this.Condition.voValue;
            }
            var Vi = (Double)this.Condition.viValue;
            var duty = (Double)this.Condition.dutyValue;
            if (this.ModType == ModulationType.Boost)
            {
                // Boostの時は結果が無限大になるため、Duty=1がはいってきた時はあらかじめ丸める。
                if (duty >= 0.99999)
                {
                    duty = 0.99999;
                }
                // Boost: Vo = Vi / (1 − duty). Vi = 100 and duty = 0.5 give 200, which RoundEx
                // leaves at 200. With the clamp above, the divisor is never below 0.00001.
                retVal = (Decimal)RoundEx(Vi / (1.0 - duty), 4);
            }
            else
            {
                // Down and MotorLock: Vo = Vi × duty, so Vi = 100 and duty = 0.25 give 25.
                retVal = (Decimal)RoundEx(Vi * duty, 4);
            }
            return retVal;
        }
        /// <summary>
        /// 回路の計算結果を、モデルに反映する箇所の一つ
        /// 有効数字4桁を維持するように丸める関数
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="iDigits"></param>
        /// <returns></returns>
        public static Double RoundEx(Double dValue, Int32 iDigits)
        {
            Int32 nIgnoreFigure = 0;
            while (dValue > 1)
            {
                dValue /= 10.0;
                nIgnoreFigure++;
            }
            return Math.Round(dValue, iDigits) * Math.Pow(10, nIgnoreFigure);
        }

        #endregion

        #region 計算系

        /// <summary>
        /// Copies Condition into a fresh SimulationCondition. Sinusoidal sets modulation index and
        /// power factor with Vcc, SixSteps uses duty with Vcc, and Chopper uses duty with Vi and Vo
        /// and no output frequency; any other circuit type leaves those inputs unset. Thermal
        /// resistances and heat-sink modes are set for every type, and at least two
        /// TransistorConditions are required.
        /// </summary>
        private SimulationCondition CreateCalcCondition()
        {
            SimulationCondition calcCondition = new SimulationCondition();
            calcCondition.modType = this.ModType;
            switch (this.Circuit.Type)
            {
                case CircuitType.Sinusoidal:
                    calcCondition.dtInputFc = (Double)this.Condition.FcValue;
                    calcCondition.dtInputFo = (Double)this.Condition.FoValue;
                    calcCondition.dtInputArms = (Double)this.Condition.IoValue;
                    calcCondition.dtInputM = (Double)this.Condition.MValue;
                    calcCondition.dtInputPF = (Double)this.Condition.PfValue;
                    calcCondition.dtInputTempJunctionMax = (Double)this.Condition.tjValue;
                    calcCondition.stInputPeakRmsFlag = this.Condition.PeakRmsFlag;
                    calcCondition.dtInputCaseTemp = (Double)this.Condition.TsValue;
                    calcCondition.dtInputV = (Double)this.Condition.VccValue;
                    calcCondition.dtInputGateRegisterTr1On = (Double)this.Condition.TransistorConditions[0].RgOnValue;
                    calcCondition.dtInputGateRegisterTr1Off = (Double)this.Condition.TransistorConditions[0].RgOffValue;
                    calcCondition.dtInputGateRegisterTr2On = (Double)this.Condition.TransistorConditions[1].RgOnValue;
                    calcCondition.dtInputGateRegisterTr2Off = (Double)this.Condition.TransistorConditions[1].RgOffValue;
                    break;

                case CircuitType.SixSteps:
                    calcCondition.dtInputDuty = (Double)this.Condition.dutyValue;
                    calcCondition.dtInputFc = (Double)this.Condition.FcValue;
                    calcCondition.dtInputFo = (Double)this.Condition.FoValue;
                    calcCondition.dtInputArms = (Double)this.Condition.IoValue;
                    calcCondition.stInputPeakRmsFlag = this.Condition.PeakRmsFlag;
                    calcCondition.dtInputTempJunctionMax = (Double)this.Condition.tjValue;
                    calcCondition.dtInputCaseTemp = (Double)this.Condition.TsValue;
                    calcCondition.dtInputV = (Double)this.Condition.VccValue;
                    calcCondition.dtInputGateRegisterTr1On = (Double)this.Condition.TransistorConditions[0].RgOnValue;
                    calcCondition.dtInputGateRegisterTr1Off = (Double)this.Condition.TransistorConditions[0].RgOffValue;
                    calcCondition.dtInputGateRegisterTr2On = (Double)this.Condition.TransistorConditions[1].RgOnValue;
                    calcCondition.dtInputGateRegisterTr2Off = (Double)this.Condition.TransistorConditions[1].RgOffValue;
                    break;

                case CircuitType.Chopper:
                    //★duty追加
                    calcCondition.dtInputDuty = (Double)this.Condition.dutyValue;
                    calcCondition.dtInputFc = (Double)this.Condition.FcValue;
                    calcCondition.dtInputArms = (Double)this.Condition.IoValue;
                    calcCondition.stInputPeakRmsFlag = this.Condition.PeakRmsFlag;
                    calcCondition.dtInputTempJunctionMax = (Double)this.Condition.tjValue;
                    calcCondition.dtInputCaseTemp = (Double)this.Condition.TsValue;
                    calcCondition.dtInputVi = (Double)this.Condition.viValue;
                    calcCondition.dtInputVo = (Double)this.Condition.voValue;
                    calcCondition.dtInputGateRegisterTr1On = (Double)this.Condition.TransistorConditions[0].RgOnValue;
                    calcCondition.dtInputGateRegisterTr1Off = (Double)this.Condition.TransistorConditions[0].RgOffValue;
                    calcCondition.dtInputGateRegisterTr2On = (Double)this.Condition.TransistorConditions[1].RgOnValue;
                    calcCondition.dtInputGateRegisterTr2Off = (Double)this.Condition.TransistorConditions[1].RgOffValue;
                    break;
            }

            calcCondition.dtInputRthTr1 = (Double)this.Condition.TransistorConditions[0].RthTrValue;
            calcCondition.dtInputRthTr2 = (Double)this.Condition.TransistorConditions[1].RthTrValue;
            calcCondition.dtInputRthDi1 = (Double)this.Condition.TransistorConditions[0].RthDiValue;
            calcCondition.dtInputRthDi2 = (Double)this.Condition.TransistorConditions[1].RthDiValue;
            calcCondition.dtInputRthCs1 = (Double)this.Condition.TransistorConditions[0].RthCsValue;
            calcCondition.dtInputRthCs2 = (Double)this.Condition.TransistorConditions[1].RthCsValue;

            // The heat-sink mode alternates between TransistorConditions[0] for even slots and [1]
            // for odd slots: 0 when temperature conditions are off or a heat sink is used, 1 when
            // the selected temperature is "Tc", otherwise 2. Slot 3, for example, takes its mode
            // from TransistorConditions[1].
            for (Int32 i = 0; i < 6; i++)
            {
                if (!this.Condition.TempCondition) { calcCondition.hsMode[i] = 0; }
                else if (this.Condition.TransistorConditions[i % 2].Heatsink) { calcCondition.hsMode[i] = 0; }
                else if (this.Condition.TransistorConditions[i % 2].SelectTemp == "Tc") { calcCondition.hsMode[i] = 1; }
                else { calcCondition.hsMode[i] = 2; }
            }
            return calcCondition;
        }

        // 回路タイプで計算方法を変更する可能性があるため、シミュレーション Duty 算出の計算とは関数を分ける方針
        private void UpdateCalculationMethods()
        {
            this._doCalculationOneCycle = default(Func<SimulationCondition, ModuleEntity[], ModuleSimulationResult[], Boolean>);
            this._doCalculationTempUpper = default(Func<SimulationCondition, ModuleEntity[], ModuleSimulationResult[], Boolean>);
            this._doCalculationFcPropertyFromIc = default(Func<SimulationCondition, ModuleEntity[], ModuleSimulationResult[], Boolean>);
            this._doCalculationTcmax = default(Func<SimulationCondition, ModuleEntity[], ModuleSimulationResult[], Boolean>);
            if (this.Circuit != null)
            {
                // First switch: the single-step function on Calculation for the sinusoidal and
                // six-step types, and the modulation type for the chopper classes. Down and
                // MotorLock both put ChopperCalculation and MotorLockCalculation in Down mode.
                switch (this.ModType)
                {
                    case ModulationType.ThreePhase:
                        Calculation.doCalculationOne = Sinusoidal3PhaseCalculation.doCalculationOne;
                        break;
                    case ModulationType.Svpwm:
                        Calculation.doCalculationOne = SinusoidalSvpwmCalculation.doCalculationOne;
                        break;
                    case ModulationType.TwoPhase:
                        Calculation.doCalculationOne = Sinusoidal2PhaseCalculation.doCalculationOne;
                        break;
                    case ModulationType.TwoPhase2:
                        Calculation.doCalculationOne = Sinusoidal2Phase2Calculation.doCalculationOne;
                        break;
                    case ModulationType.HighSideChopping:
                        Calculation.doCalculationOne = SixStepHighSideCalculation.doCalculationOne;
                        break;
                    case ModulationType.FirstHalfChopping:
                        Calculation.doCalculationOne = SixStepFirstHalfCalculation.doCalculationOne;
                        break;
                    case ModulationType.Boost:
                        ChopperCalculation.ModulationType = ModulationType.Boost;
                        break;
                    case ModulationType.Down:
                    case ModulationType.MotorLock:
                        ChopperCalculation.ModulationType = ModulationType.Down;
                        MotorLockCalculation.ModulationType = ModulationType.Down;
                        break;
                }

                // Second switch binds the four delegates. The six sinusoidal and six-step types
                // share Calculation, Boost and Down share ChopperCalculation, and MotorLock uses
                // MotorLockCalculation.
                switch (this.ModType)
                {
                    case ModulationType.ThreePhase:
                    case ModulationType.TwoPhase:
                    case ModulationType.HighSideChopping:
                    case ModulationType.FirstHalfChopping:
                    case ModulationType.Svpwm:
                    case ModulationType.TwoPhase2:
                        this._doCalculationOneCycle = Calculation.doCalculationOneCycle;
                        this._doCalculationTempUpper = Calculation.doCalculationTempUpper;
                        this._doCalculationFcPropertyFromIc = Calculation.doCalculationFcPropertyFromIc;
                        this._doCalculationTcmax = Calculation.doCalculationTcmax;
                        break;
                    case ModulationType.Boost:
                    case ModulationType.Down:
                        this._doCalculationOneCycle = ChopperCalculation.doCalculationOneCycle;
                        this._doCalculationTempUpper = ChopperCalculation.doCalculationTempUpper;
                        this._doCalculationFcPropertyFromIc = ChopperCalculation.doCalculationFcPropertyFromIc;
                        this._doCalculationTcmax = ChopperCalculation.doCalculationTcmax;
                        break;
                    case ModulationType.MotorLock:
                        this._doCalculationOneCycle = MotorLockCalculation.doCalculationOneCycle;
                        this._doCalculationTempUpper = MotorLockCalculation.doCalculationTempUpper;
                        this._doCalculationFcPropertyFromIc = MotorLockCalculation.doCalculationFcPropertyFromIc;
                        this._doCalculationTcmax = MotorLockCalculation.doCalculationTcmax;
                        break;
                }
            }
        }

        /// <summary>
        /// Six module slots filled from the first two diodes: even slots get Diodes[0].Module and
        /// odd slots Diodes[1].Module, so slot 4 maps to Diodes[0] and the circuit needs at least
        /// two diodes.
        /// </summary>
        private ModuleEntity[] CreateModuleArray()
        {
            ModuleEntity[] modules = new ModuleEntity[6];

            for (Int32 i = 0; i < modules.Length; i++)
            {
                modules[i] = this.Circuit.Diodes[i % 2].Module;
            }

            return modules;
        }

        /// <summary>
        /// Six new, empty results; every sweep point gets its own array, so values from the
        /// previous point are not carried over.
        /// </summary>
        private ModuleSimulationResult[] CreateCalcResultArray()
        {
            ModuleSimulationResult[] calcResults = new ModuleSimulationResult[6];

            for (Int32 i = 0; i < calcResults.Length; i++)
            {
                calcResults[i] = new ModuleSimulationResult();
            }

            return calcResults;
        }

        /// <summary>
        /// TRやDiを組み付けたモジュール(例：6in1)を冷却ブロック1に配置した時
        /// モジュール全体のTjC(Tr,FWR)がどうなるかを計算した結果をModuleSimulationResultに保存
        /// ※ 1in1のときは現経路維持で計算結果に反映なし
        /// </summary>
        /// <param name="calcCondition"></param>
        /// <param name="modules"></param>
        /// <param name="calcResults"></param>
        private void _ConsiderSwitchingElementToResult(SimulationCondition calcCondition,
                                                       ModuleEntity[] modules,
                                                       ModuleSimulationResult[] calcResults)
        {
            // チョッパは1素子なので何もしない
            if (Circuit.Type == CircuitType.Chopper) { return; }

            for (var i = 0; i < 2; i++)
            {
                //モジュールが1in1以外の時(2in1/4in1/5in1/6in1/7in1/Cib)
                if (modules[i].IsUnited)
                {
                    //モジュールヒートシンク面の温度上昇[℃]
                    var dtTcf = calcResults[i].dtdTc_f + calcCondition.dtInputCaseTemp;
                    //パワー損失WをWTr,WFWに加算的に按分した後
                    for (var j = 0; j < calcResults[i].lt_Tr_Powerloss.Count; j++)
                    {
                        calcResults[i].lt_Tr_Powerloss[j] += calcResults[i].lt_Di_Powerloss[j];//WTr=WTr+WFW
                        calcResults[i].lt_Di_Powerloss[j] = 0;//WFW=0
                    }
                    //ヒートシンク温度が設定されている時
                    if (calcResults[i].lt_Tr_Temp.Count != 0)
                    {
                        //WFWから発生する温度上昇はないので、その分のTrChipの温度分(TrChip温度-Tc)を除去
                        //WTrの分だけが残っている状態。
                        for (var j = 0; j < calcResults[i].lt_Tr_Temp.Count; j++)
                        {
                            // Stacks the diode's rise above the surface temperature onto the
                            // transistor curve: Tr 80, Di 70 and a surface temperature of 65 give
                            // 85, and the diode sample becomes 0.
                            calcResults[i].lt_Tr_Temp[j] += calcResults[i].lt_Di_Temp[j] - dtTcf;
                            calcResults[i].lt_Di_Temp[j] = 0;//FWRの温度上昇を0に
                            calcResults[i].lt_Tr_Temp_Powerloss[j] += calcResults[i].lt_Di_Temp_Powerloss[j];
                            calcResults[i].lt_Di_Temp_Powerloss[j] = 0;
                        }

                        //1周期目の計算を使用して最大/平均で再計算
                        var ltTrTemp = new List<Double>(calcResults[i].lt_Tr_Temp).GetRange(360, 360);
                        calcResults[i].dtTrAveTemp = ltTrTemp.Average();
                        calcResults[i].dtTrMaxTemp = ltTrTemp.Max();

                        var ltDiTemp = new List<Double>(calcResults[i].lt_Di_Temp).GetRange(360, 360);
                        calcResults[i].dtDiAveTemp = ltDiTemp.Average();
                        calcResults[i].dtDiMaxTemp = ltDiTemp.Max();
                    }

                    // The scalar totals are merged the same way: the diode loss and rise are added
                    // to the transistor's, TjIGBT is rebuilt from the surface temperature, and
                    // every diode scalar is zeroed. A transistor rise of 30 and a diode rise of 10
                    // over 65 give dtdTjIGBT 40 and dtTjIGBT 105.
                    calcResults[i].dtPIGBT += calcResults[i].dtPFRD;
                    calcResults[i].dtdTjIGBT += calcResults[i].dtdTjFRD;
                    calcResults[i].dtTjIGBT = calcResults[i].dtdTjIGBT + dtTcf;
                    calcResults[i].dtPFRD = 0.0;
                    calcResults[i].dtdTjFRD = 0.0;
                    calcResults[i].dtTjFRD = 0.0;
                    calcResults[i].dtDiTcmax = 0.0;
                }
            }
        }
        #endregion

        #region シミュレート

        /// <summary>
        /// Fills each panel entry from CalcResults, choosing the result slot through
        /// ConvertCircuitElementIndex. This first read after Simulate cleared the cache triggers
        /// the full calculation.
        /// </summary>
        private void SimulateSummary(SimulationResult result)
        {
            var calcResults = this.CalcResults;

            for (var i = 0; i < result.TransistorResults.Count; i++)
            {
                this.SetTransistorResultSummary(result.TransistorResults[i], calcResults[this.ConvertCircuitElementIndex(i)]);
            }

            for (var i = 0; i < result.DiodeResults.Count; i++)
            {
                this.SetDiodeResultSummary(result.DiodeResults[i], calcResults[this.ConvertCircuitElementIndex(i)]);
            }
        }

        /// <summary>
        /// リザルトパネルにTrの計算結果を設定する
        /// </summary>
        /// <param name="result"></param>
        /// <param name="calcResult"></param>
        private void SetTransistorResultSummary(TransistorSimulationResult result, ModuleSimulationResult calcResult)
        {
            result.PValue = this.ConvertToDecimal(calcResult.dtPIGBT);
            result.SwValue = this.ConvertToDecimal(calcResult.dtEon_Eoff);
            result.DcValue = this.ConvertToDecimal(calcResult.dtPVCE);
            result.SwOnValue = this.ConvertToDecimal(calcResult.dtEon);
            result.SwOffValue = this.ConvertToDecimal(calcResult.dtEoff);
            result.TaValue = this.ConvertToDecimal(calcResult.dtTa);
            result.DeltaTsaValue = this.ConvertToDecimal(calcResult.dtdTsa);
            result.TsValue = this.ConvertToDecimal(calcResult.dtTs);
            result.DeltaTcsValue = this.ConvertToDecimal(calcResult.dtdTc_f);
            result.TcValue = this.ConvertToDecimal(calcResult.dtTc);
            result.TjCAveValue = this.ConvertToDecimal(calcResult.dtdTjIGBT); // 計算はΔで行っているので変更しない
            // A direct cast instead of ConvertToDecimal, so NaN or an infinite value raises
            // OverflowException here rather than becoming 0.
            result.TjAveValue = (Decimal)calcResult.dtTjIGBT; // 閾値で用いるので丸めずに設定
            // Maximum chip temperature minus the transistor Tcmax, each converted separately.
            result.TjCMaxValue = this.ConvertToDecimal(calcResult.dtTrMaxTemp) - this.ConvertToDecimal(calcResult.dtTrTcmax);
            result.TjMaxValue = this.ConvertToDecimal(calcResult.dtTrMaxTemp);
        }

        /// <summary>
        /// リザルトパネルにDiの計算結果を設定する
        /// </summary>
        /// <param name="result"></param>
        /// <param name="calcResult"></param>
        private void SetDiodeResultSummary(DiodeSimulationResult result, ModuleSimulationResult calcResult)
        {
            // For slots merged by _ConsiderSwitchingElementToResult, the diode loss, rise, chip
            // temperature and Tcmax read here are all 0.
            result.PValue = this.ConvertToDecimal(calcResult.dtPFRD);
            result.SwValue = this.ConvertToDecimal(calcResult.dtEdsw);
            result.DcValue = this.ConvertToDecimal(calcResult.dtPVF);
            result.SBDDcValue = this.ConvertToDecimal(calcResult.dtPVF_sbd);
            result.TjCAveValue = this.ConvertToDecimal(calcResult.dtdTjFRD); // 計算はΔで行っているので変更しない
            result.TjAveValue = (Decimal)calcResult.dtTjFRD; // 閾値で用いるので丸めずに設定
            // Maximum diode chip temperature minus the diode Tcmax.
            result.TjCMaxValue = this.ConvertToDecimal(calcResult.dtDiMaxTemp) - this.ConvertToDecimal(calcResult.dtDiTcmax);
            result.TjMaxValue = this.ConvertToDecimal(calcResult.dtDiMaxTemp);
        }

        /// <summary>
        /// Turns the one-cycle losses into module, heat-sink and chip temperatures for all six
        /// slots, then shares loss between the elements of a package. The steps run in this order:
        /// surface rise per slot, zeroing for the listed segments, averaging over the module's
        /// elements, the temperature chain per slot, then package sharing. It reads
        /// Circuit.Modules[0] and needs at least two TransistorConditions.
        /// </summary>
        private void _SetResultFromTempCondition(ModuleSimulationResult[] calcResults)
        {
            Int32 sectionIndex = 0;
            for (var i = 0; i < calcResults.Count(); i++)
            {
                sectionIndex = i % 2;

                // モジュールヒート面温度を計算
                calcResults[i].dtdTc_f = (calcResults[i].dtPIGBT + calcResults[i].dtPFRD) * (Double)this.Condition.TransistorConditions[sectionIndex].RthCsValue;
            }

            // 2in1の4、5、6はRth(cs)が0になっているため、ここで上書している
            switch (this.Circuit.Modules[0].Segment)
            {
                case ModuleSegment.ThreeTypePMml_IGBT:
                case ModuleSegment.ThreeTypePMml_ML_IGBT:
                case ModuleSegment.ThreeTypePMml_AC_IGBT:
                case ModuleSegment.ThreeTypePMml:
                case ModuleSegment.ThreeTypePMml_ML:
                    calcResults[4].dtdTc_f = 0.0;
                    calcResults[5].dtdTc_f = 0.0;
                    break;
            }

            // モジュールセグメントのモジュール数をもとに要素数を取得し、配列サイズとする
            Int16 elementNumber = this.GetElementNumber(this.Circuit.Modules[0].Segment);

            // 配列のモジュール内素子数の和を取得し、回路構成の数量で除算する
            switch (elementNumber)
            {
                // 回路構成1in1はここに該当しないように後続処理を変更
                // 過去ロジックを維持し、8、9、10in1は将来的に対応しないロジックと想定しているのでテストコード不要
                case 2:
                    // Two slots: rises of 5 and 3 both become 4.
                    calcResults[0].dtdTc_f = calcResults[1].dtdTc_f = (calcResults[0].dtdTc_f + calcResults[1].dtdTc_f) / 2;
                    break;
                case 4:
                    calcResults[0].dtdTc_f = calcResults[1].dtdTc_f = calcResults[2].dtdTc_f = calcResults[3].dtdTc_f
                        = (calcResults[0].dtdTc_f + calcResults[1].dtdTc_f + calcResults[2].dtdTc_f + calcResults[3].dtdTc_f) / 4;
                    break;
                case 5:
                    calcResults[0].dtdTc_f = calcResults[1].dtdTc_f = calcResults[2].dtdTc_f = calcResults[3].dtdTc_f = calcResults[4].dtdTc_f
                        = (calcResults[0].dtdTc_f + calcResults[1].dtdTc_f + calcResults[2].dtdTc_f + calcResults[3].dtdTc_f + calcResults[4].dtdTc_f) / 5;
                    break;
                // 1in1 keeps each slot's own rise.
                case 1: //回路構成1in1はここで計算結果に反映する処理が不要
                    break;
                // Six slots, covering 6in1, 7in1 and every segment GetElementNumber does not list.
                default:
                    calcResults[0].dtdTc_f = calcResults[1].dtdTc_f = calcResults[2].dtdTc_f = calcResults[3].dtdTc_f = calcResults[4].dtdTc_f = calcResults[5].dtdTc_f
                        = (calcResults[0].dtdTc_f + calcResults[1].dtdTc_f + calcResults[2].dtdTc_f + calcResults[3].dtdTc_f + calcResults[4].dtdTc_f + calcResults[5].dtdTc_f) / 6;
                    break;
            }

            // Temperature chain for each slot, using the section settings of that slot.
            for (var i = 0; i < calcResults.Count(); i++)
            {
                sectionIndex = i % 2;

                if (this.Condition.TempCondition)
                {
                    if (this.Condition.TransistorConditions[sectionIndex].Heatsink)
                    {
                        // Ambient reference: the heat-sink rise uses this slot's own, unaveraged
                        // loss. 50 W × 0.2 gives a rise of 10 above a base of 40, so Ts is 50, and
                        // with a surface rise of 5 Tc is 55.
                        if (this.Condition.TransistorConditions[sectionIndex].SelectTemp == "Ta")
                        {
                            // 周囲温度[℃]
                            calcResults[i].dtTa = (Double)this.Condition.TransistorConditions[sectionIndex].TbaseValue;
                            // ヒートシンク温度上昇[℃]
                            calcResults[i].dtdTsa = (calcResults[i].dtPIGBT + calcResults[i].dtPFRD) * (Double)this.Condition.TransistorConditions[sectionIndex].RthSaValue;
                            // ヒートシンク温度[℃]
                            calcResults[i].dtTs = (Double)this.Condition.TransistorConditions[sectionIndex].TbaseValue + calcResults[i].dtdTsa;
                            // モジュール温度[℃]
                            calcResults[i].dtTc = calcResults[i].dtTs + calcResults[i].dtdTc_f;
                        }
                        else if (this.Condition.TransistorConditions[sectionIndex].SelectTemp == "Ts")
                        {
                            // Heat-sink reference: Ts is the base value and Tc adds the surface
                            // rise.
                            calcResults[i].dtTs = (Double)this.Condition.TransistorConditions[sectionIndex].TbaseValue;
                            calcResults[i].dtTc = (Double)this.Condition.TransistorConditions[sectionIndex].TbaseValue + calcResults[i].dtdTc_f;
                        }
                        else
                        {
                            // Any other selection takes the base value directly as the case
                            // temperature, without the surface rise.
                            calcResults[i].dtTc = (Double)this.Condition.TransistorConditions[sectionIndex].TbaseValue;
                        }
                    }
                    else
                    {
                        // Without a heat sink, the base value serves as both ambient and case
                        // temperature.
                        calcResults[i].dtTa = (Double)this.Condition.TransistorConditions[sectionIndex].TbaseValue;
                        calcResults[i].dtTc = (Double)this.Condition.TransistorConditions[sectionIndex].TbaseValue;
                    }
                }
                else
                {
                    // With temperature conditions off, the common Ts input plus the surface rise
                    // gives Tc.
                    calcResults[i].dtTs = (Double)this.Condition.TsValue;
                    calcResults[i].dtTc = (Double)this.Condition.TsValue + calcResults[i].dtdTc_f;
                }

                // チップ温度[℃]
                calcResults[i].dtdTjIGBT = calcResults[i].dtPIGBT * (Double)this.Condition.TransistorConditions[sectionIndex].RthTrValue;
                // Chip temperature = Tc + loss × Rth: 40 W × 0.5 adds 20 to a Tc of 55, giving 75.
                // The diode follows the same rule with its own Rth.
                calcResults[i].dtTjIGBT = calcResults[i].dtTc + calcResults[i].dtdTjIGBT;
                // ダイオードチップ温度[℃]
                calcResults[i].dtdTjFRD = calcResults[i].dtPFRD * (Double)this.Condition.TransistorConditions[sectionIndex].RthDiValue;
                calcResults[i].dtTjFRD = calcResults[i].dtTc + calcResults[i].dtdTjFRD;
                // 最高チップ温度[℃]
                calcResults[i].dtTjmax = CalculationCommonMethods.CompareMax(calcResults[i].dtTjIGBT, calcResults[i].dtTjFRD);
            }

            // Copies the circuit modules into an array for the package-sharing calls. The pairwise
            // MotorLock branch needs at least six modules, the other branch at least two.
            var moduleCount = this.Circuit.Modules.Count;
            var moduleArray = new ModuleEntity[moduleCount];
            Array.Copy(Circuit.Modules.ToArray(), moduleArray, moduleCount);

            //モータロックかどうかで処理を分ける
            if (Circuit.ModulationType == ModulationType.MotorLock)
            {
                switch (this.Circuit.Modules[0].Segment)
                {
                    // 1in1は処理を行わない
                    case ModuleSegment.OneInOne:
                    case ModuleSegment.OneInOneDiode:
                        break;
                    // 1モジュールで計算できるものは配列の添え字番号0を渡す
                    case ModuleSegment.SixInOne:
                    case ModuleSegment.SevenInOne:
                    case ModuleSegment.CIB:
                        // Single-package segments share loss across the whole result array, using
                        // the first module.
                        CalculationCommonMethods.CalcPowerLossSharePakage(calcResults, moduleArray[0]);
                        break;
                    // 上記以外は2素子ずつ渡す
                    default:
                        // Other segments share loss in pairs: slots 0–1, 2–3 and 4–5 with the
                        // matching modules.
                        for (Int32 i = 0; i < 3; i++)
                        {
                            CalculationCommonMethods.CalcPowerLossSharePakage(calcResults[i * 2], moduleArray[i * 2], calcResults[i * 2 + 1], moduleArray[i * 2 + 1]);
                        }
                        break;
                }
            }
            else
            {
                switch (this.Circuit.Modules[0].Segment)
                {
                    // 1in1は処理を行わない
                    case ModuleSegment.OneInOne:
                    case ModuleSegment.OneInOneDiode:
                        break;
                    // 上記以外は2素子ずつ渡す
                    default:
                        // Outside MotorLock, only slots 0 and 1 are shared.
                        CalculationCommonMethods.CalcPowerLossSharePakage(calcResults[0], moduleArray[0], calcResults[1], moduleArray[1]);
                        break;
                }
            }
        }

        /// <summary>
        /// Elements per package for a segment. Anything not listed, including 6in1, 7in1 and the
        /// PMml segments, counts as 6.
        /// </summary>
        private Int16 GetElementNumber(ModuleSegment seg)
        {
            switch (seg)
            {
                case ModuleSegment.OneInOne:
                case ModuleSegment.OneInOneDiode:
                    return 1;

                case ModuleSegment.TwoInOne:
                case ModuleSegment.TwoInOneCCommon:
                case ModuleSegment.TwoInOneECommon:
                case ModuleSegment.TwoInOneDiode:
                case ModuleSegment.ChopperH_IGBT:
                case ModuleSegment.ChopperL_IGBT:
                case ModuleSegment.ChopperDSeparate:
                    return 2;

                case ModuleSegment.FourInOne:
                case ModuleSegment.FourInOneTtypeINV:
                case ModuleSegment.FourInOneTtypeACSW:
                    return 4;

                case ModuleSegment.FourInOneWithOneChopper:
                    return 5;

                default:
                    // 6or7in1は共通で計算ができる
                    return 6;
            }
        }

        /// <summary>
        /// Builds the angle graphs from the cached CalcResults filled by SimulateSummary. Element i
        /// reads slot i directly, without ConvertCircuitElementIndex, so transistor 2 reads slot 2
        /// in every mode.
        /// </summary>
        private void SimulateAngle(SimulationResult result)
        {
            var calcResults = this.CalcResults;
            this.SetResultAngleDetails(result, calcResults);
            // 配列をHardware情報向けに修正する必要はない
            // リザルトパネルの数はその時点で，モジュール数と比較により1in1や2in1により
            // 2(6in1の場合6項目)を超えることはない．
            // 各要素の計算が必要ならば，計算結果配列から該当要素を取得して保存する
            for (var i = 0; i < result.TransistorResults.Count; i++)
            {
                this.SetElementResultAngleDetails(result.TransistorResults[i], calcResults[i]);
            }
            for (var i = 0; i < result.DiodeResults.Count; i++)
            {
                this.SetElementResultAngleDetails(result.DiodeResults[i], calcResults[i], false);
            }
        }

        /// <summary>
        /// Circuit-level angle points come from slot 0 only. Each cycle copy adds the last angle
        /// and time multiplied by the copy number, so a point at angle a reappears at a + L, where
        /// L is the last angle; the current repeats unchanged.
        /// </summary>
        private void SetResultAngleDetails(SimulationResult result, ModuleSimulationResult[] calcResults)
        {
            for (var j = 0; j < AngleDetailCycleNumber; j++)
            {
                for (var i = 0; i < calcResults[0].ltDivRad.Count; i++)
                {
                    var detail = new SimulationResultDetail(GraphAxisItem.Angle);
                    detail.AngleValue = this.ConvertToDecimal(calcResults[0].ltDivRad[i] + calcResults[0].ltDivRad.Last() * j);
                    detail.TimeValue = this.ConvertToDecimal(calcResults[0].ltTime[i] + calcResults[0].ltTime.Last() * j);
                    detail.CurrentValue = this.ConvertToDecimal(calcResults[0].ltConIout[i]);
                    result.AngleDetails.Add(detail);
                }
            }
        }

        /// <summary>
        /// Per-element angle points for two cycle copies. Nothing depends on j, so the second copy
        /// repeats the first. Every list indexed here must be at least as long as ltDivRad.
        /// </summary>
        private void SetElementResultAngleDetails(CircuitElementSimulationResult result, ModuleSimulationResult calcResult, Boolean isTransistor = true)
        {
            for (var j = 0; j < AngleDetailCycleNumber; j++)
            {
                for (var i = 0; i < calcResult.ltDivRad.Count; i++)
                {
                    var currentValue = isTransistor ? calcResult.lt_Tr_Io[i] : calcResult.lt_Di_Io[i];
                    var newCurrentValue = isTransistor ? calcResult.lt_Tr_Io[i] : calcResult.lt_Di_Io[i];
                    var powerLossValue = isTransistor ? calcResult.lt_Tr_Powerloss[i] : calcResult.lt_Di_Powerloss[i];
                    var temperatureAverageValue = isTransistor ? calcResult.dtTjIGBT : calcResult.dtTjFRD;
                    var temperatureRiseAverageValue = isTransistor ? calcResult.dtdTjIGBT : calcResult.dtdTjFRD;
                    var temperatureRippleValue = isTransistor ? calcResult.lt_Tr_Temp[i] : calcResult.lt_Di_Temp[i];
                    var temperatureRiseRippleValue = (isTransistor ? calcResult.lt_Tr_Temp[i] : calcResult.lt_Di_Temp[i]) - calcResult.dtTrTcmax;

                    var detail = new CircuitElementSimulationResultDetail(GraphAxisItem.Angle);
                    detail.CurrentValue = this.ConvertToDecimal(currentValue);
                    detail.NewCurrentValue = this.ConvertToDecimal(newCurrentValue);
                    detail.PowerLossValue = this.ConvertToDecimal(powerLossValue);
                    detail.TemperatureAverageValue = this.ConvertToDecimal(temperatureAverageValue);
                    detail.TemperatureRiseAverageValue = this.ConvertToDecimal(temperatureRiseAverageValue);
                    detail.TemperatureRippleValue = this.ConvertToDecimal(temperatureRippleValue);
                    detail.TemperatureRiseRippleValue = this.ConvertToDecimal(temperatureRiseRippleValue);
                    result.AngleDetails.Add(detail);
                }
            }
        }

        /// <summary>
        /// Io特性
        /// </summary>
        /// <param name="result"></param>
        private void SimulateIo(SimulationResult result)
        {
            var calcCondition = this.CreateCalcCondition();
            var modules = this.CreateModuleArray();

            // 最大許容電流で、入力条件の電流値がそれより大きいと計算出来ない
            decimal maxRatedCurrentValue = modules.Max(m => m.BaseInfo.IcpMaxValue);
            if (this.Condition.PeakRmsFlag == "Arms")
            {
                // Peak to RMS: a 141.42 A rating becomes about 100 A.
                maxRatedCurrentValue /= (Decimal)Math.Sqrt(2); // 実効値に変換
            }
            if (this.Condition.IoValue >= maxRatedCurrentValue)
            {
                maxRatedCurrentValue = this.Condition.IoValue;
            }

            var ioValues = new List<Decimal>();
            // Step width. Each point is a whole multiple of it, so the last point equals the top
            // value.
            Decimal tempIo = maxRatedCurrentValue / SimulationResult.IoValuePartitionNumber;
            for (int i = 1; i <= SimulationResult.IoValuePartitionNumber; i++)
            {
                ioValues.Add(tempIo * i);
            }

            // Ioが小さい範囲では、まれに計算不正が生じるので、入力値によらず固定で
            // 追加条件を作成するようにする
            if (AdditionalIoMinValue < ioValues.Min())
            {
                ioValues.Insert(0, AdditionalIoMinValue);
            }
            foreach (var ioValue in ioValues)
            {
                calcCondition.dtInputArms = (Double)ioValue;

                var calcResults = this.CreateCalcResultArray();
                if (!this._doCalculationOneCycle(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                this._SetResultFromTempCondition(calcResults);
                if (!this._doCalculationTcmax(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                if (!this._doCalculationTempUpper(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }

                this._ConsiderSwitchingElementToResult(calcCondition, modules, calcResults);

                // One circuit-level point per Io value, then one point per transistor and per
                // diode. DiodeResults is indexed by the transistor index, and slot i is read
                // directly.
                this.SetResultIoDetail(result, ioValue);
                for (var i = 0; i < result.TransistorResults.Count; i++)
                {
                    this.SetElementResultIoDetail(result.TransistorResults[i], calcResults[i]);
                    this.SetElementResultIoDetail(result.DiodeResults[i], calcResults[i], false);
                }
            }
        }

        private void SetResultIoDetail(SimulationResult result, Decimal ioValue)
        {
            var detail = new SimulationResultDetail(GraphAxisItem.Io);
            detail.IoValue = ioValue;
            result.IoDetails.Add(detail);
        }

        private void SetElementResultIoDetail(CircuitElementSimulationResult result, ModuleSimulationResult calcResult, Boolean isTransistor = true)
        {
            var powerLossValue = isTransistor ? calcResult.dtPIGBT : calcResult.dtPFRD;
            var temperatureAverageValue = isTransistor ? calcResult.dtTjIGBT : calcResult.dtTjFRD;
            var temperatureRiseAverageValue = isTransistor ? calcResult.dtdTjIGBT : calcResult.dtdTjFRD;
            // Ripple delta is the maximum minus the minimum chip temperature over the cycle.
            var temperatureRippleDeltaValue = (isTransistor ? calcResult.dtTrMaxTemp - calcResult.dtTrMinTemp : calcResult.dtDiMaxTemp - calcResult.dtDiMinTemp);
            var temperatureRippleMaxValue = (isTransistor ? calcResult.dtTrMaxTemp : calcResult.dtDiMaxTemp);
            var temperatureRiseRippleMaxValue = temperatureRippleMaxValue - calcResult.dtTrTcmax;
            var tcMaxValue = isTransistor ? calcResult.dtTrTcmax : calcResult.dtDiTcmax;

            var detail = new CircuitElementSimulationResultDetail(GraphAxisItem.Io);
            detail.PowerLossValue = this.ConvertToDecimal(powerLossValue);
            detail.TemperatureAverageValue = this.ConvertToDecimal(temperatureAverageValue);
            detail.TemperatureRiseAverageValue = this.ConvertToDecimal(temperatureRiseAverageValue);
            detail.TemperatureRippleDeltaValue = this.ConvertToDecimal(temperatureRippleDeltaValue);
            detail.TemperatureRippleMaxValue = this.ConvertToDecimal(temperatureRippleMaxValue);
            detail.TemperatureRiseRippleMaxValue = this.ConvertToDecimal(temperatureRiseRippleMaxValue);
            detail.TcMaxValue = this.ConvertToDecimal(tcMaxValue);
            result.IoDetails.Add(detail);
        }

        /// <summary>
        /// Io2特性
        /// </summary>
        /// <param name="result"></param>
        private void SimulateIo2(SimulationResult result)
        {
            var calcCondition = this.CreateCalcCondition();
            var modules = this.CreateModuleArray();
            // Fsの値を固定にしているのは Excel と同じ仕様
            calcCondition.dtInputFc = 1.0;

            // 最大許容電流で、入力条件の電流値がそれより大きいと計算出来ない
            decimal maxRatedCurrentValue = modules.Max(m => m.BaseInfo.IcpMaxValue);
            if (this.Condition.PeakRmsFlag == "Arms")
            {
                maxRatedCurrentValue /= (Decimal)Math.Sqrt(2); // 実効値に変換
            }
            if (this.Condition.IoValue >= maxRatedCurrentValue)
            {
                maxRatedCurrentValue = this.Condition.IoValue;
            }

            var ioValues = new List<Decimal>();
            Decimal tempIo = maxRatedCurrentValue / SimulationResult.IoValuePartitionNumber;
            for (int i = 1; i <= SimulationResult.IoValuePartitionNumber; i++)
            {
                ioValues.Add(tempIo * i);
            }
            foreach (var ioValue in ioValues)
            {
                calcCondition.dtInputArms = (Double)ioValue;

                var calcResults = this.CreateCalcResultArray();
                if (!this._doCalculationOneCycle(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                this._SetResultFromTempCondition(calcResults);
                this._ConsiderSwitchingElementToResult(calcCondition, modules, calcResults);

                this.SetResultIoDetail2(result, ioValue);
                for (var i = 0; i < result.TransistorResults.Count; i++)
                {
                    if (!this._doCalculationFcPropertyFromIc(calcCondition, modules, calcResults))
                    {
                        throw new InvalidOperationException("計算に失敗しました。");
                    }
                    this.SetElementResultIoDetail2(result.TransistorResults[i], calcResults[i]);
                    this.SetElementResultIoDetail2(result.DiodeResults[i], calcResults[i], false);
                }
            }

            // Ioの最大定格の点が絶対に出てこないので，最大値を追記
            this.SetResultIoDetail2(result, maxRatedCurrentValue);
            // One detail instance, with only FcValue set here, is appended to every transistor and
            // every diode. It closes each element's Io2 series at the same point as the
            // circuit-level entry added just before.
            var detail = new CircuitElementSimulationResultDetail(GraphAxisItem.Io);
            // FCのIc特性0kHzは目的が不明であり、特性としてプロットしても不自然なので回避
            detail.FcValue = AdditionalFcMinValue;
            result.TransistorResults.ToList().ForEach(tr => tr.IoDetails2.Add(detail));
            result.DiodeResults.ToList().ForEach(tr => tr.IoDetails2.Add(detail));
        }

        /// <summary>
        /// Clamps the plotted current to the largest peak rating, which is not RMS-converted. With
        /// a rating of 100 and an input Io of 150, the last sweep point is plotted at 100.
        /// </summary>
        private void SetResultIoDetail2(SimulationResult result, Decimal ioValue)
        {
            Decimal maxRatedCurrentValue = this.maxRatedCurrentValue();

            var detail = new SimulationResultDetail(GraphAxisItem.Io);
            detail.IoValue = maxRatedCurrentValue < ioValue ? maxRatedCurrentValue : ioValue;
            result.IoDetails2.Add(detail);
        }

        private void SetElementResultIoDetail2(CircuitElementSimulationResult result, ModuleSimulationResult calcResult, Boolean isTransistor = true)
        {
            // Reads the frequency property that the delegate wrote for this slot.
            var fcValue = isTransistor ? calcResult.dtTrFcProperty : calcResult.dtDiFcProperty;

            var detail = new CircuitElementSimulationResultDetail(GraphAxisItem.Io);
            detail.FcValue = this.ConvertToDecimal(fcValue);
            result.IoDetails2.Add(detail);
        }

        /// <summary>
        /// Switching-frequency sweep from 0 to the largest module maximum in N + 1 equal steps, so
        /// the first point runs at 0. Each point runs one cycle, temperatures, Tcmax and the diode
        /// fold, but not the upper-temperature step.
        /// </summary>
        private void SimulateFc(SimulationResult result)
        {
            var calcCondition = this.CreateCalcCondition();
            var modules = this.CreateModuleArray();

            // 最大許容スイッチング周波数
            Decimal maxFswMaxValue = this.CreateModuleArray().Max(m => m.BaseInfo.FswMaxValue);
            var fcValues = new List<Decimal>();
            Decimal tempFc = maxFswMaxValue / SimulationResult.IoValuePartitionNumber;
            for (int i = 0; i <= SimulationResult.IoValuePartitionNumber; i++)
            {
                fcValues.Add(tempFc * i);
            }
            foreach (var fcValue in fcValues)
            {
                calcCondition.dtInputFc = (Double)fcValue;

                var calcResults = this.CreateCalcResultArray();
                if (!this._doCalculationOneCycle(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                this._SetResultFromTempCondition(calcResults);
                if (!this._doCalculationTcmax(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }

                this._ConsiderSwitchingElementToResult(calcCondition, modules, calcResults);

                this.SetResultFcDetail(result, fcValue);
                for (var i = 0; i < result.TransistorResults.Count; i++)
                {
                    this.SetElementResultFcDetail(result.TransistorResults[i], calcResults[i]);
                    this.SetElementResultFcDetail(result.DiodeResults[i], calcResults[i], false);
                }
            }
        }

        private void SetResultFcDetail(SimulationResult result, Decimal fcValue)
        {
            var detail = new SimulationResultDetail(GraphAxisItem.Fc);
            detail.FcValue = fcValue;
            result.FcDetails.Add(detail);
        }

        private void SetElementResultFcDetail(CircuitElementSimulationResult result, ModuleSimulationResult calcResult, Boolean isTransistor = true)
        {
            var powerLossValue = isTransistor ? calcResult.dtPIGBT : calcResult.dtPFRD;
            var temperatureAverageValue = isTransistor ? calcResult.dtTjIGBT : calcResult.dtTjFRD;
            var temperatureRiseAverageValue = isTransistor ? calcResult.dtdTjIGBT : calcResult.dtdTjFRD;

            var detail = new CircuitElementSimulationResultDetail(GraphAxisItem.Fc);
            detail.PowerLossValue = this.ConvertToDecimal(powerLossValue);
            detail.TemperatureAverageValue = this.ConvertToDecimal(temperatureAverageValue);
            detail.TemperatureRiseAverageValue = this.ConvertToDecimal(temperatureRiseAverageValue);
            result.FcDetails.Add(detail);
        }

        /// <summary>
        /// Rg特性
        /// </summary>
        /// <param name="result"></param>
        /// <param name="rgItem"></param>
        /// <param name="tr2RgEnable">回路構成1in1ではないときVal×2の計算をするかどうか</param>
        private void SimulateRg(SimulationResult result, GraphAxisItem rgItem, Boolean tr2RgEnable = false)
        {
            var calcCondition = this.CreateCalcCondition();
            var modules = this.CreateModuleArray();

            var index = (rgItem == GraphAxisItem.Tr1Rg || rgItem == GraphAxisItem.Tr1RgOn || rgItem == GraphAxisItem.Tr1RgOff) ? 0 : 1;
            Decimal maxRgValue = (rgItem == GraphAxisItem.Tr1RgOff || rgItem == GraphAxisItem.Tr2RgOff) ? modules[index].BaseInfo.RgOffMaxValue : modules[index].BaseInfo.RgOnMaxValue;
            Decimal minRgValue = (rgItem == GraphAxisItem.Tr1RgOff || rgItem == GraphAxisItem.Tr2RgOff) ? modules[index].BaseInfo.RgOffMinValue : modules[index].BaseInfo.RgOnMinValue;
            var rgValues = new List<Decimal>();
            Decimal tempRg = (maxRgValue - minRgValue) / SimulationResult.IoValuePartitionNumber;
            for (int i = 0; i <= SimulationResult.IoValuePartitionNumber; i++)
            {
                rgValues.Add(minRgValue + (tempRg * i));
            }

            // Creates the series for rgItem on the circuit and on every element before the sweep,
            // so the detail setters can append by key.
            result.RgDetails.Add(rgItem, new List<SimulationResultDetail>());
            foreach (var transistor in result.TransistorResults)
            {
                transistor.RgDetails.Add(rgItem, new List<CircuitElementSimulationResultDetail>());
            }
            foreach (var diode in result.DiodeResults)
            {
                diode.RgDetails.Add(rgItem, new List<CircuitElementSimulationResultDetail>());
            }

            foreach (var rgValue in rgValues)
            {
                switch (rgItem)
                {
                    case GraphAxisItem.Tr1Rg:
                        calcCondition.dtInputGateRegisterTr1On = (Double)rgValue;
                        calcCondition.dtInputGateRegisterTr1Off = (Double)rgValue;
                        // Tr2 follows the Tr1 value unless a separate Tr2 graph will sweep it.
                        if (tr2RgEnable == false)
                        {
                            calcCondition.dtInputGateRegisterTr2On = (Double)rgValue;
                            calcCondition.dtInputGateRegisterTr2Off = (Double)rgValue;
                        }
                        break;
                    case GraphAxisItem.Tr1RgOn:
                        calcCondition.dtInputGateRegisterTr1On = (Double)rgValue;
                        if (tr2RgEnable == false) { calcCondition.dtInputGateRegisterTr2On = (Double)rgValue; }
                        break;
                    case GraphAxisItem.Tr1RgOff:
                        calcCondition.dtInputGateRegisterTr1Off = (Double)rgValue;
                        if (tr2RgEnable == false) { calcCondition.dtInputGateRegisterTr2Off = (Double)rgValue; }
                        break;
                    case GraphAxisItem.Tr2Rg:
                        calcCondition.dtInputGateRegisterTr2On = (Double)rgValue;
                        calcCondition.dtInputGateRegisterTr2Off = (Double)rgValue;
                        break;
                    case GraphAxisItem.Tr2RgOn:
                        calcCondition.dtInputGateRegisterTr2On = (Double)rgValue;
                        break;
                    case GraphAxisItem.Tr2RgOff:
                        calcCondition.dtInputGateRegisterTr2Off = (Double)rgValue;
                        break;
                }
                var calcResults = this.CreateCalcResultArray();
                if (!this._doCalculationOneCycle(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                this._SetResultFromTempCondition(calcResults);
                if (!this._doCalculationTcmax(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                if (!this._doCalculationTempUpper(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }

                this._ConsiderSwitchingElementToResult(calcCondition, modules, calcResults);

                // One circuit-level point per resistance value, then one per transistor and per
                // diode, with slot i read directly.
                this.SetResultRgDetail(result, rgValue, rgItem);
                for (var i = 0; i < result.TransistorResults.Count; i++)
                {
                    this.SetElementResultRgDetail(result.TransistorResults[i], calcResults[i], rgItem);
                    this.SetElementResultRgDetail(result.DiodeResults[i], calcResults[i], rgItem, false);
                }
            }
        }

        private void SetResultRgDetail(SimulationResult result, Decimal rgValue, GraphAxisItem rgItem)
        {
            var detail = new SimulationResultDetail(GraphAxisItem.Rg);
            detail.RgValue = rgValue;
            // Appends under rgItem, whose list SimulateRg created before the sweep.
            result.RgDetails[rgItem].Add(detail);
        }

        private void SetElementResultRgDetail(CircuitElementSimulationResult result, ModuleSimulationResult calcResult, GraphAxisItem rgItem, Boolean isTransistor = true)
        {
            var powerLossValue = isTransistor ? calcResult.dtPIGBT : calcResult.dtPFRD;
            var temperatureAverageValue = isTransistor ? calcResult.dtTjIGBT : calcResult.dtTjFRD;
            var temperatureRiseAverageValue = isTransistor ? calcResult.dtdTjIGBT : calcResult.dtdTjFRD;
            var temperatureRippleDeltaValue = (isTransistor ? calcResult.dtTrMaxTemp - calcResult.dtTrMinTemp : calcResult.dtDiMaxTemp - calcResult.dtDiMinTemp);
            var temperatureRippleMaxValue = isTransistor ? calcResult.dtTrMaxTemp : calcResult.dtDiMaxTemp;
            var temperatureRiseRippleMaxValue = temperatureRippleMaxValue - calcResult.dtTrTcmax;

            var detail = new CircuitElementSimulationResultDetail(GraphAxisItem.Rg);
            detail.PowerLossValue = this.ConvertToDecimal(powerLossValue);
            detail.TemperatureAverageValue = this.ConvertToDecimal(temperatureAverageValue);
            detail.TemperatureRiseAverageValue = this.ConvertToDecimal(temperatureRiseAverageValue);
            detail.TemperatureRippleDeltaValue = this.ConvertToDecimal(temperatureRippleDeltaValue);
            detail.TemperatureRippleMaxValue = this.ConvertToDecimal(temperatureRippleMaxValue);
            detail.TemperatureRiseRippleMaxValue = this.ConvertToDecimal(temperatureRiseRippleMaxValue);
            result.RgDetails[rgItem].Add(detail);
        }

        /// <summary>
        /// 計算結果配列の添え字を素子の番号に対応するように調整する
        /// </summary>
        private Int32 ConvertCircuitElementIndex(Int32 index)
        {
            if (index > 5)
            {
                throw new InvalidOperationException("回路構成要素のインデックスが対応していません。");
            }
            // モータロックの時はTr1,Tr2と直列になっている
            if (this.Circuit.ModulationType != ModulationType.MotorLock)
            {
                return index % 2;
            }
            return index;
        }

        #endregion

        /// <summary>
        /// 型変換を行う
        /// double から decimal に変換できない値が入ったときは 0 に置き換える
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private Decimal ConvertToDecimal(Double value)
        {
            if (Double.IsNaN(value))
            {
                return 0.0M;
            }
            else if (Double.IsInfinity(value))
            {
                return 0.0M;
            }
            else
            {
                return (Decimal)value;
            }
        }

        /// <summary>
        /// 最大定格電流を返す
        /// </summary>
        /// <returns></returns>
        public Decimal maxRatedCurrentValue()
        {
            var modules = CreateModuleArray();
            var maxRatedCurrentValue = modules.Max(m => m.BaseInfo.IcpMaxValue);
            return maxRatedCurrentValue;
        }
    }
}
