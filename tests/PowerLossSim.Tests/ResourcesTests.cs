using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Jp.Co.GalleRex.PowerLossSim;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel;
using Xunit;

namespace PowerLossSim.Tests
{
    public class ResourcesTests
    {
        private static readonly Assembly App = typeof(ResourceUtility).Assembly;

        // The designer class is internal, so its properties are read through reflection.
        private static object Get(string name)
        {
            var type = App.GetType("Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources", true);
            return type.GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        [Fact]
        public void EveryStringOfTheDesignerClassIsThere()
        {
            var type = App.GetType("Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources", true);
            var empty = type.GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string) && string.IsNullOrEmpty((string)p.GetValue(null)))
                .Select(p => p.Name).ToList();

            Assert.Empty(empty);
        }

        // Each id with the number of arguments its callers pass (W0009 is also shown unformatted).
        [Theory]
        [InlineData("E0000", 0)] [InlineData("E0002", 0)] [InlineData("E0003", 0)] [InlineData("Q0000", 0)]
        [InlineData("W0001", 0)] [InlineData("W0003", 0)] [InlineData("W0005", 0)] [InlineData("W0009", 0)]
        [InlineData("W0022", 0)] [InlineData("W0007", 1)] [InlineData("W0018", 2)] [InlineData("I0000", 2)]
        [InlineData("W0004", 3)] [InlineData("W0016", 3)] [InlineData("W0019", 3)] [InlineData("W0020", 4)]
        [InlineData("W0021", 4)]
        public void EachMessageShowsEveryArgumentItsCallersPass(string id, int count)
        {
            var args = Enumerable.Range(0, count).Select(i => (object)("<" + i + ">")).ToArray();

            var message = ResourceUtility.GetMessageFormat(id, args);

            Assert.NotEqual(string.Empty, ResourceUtility.GetMessage(id));
            Assert.All(args, a => Assert.Contains((string)a, message));
        }

        [Fact]
        public void EveryEnumNameTheProgramLooksUpHasAText()
        {
            var axisItems = new[]
            {
                GraphAxisItem.Angle, GraphAxisItem.Time, GraphAxisItem.Io, GraphAxisItem.Fc, GraphAxisItem.Tr1Rg,
                GraphAxisItem.Tr1RgOn, GraphAxisItem.Tr1RgOff, GraphAxisItem.Tr2Rg, GraphAxisItem.Tr2RgOn,
                GraphAxisItem.Tr2RgOff, GraphAxisItem.Current, GraphAxisItem.CurrentMax, GraphAxisItem.PowerLoss,
                GraphAxisItem.TemperatureAverage, GraphAxisItem.TemperatureRiseAverage, GraphAxisItem.TemperatureRipple,
                GraphAxisItem.TemperatureRiseRipple, GraphAxisItem.TemperatureRippleDelta,
                GraphAxisItem.TemperatureRippleMax, GraphAxisItem.TemperatureRiseRippleMax, GraphAxisItem.TcMax,
            };
            var names = axisItems.Select(ResourceUtility.GetGraphAxisName)
                .Concat(axisItems.Concat(new[] { GraphAxisItem.Result }).Select(ResourceUtility.GetGraphAxisItem))
                .Concat(Enum.GetValues(typeof(CircuitType)).Cast<CircuitType>()
                    .Where(c => c != CircuitType.CermetResistor).Select(ResourceUtility.GetCircuitName))
                .Concat(Enum.GetValues(typeof(ModulationType)).Cast<ModulationType>()
                    .Where(m => m != ModulationType.NotSet).Select(ResourceUtility.GetModulationName));

            Assert.DoesNotContain(string.Empty, names);
        }

        [Fact]
        public void ImagesIconsAndTheFormsImageListsLoad()
        {
            Assert.IsType<Bitmap>(Get("AcceptedImage"));
            Assert.IsType<Icon>(Get("AppIcon"));

            foreach (var form in new[] { "TwoLevelDesignForm", "ThreeLevelDesignForm" })
            {
                var resources = new ResourceManager("Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms." + form, App);
                var list = new ImageList { ImageStream = (ImageListStreamer)resources.GetObject("_ilstMainTab.ImageStream") };
                list.Images.SetKeyName(0, "Accepted");
                Assert.Single(list.Images);
            }
            Assert.IsType<Icon>(new ResourceManager("Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms.MainForm", App).GetObject("$this.Icon"));
        }
    }
}
