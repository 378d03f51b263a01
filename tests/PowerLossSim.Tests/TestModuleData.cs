using System;
using System.IO;
using Jp.Co.GalleRex.PowerLossSim.IO;
using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel;
using Xunit;

namespace PowerLossSim.Tests
{
    /// <summary>The module data the build packs beside the tests, loaded the way the program loads it.</summary>
    internal static class TestModuleData
    {
        /// <summary>Reads the packed file, which makes it <see cref="AppEnvironments.ModuleData"/>.</summary>
        public static void Load()
        {
            Assert.True(new ModuleDataFileReader().ReadWithDecrypt(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.dll"), new ModuleDataEntity()));
        }
    }
}
