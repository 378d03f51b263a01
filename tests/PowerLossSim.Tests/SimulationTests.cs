/*
 * Builds two-level, three-level and chopper designs from the shipped module data and checks their
 * simulated losses, temperatures, sweeps, range checks and module-slot rules. Module picks an IGBT
 * module from the data read once from modules.xml, and Condition fills a condition from that
 * module's base ratings. Simulate places the module in slot 1 of a factory circuit and runs the
 * design. AssertHeatsUp and AssertLoseAlikeOverTheCycle are the checks the tests share.
 */
using System;
using System.IO;
using System.Linq;
using Jp.Co.GalleRex.PowerLossSim;
using Jp.Co.GalleRex.PowerLossSim.Calc;
using Jp.Co.GalleRex.PowerLossSim.IO;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel;
using Xunit;

namespace PowerLossSim.Tests
{
    // Designs simulated the way the design views join them: a CircuitFactory circuit with its
    // modules, a filled ConditionEntity and Simulate, on the module data shipped with the source.
    // The chosen modulation is static state, so these run in the collection of the other simulating tests.
    [Collection("AppEnvironments")]
    public class SimulationTests
    {
        /// <summary>
        /// Read once, on first use, and shared by every test; a failed read also fails every later
        /// access, because Lazy keeps the exception from its factory.
        /// </summary>
        private static readonly Lazy<ModuleDataEntity> Data = new Lazy<ModuleDataEntity>(() =>
        {
            var data = new ModuleDataEntity();
            // The path is resolved against the test binary's directory, so modules.xml must be
            // copied beside the built tests; Read reports failure by returning false.
            Assert.True(new ModuleDataFileReader().Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.xml"), data));
            return data;
        });

        /// <summary>
        /// Takes the first matching module in file order; First throws if the segment has no IGBT
        /// module.
        /// </summary>
        private static ModuleEntity Module(ModuleSegment segment) =>
            Data.Value.Modules.First(m => m.Segment == segment && m.SwitchingElement == SwitchingElement.IGBT);

        // Within the module's ratings, with its data sheet values in one condition per transistor.
        private static ConditionEntity Condition(CircuitEntity circuit, ModuleEntity m, decimal ioShare, decimal ts = 60)
        {
            // The output current is a share of the module's peak collector current, so with an Icp
            // of 100 a share of 0.2 gives 20 Arms; the output voltage is half of Vcc.
            var c = new ConditionEntity
            {
                VccValue = m.BaseInfo.VccValue, IoValue = m.BaseInfo.IcpValue * ioShare, PeakRmsFlag = "Arms", PfValue = 0.8m, MValue = 0.9m,
                FcValue = m.BaseInfo.FswValue, FoValue = 50, TsValue = ts, tjValue = m.BaseInfo.TjValue,
                dutyValue = 0.5m, viValue = m.BaseInfo.VccValue, voValue = m.BaseInfo.VccValue / 2,
            };
            // Adds one transistor condition per circuit transistor, in circuit order, so
            // TransistorConditions[i] lines up with Transistors[i]; every one gets the same data
            // sheet values.
            foreach (var tr in circuit.Transistors)
            {
                var t = c.AddTransistorCondition();
                t.RgOnValue = m.BaseInfo.RgOnValue; t.RgOffValue = m.BaseInfo.RgOffValue;
                // The case-to-sink resistance is taken from the module's thermal contact
                // resistance.
                t.RthTrValue = m.BaseInfo.RthTrValue; t.RthDiValue = m.BaseInfo.RthDiValue; t.RthCsValue = m.BaseInfo.ThermalContactResistanceValue;
            }
            return c;
        }

        private static SimulationResult Simulate(ModulationType type, ModuleEntity m, decimal ioShare, decimal ts = 60)
        {
            var circuit = CircuitFactory.Create(type);
            // Any circuit that is neither a chopper nor sinusoidal fails the cast, so this helper
            // only serves modulation types whose circuits are one of the two.
            if (circuit is ChopperCircuitEntity chopper) chopper.SetModule1(m); else ((SinusoidalCircuitEntity)circuit).SetModule1(m);
            var design = new TwoLevelDesignEntity(type) { Circuit = circuit, Condition = Condition(circuit, m, ioShare, ts) };
            // A boost converter steps the voltage up, the others down.
            if (type == ModulationType.Boost) design.Condition.viValue = m.BaseInfo.VccValue / 4;
            // The condition is built with vi equal to Vcc before the boost override, so every
            // other type keeps that value; all four flags are true here, while the three-level
            // tests pass false.
            return design.Simulate(true, true, true, true);
        }

        /// <summary>
        /// Loss must lie between 1 and 1000, the junction average must exceed the case temperature,
        /// and the junction peak must not fall below the average.
        /// </summary>
        private static void AssertHeatsUp(TransistorSimulationResult tr)
        {
            Assert.InRange(tr.PValue, 1m, 1000m);
            Assert.True(tr.TjAveValue > tr.TcValue && tr.TjMaxValue >= tr.TjAveValue);
        }

        [Fact]
        public void ThreePhaseLossesArePositiveGrowWithTheCurrentAndHeatTheChipsAboveTheCase()
        {
            var module = Module(ModuleSegment.TwoInOne);
            // Doubling the current share from 0.2 to 0.4 must raise both transistor and diode
            // loss.
            var low = Simulate(ModulationType.ThreePhase, module, 0.2m);
            var high = Simulate(ModulationType.ThreePhase, module, 0.4m);

            AssertHeatsUp(low.TransistorResults[0]);
            Assert.True(low.DiodeResults[0].PValue > 0 && low.DiodeResults[0].TjAveValue > low.TransistorResults[0].TcValue);
            Assert.True(high.TransistorResults[0].PValue > low.TransistorResults[0].PValue);
            Assert.True(high.DiodeResults[0].PValue > low.DiodeResults[0].PValue);
            // Sweeps: Io and Fc points for every element, and the loss rises along them.
            var io = high.TransistorResults[0].IoDetails.Select(d => d.PowerLossValue).ToList();
            // Each transistor's current sweep has as many points as the result-level sweep.
            Assert.Equal(high.IoDetails.Count, io.Count);
            // The frequency sweep has IoValuePartitionNumber plus one points, and the transistor's
            // loss at the last current point exceeds the loss at the first.
            Assert.True(io.Last() > io.First() && high.FcDetails.Count == SimulationResult.IoValuePartitionNumber + 1);
        }

        [Fact]
        public void TwoPhaseIIClampsEachLegToTheLowerRailSoTheLowerArmSwitchesLess()
        {
            var result = Simulate(ModulationType.TwoPhase2, Module(ModuleSegment.TwoInOne), 0.3m);

            AssertHeatsUp(result.TransistorResults[0]);
            // Transistor 1 must show less switching loss and more conduction loss than transistor
            // 0.
            Assert.True(result.TransistorResults[1].SwValue < result.TransistorResults[0].SwValue);
            Assert.True(result.TransistorResults[1].DcValue > result.TransistorResults[0].DcValue);
        }

        [Fact]
        public void HighSideChoppingSwitchesOnlyTheUpperArmAndFreewheelsThroughTheLowerDiode()
        {
            var result = Simulate(ModulationType.HighSideChopping, Module(ModuleSegment.TwoInOne), 0.3m);

            AssertHeatsUp(result.TransistorResults[0]);
            // Transistor 1 conducts but never switches, diode 0 carries no loss, and diode 1 does.
            Assert.True(result.TransistorResults[1].PValue > 0 && result.TransistorResults[1].SwValue == 0);
            Assert.True(result.DiodeResults[0].PValue == 0 && result.DiodeResults[1].PValue > 0);
        }

        [Fact]
        public void BoostChopperLosesInTheSwitchAndTheOutputDiode()
        {
            var result = Simulate(ModulationType.Boost, Module(ModuleSegment.TwoInOne), 0.2m);

            AssertHeatsUp(result.TransistorResults[0]);
            // Diode 1 is the output diode checked here; its junction must run hotter than the
            // switch's case.
            Assert.True(result.DiodeResults[1].PValue > 0 && result.DiodeResults[1].TjAveValue > result.TransistorResults[0].TcValue);
        }

        [Fact]
        public void MotorLockHasSixArmsAndTheFullCurrentLegLosesMost()
        {
            var result = Simulate(ModulationType.MotorLock, Module(ModuleSegment.TwoInOne), 0.2m);

            Assert.Equal(6, result.TransistorResults.Count);
            AssertHeatsUp(result.TransistorResults[0]);
            // Transistor 0 must lose more than transistor 3, while transistor 3 still loses
            // something.
            Assert.True(result.TransistorResults[0].PValue > result.TransistorResults[3].PValue && result.TransistorResults[3].PValue > 0);
        }

        [Fact]
        public void ThreeLevelNpcDesignSimulates()
        {
            var module = Module(ModuleSegment.TwoInOne);
            // The factory returns a base circuit for a CircuitType, so the cast is needed to reach
            // SetModule1 and SetModule5, which both take the same module here.
            var circuit = (ThreePhaseNpcType1CircuitEntity)CircuitFactory.Create(CircuitType.ThreePhaseNpcType1);
            circuit.SetModule1(module);
            circuit.SetModule5(module);
            var design = new DesignEntity { Circuit = circuit, Condition = Condition(circuit, module, 0.3m) };

            var result = design.Simulate(false, false, false, false);

            Assert.All(new[] { 0, 1 }, i => AssertHeatsUp(result.TransistorResults[i]));
            Assert.True(result.DiodeResults[4].PValue > 0);
            // The outer diodes mirror each other, half a cycle apart: the lower one recovers too.
            AssertLoseAlikeOverTheCycle(result.DiodeResults[0], result.DiodeResults[3]);

            // The clamp diodes recover as the outer switches turn on: their gate resistance sets that loss.
            design.Condition.TransistorConditions[0].RgOnValue *= 4;
            // Arguments are evaluated left to right, so the first run's clamp diode loss is read
            // before the same design simulates again with four times the turn-on gate resistance
            // on transistor 0.
            Assert.NotEqual(result.DiodeResults[4].PValue, design.Simulate(false, false, false, false).DiodeResults[4].PValue);
        }

        [Fact]
        public void ThreeLevelAnpcDesignSimulatesWithTheNeutralSwitchDiodesMirrored()
        {
            // Unlike the other tests, this one draws on AppEnvironments.ModuleData, read from
            // modules.dll, and takes its first 4-in-1 T-type inverter module whatever the
            // switching element.
            TestModuleData.Load();
            var inv = AppEnvironments.ModuleData.Modules.First(m => m.Segment == ModuleSegment.FourInOneTtypeINV);
            var circuit = (ThreePhaseAnpcCircuitEntity)CircuitFactory.Create(CircuitType.ThreePhaseAnpc);
            circuit.SetModule1(inv);
            var design = new DesignEntity { Circuit = circuit, Condition = Condition(circuit, inv, 0.3m) };

            var result = design.Simulate(false, false, false, false);

            AssertHeatsUp(result.TransistorResults[0]);
            AssertLoseAlikeOverTheCycle(result.DiodeResults[2], result.DiodeResults[3]);
        }

        private static void AssertLoseAlikeOverTheCycle(CircuitElementSimulationResult a, CircuitElementSimulationResult b)
        {
            // Compares only the per-angle loss totals, as doubles to 3 decimal places, so the two
            // diodes may lose at different angles.
            Assert.Equal((double)a.AngleDetails.Sum(d => d.PowerLossValue), (double)b.AngleDetails.Sum(d => d.PowerLossValue), 3);
        }

        [Fact]
        public void SvpwmGivesTheThreeLegsOneDutyWaveAThirdOfACycleApart()
        {
            // Only the duty array is used; its indices 0, 2 and 4 are the three legs compared
            // below.
            Func<double, double[]> duties = angle => SinusoidalSvpwmCalculation.doCalculationOne(new InputCondition(600, 0.9, 0.5, 100, 30, angle)).TrIoDuty;
            // Steps whole degrees from 0.5 up to 359.5, which is 360 points.
            for (var angle = 0.5; angle < 360; angle++)
            {
                // The modulo keeps the shifted angle below 360; at 300.5 the comparison angle is
                // 60.5, and duties must match to 9 decimal places.
                Assert.Equal(duties(angle)[0], duties((angle + 120) % 360)[2], 9);
                Assert.Equal(duties(angle)[0], duties((angle + 240) % 360)[4], 9);
            }
        }

        [Fact]
        public void ACaseTemperatureAboveTheModuleLimitIsReportedOutOfRange()
        {
            var module = Module(ModuleSegment.TwoInOne);
            var circuit = CircuitFactory.Create(ModulationType.ThreePhase);
            ((SinusoidalCircuitEntity)circuit).SetModule1(module);
            // Used as the sink temperature, 10 above the module's limit.
            var hot = module.BaseInfo.TfMaxValue + 10;

            Assert.True(Condition(circuit, module, 0.2m).IsInRange(circuit));
            // The result is checked against a separately built circuit carrying the same module,
            // since Simulate builds its own circuit.
            Assert.True(Simulate(ModulationType.ThreePhase, module, 0.2m).IsInRange(circuit));
            Assert.False(Condition(circuit, module, 0.2m, hot).IsInRange(circuit));
            Assert.False(Simulate(ModulationType.ThreePhase, module, 0.2m, hot).IsInRange(circuit));
        }

        [Fact]
        public void SinusoidalModule2IsChosenOnlyBesideA1in1AndTakesOnly1in1()
        {
            var twoInOne = Module(ModuleSegment.TwoInOne);
            var oneInOne = Module(ModuleSegment.OneInOne);
            var circuit = new SinusoidalCircuitEntity();

            circuit.SetModule1(twoInOne);
            // With a 2-in-1 in slot 1, slot 2 stays disabled, a 1-in-1 is refused there, and diode
            // 1 still belongs to the slot 1 module.
            Assert.True(!circuit.Module2Enabled && !circuit.TrySetModule2(oneInOne) && circuit.Diodes[1].Module == twoInOne);
            // A 2-in-1 diode module is refused for slot 1.
            Assert.False(circuit.TrySetModule1(new ModuleEntity("x", null) { Segment = ModuleSegment.TwoInOneDiode }));
            circuit.SetModule1(oneInOne);
            // With a 1-in-1 in slot 1, slot 2 accepts another 1-in-1 but refuses a 2-in-1.
            Assert.True(circuit.Module2Enabled && !circuit.TrySetModule2(twoInOne) && circuit.TrySetModule2(oneInOne));
            // A six-step circuit throws instead of accepting any module in slot 2.
            Assert.Throws<InvalidOperationException>(() => new SixStepsCircuitEntity().SetModule2(oneInOne));
        }
    }
}
