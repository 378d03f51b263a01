/*
 * Round-trips a parametric file through the parametric simulation form. Two writers build a file
 * holding a two-level case and a three-level case, and one form opens it. A panel in that form
 * copies its left neighbour, and the form saves to a new path that a second form then opens. Cases
 * turns each panel into the XML its level's writer produces, so the two forms can be compared
 * string by string. The constructor loads the packed module data into the shared AppEnvironments
 * state before each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Jp.Co.GalleRex.PowerLossSim;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.IO;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using Xunit;

namespace PowerLossSim.Tests
{
    // The parametric simulation form's file: cases opened, copied, saved and opened again.
    [Collection("AppEnvironments")]
    public class ParametricTests : IDisposable
    {
        /// <summary>
        /// A per-test folder, since xUnit builds a new instance for each test; Dispose removes it
        /// recursively.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "parametric-" + Guid.NewGuid().ToString("N"));

        public ParametricTests()
        {
            Directory.CreateDirectory(_dir);
            TestModuleData.Load();
        }

        public void Dispose() { Directory.Delete(_dir, true); }

        private string PathOf(string name) { return Path.Combine(_dir, name); }

        private static TwoLevelDesignView TwoLevel()
        {
            // Values are set as the text a user would type; the Io, its unit and the Rg values
            // given here are checked later in cases[0].
            var view = new TwoLevelDesignView(0) { ModulationType = ModulationType.ThreePhase };
            view.AcceptCircuit();
            view.CircuitView.Module1Name = view.CircuitView.Module2Name = "XM6G75N65";
            view.CircuitView.Module1TchValue = view.CircuitView.Module2TchValue = "150";
            var c = view.ConditionView;
            c.VccValue = "300"; c.IoValue = "20"; c.IoValueUnit = "Arms"; c.PfValue = "0.8"; c.MValue = "1"; c.FcValue = "10"; c.FoValue = "50"; c.TcValue = "80"; c.TjValue = "175";
            foreach (var t in c.TransistorConditionViews) { t.RgOnValue = "9.1"; t.RgOffValue = "10"; }
            return view;
        }

        private static ThreeLevelDesignView ThreeLevel()
        {
            // NPC type 1 with modules 1, 2 and 5; the module 5 entry and the Io of 100 are checked
            // later in cases[1].
            var view = new ThreeLevelDesignView(0) { CircuitType = CircuitType.ThreePhaseNpcType1 };
            view.AcceptCircuit();
            view.CircuitView.Module1Name = view.CircuitView.Module2Name = "XM2G200N65";
            view.CircuitView.Module5Name = "XM1D400N65";
            view.CircuitView.Module1TchValue = view.CircuitView.Module2TchValue = view.CircuitView.Module5TchValue = "150";
            var c = view.ConditionView;
            c.VccValue = "600"; c.IoValue = "100"; c.PfValue = "0.8"; c.MValue = "1"; c.FcValue = "10"; c.FoValue = "50"; c.TcValue = "80"; c.TjValue = "175";
            foreach (var t in c.TransistorConditionViews) { t.RgOnValue = "3.4"; t.RgOffValue = "4.7"; }
            return view;
        }

        // Each panel's case as the form saves it: the panel's values put into its design, which its
        // level's writer puts down.
        private static string[] Cases(ParametricSimulationForm form) =>
            form.ParametricConditions.Select(p =>
            {
                // The panel's fields are pushed into its design first, so the XML that is written
                // reflects the panel as it now stands.
                if (p._circuitLevel == ParametricConditionCtrl.CircuitLevel.Two)
                {
                    p.SetParametersToTwoLevelDesignCondition();
                    return new TwoLevelDesignFileWriter().GetXmlDocument(p.TwoLevelDesignForm.View).DocumentElement.OuterXml;
                }
                p.SetParametersToThreeLevelDesignCondition();
                return new ThreeLevelDesignFileWriter().GetXmlDocument(p.ThreeLevelDesignForm.View).DocumentElement.OuterXml;
            }).ToArray();

        [Fact]
        public void ParametricFileSavedAndOpenedAgainHoldsTheSameCases()
        {
            // A parametric file of a two-level and a three-level case, as the form writes it.
            var document = new TwoLevelDesignFileWriter().GetXmlDocument(TwoLevel(), null, true, true);
            new ThreeLevelDesignFileWriter().GetXmlDocument(ThreeLevel(), document, true, false).Save(PathOf("in.xml"));

            using (var form = new ParametricSimulationForm(new ParametricSimulationView(1)))
            using (var back = new ParametricSimulationForm(new ParametricSimulationView(2)))
            {
                form.LoadDesign(PathOf("in.xml"));
                // The third panel copies the three-level case on its left.
                typeof(ParametricConditionCtrl).GetMethod("_btnCopyLeft_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form.ParametricConditions[2], new object[] { null, EventArgs.Empty });
                // FilePath is set before SaveDesign so that the form writes out.xml; the private
                // SaveDesign is reached through reflection.
                form.View.FilePath = PathOf("out.xml");
                typeof(ParametricSimulationForm).GetMethod("SaveDesign", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { false });

                back.LoadDesign(PathOf("out.xml"));

                var cases = Cases(back);
                // The cases read back must equal, text for text, those of the form that saved
                // them.
                Assert.Equal(Cases(form), cases);
                Assert.Equal(3, cases.Length);
                Assert.Contains("<Io>20</Io><IoUnit>Arms</IoUnit>", cases[0]);
                Assert.Contains("<RgOn>9.1</RgOn><RgOff>10</RgOff>", cases[0]);
                Assert.Contains("<Module Number=\"5\" Name=\"XM1D400N65\" TchValue=\"150\" />", cases[1]);
                Assert.Contains("<Io>100</Io>", cases[1]);
                // The copied panel writes the same XML as the case it copied.
                Assert.Equal(cases[1], cases[2]);
                // The second form's view takes its name from the file name without its extension.
                Assert.Equal("out", back.View.Name);
            }
        }
    }
}
