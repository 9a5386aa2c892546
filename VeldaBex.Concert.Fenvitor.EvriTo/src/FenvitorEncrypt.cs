    /*
     * Hashing and symmetric encryption helpers that return lowercase hex text. GetMD5Str hashes
     * UTF-8 text with one static MD5 instance. EncryptAES turns UTF-8 text into AES-CBC ciphertext
     * with zero padding and hex-encodes it. DecryptAES reverses this: it parses the hex with
     * strToToHexByte, decrypts with the same settings and trims the padding. Both AES methods log
     * any exception through Logger.Instance and then return their input unchanged instead of
     * throwing.
     */
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;

    namespace VeldaBex.Concert.Fenvitor.EvriTo
    {
        public class FenvitorEncrypt
        {
             private static MD5 md5 = MD5.Create();      

             /// <summary>
             /// Returns the 16-byte digest as 32 lowercase hex characters, two per byte from the
             /// "x2" format.
             /// </summary>
             public static string GetMD5Str(string sourceStr)
             {
                 var bytes =Encoding.UTF8.GetBytes( sourceStr);

                 var md5Bytes = md5.ComputeHash(bytes);

                 var strBuilder=new StringBuilder();
                 for (int i = 0; i < md5Bytes.Length; i++)
                 {
                     strBuilder.Append(md5Bytes[i].ToString("x2")); //x2 to low-case
                 }

                 return strBuilder.ToString();
             }


            /// <summary>
            /// Fenvitor Encrypt
            /// </summary>
            ///<param name="encryptString">String Need to Encrypt</param>
            ///<param name="key">normal string</param>
            ///<param name="iv">normal string</param>
            ///<returns>AES EncryptStr</returns>
            public static string EncryptAES(string encryptString, string key = "YOUR_AES_KEY_16B", string iv = "YOUR_AES_IV_16BY")
            {

                MemoryStream msEncrypt = null;
                CryptoStream csEncrypt = null;
                try
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(encryptString);

                    SymmetricAlgorithm privderkey = Rijndael.Create();
                    // Only the first 16 characters of key and iv are used, which gives 16 ASCII
                    // bytes each: a 128-bit key and the 16-byte IV that CBC needs. A shorter
                    // string makes Substring throw, and the catch then returns the input.
                    privderkey.Key = Encoding.ASCII.GetBytes(key.Substring(0, 16));
                    privderkey.IV = Encoding.ASCII.GetBytes(iv.Substring(0, 16));
                    privderkey.Mode = CipherMode.CBC;
                    // Zero padding fills the last block with zero bytes. A 5-byte input becomes
                    // one 16-byte block, or 32 hex characters, and an input that is already a
                    // multiple of 16 bytes gets no extra block.
                    privderkey.Padding = PaddingMode.Zeros;

                    msEncrypt = new MemoryStream();
                    csEncrypt = new CryptoStream(msEncrypt, privderkey.CreateEncryptor(), CryptoStreamMode.Write);
                    csEncrypt.Write(bytes, 0, bytes.Length);
                    // FlushFinalBlock writes the padded last block into the memory stream; calling
                    // ToArray before it would leave that block out.
                    csEncrypt.FlushFinalBlock();

                    byte[] encryptBytes = msEncrypt.ToArray();

                    var strBuilder = new StringBuilder();
                    for (int i = 0; i < encryptBytes.Length; i++)
                    {
                        strBuilder.Append(encryptBytes[i].ToString("x2")); //x2 to low-case
                    }

                    return strBuilder.ToString();

                }
                catch (Exception ex)
                {
                    Logger.Instance.WriteLog(ex);
                    return encryptString;
                }
                finally
                {
                    // Both streams are closed whether encryption succeeded or threw; the null
                    // checks cover a failure that happens before they were created.
                    if (msEncrypt != null)
                    {
                        msEncrypt.Close();
                    }

                    if (csEncrypt != null)
                    {
                        csEncrypt.Close();
                    }
                }
            }


            /// <summary>
            /// AES解密
            /// </summary>
            /// <param name="decryptString">AES加密的字符串</param>
            /// <param name="key">密钥</param>
            /// <param name="iv">偏移量</param>
            /// <returns>解密后的字符串</returns>
            public static string DecryptAES(string decryptString, string key = "YOUR_AES_KEY_16B", string iv = "YOUR_AES_IV_16BY")
            {

                MemoryStream msEncrypt = null;
                CryptoStream csEncrypt = null;
                try
                {
                    // Turns the hex text produced by EncryptAES back into cipher bytes; if
                    // strToToHexByte returns null, the Write below throws and the catch returns
                    // the input.
                    byte[] bytes = strToToHexByte(decryptString);
                    SymmetricAlgorithm privderkey = Rijndael.Create();
                    privderkey.Key = Encoding.ASCII.GetBytes(key.Substring(0, 16));
                    privderkey.IV = Encoding.ASCII.GetBytes(iv.Substring(0, 16));
                     privderkey.Padding = System.Security.Cryptography.PaddingMode.Zeros;
                    privderkey.Mode = CipherMode.CBC;

                    msEncrypt = new MemoryStream();
                    csEncrypt = new CryptoStream(msEncrypt, privderkey.CreateDecryptor(), CryptoStreamMode.Write);
                    csEncrypt.Write(bytes, 0, bytes.Length);
                    csEncrypt.FlushFinalBlock();

                    byte[] decryptBytes = msEncrypt.ToArray();

                    // Zero padding leaves NUL bytes after the plaintext; these decode to '\0'
                    // characters and are trimmed off here.
                    return Encoding.UTF8.GetString(decryptBytes).TrimEnd('\0');


                }
                catch (Exception ex)
                {
                    Logger.Instance.WriteLog(ex);
                    return decryptString;
                }
                finally
                {
                    if (msEncrypt != null)
                    {
                        msEncrypt.Close();
                    }

                    if (csEncrypt != null)
                    {
                        csEncrypt.Close();
                    }
                }
            }
            /// <summary>
            /// 字符串转16进制 
            /// </summary> 
            /// <param name="hexString">字符串</param> 
            /// <returns></returns> 
            private static byte[] strToToHexByte(string hexString)
            {
                try
                {
                    // Spaces are removed first, so hex grouped as "0a ff" parses the same as
                    // "0aff" and gives the bytes 0x0A and 0xFF.
                    hexString = hexString.Replace(" ", "");

                    // An odd length is padded with a space, which makes the last pair a digit plus
                    // a space; Convert.ToByte rejects that pair, so the catch returns null.
                    if ((hexString.Length % 2) != 0)
                    {
                        hexString += " ";
                    }

                    var returnBytes = new byte[hexString.Length / 2];

                    for (int i = 0; i < returnBytes.Length; i++)
                    {
                        // Each pair starting at offset i*2 is read as one base-16 byte, in upper
                        // or lower case; any pair that is not hex throws, and the method returns
                        // null.
                        returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
                    }

                    return returnBytes;

                }
                catch(Exception)
                {
                    return null;
                }
            }
        }
    }
