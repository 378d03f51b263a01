/*
 * Checks the packed module file against the plain XML it is built from, and checks how
 * ModuleDataFileReader.ReadWithDecrypt answers input it rejects. A true result also makes the
 * passed entity AppEnvironments.ModuleData, which is static state shared across tests. That is why
 * the class sits in the AppEnvironments xUnit collection, whose tests do not run in parallel. Pack
 * turns edited text into packed files inside a per-test temporary folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Jp.Co.GalleRex.PowerLossSim.IO;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel;
using Xunit;
using Tool = AESCryptTool.AESCryptTool;

namespace PowerLossSim.Tests
{
    /// <summary>
    /// The module data the build packs (modules.dll) and the plain XML it is made from.
    /// AppEnvironments.Initialize cannot be used here: under the test host the entry assembly is
    /// not the program, so the tests read the file the way Initialize does.
    /// </summary>
    [Collection("AppEnvironments")]
    public class ModuleDataTests : IDisposable
    {
        private static readonly string OutDir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string PlainXml = Path.Combine(OutDir, "modules.xml");
        private static readonly string PackedFile = Path.Combine(OutDir, "modules.dll");

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder; the
        /// constructor creates it and Dispose deletes it with everything in it.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "modules-" + Guid.NewGuid().ToString("N"));

        public ModuleDataTests() { Directory.CreateDirectory(_dir); }

        public void Dispose() { Directory.Delete(_dir, true); }

        /// <summary>Packs text as the build does, with the key the reader decrypts with.</summary>
        private string Pack(string text)
        {
            // The key comes from the reader's private GetPassword through reflection, so a file
            // packed here is encrypted with the same key the reader decrypts with.
            string key = (string)typeof(ModuleDataFileReader)
                .GetMethod("GetPassword", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new ModuleDataFileReader(), null);
            string plain = Path.Combine(_dir, "plain.xml");
            string packed = Path.Combine(_dir, "packed.dll");
            File.WriteAllText(plain, text);
            Assert.True(Tool.AES_Encrypt(plain, packed, key));
            return packed;
        }

        [Fact]
        public void PackedFileHoldsTheModulesOfTheXmlAndBecomesTheProgramsModuleData()
        {
            var xml = new XmlDocument();
            xml.Load(PlainXml);
            var moduleElements = xml.SelectNodes("/DataSheet/Module").Cast<XmlElement>().ToList();
            var data = new ModuleDataEntity();

            Assert.True(new ModuleDataFileReader().ReadWithDecrypt(PackedFile, data));

            Assert.Same(data, AppEnvironments.ModuleData);
            Assert.Equal("5.2.0", data.ProgramVersion);
            Assert.Equal(moduleElements.Select(e => e["Name"].InnerText), data.Modules.Select(m => m.Name));
            // Parsed with the invariant culture so the number text reads the same under any
            // locale; the first module's sixth IcVce row must match the Value2 of its sixth
            // IcVceInfos entry.
            Assert.Equal(decimal.Parse(moduleElements[0].SelectNodes("IcVce")[5]["Vce"].InnerText, CultureInfo.InvariantCulture), data.Modules[0].IcVceInfos[5].Value2);
        }

        [Fact]
        public void PackedDataBelowVersion5_2TakesTheEmbeddedDataWhichIsLeftOut()
        {
            var before = new ModuleDataEntity();
            AppEnvironments.ModuleData = before;
            // Only the version marker changes, so the rest of the data stays the same as in the
            // shipped file.
            string text = File.ReadAllText(PlainXml).Replace("Program_Version=5.2.0;", "Program_Version=5.1.0;");

            Assert.False(new ModuleDataFileReader().ReadWithDecrypt(Pack(text), new ModuleDataEntity()));
            // A rejected read leaves the earlier module data in place.
            Assert.Same(before, AppEnvironments.ModuleData);
        }

        [Fact]
        public void PackedTextThatIsNotADataSheetFails()
        {
            Assert.False(new ModuleDataFileReader().ReadWithDecrypt(Pack("<Modules><Module /></Modules>"), new ModuleDataEntity()));
        }
    }
}
