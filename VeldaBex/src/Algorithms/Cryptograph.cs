using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace VeldaBex.Algorithms
{
    public class Cryptograph : IDisposable
    {
        private Rijndael cryptoAlgorithm;
        private string key;
        private string iv;
        private ICryptoTransform encryptor;
        private ICryptoTransform decryptor;
        private object syncObject = new object();

        private static Regex base64Re = new Regex(@"[A-Za-z0-9+/=]", RegexOptions.Compiled);

        /// <summary>Initializes a new instance of the <see cref="Cryptograph" /> with the specified key and IV.</summary>
        /// <param name="key">A string which will be made into a legal key.</param>
        /// <param name="iv">A string which will be made into a legal IV.</param>
        public Cryptograph(string key, string iv)
        {
            this.key = key;
            this.iv = iv;
            this.cryptoAlgorithm = Rijndael.Create();
            this.cryptoAlgorithm.Key = this.GenerateLegalKey();
            this.cryptoAlgorithm.IV = this.GenerateLegelIV();
        }

        #region cryptographic properties

        /// <summary>Creates or retrieves a symmetric Rijndael encryptor, returning it as an <see cref="ICryptoTransform" />.</summary>
        /// <value><see cref="ICryptoTransform" /></value>
        private ICryptoTransform Encryptor
        {
            get
            {
                if (this.encryptor == null)
                {
                    lock (this.syncObject)
                    {
                        if (this.encryptor == null)
                        {
                            this.encryptor = this.cryptoAlgorithm.CreateEncryptor();
                        }
                    }
                }

                return this.encryptor;
            }
        }

        /// <summary>Creates or retrieves a symmetric Rijndael decryptor, returning it as an <see cref="ICryptoTransform" />.</summary>
        /// <value><see cref="ICryptoTransform" /></value>
        private ICryptoTransform Decryptor
        {
            get
            {
                if (this.decryptor == null)
                {
                    lock (this.syncObject)
                    {
                        if (this.decryptor == null)
                        {
                            this.decryptor = this.cryptoAlgorithm.CreateDecryptor();
                        }
                    }
                }

                return this.decryptor;
            }
        }
        #endregion

        #region cryptographic methods

        /// <summary>Encrypts the string passed in, returning it as a Base64-encoded string.</summary>
        /// <param name="plainText">The string to encrypt.</param>
        /// <returns>Encrypted string as a Base64-encoded string</returns>
        public string Encrypt(string plainText)
        {
            if (String.IsNullOrEmpty(plainText))
                throw new ArgumentNullException("plainText");

            byte[] encrypted;
            
            // Create the streams used for encryption.
            lock (this.syncObject)
            using (MemoryStream memory = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memory, this.Encryptor, CryptoStreamMode.Write))
                {
                    using (StreamWriter streamWriter = new StreamWriter(cryptoStream))
                    {
                        // Write all data to the stream.
                        streamWriter.Write(plainText);
                    }
                }

                encrypted = memory.ToArray();
            }

            // Return the encrypted bytes from the memory stream.
            return Convert.ToBase64String(encrypted);
        }

        /// <summary>Decrypts the string passed, which is encrypted cipher text, returning the plain text as a string.  If string
        /// is not a valid Base64-encoded string, it will just return the string passed in as-is.</summary>
        /// <param name="cipherText">The string to decrypt.</param>
        /// <returns>Decrypted string</returns>
        public string Decrypt(string cipherText)
        {
            if (String.IsNullOrEmpty(cipherText))
                throw new ArgumentNullException("cipherText");

            //if it is not a valid Base64-encoded string, just ignore it, and return the string
            if (IsValidBase64String(cipherText))
            {
                //convert it from Base64 to binary
                try
                {
                    byte[] binaryCipherText = Convert.FromBase64String(cipherText);
                    string plainText = String.Empty;

                    //decrypt it
                    lock (this.syncObject)
                    using (MemoryStream memory = new MemoryStream(binaryCipherText))
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memory, this.Decryptor, CryptoStreamMode.Read))
                        {
                            using (StreamReader streamReader = new StreamReader(cryptoStream))
                            {
                                plainText = streamReader.ReadToEnd();
                            }
                        }
                    }

                    return plainText;
                }
                catch (Exception) { }
            }

            //if we are here, nothing worked, so just return the string
            return cipherText;
        }
        #endregion

        #region cryptographic support methods

        /// <summary>For cryptographic purposes, it manipulates the encryption key passed in so that it has an appropriate number of characters.</summary>
        /// <returns>byte array</returns>
        private byte[] GenerateLegalKey()
        {
            cryptoAlgorithm.GenerateKey();
            return Generate(this.key, this.cryptoAlgorithm.Key);
        }

        /// <summary>For cryptographic purposes, it manipulates the IV passed in so that it has an appropriate number of characters.</summary>
        /// <returns>byte array</returns>
        private byte[] GenerateLegelIV()
        {
            cryptoAlgorithm.GenerateIV();
            return Generate(iv, this.cryptoAlgorithm.IV);
        }

        /// <summary>For cryptographic purposes, it manipulates the encryption key or IV passed in so that it has the same number of characters as the bytes array passed.</summary>
        /// <param name="field">The string to make legal.</param>
        /// <param name="bytes">The bytes which the string passed should be like.</param>
        /// <returns>byte array</returns>
        private byte[] Generate(string field, byte[] bytes)
        {
            string work = field;
            byte[] legalBytes = bytes;
            int max = legalBytes.Length;

            if (work.Length > max)
                work = work.Substring(0, max);
            else if (work.Length < max)
                work = work.PadRight(max, '.');

            return Encoding.ASCII.GetBytes(work);
        }
        #endregion

        /// <summary>Disposes encryptor and decryptor, if they are not null.</summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.encryptor != null)
                {
                    this.encryptor.Dispose();
                    this.encryptor = null;
                }

                if (this.decryptor != null)
                {
                    this.decryptor.Dispose();
                    this.decryptor = null;
                }
            }
        }

        #region helper methods

        public static bool IsValidBase64String(string text)
        {
            int length = text.Length;

            if (length > 0 &&
                (
                    //must be a multiple of length 4, or...
                    //if last char is "=", it must be either a multiple of 2, or...
                    //must end with double "=", or...
                    length % 4 == 0 || (length % 2 == 0 && text.EndsWith("==")) || (text[length - 1] == '=')
                )
            )
            {
                return base64Re.IsMatch(text);
            }

            //if we are here, no
            return false;
        }
        #endregion

        #region disposable support

        /// <summary>Disposes this object.</summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
