using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace Jp.Co.GalleRex.PowerLossSim
{
    /// <summary>
    /// ロジック
    /// </summary>
    public static class Logics
    {
        /// <summary>
        /// URLを開きます。
        /// </summary>
        /// <param name="url">URL</param>
        public static void OpenUrl(string url)
        {
            // Null is rejected here so the caller gets an argument error naming the parameter
            // instead of a failure inside Process.Start.
            if (url == null)
            {
                throw new ArgumentNullException("url");
            }

            // Process.Start passes the string to the Windows shell, so the URL opens in whatever
            // program is registered for its scheme.
            Logics.StartShell(url);
        }

        /// <summary>
        /// PDFを開きます。
        /// </summary>
        /// <param name="pdfFilePath">PDFファイルのパス</param>
        public static void OpenPdfFile(string pdfFilePath)
        {
            if (pdfFilePath == null)
            {
                throw new ArgumentNullException("pdfFilePath");
            }

            // The PDF opens in the program associated with its extension. No viewer is chosen
            // here.
            Logics.StartShell(pdfFilePath);
        }

        /// <summary>
        /// URL またはファイルを、関連付けられたプログラムで開きます。
        /// </summary>
        /// <param name="target">URL またはファイルのパス</param>
        private static void StartShell(string target)
        {
            // Mono's shell execute outside Windows never hands a URL or a document on to the
            // desktop's opener (it fails with "Cannot find the specified file" or "Access
            // denied"), so there the opener, xdg-open, is started with the target itself.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + target + "\"");
                return;
            }
            Process.Start(target);
        }

        /// <summary>
        /// ファイルは関連付けられた実行ファイルを持ちます。
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <returns>ファイルは関連付けられた実行ファイルを持つなら真、それ以外なら偽。</returns>
        public static bool IsAssociatedExechtableFile(string filePath)
        {
            // True only when a command value was found. False when the extension key, the open
            // command key or its default value is missing.
            return (Logics.GetAssociatedExecutableFilePath(filePath) != null);
        }

        /// <summary>
        /// ファイルに関連付けられた実行ファイルのパスを取得します。
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <returns>パス</returns>
        public static string GetAssociatedExecutableFilePath(string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            // The extension keeps its leading dot, for example ".pdf". That is the key name looked
            // up under HKEY_CLASSES_ROOT.
            string extention = System.IO.Path.GetExtension(filePath);
            string shellPath;
            using (RegistryKey extentionKey = Registry.ClassesRoot.OpenSubKey(extention))
            {
                if (extentionKey == null)
                {
                    return null;
                }

                // The default value of the extension key holds the file type id that leads to the
                // open command.
                string id = (string)extentionKey.GetValue(string.Empty);
                using (RegistryKey shellKey = Registry.ClassesRoot.OpenSubKey(string.Format("{0}\\shell\\open\\command", id)))
                {
                    if (shellKey == null)
                    {
                        return null;
                    }

                    // The default value of the command key is returned as stored, without any
                    // parsing.
                    shellPath = (string)shellKey.GetValue(string.Empty);
                }
            }

            return shellPath;
        }
    }
}
