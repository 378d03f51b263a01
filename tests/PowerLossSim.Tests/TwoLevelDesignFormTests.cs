/*
 * Drives the two-level design form as a user would: a three-phase circuit, module XM6G75N65 in
 * position 1, Simulate, then Tr1's gate resistance chosen as the graph's X axis. The test expects
 * Tr1Rg among the offered axes, and a drawn series whose last point's loss is higher than its
 * first.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jp.Co.GalleRex.PowerLossSim;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Views;
using Xunit;

namespace PowerLossSim.Tests
{
    /// <summary>
    /// The two-level design form driven as its buttons join it, on the packed module data.
    /// </summary>
    [Collection("AppEnvironments")]
    public class TwoLevelDesignFormTests
    {
        public TwoLevelDesignFormTests()
        {
            TestModuleData.Load();
        }

        [Fact]
        public void ASimulatedThreePhaseDesignOffersAndDrawsTheTr1RgSweep()
        {
            using (var form = new TwoLevelDesignForm(new TwoLevelDesignView(1)))
            {
                form.Show();
                form.ModulationType = ModulationType.ThreePhase;
                form.View.AcceptCircuit();
                // The module is looked up in the data the constructor loaded into
                // AppEnvironments.ModuleData.
                var module = AppEnvironments.ModuleData.FindModule("XM6G75N65", null);
                form._ucConditionCircuit.SetModuleName(1, module.Name);
                form.SetModule(module, 1);
                form.SimulateButton_Click(null, EventArgs.Empty);

                Assert.NotNull(form.View.SimulationResult);
                var items = form.View.GraphXItemsList.Select(i => i.AxisItem).ToList();
                // The combo box is taken to list its items in GraphXItemsList order, so the index
                // of Tr1Rg in that list selects it in the box.
                Assert.Contains(GraphAxisItem.Tr1Rg, items);
                ((ComboBox)form.Controls.Find("_cboGraphXAxisItem", true).Single()).SelectedIndex = items.IndexOf(GraphAxisItem.Tr1Rg);

                // Drawing binds the points, as Save graph as PNG does; Tr1's loss rises along its
                // gate resistance.
                form._chtGraph.SaveImage(new MemoryStream(), System.Drawing.Imaging.ImageFormat.Png);
                // The first enabled series must have more than one point and must rise from its
                // first point to its last.
                var tr1 = form._chtGraph.Series.First(s => s.Enabled).Points;
                Assert.True(tr1.Count > 1 && tr1.Last().YValues[0] > tr1.First().YValues[0]);
            }
        }
    }
}
