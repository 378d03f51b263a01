/*
 * Runs power-loss and temperature simulations for a three-phase circuit built from six
 * switching-element slots, and fills a SimulationResult with summary values and swept graph data.
 * Setting Circuit binds four calculation delegates that match the circuit type: either the NPC or
 * the TNPC static routines. Simulate first checks its inputs and registers one result entry per
 * transistor and diode. It then runs a fixed sequence of passes: summary, angle, output current,
 * current for switching-frequency data, switching frequency, and optional gate-resistance sweeps.
 * Each pass builds a SimulationCondition and a module array from Condition and Circuit, runs the
 * delegates in a fixed order on fresh result arrays, and copies the values it needs into the
 * result as decimals. Only the summary and angle passes share one lazily computed result set,
 * which is cached in CalcResults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jp.Co.GalleRex.PowerLossSim.Calc;

namespace Jp.Co.GalleRex.PowerLossSim.Models
{
    /// <summary>
    /// 設計プロパティを保持し、シミュレートを行うクラスです。
    /// </summary>
    public sealed class DesignEntity
    {
        /// <summary>
        /// Backing field for Circuit. Every change of reference through the setter rebinds the four
        /// calculation delegates below.
        /// </summary>
        private CircuitEntity _circuit;
        /// <summary>
        /// Cached six-slot result of the base-condition calculation. It is filled on the first read
        /// of CalcResults and discarded by any write to it.
        /// </summary>
        private ModuleSimulationResult[] _calcResults;
        /// <summary>
        /// These four delegates (one-cycle, temperature upper, Fc property from current, Tcmax) all
        /// take the condition, the six module slots and the six result slots, and return false on
        /// failure. Every caller turns false into an InvalidOperationException. They stay null
        /// until Circuit is set to an NPC or ANPC circuit.
        /// </summary>
        private Func<SimulationCondition, ModuleEntity[], ModuleSimulationResult[], bool> _doCalculationOneCycle;
        private Func<SimulationCondition, ModuleEntity[], ModuleSimulationResult[], bool> _doCalculationTempUpper;
        private Func<SimulationCondition, ModuleEntity[], ModuleSimulationResult[], bool> _doCalculationFcPropertyFromIc;
        private Func<SimulationCondition, ModuleEntity[], ModuleSimulationResult[], bool> _doCalculationTcmax;

        /// <summary>
        /// Number of times one computed electrical cycle is repeated in the angle graphs. With 2,
        /// each angle series holds twice as many points as ltDivRad.
        /// </summary>
        private static readonly Int32 AngleDetailCycleNumber = 2;

        /// <summary>
        /// Extra smallest current point placed at the front of the current sweep in SimulateIo. It
        /// is only added when every evenly spaced point is above 0.1.
        /// </summary>
        private static readonly Decimal AdditionalIoMinValue = 0.1M;
        /// <summary>
        /// Switching-frequency value written into the closing point that SimulateIo2 appends to
        /// every element's IoDetails2 list.
        /// </summary>
        private static readonly Decimal AdditionalFcMinValue = 0M;

        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        public DesignEntity()
        {
            // Circuit is already null here, so the setter returns early. The delegates stay
            // unbound until a non-null circuit of a supported type is assigned.
            this.Circuit = null;
            this.Condition = null;
        }

        /// <summary>
        /// 試験条件のインスタンスを取得または設定する。
        /// </summary>
        public ConditionEntity Condition { get; set; }

        /// <summary>
        /// 回路図のインスタンスを取得または設定する。
        /// </summary>
        public CircuitEntity Circuit
        {
            get { return _circuit; }
            set
            {
                // Equality here is by reference. Assigning the same instance again skips
                // rebinding, so changes made inside that instance are not seen by this check.
                if (value == _circuit) { return; }
                _circuit = value;
                // Rebinding depends on the new Circuit.Type. A null circuit or an unsupported type
                // leaves all four delegates null.
                this.UpdateCalculationMethods();
            }
        }

        /// <summary>
        /// 計算結果を取得または設定する。
        /// </summary>
        public ModuleSimulationResult[] CalcResults
        {
            get
            {
                // The result is computed only once and reused until the cache is cleared by
                // writing to CalcResults. SimulateSummary and SimulateAngle both read this same
                // array.
                if (_calcResults == null)
                {
                    // 計算を実行
                    var calcCondition = this.CreateCalcCondition();
                    var modules = this.CreateModuleArray();
                    var calcResults = this.CreateCalcResultArray();
                    // The one-cycle calculation must run first. It fills the per-slot losses and
                    // waveform lists that the later steps read.
                    if (!_doCalculationOneCycle(calcCondition, modules, calcResults))
                    {
                        throw new InvalidOperationException("計算に失敗しました。");
                    }
                    // This step uses the losses from the one-cycle step to set the case, sink and
                    // ambient temperatures and the average junction temperatures.
                    _SetResultFromTempCondition(calcResults);
                    // The cached path runs the temperature-upper step directly after the
                    // temperature conditions. Unlike the sweep passes, it does not run the Tcmax
                    // delegate.
                    if (!_doCalculationTempUpper(calcCondition, modules, calcResults))
                    {
                        throw new InvalidOperationException("計算に失敗しました。");
                    }
                    // This runs last, so that slots whose modules are united get their diode
                    // values folded into the transistor values after all temperatures exist.
                    _ConsiderSwitchingElementToResult(calcCondition, modules, calcResults);

                    _calcResults = calcResults;
                }
                return _calcResults;
            }
            // The assigned value is ignored. Any assignment, even a non-null array, only discards
            // the cache so that the next read recomputes it.
            set { _calcResults = null; }
        }

        /// <summary>
        /// この設計のシミュレートを実行します。
        /// </summary>
        /// <param name="hasTr1RgGraph">Tr1のゲート固定箇所のグラフがあれば真を入力する。</param>
        /// <param name="hasTr1RgOnOffGraph">Tr1のゲート別のグラフがあれば真を入力する。</param>
        /// <param name="hasTr2RgGraph">Tr2のゲート固定箇所のグラフがあれば真を入力する。</param>
        /// <param name="hasTr2RgOnOffGraph">Tr2のゲート別のグラフがあれば真を入力する。</param>
        /// <returns></returns>
        public SimulationResult Simulate(
            Boolean hasTr1RgGraph, Boolean hasTr1RgOnOffGraph,
            Boolean hasTr2RgGraph, Boolean hasTr2RgOnOffGraph)
        {
            // These three checks run before anything is built. Every later step reads Circuit.Type
            // and Condition without null checks.
            if (this.Circuit == null)
            {
                throw new InvalidOperationException("Circuit プロパティの値が null です。");
            }
            if (this.Circuit.Type == CircuitType.Unknown)
            {
                throw new InvalidOperationException("Circuit.Type プロパティの値が null です。");
            }
            if (this.Condition == null)
            {
                throw new InvalidOperationException("Condition プロパティの値が null です。");
            }

            // 結果を作成する。
            var result = new SimulationResult();
            // Maps result position i to the circuit element whose Name is used. The identity order
            // covers up to six elements.
            var transistorDiodeIndexList = new List<Int32>() { 0, 1, 2, 3, 4, 5 };
            if (this.Circuit.Type == CircuitType.ThreePhaseAnpc)
            {
                // For ANPC, positions 1 and 3 take their names from elements 3 and 1. For example,
                // result entry 1 gets Transistors[1].Number but Transistors[3].Name. Only four
                // positions are mapped, so an ANPC circuit with more than four transistors or
                // diodes would index past the list.
                transistorDiodeIndexList = new List<Int32>() { 0, 3, 1, 2 };
            }

            for (Int32 i = 0; i < this.Circuit.Transistors.Count; i++)
            {
                // Each registered entry gets the Number of element i and the Name of the mapped
                // element. The entries are added in circuit order, so later passes can address
                // them by the same index i.
                result.AddTransistorResult(this.Circuit.Transistors[i].Number, this.Circuit.Transistors[transistorDiodeIndexList[i]].Name);
            }
            for (Int32 i = 0; i < this.Circuit.Diodes.Count; i++)
            {
                result.AddDiodeResult(this.Circuit.Diodes[i].Number, this.Circuit.Diodes[transistorDiodeIndexList[i]].Name);
            }

            // 初期状態に戻す
            this.CalcResults = null;

            // The cache was cleared just above, so this first read recomputes CalcResults from the
            // current Condition. SimulateAngle then reuses that cached array.
            this.SimulateSummary(result);

            // Reuses the cached CalcResults, so angle data and summary data come from the same
            // calculation.
            this.SimulateAngle(result);

            // This and the passes below each build their own condition and result arrays. They do
            // not touch the cache.
            this.SimulateIo(result);

            // Sweeps current at a fixed 1.0 switching frequency and records the Fc property values
            // into the IoDetails2 lists.
            this.SimulateIo2(result);

            // Sweeps switching frequency from zero up to the largest module limit.
            this.SimulateFc(result);

            // Each flag adds one gate-resistance sweep, or two for the on/off pair, keyed by its
            // GraphAxisItem. Without the flags, no RgDetails entries are created.
            if (hasTr1RgGraph)
            {
                this.SimulateRg(result, GraphAxisItem.Tr1Rg);
            }
            if (hasTr1RgOnOffGraph)
            {
                this.SimulateRg(result, GraphAxisItem.Tr1RgOn);
                this.SimulateRg(result, GraphAxisItem.Tr1RgOff);
            }
            if (hasTr2RgGraph)
            {
                this.SimulateRg(result, GraphAxisItem.Tr2Rg);
            }
            if (hasTr2RgOnOffGraph)
            {
                this.SimulateRg(result, GraphAxisItem.Tr2RgOn);
                this.SimulateRg(result, GraphAxisItem.Tr2RgOff);
            }

            // 実行する
            return result;
        }

        /// <summary>
        /// シミュレーション条件から計算条件に変換する。
        /// </summary>
        /// <returns>シミュレーション条件。</returns>
        private SimulationCondition CreateCalcCondition()
        {
            var calcCondition = new SimulationCondition();
            // Each decimal input is converted to double. The calculation routines work only on the
            // SimulationCondition fields set here.
            calcCondition.dtInputV = (Double)this.Condition.VccValue;
            calcCondition.dtInputArms = (Double)this.Condition.IoValue;
            calcCondition.dtInputPF = (Double)this.Condition.PfValue;
            calcCondition.dtInputM = (Double)this.Condition.MValue;
            calcCondition.dtInputFc = (Double)this.Condition.FcValue;
            calcCondition.dtInputFo = (Double)this.Condition.FoValue;
            calcCondition.dtInputCaseTemp = (Double)this.Condition.TsValue;
            // Exactly four transistor conditions are read, indexes 0 to 3, so TransistorConditions
            // must hold at least four entries for every circuit type.
            calcCondition.dtInputGateRegisterTr1On = (Double)this.Condition.TransistorConditions[0].RgOnValue;
            calcCondition.dtInputGateRegisterTr1Off = (Double)this.Condition.TransistorConditions[0].RgOffValue;
            calcCondition.dtInputGateRegisterTr2On = (Double)this.Condition.TransistorConditions[1].RgOnValue;
            calcCondition.dtInputGateRegisterTr2Off = (Double)this.Condition.TransistorConditions[1].RgOffValue;
            calcCondition.dtInputGateRegisterTr3On = (Double)this.Condition.TransistorConditions[2].RgOnValue;
            calcCondition.dtInputGateRegisterTr3Off = (Double)this.Condition.TransistorConditions[2].RgOffValue;
            calcCondition.dtInputGateRegisterTr4On = (Double)this.Condition.TransistorConditions[3].RgOnValue;
            calcCondition.dtInputGateRegisterTr4Off = (Double)this.Condition.TransistorConditions[3].RgOffValue;
            calcCondition.dtInputRthTr1 = (Double)this.Condition.TransistorConditions[0].RthTrValue;
            calcCondition.dtInputRthTr2 = (Double)this.Condition.TransistorConditions[1].RthTrValue;
            calcCondition.dtInputRthTr3 = (Double)this.Condition.TransistorConditions[2].RthTrValue;
            calcCondition.dtInputRthTr4 = (Double)this.Condition.TransistorConditions[3].RthTrValue;
            calcCondition.dtInputRthDi1 = (Double)this.Condition.TransistorConditions[0].RthDiValue;
            calcCondition.dtInputRthDi2 = (Double)this.Condition.TransistorConditions[1].RthDiValue;
            calcCondition.dtInputRthDi3 = (Double)this.Condition.TransistorConditions[2].RthDiValue;
            calcCondition.dtInputRthDi4 = (Double)this.Condition.TransistorConditions[3].RthDiValue;
            calcCondition.dtInputRthCs1 = (Double)this.Condition.TransistorConditions[0].RthCsValue;
            calcCondition.dtInputRthCs2 = (Double)this.Condition.TransistorConditions[1].RthCsValue;
            calcCondition.dtInputRthCs3 = (Double)this.Condition.TransistorConditions[2].RthCsValue;
            calcCondition.dtInputRthCs4 = (Double)this.Condition.TransistorConditions[3].RthCsValue;

            // クーラー温度の設定
            if (this.Circuit.Type == CircuitType.ThreePhaseNpcType1)
            {
                // All six heatsink modes start at 0. If TempCondition is false, they stay 0 for
                // every slot.
                calcCondition.hsMode[0] = calcCondition.hsMode[1] = calcCondition.hsMode[2] = calcCondition.hsMode[3] = calcCondition.hsMode[4] = calcCondition.hsMode[5] = 0;
                // The mode code per slot is 0 when Heatsink is set, 1 when SelectTemp is "Tc", and
                // 2 for any other SelectTemp value.
                if (this.Condition.TempCondition)
                {   
                    // Condition 0 first sets slots 0 to 3. The next block then overwrites slots 1
                    // and 2, so in the end condition 0 decides only slots 0 and 3.
                    if (this.Condition.TransistorConditions[0].Heatsink)
                    {
                        calcCondition.hsMode[0] = calcCondition.hsMode[1] = calcCondition.hsMode[2] = calcCondition.hsMode[3] = 0;
                    }
                    else if (this.Condition.TransistorConditions[0].SelectTemp=="Tc")
                    {
                        calcCondition.hsMode[0] = calcCondition.hsMode[1] = calcCondition.hsMode[2] = calcCondition.hsMode[3] = 1;
                    }
                    else
                    {
                        calcCondition.hsMode[0] = calcCondition.hsMode[1] = calcCondition.hsMode[2] = calcCondition.hsMode[3] = 2;
                    }

                    // Condition 1 decides slots 1 and 2. It has to run after condition 0 for its
                    // values to win.
                    if (this.Condition.TransistorConditions[1].Heatsink)
                    {
                        calcCondition.hsMode[1] = calcCondition.hsMode[2] = 0;
                    }
                    else if(this.Condition.TransistorConditions[1].SelectTemp =="Tc")
                    {
                        calcCondition.hsMode[1] = calcCondition.hsMode[2] = 1;
                    }
                    else
                    {
                        calcCondition.hsMode[1] = calcCondition.hsMode[2] = 2;
                    }
                    // Condition 3 decides slots 4 and 5 for this type. Condition 2 is never read
                    // for heatsink modes.
                    if (this.Condition.TransistorConditions[3].Heatsink)
                    {
                        calcCondition.hsMode[4] = calcCondition.hsMode[5] = 0;
                    }
                    else if(this.Condition.TransistorConditions[3].SelectTemp =="Tc")
                    {
                        calcCondition.hsMode[4] = calcCondition.hsMode[5] = 1;
                    }
                    else
                    {
                        calcCondition.hsMode[4] = calcCondition.hsMode[5] = 2;
                    }
                }
            }
            else
            {
                // This branch covers ThreePhaseNpcType2 and ThreePhaseAnpc. Here slots 4 and 5
                // follow condition 0 rather than condition 3.
                calcCondition.hsMode[0] = calcCondition.hsMode[1] = calcCondition.hsMode[2] = calcCondition.hsMode[3] = calcCondition.hsMode[4] = calcCondition.hsMode[5] = 0;
                if (this.Condition.TempCondition)
                {
                   
                    // Condition 0 sets slots 0, 3, 4 and 5 in one group.
                    if (this.Condition.TransistorConditions[0].Heatsink)
                    {
                        calcCondition.hsMode[0] = calcCondition.hsMode[3] = calcCondition.hsMode[4] = calcCondition.hsMode[5] = 0;
                    }
                    else if (this.Condition.TransistorConditions[0].SelectTemp=="Tc")
                    {
                        calcCondition.hsMode[0] = calcCondition.hsMode[3] = calcCondition.hsMode[4] = calcCondition.hsMode[5] = 1;
                    }
                    else
                    {
                        calcCondition.hsMode[0] = calcCondition.hsMode[3] = calcCondition.hsMode[4] = calcCondition.hsMode[5] = 2;
                    }
                    // Condition 1 sets slots 1 and 2. Conditions 2 and 3 are not read for heatsink
                    // modes on these types.
                    if (this.Condition.TransistorConditions[1].Heatsink)
                    {
                        calcCondition.hsMode[1] = calcCondition.hsMode[2] = 0;
                    }
                    else if (this.Condition.TransistorConditions[1].SelectTemp=="Tc")
                    {
                        calcCondition.hsMode[1] = calcCondition.hsMode[2] = 1;
                    }
                    else
                    {
                        calcCondition.hsMode[1] = calcCondition.hsMode[2] = 2;
                    }
                }
            }

            return calcCondition;
        }

        /// <summary>
        /// シミュレーション条件から計算条件に変換する。
        /// </summary>
        /// <returns>シミュレーション条件。</returns>
        private ModuleEntity[] CreateModuleArray()
        {
            // There are always six slots, matching the six result slots. Each slot takes the
            // Module of a diode element.
            var modules = new ModuleEntity[6];
            switch (this.Circuit.Type)
            {
                case CircuitType.ThreePhaseNpcType1:
                case CircuitType.ThreePhaseNpcType2:
                    // Both NPC types use six diodes, one module per slot in order, so
                    // Circuit.Diodes must hold six entries.
                    modules[0] = this.Circuit.Diodes[0].Module;
                    modules[1] = this.Circuit.Diodes[1].Module;
                    modules[2] = this.Circuit.Diodes[2].Module;
                    modules[3] = this.Circuit.Diodes[3].Module;
                    modules[4] = this.Circuit.Diodes[4].Module;
                    modules[5] = this.Circuit.Diodes[5].Module;
                    break;
                case CircuitType.ThreePhaseAnpc:
                    // ANPC fills the six slots from only four diodes.
                    modules[0] = this.Circuit.Diodes[0].Module;
                    modules[1] = this.Circuit.Diodes[1].Module;
                    modules[2] = this.Circuit.Diodes[2].Module;
                    modules[3] = this.Circuit.Diodes[3].Module;
                    // Slots 4 and 5 point at the same module objects as slots 1 and 3. Any
                    // per-module property such as IsUnited or BaseInfo is therefore identical for
                    // those pairs. For any other circuit type, all six slots stay null.
                    modules[4] = this.Circuit.Diodes[1].Module;
                    modules[5] = this.Circuit.Diodes[3].Module;
                    break;
            }
            return modules;
        }

        /// <summary>
        /// 計算結果の Array を作成する。
        /// </summary>
        /// <returns>計算結果の Array インスタンス。</returns>
        private ModuleSimulationResult[] CreateCalcResultArray()
        {
            // スイッチング素子数は 6 
            var results = new ModuleSimulationResult[6];
            // Every slot gets a new, empty result object, so the calculation delegates never see
            // values left over from an earlier sweep point.
            for (var i = 0; i < results.Length; i++)
            {
                results[i] = new ModuleSimulationResult();
            }
            return results;
        }

        /// <summary>
        /// 計算結果に追加を行う
        /// </summary>
        /// <param name="calcCondition">計算条件</param>
        /// <param name="modules">推奨条件</param>
        /// <param name="calcResults">結果マスタ</param>
        private void _ConsiderSwitchingElementToResult(SimulationCondition calcCondition, ModuleEntity[] modules, ModuleSimulationResult[] calcResults)
        {
            // Only slots whose module is marked IsUnited change. For those, diode losses and
            // temperatures are moved into the transistor fields and the diode fields are cleared.
            for (Int32 i = 0; i < 6; i++)
            {
                if (modules[i].IsUnited)
                {
                    // The case reference for the merge is the case-to-fin rise plus the input case
                    // temperature. For example, a rise of 7.0 and an input of 80.0 give 87.0.
                    Double dtTcmax = calcResults[i].dtdTc_f + calcCondition.dtInputCaseTemp;

                    // Tr Power     
                    for (Int32 j = 0; j < calcResults[i].lt_Tr_Powerloss.Count; j++)
                    {
                        // The diode loss at each point is added to the transistor loss and then
                        // set to 0. This requires the diode list to be at least as long as the
                        // transistor list.
                        calcResults[i].lt_Tr_Powerloss[j] += calcResults[i].lt_Di_Powerloss[j]; // Tr に追加
                        calcResults[i].lt_Di_Powerloss[j] = 0.0;
                    }

                    // The temperature waveforms are only merged when the calculation produced
                    // them, which is a non-empty lt_Tr_Temp.
                    if (calcResults[i].lt_Tr_Temp.Count != 0)
                    {
                        for (Int32 j = 0; j < calcResults[i].lt_Tr_Temp.Count; j++)
                        {
                            // The diode temperature is added as a rise above dtTcmax, so the
                            // shared case temperature is not counted twice. For example, Tr 100
                            // plus (Di 95 minus Tcmax 87) gives 108.
                            calcResults[i].lt_Tr_Temp[j] += calcResults[i].lt_Di_Temp[j] - dtTcmax;
                            calcResults[i].lt_Di_Temp[j] = 0.0;
                            calcResults[i].lt_Tr_Temp_Powerloss[j] += calcResults[i].lt_Di_Temp_Powerloss[j];
                            calcResults[i].lt_Di_Temp_Powerloss[j] = 0.0;
                        }

                        // Takes samples 360 to 719, the second block of 360, for the statistics.
                        // The list must have at least 720 entries, or GetRange throws
                        // ArgumentException.
                        var TransisTemp = new List<Double>(calcResults[i].lt_Tr_Temp).GetRange(360, 360);
                        calcResults[i].dtTrAveTemp = TransisTemp.Average();
                        calcResults[i].dtTrMaxTemp = TransisTemp.Max();

                        var DiodTemp = new List<Double>(calcResults[i].lt_Di_Temp).GetRange(360, 360);
                        calcResults[i].dtDiAveTemp = DiodTemp.Average();
                        calcResults[i].dtDiMaxTemp = DiodTemp.Max();
                    }

                    // The summed loss and rise are kept in the transistor fields. The junction
                    // temperature is rebuilt from the summed rise plus the case reference from
                    // above.
                    calcResults[i].dtPIGBT += calcResults[i].dtPFRD;
                    calcResults[i].dtdTjIGBT += calcResults[i].dtdTjFRD;
                    calcResults[i].dtTjIGBT = calcResults[i].dtdTjIGBT + dtTcmax;

                    // The diode summary values are zeroed. A united module therefore reports its
                    // diode as having no loss, and dtDiTcmax becomes 0 as well.
                    calcResults[i].dtPFRD = 0.0;
                    calcResults[i].dtdTjFRD = 0.0;
                    calcResults[i].dtTjFRD = 0.0;
                    calcResults[i].dtDiTcmax = 0.0;
                }
            }
        }

        #region "シミュレート"

        /// <summary>
        /// 結果にサマリをセットする
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        private void SimulateSummary(SimulationResult result)
        {
            // Reads the cached results shared with SimulateAngle. If the cache is empty, this read
            // runs the full base calculation.
            ModuleSimulationResult[] calcResults = this.CalcResults;
            // Tr1
            for (Int32 i = 0; i < result.TransistorResults.Count; i++)
            {
                // Each result entry reads the calculation slot given by
                // ConvertCircuitElementIndex. Several entries can therefore show the same slot,
                // for example entries 0 and 3 for NPC.
                this.SetTransistorResultSummary(result.TransistorResults[i], calcResults[this.ConvertCircuitElementIndex(i)]);
            }

            // For NpcType1, entry 3 takes its temperature fields from slot 4 instead of the slot 0
            // that the mapping gives. Its loss and junction values still come from slot 0.
            if (this.Circuit.Type == CircuitType.ThreePhaseNpcType1)
            {
                result.TransistorResults[3].TaValue = ConvertToDecimal(calcResults[4].dtTa);
                result.TransistorResults[3].DeltaTsaValue = ConvertToDecimal(calcResults[4].dtdTsa);
                result.TransistorResults[3].TsValue = ConvertToDecimal(calcResults[4].dtTs);
                result.TransistorResults[3].DeltaTcsValue = ConvertToDecimal(calcResults[4].dtdTc_f);
                result.TransistorResults[3].TcValue = ConvertToDecimal(calcResults[4].dtTc);
            }
            // Di1
            for (Int32 i = 0; i < result.DiodeResults.Count; i++)
            {
                // Diode entries use the same index mapping as transistor entries.
                this.SetDiodeResultSummary(result.DiodeResults[i], calcResults[this.ConvertCircuitElementIndex(i)]);
            }
        }

        /// <summary>
        /// トランジスタ結果サマリにセットする
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        /// <param name="calcResult">トランジスタ計算結果</param>
        private void SetTransistorResultSummary(TransistorSimulationResult result, ModuleSimulationResult calcResult)
        {
            // All values go through ConvertToDecimal, so NaN or infinite results show as 0.
            result.PValue = ConvertToDecimal(calcResult.dtPIGBT);
            result.SwValue = ConvertToDecimal(calcResult.dtEon_Eoff);
            result.DcValue = ConvertToDecimal(calcResult.dtPVCE);
            result.SwOnValue = ConvertToDecimal(calcResult.dtEon);
            result.SwOffValue = ConvertToDecimal(calcResult.dtEoff);

            result.TaValue = ConvertToDecimal(calcResult.dtTa);
            result.DeltaTsaValue = ConvertToDecimal(calcResult.dtdTsa);
            result.TsValue = ConvertToDecimal(calcResult.dtTs);
            result.DeltaTcsValue = ConvertToDecimal(calcResult.dtdTc_f);
            result.TcValue = ConvertToDecimal(calcResult.dtTc);

            result.TjCAveValue = ConvertToDecimal(calcResult.dtdTjIGBT);
            result.TjAveValue = ConvertToDecimal(calcResult.dtTjIGBT);
            // The maximum junction rise is the ripple maximum minus the transistor Tcmax, computed
            // in decimal after each value is converted.
            result.TjCMaxValue = ConvertToDecimal(calcResult.dtTrMaxTemp) - ConvertToDecimal(calcResult.dtTrTcmax);
            result.TjMaxValue = ConvertToDecimal(calcResult.dtTrMaxTemp);
        }

        /// <summary>
        /// ダイオード結果サマリにセットする
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        /// <param name="calcResult">ダイオード計算結果</param>
        private void SetDiodeResultSummary(DiodeSimulationResult result, ModuleSimulationResult calcResult)
        {
            // Diode loss, switching, conduction and SBD conduction values come straight from the
            // slot. After a united merge, they read 0.
            result.PValue = ConvertToDecimal(calcResult.dtPFRD);
            result.SwValue = ConvertToDecimal(calcResult.dtEdsw);
            result.DcValue = ConvertToDecimal(calcResult.dtPVF);
            result.SBDDcValue = ConvertToDecimal(calcResult.dtPVF_sbd);

            result.TjCAveValue = ConvertToDecimal(calcResult.dtdTjFRD);
            result.TjAveValue = ConvertToDecimal(calcResult.dtTjFRD);
            // For a united slot, dtDiTcmax has been set to 0, so TjCMaxValue equals TjMaxValue
            // here.
            result.TjCMaxValue = ConvertToDecimal(calcResult.dtDiMaxTemp) - ConvertToDecimal(calcResult.dtDiTcmax);
            result.TjMaxValue = ConvertToDecimal(calcResult.dtDiMaxTemp);
        }

        /// <summary>
        /// 試験条件から見て計算結果を計算する
        /// </summary>
        /// <param name="calcResults">計算結果</param>
        private void _SetResultFromTempCondition(ModuleSimulationResult[] calcResults)
        {
            // This method must run after the one-cycle calculation, because it reads dtPIGBT and
            // dtPFRD. It works in three stages: per-slot thermal values, averaging of paired
            // slots, and junction temperatures.
            var num = 0;
            for (Int32 i = 0; i < calcResults.Count(); i++)
            {
                // idx > 6が存在しているパターン用
                num = i;
                // num picks which of the four TransistorConditions applies to slot i. For
                // NpcType1, slot 3 uses condition 0 and slots 4 and 5 use condition 3. Other types
                // keep slots 0 to 3 and map slot 4 to 0 and slot 5 to 3.
                if (this.Circuit.Type == CircuitType.ThreePhaseNpcType1)
                {
                    if (i == 3)
                    {
                        num = 0;
                    }
                    if (i == 4)
                    {
                        num = 3;
                    }
                    if (i == 5)
                    {
                        num = 3;
                    }
                }
                else
                {
                    if (i == 4)
                    {
                        num = 0;
                    }
                    if (i == 5)
                    {
                        num = 3;
                    }
                }

                // The case-to-fin rise is the total slot loss times RthCs. For example, 50 W plus
                // 20 W at 0.1 gives 7.0.
                calcResults[i].dtdTc_f = (calcResults[i].dtPIGBT + calcResults[i].dtPFRD) * (Double)this.Condition.TransistorConditions[num].RthCsValue;

                // With TempCondition set, each condition's TbaseValue is taken as the temperature
                // at the point named by SelectTemp. Otherwise, the common TsValue is used for
                // every slot.
                if (this.Condition.TempCondition)
                {
                    if (this.Condition.TransistorConditions[num].Heatsink)
                    {
                        // With base "Ta", the sink rise is loss times RthSa. Ts is then Ta plus
                        // that rise, and Tc is Ts plus the case rise. For example, Ta 40 with
                        // rises 14 and 7 gives Ts 54 and Tc 61.
                        if (Condition.TransistorConditions[num].SelectTemp == "Ta")
                        {
                            calcResults[i].dtTa = (Double)this.Condition.TransistorConditions[num].TbaseValue;
                            calcResults[i].dtdTsa = (calcResults[i].dtPIGBT + calcResults[i].dtPFRD) * (Double)this.Condition.TransistorConditions[num].RthSaValue;
                            calcResults[i].dtTs = (Double)this.Condition.TransistorConditions[num].TbaseValue + calcResults[i].dtdTsa;
                            calcResults[i].dtTc = calcResults[i].dtTs + calcResults[i].dtdTc_f;
                        }
                        else if (Condition.TransistorConditions[num].SelectTemp == "Ts")
                        {
                            // With base "Ts", Ta and the sink rise are not set. Tc is Ts plus the
                            // case-to-fin rise.
                            calcResults[i].dtTs = (Double)this.Condition.TransistorConditions[num].TbaseValue;
                            calcResults[i].dtTc = (Double)this.Condition.TransistorConditions[num].TbaseValue + calcResults[i].dtdTc_f;
                        }
                        else
                        {
                            // For any other SelectTemp, TbaseValue is taken directly as the case
                            // temperature.
                            calcResults[i].dtTc = (Double)this.Condition.TransistorConditions[num].TbaseValue;
                        }

                    }
                    else
                    {
                        // Without a heatsink, TbaseValue is used as both Ta and Tc. Ts and the
                        // sink rise are left at their defaults.
                        calcResults[i].dtTa = (Double)this.Condition.TransistorConditions[num].TbaseValue;
                        calcResults[i].dtTc = (Double)this.Condition.TransistorConditions[num].TbaseValue;
                    }
                }
                else
                {
                    // Without per-condition temperatures, every slot gets Ts from
                    // Condition.TsValue and Tc as Ts plus its own case-to-fin rise.
                    calcResults[i].dtTs = (Double)this.Condition.TsValue;
                    calcResults[i].dtTc = (Double)this.Condition.TsValue + calcResults[i].dtdTc_f;
                }
            }

            // For NpcType2, slots 0 and 4 and slots 3 and 5 get the mean of their Ta, Ts, Tc and
            // rises. For example, Tc values of 60 and 64 both become 62.
            if (this.Circuit.Type == CircuitType.ThreePhaseNpcType2)
            {
                calcResults[0].dtTa = calcResults[4].dtTa = (calcResults[0].dtTa + calcResults[4].dtTa) / 2.0;
                calcResults[0].dtTs = calcResults[4].dtTs = (calcResults[0].dtTs + calcResults[4].dtTs) / 2.0;
                calcResults[0].dtTc = calcResults[4].dtTc = (calcResults[0].dtTc + calcResults[4].dtTc) / 2.0;
                calcResults[0].dtdTc_f = calcResults[4].dtdTc_f = (calcResults[0].dtdTc_f + calcResults[4].dtdTc_f) / 2.0;
                calcResults[0].dtdTsa = calcResults[4].dtdTsa = (calcResults[0].dtdTsa + calcResults[4].dtdTsa) / 2.0;

                calcResults[3].dtTa = calcResults[5].dtTa = (calcResults[3].dtTa + calcResults[5].dtTa) / 2.0;
                calcResults[3].dtTs = calcResults[5].dtTs = (calcResults[3].dtTs + calcResults[5].dtTs) / 2.0;
                calcResults[3].dtTc = calcResults[5].dtTc = (calcResults[3].dtTc + calcResults[5].dtTc) / 2.0;
                calcResults[3].dtdTc_f = calcResults[5].dtdTc_f = (calcResults[3].dtdTc_f + calcResults[5].dtdTc_f) / 2.0;
                calcResults[3].dtdTsa = calcResults[5].dtdTsa = (calcResults[3].dtdTsa + calcResults[5].dtdTsa) / 2.0;
            }
            else if (this.Circuit.Type == CircuitType.ThreePhaseNpcType1)
            {
                // For NpcType1 with modules other than one-in-one, slots 0 and 1 and slots 2 and 3
                // are averaged the same way. The check reads only Circuit.Modules[0].
                if (this.Circuit.Modules[0].Segment == ModuleSegment.OneInOne || this.Circuit.Modules[0].Segment == ModuleSegment.OneInOneDiode)
                {
                    // なにもしない
                }
                 else
                {
                    calcResults[0].dtTa = calcResults[1].dtTa = (calcResults[0].dtTa + calcResults[1].dtTa) / 2.0;
                    calcResults[0].dtTs = calcResults[1].dtTs = (calcResults[0].dtTs + calcResults[1].dtTs) / 2.0;
                    calcResults[0].dtTc = calcResults[1].dtTc = (calcResults[0].dtTc + calcResults[1].dtTc) / 2.0;
                    calcResults[0].dtdTc_f = calcResults[1].dtdTc_f = (calcResults[0].dtdTc_f + calcResults[1].dtdTc_f) / 2.0;
                    calcResults[0].dtdTsa = calcResults[1].dtdTsa = (calcResults[0].dtdTsa + calcResults[1].dtdTsa) / 2.0;

                    calcResults[2].dtTa = calcResults[3].dtTa = (calcResults[2].dtTa + calcResults[3].dtTa) / 2.0;
                    calcResults[2].dtTs = calcResults[3].dtTs = (calcResults[2].dtTs + calcResults[3].dtTs) / 2.0;
                    calcResults[2].dtTc = calcResults[3].dtTc = (calcResults[2].dtTc + calcResults[3].dtTc) / 2.0;
                    calcResults[2].dtdTc_f = calcResults[3].dtdTc_f = (calcResults[2].dtdTc_f + calcResults[3].dtdTc_f) / 2.0;
                    calcResults[2].dtdTsa = calcResults[3].dtdTsa = (calcResults[2].dtdTsa + calcResults[3].dtdTsa) / 2.0;
                }
            }

            // The same slot-to-condition mapping as above is recomputed, now for the thermal
            // resistances of the junction rise.
            for (Int32 i = 0; i < calcResults.Count(); i++)
            {
                // idx > 6が存在しているパターン用
                num = i;

                if (this.Circuit.Type == CircuitType.ThreePhaseNpcType1)
                {
                    if (i == 3)
                    {
                        num = 0;
                    }
                    if (i == 4)
                    {
                        num = 3;
                    }
                    if (i == 5)
                    {
                        num = 3;
                    }
                }
                else
                {
                    if (i == 4)
                    {
                        num = 0;
                    }
                    if (i == 5)
                    {
                        num = 3;
                    }
                }

                // Junction rise is loss times RthTr, added to the slot's (possibly averaged) Tc.
                // For example, 50 W at 0.3 on Tc 62 gives a rise of 15 and Tj 77.
                calcResults[i].dtdTjIGBT = calcResults[i].dtPIGBT * (Double)this.Condition.TransistorConditions[num].RthTrValue;
                calcResults[i].dtTjIGBT = calcResults[i].dtTc + calcResults[i].dtdTjIGBT;

                calcResults[i].dtdTjFRD = calcResults[i].dtPFRD * (Double)this.Condition.TransistorConditions[num].RthDiValue;
                calcResults[i].dtTjFRD = calcResults[i].dtTc + calcResults[i].dtdTjFRD;

                // dtTjmax is set from CompareMax applied to the transistor and diode junction
                // temperatures of the slot.
                calcResults[i].dtTjmax = CalculationCommonMethods.CompareMax(calcResults[i].dtTjIGBT, calcResults[i].dtTjFRD);
            }
        }

        /// <summary>
        /// 角度のシミュレーションを実行する。
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        private void SimulateAngle(SimulationResult result)
        {
            // Uses the same cached array as SimulateSummary, so no recalculation happens when the
            // summary has already run.
            ModuleSimulationResult[] calcResults = this.CalcResults;
            this.SetResultAngleDetails(result, calcResults);
            for (Int32 i = 0; i < result.TransistorResults.Count; i++)
            {
                // Unlike the summary, element i reads slot i directly, without
                // ConvertCircuitElementIndex.
                this.SetElementResultAngleDetails(result.TransistorResults[i], calcResults[i]);
            }
            for (Int32 i = 0; i < result.DiodeResults.Count; i++)
            {
                this.SetElementResultAngleDetails(result.DiodeResults[i], calcResults[i], false);
            }
        }

        /// <summary>
        /// 結果を角度詳細にセットする
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        /// <param name="calcResults">計算結果</param>
        private void SetResultAngleDetails(SimulationResult result, ModuleSimulationResult[] calcResults)
        {
            // The common angle, time and current series is built only from slot 0.
            for (Int32 i = 0; i < AngleDetailCycleNumber; i++)
            {
                for (Int32 j = 0; j < calcResults[0].ltDivRad.Count; j++)
                {
                    var detail = new SimulationResultDetail(GraphAxisItem.Angle);
                    // Each repeat is shifted by the last angle and last time of the cycle. For
                    // example, with a last angle L, the second pass records ltDivRad[j] plus L.
                    // The current values are repeated unshifted.
                    detail.AngleValue = ConvertToDecimal(calcResults[0].ltDivRad[j] + calcResults[0].ltDivRad.Last() * i);
                    detail.TimeValue = ConvertToDecimal(calcResults[0].ltTime[j] + calcResults[0].ltTime.Last() * i);
                    // The current is taken from slot 0's ltConIout at the same index j, so that
                    // list must be as long as ltDivRad.
                    detail.CurrentValue = ConvertToDecimal(calcResults[0].ltConIout[j]);
                    result.AngleDetails.Add(detail);
                }
            }
        }

        /// <summary>
        /// 結果を角度詳細にセットする
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        /// <param name="calcResult">計算結果</param>
        /// <param name="isTransistor">トランジスタか？</param>
        private void SetElementResultAngleDetails(CircuitElementSimulationResult result, ModuleSimulationResult calcResult, Boolean isTransistor = true)
        {
            for (Int32 i = 0; i < AngleDetailCycleNumber; i++)
            {
                for (Int32 j = 0; j < calcResult.ltDivRad.Count; j++)
                {
                    // 共通部分をスイッチ結果に倒す
                    Double io = isTransistor ? calcResult.lt_Tr_Io[j] : calcResult.lt_Di_Io[j];
                    // The per-point lists are indexed by j up to ltDivRad.Count, so the loss,
                    // current and temperature lists must be at least that long. The average values
                    // are constant across all points.
                    Double power = isTransistor ? calcResult.lt_Tr_Powerloss[j] : calcResult.lt_Di_Powerloss[j];
                    Double TempAve = isTransistor ? calcResult.dtTjIGBT : calcResult.dtTjFRD;
                    Double dTempAve = isTransistor ? calcResult.dtdTjIGBT : calcResult.dtdTjFRD;
                    Double tempRip = isTransistor ? calcResult.lt_Tr_Temp[j] : calcResult.lt_Di_Temp[j];
                    Double dTempRip = (isTransistor ? calcResult.lt_Tr_Temp[j] : calcResult.lt_Di_Temp[j]) - calcResult.dtTrTcmax;

                    var detail = new CircuitElementSimulationResultDetail(GraphAxisItem.Angle);
                    detail.CurrentValue = ConvertToDecimal(io);
                    detail.PowerLossValue = ConvertToDecimal(power);
                    detail.TemperatureAverageValue = ConvertToDecimal(TempAve);
                    detail.TemperatureRiseAverageValue = ConvertToDecimal(dTempAve);
                    detail.TemperatureRippleValue = ConvertToDecimal(tempRip);
                    detail.TemperatureRiseRippleValue = ConvertToDecimal(dTempRip);

                    result.AngleDetails.Add(detail);
                }
            }
        }

        /// <summary>
        /// 電流のシミュレーションを実行する。
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        private void SimulateIo(SimulationResult result)
        {
            // シミュレーション条件と計算条件を準備する
            SimulationCondition calcCondition = this.CreateCalcCondition();
            // Each sweep point below reuses this one condition object. Only dtInputArms changes
            // between points.
            ModuleEntity[] modules = this.CreateModuleArray();

            // The sweep ceiling is the largest module peak rating divided by √2, raised to
            // Condition.IoValue when that is larger. For example, 200 gives about 141.42, and an
            // IoValue of 150 lifts it to 150.
            var restrictIoValue = this.maxRatedCurrentValue() / (Decimal)Math.Sqrt(2.0);
            if (this.Condition.IoValue >= restrictIoValue)
            {
                restrictIoValue = this.Condition.IoValue;
            }
            var ioValues = new List<Decimal>();
            // The sweep points are ceiling·i/N for i from 1 to N, where N is
            // IoValuePartitionNumber. The last point always equals the ceiling.
            var division = restrictIoValue / SimulationResult.IoValuePartitionNumber;
            for (Int32 i = 1; i <= SimulationResult.IoValuePartitionNumber; i++)
            {
                ioValues.Add(division * i);
            }
            // The 0.1 point is inserted at the front only when the smallest step is above it. This
            // keeps the current values in ascending order.
            if(AdditionalIoMinValue < ioValues.Min()){
                ioValues.Insert(0, AdditionalIoMinValue);
            }

            foreach (Decimal ioValue in ioValues)
            {
                calcCondition.dtInputArms = (Double)ioValue;

                // Each point gets fresh result slots, so no values carry over from the previous
                // current.
                ModuleSimulationResult[] calcResults = this.CreateCalcResultArray();

                
                if (!_doCalculationOneCycle(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                _SetResultFromTempCondition(calcResults);
                // The sweep passes run the Tcmax step between the temperature conditions and the
                // temperature-upper step. The united merge still comes last.
                if (!_doCalculationTcmax(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                if (!_doCalculationTempUpper(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                _ConsiderSwitchingElementToResult(calcCondition, modules, calcResults);

                // One shared current entry is added per point, and then one entry per element. The
                // lists stay aligned by index.
                this.SetResultIoDetail(result, ioValue);
                for (Int32 i = 0; i < result.TransistorResults.Count; i++)
                {                
                    this.SetElementResultIoDetail(result.TransistorResults[i], calcResults[i]);
                }
                for (Int32 i = 0; i < result.DiodeResults.Count; i++)
                {

                    this.SetElementResultIoDetail(result.DiodeResults[i], calcResults[i], false);
                }
            }
        }

        /// <summary>
        /// 結果を電流値詳細にセットする
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        /// <param name="ioValue">電流値</param>
        private void SetResultIoDetail(SimulationResult result, Decimal ioValue)
        {
            var detail = new SimulationResultDetail(GraphAxisItem.Io);
            detail.IoValue = ioValue;
            result.IoDetails.Add(detail);
        }

        /// <summary>
        /// 結果を電流値詳細にセットする
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        /// <param name="calcResult">計算結果</param>
        /// <param name="isTransistor">トランジスタか？</param>
        private void SetElementResultIoDetail(CircuitElementSimulationResult result, ModuleSimulationResult calcResult, Boolean isTransistor = true)
        {
            // 共通部分をスイッチ結果に倒す
            Double numPower = isTransistor ? calcResult.dtPIGBT : calcResult.dtPFRD;
            // Loss, average temperature and average rise are taken from the transistor or diode
            // fields of slot i.
            Double numTempAve = isTransistor ? calcResult.dtTjIGBT : calcResult.dtTjFRD;
            Double numdTempAve = isTransistor ? calcResult.dtdTjIGBT : calcResult.dtdTjFRD;
            // The ripple span is the maximum minus the minimum of the element's temperature
            // waveform.
            Double numTempDelta = isTransistor ? calcResult.dtTrMaxTemp - calcResult.dtTrMinTemp : calcResult.dtDiMaxTemp - calcResult.dtDiMinTemp;
            Double numTempMax = isTransistor ? calcResult.dtTrMaxTemp : calcResult.dtDiMaxTemp;
            Double numdTempRipMax = numTempMax - calcResult.dtTrTcmax;
            // Tcmax is taken from the matching element field. For a united slot, the diode value
            // is 0 after the merge.
            Double numTCMax = isTransistor ? calcResult.dtTrTcmax : calcResult.dtDiTcmax;

            var detail = new CircuitElementSimulationResultDetail(GraphAxisItem.Io);
            detail.PowerLossValue = ConvertToDecimal(numPower);
            detail.TemperatureAverageValue = ConvertToDecimal(numTempAve);
            detail.TemperatureRiseAverageValue = ConvertToDecimal(numdTempAve);
            detail.TemperatureRippleDeltaValue = ConvertToDecimal(numTempDelta);
            detail.TemperatureRippleMaxValue = ConvertToDecimal(numTempMax);
            detail.TemperatureRiseRippleMaxValue = ConvertToDecimal(numdTempRipMax);
            detail.TcMaxValue = ConvertToDecimal(numTCMax);

            result.IoDetails.Add(detail);
        }


        /// <summary>
        /// Fc特性取得用の電流のシミュレーションを実行する。
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        private void SimulateIo2(SimulationResult result)
        {
            // シミュレーション条件と計算条件を準備する
            SimulationCondition calcCondition = this.CreateCalcCondition();
            // This pass prepares its own condition independently of the previous sweep, so the Fc
            // override below does not affect other passes.
            ModuleEntity[] modules = this.CreateModuleArray();
            // スイッチング周波数を1kにしてスイッチング損失を0に
            calcCondition.dtInputFc = 1.0;

            // Same current ceiling as SimulateIo. Here no 0.1 point is added, so the sweep starts
            // at ceiling/N.
            var restrictIoValue = this.maxRatedCurrentValue() / (Decimal)Math.Sqrt(2.0);
            if (this.Condition.IoValue >= restrictIoValue)
            {
                restrictIoValue = this.Condition.IoValue;
            }
            var ioValues = new List<Decimal>();
            var division = restrictIoValue / SimulationResult.IoValuePartitionNumber;
            for (Int32 i = 1; i <= SimulationResult.IoValuePartitionNumber; i++)
            {
                ioValues.Add(division * i);
            }
            // Each point runs only the one-cycle step, the temperature conditions and the united
            // merge. Neither Tcmax nor temperature upper runs here.
            foreach (Decimal ioValue in ioValues)
            {
                calcCondition.dtInputArms = (Double)ioValue;

                ModuleSimulationResult[] calcResults = this.CreateCalcResultArray();

                if (!_doCalculationOneCycle(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                // The temperature conditions are applied before the merge, so that dtdTc_f is
                // available for the merge's case reference.
                _SetResultFromTempCondition(calcResults);
                _ConsiderSwitchingElementToResult(calcCondition, modules, calcResults);

                // The recorded current is capped at Condition.IoValue, as SetResultIoDetail2
                // shows.
                this.SetResultIoDetail2(result, ioValue);
                for (Int32 i = 0; i < result.TransistorResults.Count; i++)
                {
                    // The Fc property delegate is run again before each element's value is read,
                    // on the same condition and result slots.
                    if (!_doCalculationFcPropertyFromIc(calcCondition, modules, calcResults))
                    {
                        throw new InvalidOperationException("計算に失敗しました。");
                    }
                    this.SetElementResultIoDetail2(result.TransistorResults[i], calcResults[i]);
                }
                for (Int32 i = 0; i < result.DiodeResults.Count; i++)
                {
                    if (!_doCalculationFcPropertyFromIc(calcCondition, modules, calcResults))
                    {
                        throw new InvalidOperationException("計算に失敗しました。");
                    }
                    this.SetElementResultIoDetail2(result.DiodeResults[i], calcResults[i], false);
                }
            }

            // 追加計算
            this.SetResultIoDetail2(result, restrictIoValue);
            // After the sweep, one closing point is added: the ceiling current, capped to IoValue,
            // with an Fc of 0 for every element.
            var addDetail = new CircuitElementSimulationResultDetail(GraphAxisItem.Io);
            addDetail.FcValue = AdditionalFcMinValue;
            // A single detail instance is added to every transistor and diode list, so a change to
            // it through one element is seen in all of them.
            result.TransistorResults.ToList().ForEach(tr => tr.IoDetails2.Add(addDetail));
            result.DiodeResults.ToList().ForEach(tr => tr.IoDetails2.Add(addDetail));
        }


        /// <summary>
        /// 結果をFc取得用の電流値詳細にセットする
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        /// <param name="ioValue">電流値</param>
        private void SetResultIoDetail2(SimulationResult result, Decimal ioValue)
        {
            var detail = new SimulationResultDetail(GraphAxisItem.Io);
            // Values above Condition.IoValue are replaced by IoValue. For example, with IoValue
            // 100 and points 70.7 and 141.4, the points are recorded as 70.7 and 100.
            detail.IoValue = this.Condition.IoValue < ioValue ? this.Condition.IoValue : ioValue;
            result.IoDetails2.Add(detail);
        }

        /// <summary>
        /// 結果をFc取得用の電流値詳細にセットする
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        /// <param name="calcResult">計算結果</param>
        /// <param name="isTransistor">トランジスタか？</param>
        private void SetElementResultIoDetail2(CircuitElementSimulationResult result, ModuleSimulationResult calcResult, Boolean isTransistor = true)
        {
            // 共通部分をスイッチ結果に倒す
            Double Fc = isTransistor ? calcResult.dtTrFcProperty : calcResult.dtDiFcProperty;

            // Only FcValue is set on these details. The transistor or diode Fc property is chosen
            // by isTransistor.
            var detail = new CircuitElementSimulationResultDetail(GraphAxisItem.Io);
            detail.FcValue = ConvertToDecimal(Fc);
            result.IoDetails2.Add(detail);
        }

        /// <summary>
        /// スイッチング周波数取得用の電流のシミュレーションを実行する。
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        private void SimulateFc(SimulationResult result)
        {
            // シミュレーション条件と計算条件を準備する
            SimulationCondition calcCondition = this.CreateCalcCondition();
            // As in the other sweeps, only one input, dtInputFc, changes per point.
            ModuleEntity[] modules = this.CreateModuleArray();

            // The sweep ceiling is the largest FswMaxValue over the six module slots.
            var maxFswValue = CreateModuleArray().Max(m => m.BaseInfo.FswMaxValue);

            var fcs = new List<Decimal>();
            // Points run from 0 to the ceiling in N equal steps, so there are N+1 points, starting
            // with a switching frequency of 0.
            var division = maxFswValue / SimulationResult.IoValuePartitionNumber;
            for (Int32 i = 0; i <= SimulationResult.IoValuePartitionNumber; i++)
            {
                fcs.Add(division * i);
            }
            foreach (Decimal fc in fcs)
            {
                // Each frequency is written into the shared condition before the calculation for
                // that point runs.
                calcCondition.dtInputFc = (Double)fc;

                ModuleSimulationResult[] calcResults = this.CreateCalcResultArray();

                if (!_doCalculationOneCycle(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                _SetResultFromTempCondition(calcResults);

                // This pass runs Tcmax but not the temperature-upper step, so ripple fields are
                // not copied here. Only loss and average temperatures are recorded.
                if (!_doCalculationTcmax(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                _ConsiderSwitchingElementToResult(calcCondition, modules, calcResults);
                this.SetResultFcDetail(result, fc);
                for (Int32 i = 0; i < result.TransistorResults.Count; i++)
                {

                    this.SetElementResultFcDetail(result.TransistorResults[i], calcResults[i]);
                }
                for (Int32 i = 0; i < result.DiodeResults.Count; i++)
                {
                    this.SetElementResultFcDetail(result.DiodeResults[i], calcResults[i], false);
                }
            }
        }

        /// <summary>
        /// 結果をスイッチング周波数詳細にセットする
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        /// <param name="fcValue">スイッチング周波数</param>
        private void SetResultFcDetail(SimulationResult result, Decimal fcValue)
        {
            // One shared frequency entry is added per sweep point, in step with each element's
            // FcDetails list.
            var detail = new SimulationResultDetail(GraphAxisItem.Fc);
            detail.FcValue = fcValue;
            result.FcDetails.Add(detail);
        }

        /// <summary>
        /// 結果をスイッチング周波数詳細にセットする
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        /// <param name="calcResult">計算結果</param>
        /// <param name="isTransistor">トランジスタか？</param>
        private void SetElementResultFcDetail(CircuitElementSimulationResult result, ModuleSimulationResult calcResult, Boolean isTransistor = true)
        {
            // 共通部分をスイッチ結果に倒す
            Double power = isTransistor ? calcResult.dtPIGBT : calcResult.dtPFRD;
            // Only average values are reported for the frequency graph: loss, junction temperature
            // and rise.
            Double tempAve = isTransistor ? calcResult.dtTjIGBT : calcResult.dtTjFRD;
            Double dTempAve = isTransistor ? calcResult.dtdTjIGBT : calcResult.dtdTjFRD;

            var detail = new CircuitElementSimulationResultDetail(GraphAxisItem.Fc);
            detail.PowerLossValue = ConvertToDecimal(power);
            detail.TemperatureAverageValue = ConvertToDecimal(tempAve);
            detail.TemperatureRiseAverageValue = ConvertToDecimal(dTempAve);

            result.FcDetails.Add(detail);
        }

        /// <summary>
        /// ゲート抵抗のシミュレーションを実行する。
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        /// <param name="rgItem">抵抗の対象</param>
        private void SimulateRg(SimulationResult result, GraphAxisItem rgItem)
        {
            // シミュレーション条件と計算条件を準備する
            SimulationCondition calcCondition = this.CreateCalcCondition();
            // The other gate resistances keep the Condition values. Only the targeted fields are
            // overwritten on each point.
            ModuleEntity[] modules = this.CreateModuleArray();

            // Tr1 items read module slot 0. Tr2 items read slot 2 for ANPC and slot 1 otherwise.
            var moduleIndex = (rgItem == GraphAxisItem.Tr1Rg || rgItem == GraphAxisItem.Tr1RgOn || rgItem == GraphAxisItem.Tr1RgOff) ? 0 : this.Circuit.Type == CircuitType.ThreePhaseAnpc ? 2 : 1;
            // Off items use the module's off limits, and Rg and On items use the on limits.
            var restrictRgValue = (rgItem == GraphAxisItem.Tr1RgOff || rgItem == GraphAxisItem.Tr2RgOff) ? modules[moduleIndex].BaseInfo.RgOffMaxValue : modules[moduleIndex].BaseInfo.RgOnMaxValue;
            var minimumRgValue = (rgItem == GraphAxisItem.Tr1RgOff || rgItem == GraphAxisItem.Tr2RgOff) ? modules[moduleIndex].BaseInfo.RgOffMinValue : modules[moduleIndex].BaseInfo.RgOnMinValue;

            var rgValues = new List<Decimal>();
            // Points run evenly from the minimum to the maximum, with N+1 points. For example, 2
            // to 12 with N equal to 10 gives 2, 3, up to 12.
            var division = (restrictRgValue - minimumRgValue) / SimulationResult.IoValuePartitionNumber;
            for (Int32 i = 0; i <= SimulationResult.IoValuePartitionNumber; i++)
            {
                rgValues.Add(minimumRgValue + division * i);
            }

            // A new list is registered under rgItem on the shared result and on every element
            // before the sweep. Each point then appends to these lists.
            result.RgDetails.Add(rgItem, new List<SimulationResultDetail>());
            foreach (TransistorSimulationResult trResult in result.TransistorResults)
            {
                trResult.RgDetails.Add(rgItem, new List<CircuitElementSimulationResultDetail>());
            }
            foreach (DiodeSimulationResult diResult in result.DiodeResults)
            {
                diResult.RgDetails.Add(rgItem, new List<CircuitElementSimulationResultDetail>());
            }
            // Rg items set both the on and off resistances to the same value. On and Off items set
            // only one of them.
            foreach (Decimal rgValue in rgValues)
            {
                switch (rgItem)
                {
                    case GraphAxisItem.Tr1Rg:
                        calcCondition.dtInputGateRegisterTr1On = (Double)rgValue;
                        calcCondition.dtInputGateRegisterTr1Off = (Double)rgValue;
                        break;
                    case GraphAxisItem.Tr1RgOn:
                        calcCondition.dtInputGateRegisterTr1On = (Double)rgValue;
                        break;
                    case GraphAxisItem.Tr1RgOff:
                        calcCondition.dtInputGateRegisterTr1Off = (Double)rgValue;
                        break;
                    case GraphAxisItem.Tr2Rg:
                        // For ANPC, the second swept transistor is the third gate input, so its on
                        // and off values go to the Tr3 fields.
                        if (this.Circuit.Type == CircuitType.ThreePhaseAnpc)
                        {
                            calcCondition.dtInputGateRegisterTr3On = (Double)rgValue;
                        }
                        else
                        {
                            calcCondition.dtInputGateRegisterTr2On = (Double)rgValue;
                        }
                        if (this.Circuit.Type == CircuitType.ThreePhaseAnpc)
                        {
                            calcCondition.dtInputGateRegisterTr3Off = (Double)rgValue;
                        }
                        else
                        {
                            calcCondition.dtInputGateRegisterTr2Off = (Double)rgValue;
                        }
                        break;
                    case GraphAxisItem.Tr2RgOn:
                        if (this.Circuit.Type == CircuitType.ThreePhaseAnpc)
                        {
                            calcCondition.dtInputGateRegisterTr3On = (Double)rgValue;
                        }
                        else
                        {
                            calcCondition.dtInputGateRegisterTr2On = (Double)rgValue;
                        }
                        break;
                    case GraphAxisItem.Tr2RgOff:
                        if (this.Circuit.Type == CircuitType.ThreePhaseAnpc)
                        {
                            calcCondition.dtInputGateRegisterTr3Off = (Double)rgValue;
                        }
                        else
                        {
                            calcCondition.dtInputGateRegisterTr2Off = (Double)rgValue;
                        }
                        break;
                }

                // Each resistance point runs the full sequence: one-cycle, temperature conditions,
                // Tcmax, temperature upper and the united merge.
                ModuleSimulationResult[] calcResults = this.CreateCalcResultArray();

                if (!_doCalculationOneCycle(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                _SetResultFromTempCondition(calcResults);
                if (!_doCalculationTcmax(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                if (!_doCalculationTempUpper(calcCondition, modules, calcResults))
                {
                    throw new InvalidOperationException("計算に失敗しました。");
                }
                _ConsiderSwitchingElementToResult(calcCondition, modules, calcResults);

                // The shared resistance list and the element lists all gain one entry per point,
                // in matching order.
                this.SetResultRgDetail(result, rgValue, rgItem);
                for (Int32 i = 0; i < result.TransistorResults.Count; i++)
                {
                    this.SetElementResultRgDetail(result.TransistorResults[i], calcResults[i], rgItem);
                }
                for (Int32 i = 0; i < result.DiodeResults.Count; i++)
                {
                    this.SetElementResultRgDetail(result.DiodeResults[i], calcResults[i], rgItem, false);
                }
            }
        }

        /// <summary>
        /// 結果を抵抗詳細にセットする
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        /// <param name="rgValue">抵抗値</param>
        /// <param name="rgItem">抵抗の対象</param>
        private void SetResultRgDetail(SimulationResult result, Decimal rgValue, GraphAxisItem rgItem)
        {
            // The detail is stored under rgItem, which SimulateRg registered before the first
            // point.
            var detail = new SimulationResultDetail(GraphAxisItem.Rg);
            detail.RgValue = rgValue;
            result.RgDetails[rgItem].Add(detail);
        }

        /// <summary>
        /// 結果を抵抗詳細にセットする
        /// </summary>
        /// <param name="result">結果エンティティ</param>
        /// <param name="calcResult">計算結果</param>
        /// <param name="rgItem">抵抗の対象</param>
        /// <param name="isTransistor">トランジスタか？</param>
        private void SetElementResultRgDetail(CircuitElementSimulationResult result, ModuleSimulationResult calcResult, GraphAxisItem rgItem, Boolean isTransistor = true)
        {
            // 共通部分をスイッチ結果に倒す
            Double power = isTransistor ? calcResult.dtPIGBT : calcResult.dtPFRD;
            // Same set of values as the current sweep, except that no Tcmax value is recorded.
            Double tempAve = isTransistor ? calcResult.dtTjIGBT : calcResult.dtTjFRD;
            Double dTempAve = isTransistor ? calcResult.dtdTjIGBT : calcResult.dtdTjFRD;
            Double tempDelta = isTransistor ? calcResult.dtTrMaxTemp - calcResult.dtTrMinTemp : calcResult.dtDiMaxTemp - calcResult.dtDiMinTemp;
            Double tempMax = isTransistor ? calcResult.dtTrMaxTemp : calcResult.dtDiMaxTemp;
            Double dTempRipMax = tempMax - calcResult.dtTrTcmax;

            var detail = new CircuitElementSimulationResultDetail(GraphAxisItem.Rg);
            detail.PowerLossValue = ConvertToDecimal(power);
            detail.TemperatureAverageValue = ConvertToDecimal(tempAve);
            detail.TemperatureRiseAverageValue = ConvertToDecimal(dTempAve);
            detail.TemperatureRippleDeltaValue = ConvertToDecimal(tempDelta);
            detail.TemperatureRippleMaxValue = ConvertToDecimal(tempMax);
            detail.TemperatureRiseRippleMaxValue = ConvertToDecimal(dTempRipMax);
            result.RgDetails[rgItem].Add(detail);
        }

        #endregion

        /// <summary>
        /// 回路構成要素のインデックスを変換する。
        /// </summary>
        /// <param name="index">インデックス。</param>
        private Int32 ConvertCircuitElementIndex(Int32 index)
        {
            // Maps a result-entry index to the calculation slot read by the summary. Both NPC
            // types share the same table.
            switch (this.Circuit.Type)
            {
                case CircuitType.ThreePhaseNpcType1:
                    switch (index)
                    {
                        // NPC: entries 0 and 3 read slot 0, entries 1 and 2 read slot 1, and
                        // entries 4 and 5 read slot 4.
                        case 0: case 3:
                            return 0;
                        case 1: case 2:
                            return 1;
                        case 4: case 5:
                            return 4;
                    }
                    break;
                case CircuitType.ThreePhaseNpcType2:
                    switch (index)
                    {
                        case 0: case 3:
                            return 0;
                        case 1: case 2:
                            return 1;
                        case 4: case 5:
                            return 4;
                    }
                    break;
                case CircuitType.ThreePhaseAnpc:
                    // ANPC: entries 0 and 1 read slot 0, and entries 2 and 3 read slot 2. Higher
                    // indexes are not mapped.
                    switch (index)
                    {
                        case 0: case 1:
                            return 0;
                        case 2: case 3:
                            return 2;
                    }
                    break;
            }
            // Reached for any index or circuit type without a mapping, such as ANPC index 4.
            throw new InvalidOperationException("回路構成要素のインデックスが対応していません。");
        }

        /// <summary>
        /// 計算メソッドを更新する。
        /// </summary>
        private void UpdateCalculationMethods()
        {
            // メンバを初期化する
            _doCalculationOneCycle = null;
            // All four delegates are cleared first, so no delegate from a previous circuit type
            // stays bound.
            _doCalculationTempUpper = null;
            _doCalculationFcPropertyFromIc = null;
            _doCalculationTcmax = null;
            if (this.Circuit != null)
            {
                // Both NPC types share the NPCCalculation routines. ANPC uses the TNPCCalculation
                // routines. Other types leave all four delegates null.
                switch (this.Circuit.Type)
                {
                    case CircuitType.ThreePhaseNpcType1:
                    case CircuitType.ThreePhaseNpcType2:
                        {
                            _doCalculationOneCycle = NPCCalculation.doCalculationOneCycle;
                            _doCalculationTempUpper = NPCCalculation.doCalculationTempUpper;
                            _doCalculationFcPropertyFromIc = NPCCalculation.doCalculationFcPropertyFromIc;
                            _doCalculationTcmax = NPCCalculation.doCalculationTcmax;
                        }
                        break;
                    case CircuitType.ThreePhaseAnpc:
                        {
                            _doCalculationOneCycle = TNPCCalculation.doCalculationOneCycle;
                            _doCalculationTempUpper = TNPCCalculation.doCalculationTempUpper;
                            _doCalculationFcPropertyFromIc = TNPCCalculation.doCalculationFcPropertyFromIc;
                            _doCalculationTcmax = TNPCCalculation.doCalculationTcmax;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Double を Decimal に変換する。
        /// </summary>
        /// <param name="value">値。</param>
        /// <returns>変換後の値。</returns>
        private Decimal ConvertToDecimal(Double value)
        {
            // NaN and both infinities become 0, so undefined calculation results show as zero in
            // the output.
            if (Double.IsNaN(value))
            {
                return Decimal.Zero;
            }
            if (Double.IsInfinity(value))
            {
                return Decimal.Zero;
            }
            // Finite values outside the decimal range make this cast throw OverflowException.
            return (Decimal)value;
        }

        /// <summary>
        /// モジュールの電流の最大値を取得します。
        /// </summary>
        public Decimal maxRatedCurrentValue()
        {
            // Takes the largest IcpMaxValue over all six module slots. For ANPC, the repeated
            // slots 4 and 5 do not change the result.
            return CreateModuleArray().Max(m => m.BaseInfo.IcpMaxValue);
        }

    }
}
