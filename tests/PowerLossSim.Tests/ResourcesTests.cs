/*
 * Loads images and icons from the program's resources, both through the internal designer class
 * and through the forms' own resource sets, and checks that each deserializes into its expected
 * type.
 */
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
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
            // throwOnError is true, so a wrong type name fails the test with an exception rather
            // than returning null.
            var type = App.GetType("Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Properties.Resources", true);
            return type.GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        [Fact]
        public void ImagesIconsAndTheFormsImageListsLoad()
        {
            Assert.IsType<Bitmap>(Get("AcceptedImage"));
            Assert.IsType<Icon>(Get("AppIcon"));

            foreach (var form in new[] { "TwoLevelDesignForm", "ThreeLevelDesignForm" })
            {
                var resources = new ResourceManager("Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms." + form, App);
                // Each design form's tab image list stream must hold exactly one image.
                var list = new ImageList { ImageStream = (ImageListStreamer)resources.GetObject("_ilstMainTab.ImageStream") };
                list.Images.SetKeyName(0, "Accepted");
                Assert.Single(list.Images);
            }
            Assert.IsType<Icon>(new ResourceManager("Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Forms.MainForm", App).GetObject("$this.Icon"));
        }
    }
}
