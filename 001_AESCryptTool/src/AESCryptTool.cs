/*
 * Encrypts and decrypts files with AES-128 in CBC mode with PKCS7 padding, using a key made from
 * the password's UTF-8 bytes cut or zero-filled to 16 bytes. The encrypted file is the 16-byte IV
 * followed by the ciphertext, and both decrypt methods read that IV back from the start of the
 * file before decrypting the rest. Each public method returns false on any exception and stores
 * the exception text in one shared static field, which toStringLatestErrorMessage returns.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace AESCryptTool
{
    public class AESCryptTool
    {
        /// <summary>
        /// Shared by all three methods: every failure overwrites it, and a later success does not
        /// clear it, so it may hold text from an earlier call.
        /// </summary>
        static string strLatestErrorMsg = "";
        public static string toStringLatestErrorMessage()
        {
            return strLatestErrorMsg;
        }
        

        /*AES_Encrypt
         * 引数１　　AES暗号化する元のファイル名
         * 引数２　　AES暗号化する出力のファイル名
         * 引数３　　暗号に使用するパスワード
         * 　　　　　但し、BlockSizeが128bit、KeySizeが128bitなので
         * 　　　　　パスワードは128bit = 16Byteにあわせて出力される事
         * 　　　　　　　
         * 　　　　　　　
         * 　　　　　　　*/
        public static bool AES_Encrypt(string stInFilePath, string stOutFilePath, string stPassWord)
        {
            //暗号実行結果を戻す変数
            bool ret = true;

            // Any exception in the block, such as a missing input file or a null password, ends up
            // in the catch and becomes a false return instead of being thrown.
            try
            {
                //AES暗号コントロールクラスのインスタンスを作成
                AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
                //プロパティを設定(CBCと128は固定です)
                aes.BlockSize = 128;
                // Block size, key size, mode and padding must match in all three methods, or a
                // file written by AES_Encrypt will not decrypt.
                aes.KeySize = 128;
                aes.Mode = CipherMode.CBC;
                // PKCS7 always adds 1 to 16 bytes, so a 1000-byte input gives 1008 bytes of
                // ciphertext, and a 1024-byte input gives 1040 bytes.
                aes.Padding = PaddingMode.PKCS7;

                //こいつを呼ぶとIVが自動で作られる
                aes.GenerateIV();

                //生成したIV
                byte[] stIV = aes.IV;

                //パスワード文字列をバイト配列に変換
                byte[] encPassWord = Encoding.UTF8.GetBytes(stPassWord);
                //バイト配列の作成(鍵)
                byte[] aesKey = new byte[16];

                //パスワードの長さにあわせて鍵を作成
                //（KeySize / 8でByte単位になる）
                int i;
                // Copies at most 16 password bytes and fills the rest with zeros, so "abc" gives
                // 61 62 63 and 13 zero bytes. Bytes after the 16th are ignored, and a multibyte
                // UTF-8 character can be cut in the middle.
                for (i = 0; i < aesKey.Length; i++)
                {
                    if (i < encPassWord.Length)
                    {
                        aesKey[i] = encPassWord[i];
                    }
                    else
                    {
                        //パスワード文字列が短い場合は0で埋める
                        aesKey[i] = 0;
                    }
                }
                //パスワードの長さにあわせた鍵をKeyにセット
                aes.Key = aesKey;

                //暗号化が実行できるCryptoTransformオブジェクトを生成
                ICryptoTransform encrytor = aes.CreateEncryptor();

                //作成した暗号を出すストリームを作成
                FileStream outFs = new FileStream(stOutFilePath, FileMode.Create, FileAccess.Write);

                //最初にこいつを出す事(IV)
                outFs.Write(stIV, 0, 16);

                //暗号化ストリームを作成
                CryptoStream outCs =
                    new CryptoStream(outFs, encrytor, CryptoStreamMode.Write);

                //暗号化される前のデータを入れるストリーム
                FileStream inFs = new FileStream(stInFilePath, FileMode.Open, FileAccess.Read);
                //読み込みバッファ
                byte[] bytBuffer = new byte[1024];
                // The loop writes plaintext through the CryptoStream, so ciphertext lands in outFs
                // after the 16 IV bytes already written. With the sizes above, a 1000-byte file
                // becomes 16 + 1008 = 1024 bytes.
                int ilen;
                //元ファイルを1k(1024byte)ずつ読み込んで
                //暗号化して出力ファイルへ書き込み
                while ((ilen = inFs.Read(bytBuffer, 0, bytBuffer.Length)) > 0)
                {
                    //暗号化ストリームへ書き込み実行
                    outCs.Write(bytBuffer, 0, ilen);
                }

                //バッファをクリア
                inFs.Flush();
                // Flush does not write the last padded block; only closing outCs below finishes
                // the cipher and writes it.
                outCs.Flush();
                outFs.Flush();
                //クローズ処理
                inFs.Close();
                // outCs must be closed before outFs, because closing it writes the final block
                // into outFs.
                outCs.Close();
                encrytor.Dispose();
                outFs.Close();
            }
            catch (Exception e)
            {
                ret = false;
                // Keeps the full exception text, including the stack trace, for
                // toStringLatestErrorMessage.
                strLatestErrorMsg = e.ToString();
            }
            finally
            {
            }

            return ret;
        }

        /*AES_Decrypt
        * 引数１　　AES復号化する元のファイル名
        * 引数２　　AES復号化する出力のファイル名
        * 引数３　　暗号に使用したパスワード
        * 　　　　　但し、BlockSizeが128bit、KeySizeが128bitなので
        * 　　　　　パスワードは128bit = 16Byteにあわせて出力される事
        * 　　　　　　　
        * 　　　　　　　
        * 　　　　　　　*/
        public static bool AES_Decrypt(string stInFilePath, string stOutFilePath, string stPassWord)
        {
            // Decrypts a file written by AES_Encrypt: the first 16 bytes are the IV, and the rest
            // is ciphertext.
            bool ret = true;

            try
            {
                //AES暗号コントロールクラスのインスタンスを作成
                AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
                //プロパティを設定(CBCと128は固定です)
                aes.BlockSize = 128;
                aes.KeySize = 128;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                //パスワード文字列をバイト配列に変換
                byte[] encPassWord = Encoding.UTF8.GetBytes(stPassWord);
                //バイト配列の作成(鍵)
                byte[] aesKey = new byte[16];

                //IV格納場所
                byte[] stIV = new byte[16];

                //パスワードの長さにあわせて鍵を作成
                //（KeySize / 8でByte単位になる）
                int i;
                // Builds the key the same way as AES_Encrypt, so the same password string gives
                // the same 16-byte key.
                for (i = 0; i < aesKey.Length; i++)
                {
                    if (i < encPassWord.Length)
                    {
                        aesKey[i] = encPassWord[i];
                    }
                    else
                    {
                        //パスワード文字列が短い場合は0で埋める
                        aesKey[i] = 0;
                    }
                }
                //パスワードの長さにあわせた鍵をKeyにセット
                aes.Key = aesKey;

                //読み込むストリームを作成
                FileStream inFs = new FileStream(stInFilePath, FileMode.Open, FileAccess.Read);
                //先頭のIVを読み込む
                inFs.Read(stIV, 0, 16);
                //初期化ベクタをセット
                aes.IV = stIV;

                //復号化が実行できるCryptoTransformオブジェクトを生成
                ICryptoTransform decrytor = aes.CreateDecryptor();

                //出力するストリームを作成
                FileStream outFs = new FileStream(stOutFilePath, FileMode.Create, FileAccess.Write);
                //復号化ストリームを作成
                CryptoStream outCs = new CryptoStream(outFs, decrytor, CryptoStreamMode.Write);

                //読み込みバッファ
                byte[] bytBuffer = new byte[2048];
                // inFs is already 16 bytes in after the IV read, so this loop feeds only
                // ciphertext to the decryptor.
                int ilen;
                //元ファイルを2kずつ読み込んで復号化して出力ファイルへ書き込み

                while ((ilen = inFs.Read(bytBuffer, 0, bytBuffer.Length)) > 0)
                {
                    outCs.Write(bytBuffer, 0, ilen);
                }

                //バッファをクリア
                inFs.Flush();
                outCs.Flush();
                outFs.Flush();
                //クローズ処理
                inFs.Close();
                // With a wrong password, the padding check on close usually throws a
                // CryptographicException, which the outer catch turns into false.
                try
                {
                    outCs.Close();
                }
                finally
                {
                    // Runs even when closing outCs throws, so the decryptor, the output file and
                    // the key material are released before the outer catch runs.
                    decrytor.Dispose();
                    outFs.Close();
                    aes.Clear();
                }
            }
            catch (Exception e)
            {
                ret = false;
                strLatestErrorMsg = e.ToString();
            }
            finally
            {
            }

            return ret;
        }

        /*AES_DecryptToString
        * 引数１　　AES復号化する元のファイル名
        * 引数２　　暗号に使用したパスワード
        * 引数３　　実際戻す文字列を格納する先
        * 　　　　　但し、BlockSizeが128bit、KeySizeが128bitなので
        * 　　　　　パスワードは128bit = 16Byteにあわせて出力される事
        * 　　　　　　　
        * 　　　　　　　
        * 　　　　　　　*/
        public static bool AES_DecryptToString(string stInFilePath, string stPassWord, out string strOutData)
        {
            // Works like AES_Decrypt, but collects the plaintext in memory and returns it as a
            // string instead of writing a file.
            bool ret = true;

            byte[] outData;

            // strOutData is an out parameter, so both the try path and the catch path must assign
            // it before returning.
            try
            {
                //AES暗号コントロールクラスのインスタンスを作成
                AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
                //プロパティを設定(CBCと128は固定です)
                aes.BlockSize = 128;
                aes.KeySize = 128;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                //パスワード文字列をバイト配列に変換
                byte[] encPassWord = Encoding.UTF8.GetBytes(stPassWord);
                //バイト配列の作成(鍵)
                byte[] aesKey = new byte[16];

                //IV格納場所
                byte[] stIV = new byte[16];

                //パスワードの長さにあわせて鍵を作成
                //（KeySize / 8でByte単位になる）
                int i;
                // Uses the same password-to-key rule as the other two methods.
                for (i = 0; i < aesKey.Length; i++)
                {
                    if (i < encPassWord.Length)
                    {
                        aesKey[i] = encPassWord[i];
                    }
                    else
                    {
                        //パスワード文字列が短い場合は0で埋める
                        aesKey[i] = 0;
                    }
                }
                //パスワードの長さにあわせた鍵をKeyにセット
                aes.Key = aesKey;

                //読み込むストリームを作成
                FileStream inFs = new FileStream(stInFilePath, FileMode.Open, FileAccess.Read);
                //先頭のIVを読み込む
                inFs.Read(stIV, 0, 16);
                //初期化ベクタをセット
                aes.IV = stIV;

                //復号化が実行できるCryptoTransformオブジェクトを生成
                ICryptoTransform decrytor = aes.CreateDecryptor();

                //出力するストリームを作成
                MemoryStream outMs = new MemoryStream();

                //復号化ストリームを作成
                CryptoStream outCs = new CryptoStream(outMs, decrytor, CryptoStreamMode.Write);

                //読み込みバッファ
                byte[] bytBuffer = new byte[2048];
                int ilen;
                int ilenall = 0;
                int ipadlen;
                //元ファイルを2kずつ読み込んで復号化してメモリへ書き込み
                while ((ilen = inFs.Read(bytBuffer, 0, bytBuffer.Length)) > 0)
                {
                    if(ilen <  (bytBuffer.Length - 1))
                    {
                        ipadlen = (ilen % 8);
                        ilen = ilen + ipadlen;
                    }
                    outCs.Write(bytBuffer, 0, ilen);
                    ilenall = ilenall + ilen;
                }

                //バッファをクリア
                inFs.Flush();
                outCs.Flush();
                outMs.Flush();
                //クローズ処理
                inFs.Close();
                // Closing outCs writes the last block and removes the padding, so outMs holds the
                // whole plaintext only after this line.
                outCs.Close();
                decrytor.Dispose();
                outMs.Close();

                // MemoryStream.ToArray still returns the stored bytes after the stream is closed.
                outData = outMs.ToArray();
                // Decodes the plaintext as UTF-8, so it only gives the right text if the original
                // file was UTF-8 encoded.
                char[] outChar = Encoding.GetEncoding("utf-8").GetChars(outData);
                strOutData = new string(outChar);

            }
            catch (Exception e)
            {
                ret = false;
                // On failure the caller gets an empty string, not null, together with a false
                // return.
                strOutData = "";
                strLatestErrorMsg = e.ToString();
            }
            finally
            {
            }

            return ret;
        }
    }
}
