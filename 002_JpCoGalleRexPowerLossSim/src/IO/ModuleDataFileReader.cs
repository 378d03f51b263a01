/*
 * Loads module characteristic data from a .mpm XML data sheet into a ModuleDataEntity, reading it
 * either as plain UTF-8 text or as AES-128 CBC ciphertext. Read gets the text through ReadFile.
 * ReadWithDecrypt goes through DecryptFile, which falls back to an encrypted resource embedded in
 * the assembly when the file is absent or decrypts to nothing, and it re-reads that resource when
 * the parsed program version fails a version test. Both paths hand the text to Parse, which fills
 * the header fields, one ModuleEntity per Module element and its curves through
 * ReadDecimalValuePairs. Each path then optionally calls TryCorrect. Only ReadWithDecrypt
 * publishes its result to AppEnvironments.ModuleData.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Reflection;
using System.Xml;

using Jp.Co.GalleRex.PowerLossSim.Models;
using Jp.Co.GalleRex.PowerLossSim.Utility;
using Jp.Co.GalleRex.PowerLossSim.ThreeLevel;

namespace Jp.Co.GalleRex.PowerLossSim.IO
{
    /// <summary>
    /// 拡張子mpmをデータソースとして、
    /// モジュールデータエンティティにモジュールデータを読み込むクラスです。
    /// </summary>
    public class ModuleDataFileReader
    {
        #region 公開メソッド

        /// <summary>
        /// ファイルからモジュールデータを読み込みます。
        /// </summary>
        /// <param name="sourceFilePath">mpmファイルのパス。</param>
        /// <param name="moduleData">モジュールデータを登録するコンテナ。</param>
        /// <returns>読み込みが成功した場合はtrue、失敗した場合はfalse。</returns>
        public bool Read(string sourceFilePath, ModuleDataEntity moduleData)
        {
            // Delegates with withCorrect set to true, so values that break the entity's validation
            // rules are corrected before the method returns.
            return this.Read(sourceFilePath, moduleData, true);
        }

        /// <summary>
        /// ファイルからモジュールデータを読み込みます。
        /// </summary>
        /// <param name="withCorrect">読み込んだモジュール特性のバリデーションルールに違反している情報を自動補正するかを指定する。
        /// ファイル元の値をそのまま戻したい場合はfalseを指定する。</param>
        public bool Read(string sourceFilePath, ModuleDataEntity moduleData, bool withCorrect)
        {
            // Both arguments are checked before any I/O, so a null path or container raises
            // ArgumentNullException rather than a later failure inside ReadFile or Parse.
            if (sourceFilePath == null)
            {
                throw new ArgumentNullException("sourceFilePath");
            }
            if (moduleData == null)
            {
                throw new ArgumentNullException("moduleData");
            }

            // ファイルを文字列型として取得
            string xml = this.ReadFile(sourceFilePath);

            // ReadFile does not catch I/O errors, so a missing or unreadable file surfaces as an
            // exception from this method; only malformed or incomplete XML comes back as false.
            // Parse writes into moduleData as it goes, so a false result can leave the container
            // partly filled.
            if (!this.Parse(xml, moduleData))
            {
                return false;
            }

            // 自動補正機能が指定してあり、
            // 補正するルールが発生した場合は補正する。
            if (withCorrect && !moduleData.TryCorrect())
            {
                // When correction is requested and TryCorrect reports failure, the parsed values
                // stay in moduleData but the call still reports false.
                return false;
            }

            // This plain-text path never assigns AppEnvironments.ModuleData; only ReadWithDecrypt
            // does that.
            return true;
        }

        /// <summary>
        /// ファイルからモジュールデータを読み込みます。
        /// ファイルはAES128で暗号化されています。
        /// </summary>
        /// <param name="sourceFilePath">mpmファイルのパス。</param>
        /// <param name="moduleData">モジュールデータを登録するコンテナ。</param>
        /// <returns>読み込みが成功した場合はtrue、失敗した場合はfalse。</returns>
        public bool ReadWithDecrypt(string sourceFilePath, ModuleDataEntity moduleData)
        {
            // Delegates with correction enabled, the same default as the plain-text Read.
            return this.ReadWithDecrypt(sourceFilePath, moduleData, true);
        }

        /// <summary>
        /// Reads an encrypted data sheet. It decrypts the file, or the embedded resource when the
        /// file is missing or yields no text, and parses the result. When the parsed ProgramVersion
        /// fails the three-part test below, it parses the embedded resource into a fresh entity
        /// instead. After optional correction, the resulting entity becomes
        /// AppEnvironments.ModuleData. A missing file is not an error here, because DecryptFile
        /// substitutes the embedded data.
        /// </summary>
        public bool ReadWithDecrypt(string sourceFilePath, ModuleDataEntity moduleData, bool withCorrect)
        {
            if (sourceFilePath == null)
            {
                throw new ArgumentNullException("sourceFilePath");
            }
            if (moduleData == null)
            {
                throw new ArgumentNullException("moduleData");
            }

            // ファイルを文字列型として取得
            string xml;
            // A false result means even the embedded-resource fallback failed to decrypt, so there
            // is nothing to parse.
            if (!this.DecryptFile(sourceFilePath, false, out xml))
            {
                return false;
            }

            // This first parse is needed to learn ProgramVersion, which decides whether the file's
            // own data is kept.
            if (!this.Parse(xml, moduleData))
            {
                return false;
            }

            // ProgramVersion is split on dots and each part goes through int.Parse, which throws
            // FormatException on a non-numeric part, so such a version escapes as an exception
            // rather than false. Traced through the test below: "5.2.0" gives [5,2,0] and the file
            // data is kept. "5.1.9" meets version[1] < 2 and the embedded data is used. "5.2" has
            // only two parts and also falls back, and "4.3.0" falls back on version[0] < 5.
            int[] version = moduleData.ProgramVersion.Split('.').Select((strNumber) => int.Parse(strNumber)).ToArray<int>();
            // mpmのバージョンが5.1以下の場合は埋め込み済みのデータを読み込む
            if (version.Count() != 3 || version[0] < 5 || version[1] < 2)
            {
                // Only the local reference is replaced. The entity passed by the caller still
                // holds the first parse, while the fresh entity filled from the embedded resource
                // is the one that is corrected and stored in AppEnvironments.ModuleData. Parsing
                // into a new entity keeps the file's modules out of that result.
                moduleData = new ModuleDataEntity();
                // Passing true makes DecryptFile skip the file and decrypt only the embedded
                // resource.
                if (!this.DecryptFile(sourceFilePath, true, out xml))
                {
                    return false;
                }
                if (!this.Parse(xml, moduleData))
                {
                    return false;
                }
            }
                
            // 自動補正機能が指定してあり、
            // 補正するルールが発生した場合は補正する。
            if (withCorrect && !moduleData.TryCorrect())
            {
                return false;
            }

            // Publishes the entity to shared application state. This is reached only after
            // decryption, parsing and any correction all succeed, so a failed call leaves the
            // previous global value in place.
            AppEnvironments.ModuleData = moduleData;

            return true;
        }

        /// <summary>
        /// ファイルからモジュールデータを読み込みます。
        /// </summary>
        /// <param name="sourceFilePath">mpmファイルのパス。</param>
        /// <returns>文字列型にしたファイル。</returns>
        private string ReadFile(string sourceFilePath)
        {
            string xml;
            // The whole file is read as UTF-8 into one string, and StreamReader consumes a leading
            // byte order mark instead of returning it. The using block closes the file before
            // parsing starts.
            using (StreamReader sReader = new StreamReader(sourceFilePath, Encoding.UTF8))
            {
                xml = sReader.ReadToEnd();
            }

            return xml;
        }

        /// <summary>
        /// ファイルから暗号化されたモジュールデータを読み込みます。
        /// ファイルはAES128で暗号化されています。
        /// </summary>
        /// <param name="sourceFilePath">mpmファイルのパス。</param>
        /// <param name="ignoreDllFile">trueの場合はmpmファイルを使わず埋め込み済みのデータを読み込む。</param>
        /// <param name="text">文字列型にしたファイル。</param>
        /// <returns>復号が成功した場合はtrue、失敗した場合はfalse。</returns>
        private bool DecryptFile(string sourceFilePath, bool ignoreDllFile, out string text)
        {
            // One stream variable serves both the file path and the resource path, so the single
            // Dispose at the end closes whichever stream was assigned last.
            Stream sReader;
            bool result;

            // The file is tried only when it exists and ignoreDllFile is false. Otherwise control
            // goes straight to the embedded resource, which is the path ReadWithDecrypt takes when
            // the version test fails.
            if (File.Exists(sourceFilePath) && !ignoreDllFile)
            {
                // ファイルが存在していればカレントのmpmファイルを読み込む
                sReader = new FileStream(sourceFilePath, FileMode.Open, FileAccess.Read);

                result = AES_DecryptToString(sReader, GetPassword(), out text);
                // AES_DecryptToString returns an empty string on any exception, so an empty result
                // is taken as an undecryptable file and triggers the resource fallback. A file
                // that decrypts to genuinely empty text takes the same fallback.
                if (text.Length == 0)
                {
                    // mpmファイルを読み込めなかった場合は埋め込み済みのdllファイル(暗号化済み)を取得
                    sReader = Assembly.GetExecutingAssembly().GetManifestResourceStream("Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Resources.Modules.dll");

                    // This second attempt overwrites result, so the method's return value then
                    // reflects only the embedded resource.
                    result = AES_DecryptToString(sReader, GetPassword(), out text);

                }
            }
            else
            {
                // mpmファイルを読み込めなかった場合は埋め込み済みのdllファイル(暗号化済み)を取得
                sReader = Assembly.GetExecutingAssembly().GetManifestResourceStream("Jp.Co.GalleRex.PowerLossSim.ThreeLevel.Resources.Modules.dll");

                // GetManifestResourceStream returns null when no resource has the given name.
                // AES_DecryptToString then fails on the null stream inside its try block and
                // reports false with empty text.
                result = AES_DecryptToString(sReader, GetPassword(), out text);
            }

            // The check covers the null resource stream. AES_DecryptToString already closes the
            // stream after a successful decrypt, and calling Dispose again on a closed stream is
            // allowed.
            if (sReader != null)
            {
                sReader.Dispose();
            }

            // True when the last decryption attempt succeeded, whichever source it used.
            return result;
        }

        /// <summary>
        /// Builds the decryption password at run time by adding each character's zero-based index
        /// to its character code: the first character is unchanged, the second is shifted by one,
        /// the third by two, and so on. The resulting string goes to AES_DecryptToString, which
        /// turns its UTF-8 bytes into the key.
        /// </summary>
        private string GetPassword()
        {
            return new string(
                new char[] {
                    'P', 
                    'L', 
                    'A', 
                    'C', 
                    'E', 
                    'H', 
                    'O', 
                    'L', 
                    'D', 
                    'E', 
                    'R'
                }
                .Select((c, i) => (char)(c + i)).ToArray<char>());
        }

        /// <summary> 
        /// Streamオブジェクトを使用して暗号化されたファイルを復号化するのに必要なメソッド。
        /// パスワードのUTF-8バイト列を16バイトの暗号化キーとし、ストリーム先頭の16バイトを初期化ベクトルとして使用します。
        /// </summary> 
        /// <param name="encryptedStream"></param>
        /// <param name="stPassWord">復号に使用するパスワード</param> 
        public static bool AES_DecryptToString(Stream encryptedStream, string stPassWord, out string strOutData)
        {
            // Every step runs inside one try block. Any exception, such as a null stream, a wrong
            // key or bad padding detected on close, ends in the catch with empty output and false.
            try
            {
                // 復号化プロバイダの作成
                AesCryptoServiceProvider AES = new AesCryptoServiceProvider();
                // These settings must match the encrypting side: 128-bit blocks and key, CBC
                // chaining and PKCS7 padding, which the decryptor strips from the last block.
                AES.BlockSize = 128;
                AES.KeySize = 128;
                AES.Mode = CipherMode.CBC;
                AES.Padding = PaddingMode.PKCS7;

                // 復号用パスワード取得
                byte[] bPass = Encoding.UTF8.GetBytes(stPassWord);
                byte[] secureKey = new byte[16];
                byte[] iv = new byte[16];

                // セキュアキー作成
                for (int i = 0; i < 16; i++)
                {
                    // The key is the first 16 UTF-8 bytes of the password, padded with zero bytes
                    // when the password is shorter and truncated when it is longer. For example,
                    // an 11-byte password fills key bytes 0 to 10 and leaves bytes 11 to 15 as
                    // 0x00, while a 20-byte password keeps only its first 16 bytes.
                    if (i < bPass.Length)
                    {
                        secureKey[i] = bPass[i];
                    }
                    else
                    {
                        secureKey[i] = 0x00;
                    }
                }
                AES.Key = secureKey;

                // 初期化ベクトルの設定 
                encryptedStream.Read(iv, 0, 16);
                // The first 16 bytes of the stream are taken as the IV. Reading them advances the
                // stream, so the copy loop below starts at the ciphertext proper.
                AES.IV = iv;

                // 変換プロバイダの作成 
                ICryptoTransform cTrans = AES.CreateDecryptor();
                // Decrypted bytes collect in memory: the CryptoStream in write mode decrypts
                // whatever is written to it and forwards the plaintext here.
                MemoryStream decryptedStream = new MemoryStream();

                // ストリームコピー
                CryptoStream cStreamW = new CryptoStream(decryptedStream, cTrans, CryptoStreamMode.Write);

                // Ciphertext is copied in 2048-byte chunks until Read returns 0 at the end of the
                // stream.
                byte[] buffer = new byte[2048];
                int size = 0;
                int readsize;
                while ((readsize = encryptedStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    //ブロック単位で取得またはブロック単位に満たない最後のフラグメント
                    if (readsize < buffer.Length - 1)
                    {
                        //ブロック単位になるように調整
                        int mod = readsize % 8;

                        //とりあえずブロック単位に切りあげる
                        readsize += mod;
                    }


                    // For a read shorter than 2047 bytes, the length is increased by its remainder
                    // modulo 8 before writing. For example, a read of 100 bytes has remainder 4,
                    // so 104 bytes are written. Reads of 2047 or 2048 bytes are written unchanged.
                    cStreamW.Write(buffer, 0, readsize);
                    size += readsize;

                }

                encryptedStream.Flush();
                // Flushing the CryptoStream does not emit the final block. That happens when it is
                // closed below, which is also where PKCS7 padding is checked and removed.
                cStreamW.Flush();
                decryptedStream.Flush();

                //ストリームを閉じるとフラッシュされる
                encryptedStream.Close();
                // Closing the CryptoStream finishes decryption and also closes decryptedStream.
                // ToArray on a MemoryStream still works after the stream is closed, and the
                // conversion below relies on that.
                cStreamW.Close();
                cTrans.Dispose();
                decryptedStream.Close();

                //メモリから展開
                byte[] bytData = decryptedStream.ToArray();

                //バイナリから文字列に変換
                char[] intChar = Encoding.GetEncoding("utf-8").GetChars(bytData);
                // The plaintext bytes are decoded as UTF-8. The default decoder replaces invalid
                // byte sequences with replacement characters instead of throwing.
                strOutData = new string(intChar);

                return true;
            }
            catch
            {
                // Empty output on failure is the signal DecryptFile checks to switch to the
                // embedded resource.
                strOutData = "";
                return false;
            }
        }
        #endregion

        #region 非公開メソッド

        /// <summary>
        /// モジュールデータエンティティにモジュールデータを読み込みます。
        /// </summary>
        /// <param name="xml">文字列型にしたmpmファイル。</param>
        /// <param name="moduleData">モジュールデータを登録するコンテナ。</param>
        /// <returns>読み込みが成功した場合はtrue、失敗した場合はfalse。</returns>
        private bool Parse(string xml, ModuleDataEntity moduleData)
        {
            // These three variables are reused for every lookup, so each value is stored right
            // after its lookup, before the next lookup overwrites it.
            string strValue;
            int intValue;
            decimal decmValue;

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities referenced by the
            // document.
            xmlDoc.XmlResolver = null;
            try
            {
                // Malformed XML raises XmlException, which becomes false; other exception types
                // are not caught here.
                xmlDoc.LoadXml(xml);
            }
            catch (XmlException)
            {
                return false;
            }

            // The XPath is relative to the document node, so DataSheet must be the root element;
            // any other root makes the parse fail.
            XmlElement dataSheetElement = (XmlElement)xmlDoc.SelectSingleNode("DataSheet");
            if (dataSheetElement == null)
            {
                return false;
            }

            // バージョン
            if (!XmlUtility.TryGetElementTextAsString(dataSheetElement, "Version", out strValue))
            {
                return false;
            }
            ModuleDataEntity.IsValidVersion(strValue);
            moduleData.Version = strValue;

            // 著作権
            if (!XmlUtility.TryGetElementTextAsString(dataSheetElement, "Copyright", out strValue))
            {
                return false;
            }
            moduleData.Copyright = strValue;

            // 日本語データシートURL
            if (!XmlUtility.TryGetElementTextAsString(dataSheetElement, "DataSheetUrlJa", out strValue))
            {
                return false;
            }
            // Both data sheet URLs must be present and pass IsValidDataSheetUrl. If either fails,
            // the whole file is rejected before any module is read.
            if (!ModuleDataEntity.IsValidDataSheetUrl(strValue))
            {
                return false;
            }
            moduleData.DataSheetUrlJa = strValue;

            // 英語データシートURL
            if (!XmlUtility.TryGetElementTextAsString(dataSheetElement, "DataSheetUrlEn", out strValue))
            {
                return false;
            }
            if (!ModuleDataEntity.IsValidDataSheetUrl(strValue))
            {
                return false;
            }
            moduleData.DataSheetUrlEn = strValue;

            // アイテム
            foreach (XmlElement itemElement in dataSheetElement.SelectNodes("Module"))
            {
                // 部門
                if (!XmlUtility.TryGetElementTextAsString(itemElement, "Division", out strValue))
                {
                    return false;
                }
                // Each Module element builds its own division, series and module chain from
                // trimmed names, so whitespace around the names in the XML is not kept.
                ModuleDivisionEntity division = new ModuleDivisionEntity(strValue.Trim());

                // 機種
                if (!XmlUtility.TryGetElementTextAsString(itemElement, "Series", out strValue))
                {
                    return false;
                }

                ModuleSeriesEntity series = division.AddSeries(strValue.Trim());

                // アイテム型式
                if (!XmlUtility.TryGetElementTextAsString(itemElement, "Name", out strValue))
                {
                    return false;
                }

                // The module is created here but registered with moduleData only at the end of the
                // loop body, so a module whose later required fields fail is never registered.
                ModuleEntity module = series.AddModule(strValue.Trim());

                // 回路構成
                if (
                    !XmlUtility.TryGetElementTextAsEnum<ModuleSegment>(itemElement, "Segment", out intValue)
                    || intValue == (int)ModuleSegment.Undefined
                    )
                {
                    return false;
                }
                // A Segment that cannot be read as a ModuleSegment, or that reads as Undefined,
                // rejects the file.
                module.Segment = (ModuleSegment)intValue;

                // Only these three segments read a Lower element, and for them it is required.
                // LowerName is stored as read, without the Trim applied to the names above.
                if (module.Segment == ModuleSegment.ChopperH_IGBT
                    || module.Segment == ModuleSegment.ChopperDSeparate
                    || module.Segment == ModuleSegment.FourInOneTtypeINV)
                {
                    // チョッパ下型式
                    if (!XmlUtility.TryGetElementTextAsString(itemElement, "Lower", out strValue))
                    {
                        return false;
                    }
                    module.LowerName = strValue;
                }

                // スイッチング素子
                if (!XmlUtility.TryGetElementTextAsEnum<SwitchingElement>(itemElement, "SwitchingElement", out intValue)
                        || intValue == (int)SwitchingElement.Undefined)
                {
                    return false;
                }
                // SwitchingElement follows the same rule as Segment: an unreadable or Undefined
                // value rejects the file.
                module.SwitchingElement = (SwitchingElement)intValue;

                // 電流定格値 (Icp)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "Icp", out decmValue))
                {
                    return false;
                }
                // Each required scalar from Icp onward rejects the whole file when its lookup
                // fails.
                module.BaseInfo.IcpValue = decmValue;

                // 電源電圧値 (Vcc)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "Vcc", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.VccValue = decmValue;

                // スイッチング周波数 (fswFc)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "fswFc", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.FswValue = decmValue;

                // スイッチングタイム fall (Tf)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "Tf", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.TfValue = decmValue;

                // スイッチング遅れ時間 (Ta)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "Ta", out decmValue);
                // Ta is optional. The lookup result is ignored and whatever value the out
                // parameter holds is stored. RthSa and the application note, ModUser, ModDate and
                // BaseData strings below follow the same pattern.
                module.BaseInfo.TaValue = decmValue;

                // ゲート抵抗 on (Rg on)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "RgOn", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.RgOnValue = decmValue;

                // ゲート抵抗 off (Rg off)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "RgOff", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.RgOffValue = decmValue;

                // PFR
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "PF", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.PfValue = decmValue;

                // 電源電圧値(最大値) (VccMax)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "VccMax", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.VccMaxValue = decmValue;

                // 電源電圧値(最小値) (VccMin)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "VccMin", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.VccMinValue = decmValue;

                // スイチング周波数(最小値) (fswMin)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "fswMin", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.FswMinValue = decmValue;

                // スイチングタイム(最大値) (TfMax)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "TfMax", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.TfMaxValue = decmValue;

                // スイチングタイム(最小値) (TsMin)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "TfMin", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.TsMinValue = decmValue;

                // ゲート抵抗 on(最大値) (Rg on MAX)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "RgOnMax", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.RgOnMaxValue = decmValue;

                // ゲート抵抗 on(最小値) (Rg on Min)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "RgOnMin", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.RgOnMinValue = decmValue;

                // ゲート抵抗 off(最大値) (Rg off MAX)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "RgOffMax", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.RgOffMaxValue = decmValue;

                // ゲート抵抗 off(最小値) (Rg off Min)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "RgOffMin", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.RgOffMinValue = decmValue;

                // 熱抵抗 (IGBT) (RthTr)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthTr", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.RthTrValue = decmValue;

                // 熱抵抗 (FWD) (RthDiOriginal)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthDi", out decmValue))
                {
                    return false;
                }
                // RthDiOriginalValue keeps the file value even when it is the 999 marker tested
                // next. For example, RthDi 999 with RthTr 0.25 gives RthDiOriginalValue 999 and
                // RthDiValue 0.25, while RthDi 0.4 is used as is for both.
                module.BaseInfo.RthDiOriginalValue = decmValue;

                // 無効値が入っている場合は、IGBTの値を取得。
                module.BaseInfo.RthDiValue =
                    (module.BaseInfo.RthDiOriginalValue != 999m) ?
                    module.BaseInfo.RthDiOriginalValue :
                    module.BaseInfo.RthTrValue;

                // 熱抵抗 (冷却器と放熱器) (RthSa)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthSa", out decmValue);
                module.BaseInfo.RthSaValue = decmValue;

                // スイッチング電流定格(最大値) (IcpMax)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "IcpMax", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.IcpMaxValue = decmValue;

                // スイチング周波数(最大値) (fswMax)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "fswMax", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.FswMaxValue = decmValue;

                // 基本波周波数 (fo)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "fo", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.FoValue = decmValue;

                // 近似式次数 (InterpolationDegree)
                if (!XmlUtility.TryGetElementTextAsInt32(itemElement, "InterpolationDegree", out intValue))
                {
                    return false;
                }
                module.BaseInfo.InterpolationDegree = intValue;

                // 熱回路定数 (IGBT R1) (R1TrPerR0)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "R1TrPerR0", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.R1TrPerR0Value = decmValue;

                // 熱回路定数 (IGBT R2) (R2TrPerJ0)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "R2TrPerJ0", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.R2TrPerJ0Value = decmValue;

                // 熱回路定数 (IGBT R3) (R3TrPerT0)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "R3TrPerT0", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.R3TrPerT0Value = decmValue;

                // 熱回路定数 (IGBT R4) (R4TrPerR1)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "R4TrPerR1", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.R4TrPerR1Value = decmValue;

                // 熱回路定数 (IGBT T1) (T1TrPerJ1)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "T1TrPerJ1", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.T1TrPerJ1Value = decmValue;

                // 熱回路定数 (IGBT T2) (T2TrPerT1)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "T2TrPerT1", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.T2TrPerT1Value = decmValue;

                // 熱回路定数 (IGBT T3) (T3Tr)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "T3Tr", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.T3TrValue = decmValue;

                // 熱回路定数 (IGBT T4) (T4Tr)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "T4Tr", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.T4TrValue = decmValue;

                // 熱回路定数 (FWD R1) (R1DiPerRd0)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "R1aDiPerRd0", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.R1aDiPerRd0Value = decmValue;

                // 熱回路定数 (FWD R2) (R2DiPerJd0)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "R2aDiPerJd0", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.R2aDiPerJd0Value = decmValue;

                // 熱回路定数 (FWD R3) (R3DiPerTd0)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "R3aDiPerTd0", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.R3aDiPerTd0Value = decmValue;

                // 熱回路定数 (FWD R4) (R4DiPerRd1)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "R4aDiPerRd1", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.R4aDiPerRd1Value = decmValue;

                // 熱回路定数 (FWD T1) (T1DiPerJd1)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "T1aDiPerJd1", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.T1aDiPerJd1Value = decmValue;

                // 熱回路定数 (FWD T2) (T2DiPerTd1)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "T2aDiPerTd1", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.T2aDiPerTd1Value = decmValue;

                // 熱回路定数 (FWD T3) (T3Di)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "T3aDi", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.T3aDiValue = decmValue;

                // 熱回路定数 (FWD T4) (T4Di)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "T4aDi", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.T4aDiValue = decmValue;

                // 日本語データパス
                if (!XmlUtility.TryGetElementTextAsString(itemElement, "PathJa", out strValue))
                {
                    return false;
                }
                module.BaseInfo.PathJa = strValue;

                // 英語データパス
                if (!XmlUtility.TryGetElementTextAsString(itemElement, "PathEn", out strValue))
                {
                    return false;
                }
                module.BaseInfo.PathEn = strValue;

                // 日本語アプリケーションノート
                XmlUtility.TryGetElementTextAsString(itemElement, "AppNoteJa", out strValue);
                module.BaseInfo.AppNoteJa = strValue;

                // 英語アプリケーションノート
                XmlUtility.TryGetElementTextAsString(itemElement, "AppNoteEn", out strValue);
                module.BaseInfo.AppNoteEn = strValue;

                // モジュールデータの編集作業者 (ModUser)
                XmlUtility.TryGetElementTextAsString(itemElement, "ModUser", out strValue);
                module.BaseInfo.ModUser = strValue;

                // モジュールデータの作成日時 (ModDate)
                XmlUtility.TryGetElementTextAsString(itemElement, "ModDate", out strValue);
                module.BaseInfo.ModDate = strValue;

                // 根拠データ (BaseData)
                XmlUtility.TryGetElementTextAsString(itemElement, "BaseData", out strValue);
                module.BaseInfo.BaseData = strValue;

                // 備考 (Comments)
                if (XmlUtility.TryGetElementTextAsString(itemElement, "Comments", out strValue))
                {
                    // Comments is assigned only when the lookup succeeds, so a missing element
                    // leaves whatever the entity already held. The optional strings above, by
                    // contrast, are assigned unconditionally.
                    module.BaseInfo.Comments = strValue;
                }

                // 冷却器-放熱器間の熱抵抗(最大値)(ThermalContactResistance)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "ThermalContactResistance", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.ThermalContactResistanceValue = decmValue;

                // 定格電圧 (RatedVoltage)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "RatedVoltage", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.RatedVoltageValue = decmValue;

                // Tj0 (Tj)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "Tj", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.TjValue = decmValue;

                // Tc0 (Tch)
                if (!XmlUtility.TryGetElementTextAsDecimal(itemElement, "Tch", out decmValue))
                {
                    return false;
                }
                module.BaseInfo.TchValue = decmValue;

                // なまし
                if (!XmlUtility.TryGetElementTextAsInt32(itemElement, "Deprecation", out intValue))
                {
                    return false;
                }
                module.BaseInfo.Deprecation = intValue;

                // Ic対Vce
                if (!this.ReadDecimalValuePairs(itemElement, "IcVce", "Ic", "Vce", module.IcVceInfos))
                {
                    // Each required curve needs at least two points, with numeric values on both
                    // axes. Otherwise the module, and with it the whole file, is rejected.
                    return false;
                }

                // Ic対Vf
                if (!this.ReadDecimalValuePairs(itemElement, "IcVf", "Ic", "Vf", module.IcVfInfos))
                {
                    return false;
                }

                // チョッパ下、チョッパ分離低INV下のIsd対VSDon
                this.ReadDecimalValuePairs(itemElement, "IdVsdOn", "Id", "VsdOn", module.IdVsdOnInfos);

                // Ic対Esw on
                if (!this.ReadDecimalValuePairs(itemElement, "IcEswOn", "Ic", "EswOn", module.IcEswOnInfos))
                {
                    // The IdVsdOn curve read just before this one is optional because its result
                    // is discarded. With fewer than two points its collection stays empty, and a
                    // malformed point stops the read, keeping only the points added before it.
                    return false;
                }

                // Ic対Esw off
                if (!this.ReadDecimalValuePairs(itemElement, "IcEswOff", "Ic", "EswOff", module.IcEswOffInfos))
                {
                    return false;
                }

                // Ic対Err
                if (!this.ReadDecimalValuePairs(itemElement, "IcErr", "Ic", "Err", module.IcErrInfos))
                {
                    return false;
                }

                // Rg対Esw on
                if (!this.ReadDecimalValuePairs(itemElement, "RgEswOn", "Rg", "EswOn", module.RgEswOnInfos))
                {
                    return false;
                }

                // Rg対Esw off
                if (!this.ReadDecimalValuePairs(itemElement, "RgEswOff", "Rg", "EswOff", module.RgEswOffInfos))
                {
                    return false;
                }

                // Rg対Err
                if (!this.ReadDecimalValuePairs(itemElement, "RgErr", "Rg", "Err", module.RgErrInfos))
                {
                    return false;
                }

                // Vcc対Esw on
                if (!this.ReadDecimalValuePairs(itemElement, "VccEswOn", "Vcc", "EswOn", module.VccEswOnInfos))
                {
                    return false;
                }

                // Vcc対Esw off
                if (!this.ReadDecimalValuePairs(itemElement, "VccEswOff", "Vcc", "EswOff", module.VccEswOffInfos))
                {
                    return false;
                }

                // Vcc対Err
                if (!this.ReadDecimalValuePairs(itemElement, "VccErr", "Vcc", "Err", module.VccErrInfos))
                {
                    // The Vcc curves complete the required set. The thermal impedance curves
                    // RthJc, RthJcHsless and RthJaHsless further down are read like IdVsdOn, with
                    // their results ignored.
                    return false;
                }

                // 時間対ZthJC
                this.ReadDecimalValuePairs(itemElement, "RthJc", "Time", "Zth", module.RthJcInfos);

                // 熱抵抗 IGBT (RthJcHsless_RthTr)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_RthTr", out decmValue);
                // Every RthJcHsless_ and RthJaHsless_ scalar from here on is optional. A missing
                // element does not reject the module, and the out value from the lookup is stored
                // either way.
                module.BaseInfo.RthJcHsless_RthTrValue = decmValue;

                // 熱抵抗 FWD (RthJcHsless_RthDi)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_RthDi", out decmValue);
                module.BaseInfo.RthJcHsless_RthDiValue = decmValue;

                // RthCa  (RthJcHsless_RthCa)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_RthSa", out decmValue);
                module.BaseInfo.RthJcHsless_RthSaValue = decmValue;

                // 近似次数(RthJcHsless_InterpolationDegree)
                XmlUtility.TryGetElementTextAsInt32(itemElement, "RthJcHsless_InterpolationDegree", out intValue);
                module.BaseInfo.RthJcHsless_InterpolationDegree = intValue;

                // IGBT R1 (RthJcHsless_R1TrPerR0)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_R1TrPerR0", out decmValue);
                module.BaseInfo.RthJcHsless_R1TrPerR0Value = decmValue;

                // IGBT R2 (RthJcHsless_R2TrPerJ0)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_R2TrPerJ0", out decmValue);
                module.BaseInfo.RthJcHsless_R2TrPerJ0Value = decmValue;

                // IGBT R3 (RthJcHsless_R3TrPerT0)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_R3TrPerT0", out decmValue);
                module.BaseInfo.RthJcHsless_R3TrPerT0Value = decmValue;

                // IGBT R4 (RthJcHsless_R4TrPerR1)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_R4TrPerR1", out decmValue);
                module.BaseInfo.RthJcHsless_R4TrPerR1Value = decmValue;

                // IGBT T1 (RthJcHsless_T1TrPerJ1)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_T1TrPerJ1", out decmValue);
                module.BaseInfo.RthJcHsless_T1TrPerJ1Value = decmValue;

                // IGBT T2 (RthJcHsless_T2TrPerT1)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_T2TrPerT1", out decmValue);
                module.BaseInfo.RthJcHsless_T2TrPerT1Value = decmValue;

                // IGBT T3 (RthJcHsless_T3Tr)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_T3Tr", out decmValue);
                module.BaseInfo.RthJcHsless_T3TrValue = decmValue;

                // IGBT T4 (RthJcHsless_T4Tr)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_T4Tr", out decmValue);
                module.BaseInfo.RthJcHsless_T4TrValue = decmValue;

                // FWD R1 (RthJcHsless_R1DiPerRd0)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_R1aDiPerRd0", out decmValue);
                module.BaseInfo.RthJcHsless_R1aDiPerRd0Value = decmValue;

                // FWD R2 (RthJcHsless_R2DiPerJd0)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_R2aDiPerJd0", out decmValue);
                module.BaseInfo.RthJcHsless_R2aDiPerJd0Value = decmValue;

                // FWD R3 (RthJcHsless_R3DiPerTd0)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_R3aDiPerTd0", out decmValue);
                module.BaseInfo.RthJcHsless_R3aDiPerTd0Value = decmValue;

                // FWD R4 (RthJcHsless_R4DiPerRd1)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_R4aDiPerRd1", out decmValue);
                module.BaseInfo.RthJcHsless_R4aDiPerRd1Value = decmValue;

                // FWD T1 (RthJcHsless_T1DiPerJd1)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_T1aDiPerJd1", out decmValue);
                module.BaseInfo.RthJcHsless_T1aDiPerJd1Value = decmValue;

                // FWD T2 (RthJcHsless_T2DiPerTd1)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_T2aDiPerTd1", out decmValue);
                module.BaseInfo.RthJcHsless_T2aDiPerTd1Value = decmValue;

                // FWD T3 (RthJcHsless_T3Di)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_T3aDi", out decmValue);
                module.BaseInfo.RthJcHsless_T3aDiValue = decmValue;

                // FWD T4 (RthJcHsless_T4Di)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJcHsless_T4aDi", out decmValue);
                module.BaseInfo.RthJcHsless_T4aDiValue = decmValue;

                // 時間対ZthJC
                this.ReadDecimalValuePairs(itemElement, "RthJcHsless", "Time", "Zth", module.RthJcHslessInfos);

                // 熱抵抗 IGBT (RthTr_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_RthTr", out decmValue);
                module.BaseInfo.RthJaHsless_RthTrValue = decmValue;

                // 熱抵抗 FWD (RthDi_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_RthDi", out decmValue);
                module.BaseInfo.RthJaHsless_RthDiValue = decmValue;

                // RthCa_Hsless
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_RthCa", out decmValue);
                module.BaseInfo.RthJaHsless_RthCaValue = decmValue;

                // 近似次数(InterpolationDegree_Hsless)
                XmlUtility.TryGetElementTextAsInt32(itemElement, "RthJaHsless_InterpolationDegree", out intValue);
                module.BaseInfo.RthJaHsless_InterpolationDegree = intValue;

                // IGBT R1 (R1TrPerR0_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_R1TrPerR0", out decmValue);
                module.BaseInfo.RthJaHsless_R1TrPerR0Value = decmValue;

                // IGBT R2 (R2TrPerJ0_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_R2TrPerJ0", out decmValue);
                module.BaseInfo.RthJaHsless_R2TrPerJ0Value = decmValue;

                // IGBT R3 (R3TrPerT0_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_R3TrPerT0", out decmValue);
                module.BaseInfo.RthJaHsless_R3TrPerT0Value = decmValue;

                // IGBT R4 (R4TrPerR1_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_R4TrPerR1", out decmValue);
                module.BaseInfo.RthJaHsless_R4TrPerR1Value = decmValue;

                // IGBT T1 (T1TrPerJ1_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_T1TrPerJ1", out decmValue);
                module.BaseInfo.RthJaHsless_T1TrPerJ1Value = decmValue;

                // IGBT T2 (T2TrPerT1_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_T2TrPerT1", out decmValue);
                module.BaseInfo.RthJaHsless_T2TrPerT1Value = decmValue;

                // IGBT T3 (T3Tr_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_T3Tr", out decmValue);
                module.BaseInfo.RthJaHsless_T3TrValue = decmValue;

                // IGBT T4 (T4Tr_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_T4Tr", out decmValue);
                module.BaseInfo.RthJaHsless_T4TrValue = decmValue;

                // FWD R1 (R1Di_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_R1aDiPerRd0", out decmValue);
                module.BaseInfo.RthJaHsless_R1aDiPerRd0Value = decmValue;

                // FWD R2 (R2Di_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_R2aDiPerJd0", out decmValue);
                module.BaseInfo.RthJaHsless_R2aDiPerJd0Value = decmValue;

                // FWD R3 (R3Di_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_R3aDiPerTd0", out decmValue);
                module.BaseInfo.RthJaHsless_R3aDiPerTd0Value = decmValue;

                // FWD R4 (R4Di_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_R4aDiPerRd1", out decmValue);
                module.BaseInfo.RthJaHsless_R4aDiPerRd1Value = decmValue;

                // FWD T1 (T1Di_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_T1aDiPerJd1", out decmValue);
                module.BaseInfo.RthJaHsless_T1aDiPerJd1Value = decmValue;

                // FWD T2 (T2Di_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_T2aDiPerTd1", out decmValue);
                module.BaseInfo.RthJaHsless_T2aDiPerTd1Value = decmValue;

                // FWD T3 (T3Di_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_T3aDi", out decmValue);
                module.BaseInfo.RthJaHsless_T3aDiValue = decmValue;

                // FWD T4 (T4Di_Hsless)
                XmlUtility.TryGetElementTextAsDecimal(itemElement, "RthJaHsless_T4aDi", out decmValue);
                // After the last optional field the module is registered with moduleData, so only
                // modules that passed every required check reach that call.
                module.BaseInfo.RthJaHsless_T4aDiValue = decmValue;

                // 時間対ZthJC_Hsless
                this.ReadDecimalValuePairs(itemElement, "RthJaHsless", "Time","Zth", module.RthJaHslessInfos);

                // アイテムの登録
                moduleData.RegisterModule(module);
            }

            #region 音響対策品との紐付け
            // チョッパ下と音響対策のリンク付け
            foreach (var module in moduleData.Modules.Where(item => item.Segment == ModuleSegment.ChopperH_IGBT))
            {
                // These checks run after the loop, so every module in the file is already
                // registered when a chopper module's counterpart is looked up by name. Any
                // ChopperH_IGBT module without a counterpart fails the whole parse, even though
                // its own data was valid.
                if (moduleData.FindChopperLower(module.Name) == null)
                {
                    return false;
                }
            }

            // チョッパ分離低下と音響対策のリンク付け
            foreach (var module in moduleData.Modules.Where(item => item.Segment == ModuleSegment.ChopperDSeparate))
            {
                // ChopperDSeparate modules need a counterpart from FindChopperSeparateLower, under
                // the same rule that fails the whole file.
                if (moduleData.FindChopperSeparateLower(module.Name) == null)
                {
                    return false;
                }
            }

            // 低INV下反と音響対策のリンク付け
            foreach (var module in moduleData.Modules.Where(item => item.Segment == ModuleSegment.FourInOneTtypeINV))
            {
                // FourInOneTtypeINV modules are checked the same way with FindFourInOneTtypeLower;
                // this is the last check before success.
                if (moduleData.FindFourInOneTtypeLower(module.Name) == null)
                {
                    return false;
                }
            }
            #endregion

            // Reaching here means the header, every Module element and every required link were
            // read. A file with no Module elements at all also returns true.
            return true;
        }

        /// <summary>
        /// Reads every child element named valuePairElementName as one point, taking
        /// value1ElementName and value2ElementName as its two decimals, and adds the points to
        /// valuePairs in document order. It needs at least two points. For example, two IcVce
        /// elements each holding Ic and Vce add two pairs and return true, while a single element
        /// adds nothing and returns false.
        /// </summary>
        private bool ReadDecimalValuePairs(XmlElement moduleElement, string valuePairElementName, string value1ElementName, string value2ElementName, DecimalValuePairCollection valuePairs)
        {
            XmlNodeList valuePairNodes = moduleElement.SelectNodes(valuePairElementName);

            // データは2つ以上存在している必要がある。
            if (valuePairNodes.Count < 2)
            {
                // The count check happens before anything is added, so a curve with too few points
                // leaves valuePairs unchanged.
                return false;
            }

            foreach (XmlElement valuePairElement in valuePairNodes)
            {
                DecimalValuePair valuePair = new DecimalValuePair();

                decimal decmValue1;
                if (!XmlUtility.TryGetElementTextAsDecimal(valuePairElement, value1ElementName, out decmValue1))
                {
                    // A point missing either value stops the read. Points added before it stay in
                    // the collection, because nothing is removed on failure.
                    return false;
                }
                valuePair.Value1 = decmValue1;

                decimal decmValue2;
                if (!XmlUtility.TryGetElementTextAsDecimal(valuePairElement, value2ElementName, out decmValue2))
                {
                    return false;
                }
                valuePair.Value2 = decmValue2;

                valuePairs.Add(valuePair);
            }

            return true;
        }

        #endregion
    }
}
