/*
 * Each helper builds a design by setting the design view's string properties as a user would,
 * after AcceptCircuit. The matching Saved overload lists those strings in a fixed order, so a
 * saved-and-loaded design is compared with the original element by element. The class is in the
 * "AppEnvironments" xunit collection, so it never runs in parallel with other classes that share
 * the static module data.
 */
using System;
using System.IO;
using System.Linq;
using Jp.Co.GalleRex.PowerLossSim;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using Xunit;

namespace PowerLossSim.Tests
{
    // Designs built through the design views, saved and read back, and a simulated design's CSVs,
    // on the packed module data copied beside the tests.
    [Collection("AppEnvironments")]
    public class DesignFileTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "design-" + Guid.NewGuid().ToString("N"));

        public DesignFileTests()
        {
            Directory.CreateDirectory(_dir);
            // This runs in the constructor, before every test, because Module and the design views
            // read AppEnvironments.ModuleData.
            TestModuleData.Load();
        }

        public void Dispose() { Directory.Delete(_dir, true); }

        private string PathOf(string name) { return Path.Combine(_dir, name); }

        /// <summary>
        /// Takes the first IGBT module of the segment. First throws if the loaded data has no such
        /// module.
        /// </summary>
        private static ModuleEntity Module(ModuleSegment segment) =>
            AppEnvironments.ModuleData.Modules.First(m => m.Segment == segment && m.SwitchingElement == SwitchingElement.IGBT);

        private static TwoLevelDesignView TwoLevelDesign(ModulationType type, ModuleSegment segment)
        {
            var m = Module(segment);
            var view = new TwoLevelDesignView(0) { ModulationType = type };
            view.AcceptCircuit();
            view.CircuitView.Module1Name = m.Name;
            view.CircuitView.Module1TchValue = m.BaseInfo.TchValue.ToString();
            // Only for OneInOne is position 2 filled, with the same module. For other segments it
            // keeps whatever the view starts with.
            if (segment == ModuleSegment.OneInOne)
            {
                view.CircuitView.Module2Name = m.Name;
                view.CircuitView.Module2TchValue = m.BaseInfo.TchValue.ToString();
            }
            var c = view.ConditionView;
            // Io is 30% of the module's Icp; for example, an Icp of 300 gives 90.0, given in Arms.
            c.VccValue = m.BaseInfo.VccValue.ToString(); c.IoValue = (m.BaseInfo.IcpValue * 0.3m).ToString(); c.IoValueUnit = "Arms";
            c.PfValue = "0.8"; c.MValue = "0.9"; c.FcValue = m.BaseInfo.FswValue.ToString(); c.FoValue = "50";
            c.TcValue = "70"; c.TsValue = "60"; c.TjValue = m.BaseInfo.TjValue.ToString();
            foreach (var t in c.TransistorConditionViews)
            {
                // RgOff is one above the module's base value, so the two gate resistances differ.
                t.RgOnValue = m.BaseInfo.RgOnValue.ToString(); t.RgOffValue = (m.BaseInfo.RgOffValue + 1).ToString();
                t.RthTrValue = m.BaseInfo.RthTrValue.ToString(); t.RthDiValue = m.BaseInfo.RthDiValue.ToString();
                t.RthCSValue = m.BaseInfo.ThermalContactResistanceValue.ToString();
            }
            return view;
        }

        /// <summary>
        /// Duty, Vi, Vo and Ii are never set by the helper but are compared too, so a load must
        /// also give back their unset values. The transistor views' Rg pairs follow in view order.
        /// </summary>
        private static string[] Saved(TwoLevelDesignView v)
        {
            var c = v.ConditionView;
            return new[] { v.ModulationType.ToString(), v.Phase.ToString(), v.CircuitView.Module1Name, v.CircuitView.Module1TchValue,
                    v.CircuitView.Module2Name, v.CircuitView.Module2TchValue, c.VccValue, c.IoValue, c.IoValueUnit, c.PfValue, c.MValue,
                    c.FcValue, c.FoValue, c.TcValue, c.TsValue, c.TjValue, c.DutyValue, c.ViValue, c.VoValue, c.IiValue }
                .Concat(c.TransistorConditionViews.SelectMany(t => new[] { t.RgOnValue, t.RgOffValue })).ToArray();
        }

        private static ThreeLevelDesignView ThreeLevelDesign()
        {
            var m = Module(ModuleSegment.TwoInOne);
            var view = new ThreeLevelDesignView(0) { CircuitType = CircuitType.ThreePhaseNpcType1 };
            view.AcceptCircuit();
            // Only positions 1 and 5 get a module, both the same two-in-one.
            view.CircuitView.Module1Name = view.CircuitView.Module5Name = m.Name;
            view.CircuitView.Module1TchValue = view.CircuitView.Module5TchValue = m.BaseInfo.TchValue.ToString();
            var c = view.ConditionView;
            c.VccValue = "600"; c.IoValue = "40"; c.PfValue = "0.8"; c.MValue = "0.9"; c.FcValue = "10"; c.FoValue = "50"; c.TcValue = "70"; c.TjValue = "150";
            foreach (var t in c.TransistorConditionViews) { t.RgOnValue = "3.3"; t.RgOffValue = "4.7"; }
            return view;
        }

        /// <summary>
        /// This array is shorter than the two-level one: it has no Io unit, Ts, Duty, Vi, Vo or Ii.
        /// </summary>
        private static string[] Saved(ThreeLevelDesignView v)
        {
            var c = v.ConditionView;
            return new[] { v.CircuitType.ToString(), v.Phase.ToString(), v.CircuitView.Module1Name, v.CircuitView.Module1TchValue,
                    v.CircuitView.Module5Name, v.CircuitView.Module5TchValue, c.VccValue, c.IoValue, c.PfValue, c.MValue, c.FcValue, c.FoValue, c.TcValue, c.TjValue }
                .Concat(c.TransistorConditionViews.SelectMany(t => new[] { t.RgOnValue, t.RgOffValue })).ToArray();
        }

        [Fact]
        public void TwoLevelDesignSavedAndReadBackIsTheSameDesign()
        {
            var design = TwoLevelDesign(ModulationType.TwoPhase, ModuleSegment.OneInOne);
            design.SaveAs(PathOf("two.rsk"));

            var back = new TwoLevelDesignView(1);
            Assert.True(back.TryLoad(PathOf("two.rsk")).Succeeded);

            Assert.Equal(Saved(design), Saved(back));
            // Loading a file leaves the design ready to simulate and not marked as edited.
            Assert.True(back.CanSimulate && !back.IsEdited);
        }

        [Fact]
        public void ThreeLevelDesignSavedAndReadBackIsTheSameDesign()
        {
            var design = ThreeLevelDesign();
            design.SaveAs(PathOf("three.rsk"));

            var back = new ThreeLevelDesignView(1);
            Assert.True(back.TryLoad(PathOf("three.rsk")).Succeeded);

            Assert.Equal(Saved(design), Saved(back));
            // The entered case temperature is what the simulation takes, and both simulate alike.
            Assert.True(design.TrySimulate().Succeeded && back.TrySimulate().Succeeded);
            // 70 is the Tc entered by ThreeLevelDesign; no Ts is entered there.
            Assert.Equal(70m, back.SimulationResult.TransistorResults[0].TsValue);
            Assert.Equal(design.SimulationResult.TransistorResults[0].TjAveValue, back.SimulationResult.TransistorResults[0].TjAveValue);
        }

        [Fact]
        public void AFileOfTheOtherLevelOrWithABrokenValueIsRefusedAndTheOpenDesignKept()
        {
            var two = TwoLevelDesign(ModulationType.TwoPhase, ModuleSegment.OneInOne);
            two.SaveAs(PathOf("two.rsk"));
            var three = ThreeLevelDesign();
            three.SaveAs(PathOf("three.rsk"));
            // Both broken files come from the valid two-level text. One has the modulation
            // attribute's value replaced with a word that is not a number, the other has module
            // 1's name replaced with "none".
            var text = File.ReadAllText(PathOf("two.rsk"));
            File.WriteAllText(PathOf("modulation.rsk"), text.Replace("ModulationType=\"2\"", "ModulationType=\"two\""));
            File.WriteAllText(PathOf("module.rsk"), text.Replace("Name=\"" + two.CircuitView.Module1Name + "\"", "Name=\"none\""));
            var twoBefore = Saved(two);
            var threeBefore = Saved(three);

            // All three refusals share the id W0009: the three-level file, the bad modulation and
            // the unknown module.
            Assert.Equal("W0009", two.TryLoad(PathOf("three.rsk")).ErrorId);
            Assert.Equal("W0009", two.TryLoad(PathOf("modulation.rsk")).ErrorId);
            Assert.Equal("W0009", two.TryLoad(PathOf("module.rsk")).ErrorId);
            Assert.True(three.TryLoad(PathOf("two.rsk")).Failed);

            // A refused load must leave every entered value of the open design as it was.
            Assert.Equal(twoBefore, Saved(two));
            Assert.Equal(threeBefore, Saved(three));
        }

        [Fact]
        public void ResultAndGraphCsvOfASimulatedTwoLevelDesignHoldTheSimulatedValues()
        {
            var design = TwoLevelDesign(ModulationType.ThreePhase, ModuleSegment.TwoInOne);
            Assert.True(design.TrySimulate().Succeeded);
            var result = design.SimulationResult;
            var tr1 = result.TransistorResults[0];
            // The result tab's binding gives each transistor result its module before the CSVs.
            foreach (var t in result.TransistorResults) t.Module = Module(ModuleSegment.TwoInOne);
            var series = new GraphSeriesView(tr1.Name);
            for (int i = 0; i < result.AngleDetails.Count; i++)
            {
                // X is each angle of the result, and Y is the first transistor's power loss at
                // that angle.
                series.Points.Add(new GraphSeriesPointView((double)result.AngleDetails[i].AngleValue, (double)tr1.AngleDetails[i].PowerLossValue));
            }

            Assert.True(design.TrySaveResultAsCsv(PathOf("result.csv")).Succeeded);
            Assert.True(design.TrySaveGraphAsCsv(PathOf("graph.csv"), new[] { series }).Succeeded);

            var resultLines = File.ReadAllLines(PathOf("result.csv"));
            // The CSV must hold each value exactly as the decimal's ToString gives it.
            Assert.Contains("P_sum(W)," + tr1.PValue, resultLines);
            Assert.Contains("Tc(degC)," + tr1.TcValue, resultLines);
            var graphLines = File.ReadAllLines(PathOf("graph.csv"));
            Assert.Contains("Tc(degC)," + tr1.TcValue, graphLines);
            Assert.Contains("Vcc(V)," + design.ConditionView.VccValue, graphLines);
            // This skips up to the line "Result", then that line and the two after it. What
            // remains must be exactly the points as "x,y" in order, with no line after them.
            var points = graphLines.SkipWhile(l => l != "Result").Skip(3).ToArray();
            Assert.Equal(series.Points.Select(p => p.XValue + "," + p.YValue), points);
        }
    }
}
