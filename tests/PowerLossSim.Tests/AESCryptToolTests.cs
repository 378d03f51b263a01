/*
 * Round-trips files through the static AESCryptTool methods inside a temporary folder. Plain bytes
 * or UTF-8 text are encrypted to a file with a password, then decrypted to a file or to a string
 * and compared with the input. Wrong-password and missing-file cases are judged by the Boolean
 * results, the out string and the tool's latest error message.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using Tool = AESCryptTool.AESCryptTool;

namespace PowerLossSim.Tests
{
    public class AESCryptToolTests : IDisposable
    {
        /// <summary>
        /// xunit creates a new instance for each test, so each test gets its own folder, and
        /// Dispose deletes it with all its files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "aes-" + Guid.NewGuid().ToString("N"));

        public AESCryptToolTests() { Directory.CreateDirectory(_dir); }

        public void Dispose() { Directory.Delete(_dir, true); }

        private string PathOf(string name) { return Path.Combine(_dir, name); }

        [Fact]
        public void EncryptThenDecryptGivesTheSameBytesBack()
        {
            // Byte i is i*7 mod 251; for example, byte 40 is 280 - 251 = 29. The length 5000 is
            // not a multiple of the 16-byte AES block.
            var data = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7 % 251)).ToArray();
            File.WriteAllBytes(PathOf("plain.bin"), data);

            Assert.True(Tool.AES_Encrypt(PathOf("plain.bin"), PathOf("packed.bin"), "pass-word"));
            // After the first 16 bytes, the packed bytes must differ from the plain data, so the
            // output is not a plain copy.
            Assert.NotEqual(data, File.ReadAllBytes(PathOf("packed.bin")).Skip(16).Take(data.Length).ToArray());
            Assert.True(Tool.AES_Decrypt(PathOf("packed.bin"), PathOf("back.bin"), "pass-word"));

            Assert.Equal(data, File.ReadAllBytes(PathOf("back.bin")));
        }

        [Fact]
        public void DecryptToStringGivesTheUtf8TextBack()
        {
            var text = "<DataSheet>Módulo 電力損失 " + new string('x', 3000) + "</DataSheet>";
            File.WriteAllText(PathOf("plain.xml"), text, new UTF8Encoding(false));
            Assert.True(Tool.AES_Encrypt(PathOf("plain.xml"), PathOf("packed.bin"), "pass-word"));

            string result;
            Assert.True(Tool.AES_DecryptToString(PathOf("packed.bin"), "pass-word", out result));

            Assert.Equal(text, result);
        }

        [Fact]
        public void WrongPasswordDoesNotGiveTheTextBack()
        {
            File.WriteAllText(PathOf("plain.txt"), "module data", new UTF8Encoding(false));
            Assert.True(Tool.AES_Encrypt(PathOf("plain.txt"), PathOf("packed.bin"), "right"));

            string result;
            bool ok = Tool.AES_DecryptToString(PathOf("packed.bin"), "wrong", out result);

            // This passes if the call reports failure, or if it succeeds with some other text, so
            // the wrong password does not have to be detected.
            Assert.False(ok && result == "module data");
        }

        [Fact]
        public void MissingInputFileFailsWithTheReason()
        {
            Assert.False(Tool.AES_Encrypt(PathOf("missing.xml"), PathOf("out.bin"), "pw"));
            Assert.Contains("missing.xml", Tool.toStringLatestErrorMessage());

            string result;
            Assert.False(Tool.AES_DecryptToString(PathOf("missing.bin"), "pw", out result));
            // On failure the out string is empty, not null.
            Assert.Equal("", result);
            Assert.Contains("missing.bin", Tool.toStringLatestErrorMessage());
        }
    }
}
