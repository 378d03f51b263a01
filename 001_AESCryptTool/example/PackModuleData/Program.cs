using System;
using System.Reflection;
using Tool = AESCryptTool.AESCryptTool;

namespace PackModuleData
{
    /// <summary>
    /// The AESCryptTool example: packs the power loss simulator's plain module data (the
    /// DataSheet XML) into its encrypted module data file with <see cref="Tool.AES_Encrypt"/>.
    /// The key is the one the program's own reader decrypts with. It is taken from the built
    /// program assembly at run time and is never written anywhere.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// PackModuleData.exe program-assembly plain-xml packed-file
        /// </summary>
        /// <returns>0 when the file was packed, otherwise not 0.</returns>
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("Usage: PackModuleData <program assembly> <plain XML> <packed file>");
                return 2;
            }

            // The reader's private GetPassword yields the key.
            Type readerType = Assembly.LoadFrom(args[0]).GetType("Jp.Co.GalleRex.PowerLossSim.IO.ModuleDataFileReader", true);
            MethodInfo getPassword = readerType.GetMethod("GetPassword", BindingFlags.Instance | BindingFlags.NonPublic);
            string key = (string)getPassword.Invoke(Activator.CreateInstance(readerType), null);

            if (!Tool.AES_Encrypt(args[1], args[2], key))
            {
                Console.Error.WriteLine(Tool.toStringLatestErrorMessage());
                return 1;
            }

            Console.WriteLine("PackModuleData: {0} -> {1}", args[1], args[2]);
            return 0;
        }
    }
}
