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
    /// The start (environment, expiry, guides), the recent designs and the module dialog's lists.
    /// </summary>
    [Collection("AppEnvironments")]
    public class MainTests
    {
        /// <summary>
        /// Lets this assembly be a domain's entry assembly: the xunit host has none, and
        /// AppEnvironments finds the program's folder (modules.dll, the guides) through it.
        /// </summary>
        private static void Main()
        {
        }

        /// <summary>
        /// Runs <paramref name="action"/> in a new domain whose entry assembly is this exe, in the
        /// output folder where the build put the program, modules.dll and the guides, and returns
        /// what it left in the domain's data "result".
        /// </summary>
        private static string RunAsEntry(CrossAppDomainDelegate action)
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            var domain = AppDomain.CreateDomain("entry", null, new AppDomainSetup { ApplicationBase = folder });
            try
            {
                domain.ExecuteAssembly(Path.Combine(folder, "PowerLossSim.Tests.exe"));
                domain.DoCallBack(action);
                return (string)domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void InitializeLoadsTheBuiltModuleDataAndAFreshBuildIsValid()
        {
            Assert.Equal("Succeeded Sample module data True", RunAsEntry(() =>
            {
                var result = AppEnvironments.Initialize();
                AppDomain.CurrentDomain.SetData("result", string.Join(" ", result.Succeeded ? "Succeeded" : result.ErrorId,
                    AppEnvironments.ModuleData.CustomerInfo, AppEnvironments.IsAppValid));
            }));
        }

        [Fact]
        public void AGuideThatIsMissingGivesW0001()
        {
            var guide = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "manual_ja.pdf");
            File.Move(guide, guide + ".away");
            try
            {
                Assert.Equal("W0001", RunAsEntry(() =>
                    AppDomain.CurrentDomain.SetData("result", new MainView().TryOpenJaGuide().ErrorId)));
            }
            finally
            {
                File.Move(guide + ".away", guide);
            }
        }

        [Fact]
        public void RecentDesignsAreTheLastThreeNewestFirstAndAreReadBackWithTheFilterSetting()
        {
            var view = new MainView();
            var paths = Enumerable.Range(0, 4).Select(i => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml")).ToArray();
            try
            {
                // Three new paths push out whatever other tests left; a path used again moves to the front.
                foreach (var path in paths) AppSettings.Instance.PushRecentDesignFilePath(path);
                AppSettings.Instance.PushRecentDesignFilePath(paths[1]);
                var expected = new[] { paths[1], paths[3], paths[2] };
                Assert.Equal(expected, AppSettings.Instance.RecentDesignFilePaths);
                Assert.Equal(expected, new[] { view.RecentDesign1FilePath, view.RecentDesign2FilePath, view.RecentDesign3FilePath });
                Assert.True(view.CanOpenRecentDesign1 && view.CanOpenRecentDesign2 && view.CanOpenRecentDesign3);

                // As at the next start: Main saves on close, Load reads the registry back.
                AppEnvironments.IsEliminateNonRecommend = true;
                AppSettings.Instance.Save();
                AppEnvironments.IsEliminateNonRecommend = false;
                AppSettings.Instance.Load();
                Assert.Equal(expected, AppSettings.Instance.RecentDesignFilePaths);
                Assert.True(AppEnvironments.IsEliminateNonRecommend);
            }
            finally
            {
                AppEnvironments.IsEliminateNonRecommend = false;
                AppSettings.Instance.Save();
            }
        }

        private static string[] Listed(SelectModuleDialog dialog, string comboBox)
        {
            var combo = (ComboBox)typeof(SelectModuleDialog).GetField(comboBox, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
            return combo.Items.Cast<System.Data.DataRowView>().Select(r => (string)r["Name"]).Where(n => n != string.Empty).ToArray();
        }

        [Theory]
        [InlineData(false, new[] { "XM6G100N120", "XM6G50N120" })]
        [InlineData(true, new[] { "XM6G100N120" })]
        public void ModuleDialogListsBySeriesAndByRangeWithOrWithoutNotRecommendedModules(bool hide, string[] expected)
        {
            TestModuleData.Load();
            AppEnvironments.IsEliminateNonRecommend = hide;
            try
            {
                using (var dialog = new SelectModuleDialog())
                {
                    dialog.Criteria = new SelectModuleCriteria { IncludeSixInOneSegment = true };
                    dialog.Modules = AppEnvironments.ModuleData.Modules;

                    // By series: division, then series (XM6G50N120 is the one not recommended).
                    dialog.SetDivisionAndSeries("IGBT_MOD", "X7 1200V");
                    Assert.Equal(expected, Listed(dialog, "_cboModuleBySeries"));

                    // By range: 1200 V or more and at most 100 A leaves the same modules.
                    dialog.SelectionMode = ModuleSelectionMode.ByVoltage;
                    dialog.VoltageMin = "1200";
                    dialog.CurrentMax = "100";
                    Assert.Equal(expected, Listed(dialog, "_cboModuleByVoltage"));
                    dialog.CurrentMax = "200";
                    Assert.Equal(expected.Concat(new[] { "XS6M200N120" }), Listed(dialog, "_cboModuleByVoltage"));
                }
            }
            finally
            {
                AppEnvironments.IsEliminateNonRecommend = false;
            }
        }
    }
}
