/*
 * Drives the three-level design form through its own handlers on an NPC type 2 circuit and checks
 * the result and graph circuits. It then saves the design, opens the file in a second view and
 * form, and expects the same simulated result. The constructor first loads the packed module data
 * into the shared AppEnvironments state.
 */
using System.IO;
using System.Reflection;
using Jp.Co.GalleRex.PowerLossSim;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using Xunit;

namespace PowerLossSim.Tests
{
    /// <summary>
    /// The three-level design form, driven as the window is: circuit, modules, Simulate.
    /// </summary>
    [Collection("AppEnvironments")]
    public class ThreeLevelDesignFormTests
    {
        public ThreeLevelDesignFormTests()
        {
            TestModuleData.Load();
        }

        [Fact]
        public void AnNpcType2DesignSimulatesShowingEachModulesLossAndAWindowOpenedOnItSimulatesAlike()
        {
            // A unique temporary path, deleted at the end of the test.
            var file = Path.Combine(Path.GetTempPath(), "npc2-" + System.Guid.NewGuid().ToString("N") + ".xml");
            using (var form = new ThreeLevelDesignForm(new ThreeLevelDesignView(1)))
            {
                // The circuit type is set before AcceptCircuit, and the modules are set by number
                // afterwards.
                form.View.CircuitType = CircuitType.ThreePhaseNpcType2;
                form.View.AcceptCircuit();
                form._ucConditionCircuit.SetModuleName(1, "XMCH300N120");
                form._ucConditionCircuit.SetModuleName(2, "XM2G300N120");

                form.SimulateButton_Click(null, null);

                foreach (var name in new[] { "_ucResultCircuit", "_ucGraphCircuit" })
                {
                    // Both private circuit controls are read through reflection and must be NPC
                    // type 2 controls; module 1 and module 4 must show the same non-empty P value.
                    var circuit = (ThreePhaseNpcType2CircuitCtrl)typeof(ThreeLevelDesignForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    Assert.Equal(circuit.Module1PValue, circuit.Module4PValue);
                    Assert.NotEqual("", circuit.Module4PValue);
                }
                form.View.SaveAs(file);

                var opened = new ThreeLevelDesignView(2);
                Assert.True(opened.TryLoad(file).Succeeded);
                using (var openedForm = new ThreeLevelDesignForm(opened))
                {
                    openedForm.SimulateButton_Click(null, null);
                    // The reopened design must give the first transistor the same TjAveValue as
                    // the design that was saved.
                    Assert.Equal(form.View.SimulationResult.TransistorResults[0].TjAveValue, opened.SimulationResult.TransistorResults[0].TjAveValue);
                }
            }
            File.Delete(file);
        }
    }
}
