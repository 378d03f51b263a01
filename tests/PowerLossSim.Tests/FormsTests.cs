/*
 * Builds the real forms and dialogs against the packed module data and drives them through their
 * public and internal members, with no user input. For the two-level design form, setting the
 * modulation swaps the condition tab's circuit control, and choosing a module writes into the
 * form's view. The module dialog's lookups and the OK button are also tested, including keeping a
 * module chosen by voltage and current. The graph device dialog's checked names are checked too.
 */
using System;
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
    /// The forms and controls of ThreeLevel/Forms, created with the packed module data loaded.
    /// </summary>
    [Collection("AppEnvironments")]
    public class FormsTests
    {
        public FormsTests()
        {
            // Reading the packed file makes it the program's module data.
            TestModuleData.Load();
        }

        [Theory]
        [InlineData(ModulationType.ThreePhase, typeof(SinusoidalCircuitCtrl))]
        [InlineData(ModulationType.HighSideChopping, typeof(SixStepsCircuitCtrl))]
        [InlineData(ModulationType.Boost, typeof(ChopperCircuitCtrl))]
        [InlineData(ModulationType.MotorLock, typeof(MotorLockCircuitCtrl))]
        public void ChoosingATwoLevelModulationPutsItsCircuitControlOnTheConditionTab(ModulationType modulation, Type controlType)
        {
            using (var form = new TwoLevelDesignForm(new TwoLevelDesignView(1)))
            {
                // The form's setter passes the modulation to its view and replaces
                // _ucConditionCircuit with the control type for that modulation.
                form.ModulationType = modulation;

                Assert.Equal(modulation, form.View.ModulationType);
                Assert.IsType(controlType, form._ucConditionCircuit);
                Assert.Equal(modulation, form._ucConditionCircuit.ModulationType);
                // This checks the same instance, not an equal copy, so the control reads the data
                // the test loaded.
                Assert.Same(AppEnvironments.ModuleData, form._ucConditionCircuit.ModuleData);
            }
        }
        [Theory]
        [InlineData(ModulationType.Boost, "XM2G300N120", "XM2G300N120")]
        [InlineData(ModulationType.Down, "XM1G600N120", "")]
        public void ChopperModuleOneServesBothPositionsUnlessItIsAOneInOne(ModulationType modulation, string module1, string module2)
        {
            using (var form = new TwoLevelDesignForm(new TwoLevelDesignView(1)))
            {
                // With Boost the module set at position 1 also fills position 2. With Down,
                // position 2 stays empty.
                form.ModulationType = modulation;
                form._ucConditionCircuit.SetModuleName(1, module1);

                Assert.Equal(module1, form.View.CircuitView.Module1Name);
                Assert.Equal(module2, form.View.CircuitView.Module2Name);
                Assert.Equal("150", form._ucConditionCircuit.GetModuleTchValue(1));
            }
        }

        [Fact]
        public void ModuleDialogFindsAModulesDivisionAndSeriesAndAcceptsIt()
        {
            using (var dialog = new SelectModuleDialog())
            {
                dialog.Criteria = new SelectModuleCriteria { IncludeOneInOneSegment = true, IncludeTwoInOneSegment = true };
                dialog.Modules = AppEnvironments.ModuleData.Modules;
                dialog.ModuleName = "XM2G300N120";

                Assert.Equal("XM2G300N120", dialog.ModuleName);
                Assert.Equal("IGBT_MOD", dialog.DivisionName);
                Assert.Equal("X7 1200V", dialog.SeriesName);
                Assert.Equal(new[] { "XM2G300N120" }, dialog.DuplicatedModules.Select(m => m.Name));

                // OK stores the hide-not-recommended choice in the settings and closes with OK.
                dialog.Show();
                ((Button)dialog.AcceptButton).PerformClick();
                // Show makes the OK button visible. PerformClick does nothing on a button that
                // cannot be selected, so without Show the dialog result would not become OK.
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }

        [Fact]
        public void ModuleDialogKeepsAModuleChosenByVoltageAndCurrentWhenABoundChanges()
        {
            using (var dialog = new SelectModuleDialog())
            {
                dialog.Criteria = new SelectModuleCriteria { IncludeOneInOneSegment = true };
                dialog.Modules = AppEnvironments.ModuleData.Modules;
                // Here the dialog is shown before the mode and module are set.
                dialog.Show();
                dialog.SelectionMode = ModuleSelectionMode.ByVoltage;
                dialog.ModuleName = "XM1G600N120";

                // Raising the lower current bound to 300 must not clear the module already chosen.
                dialog.CurrentMin = "300";
                ((Button)dialog.AcceptButton).PerformClick();

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("XM1G600N120", dialog.ModuleName);
            }
        }

        [Fact]
        public void GraphDeviceDialogReturnsTheSelectedDevicesInOrder()
        {
            using (var dialog = new SelectGraphDeviceDialog())
            {
                dialog.AddDevice("Tr1", true);
                dialog.AddDevice("Di1", false);
                dialog.AddDevice("Tr2", true);

                // Only devices added as checked are returned, in the order they were added.
                Assert.Equal(new[] { "Tr1", "Tr2" }, dialog.SelectedDeviceNames);
            }
        }
    }
}
