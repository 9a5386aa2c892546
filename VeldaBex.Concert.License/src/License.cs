/*
 * Holds one license record, keeps it as ServiceStack TypeSerializer text and checks its RSA
 * signature. LoadFromString pulls ExpirationDate out of the raw text by hand, then deserializes
 * the whole record and puts the hand-parsed date back over the deserialized one. IsValid signs
 * nothing itself: it hashes the text ToString builds and checks it against the Base64 Singnature
 * with the embedded public key. Because ToString is the signed payload, any change to its fields,
 * order, labels or separators makes stored licenses fail verification.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

using ServiceStack.Text;


namespace VeldaBex.Concert.License
{
    public sealed class License
    {
        /// <summary>
        /// Now.Date is midnight of today, so on the expiration day itself it is not later than
        /// ExpirationDate and the license still counts as current; from the next day on it is
        /// expired.
        /// </summary>
        public bool IsExpired { get { return DateTime.Now.Date > ExpirationDate; } }

        public string LicenseKey { get; set; }
        public string LicenseType { get; set; }
        public int LicenseVersion { get; set; }
        public DateTime ExpirationDate { get; set; }
        public string SerialNumber { get; set; }

        /// <summary>
        /// Base64 signature checked by IsValid; it is not part of ToString, so it is not covered by
        /// what it signs.
        /// </summary>
        public string Singnature { get; set; }
        public RegisterInfo RegisterInfo { get; set; }

        public static License Load(string path)
        {
            if (File.Exists(path))
            {
                string content = File.ReadAllText(path, Encoding.UTF8);
                return LoadFromString(content);
            }
            return null;
        }

        public static License LoadFromString(string content)
        {
            try
            {
                // The raw text is searched for the first occurrence of the key name, so an earlier
                // field whose value contains that word would be matched instead.
                int startIndex = content.IndexOf("ExpirationDate");
                DateTime validTillDate = DateTime.MinValue;

                if (startIndex != -1)
                {
                    // Skips the key name plus one separator character, so the value starts right
                    // after it.
                    startIndex += "ExpirationDate".Length + 1;

                    // If no comma follows, IndexOf gives -1 and Substring throws; the catch below
                    // then turns that into a null result.
                    int endIndex = content.IndexOf(",", startIndex);
                    string dateStr = content.Substring(startIndex, endIndex - startIndex);

                    // DateTime.Parse uses the current culture, so the same text can parse
                    // differently on machines with other regional settings.
                    validTillDate = DateTime.Parse(dateStr);
                    // A value on a whole-millisecond boundary, such as a bare midnight, gets one
                    // 100-ns tick added; values that already carry sub-millisecond ticks are left
                    // as parsed.
                    if (validTillDate.Ticks % 10000 == 0)
                    {
                        validTillDate = validTillDate.AddTicks(1);
                    }
                }

                License result = TypeSerializer.DeserializeFromString<License>(content);
                // MinValue means the key was not found, so the deserialized ExpirationDate is kept
                // as it is.
                if (validTillDate != DateTime.MinValue)
                {
                    result.ExpirationDate = validTillDate;
                }

                return result;
            }
            catch (Exception)
            {
            }
            // Reached after any exception, including a null content string, so callers get null
            // for both unreadable and malformed input.
            return null;
        }

        public void Save(string path)
        {
            // FileMode.Create truncates an existing file, and the text written includes the
            // adjusted ExpirationDate.
            using (FileStream fs = File.Open(path, FileMode.Create))
            {
                string content = TypeSerializer.SerializeToString(this);
                byte[] data = Encoding.UTF8.GetBytes(content);

                fs.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Builds the exact text that IsValid verifies. The date goes through ToUniversalTime
        /// before it is cut to a day, so in a zone ahead of UTC a local-midnight value prints as
        /// the previous day.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("LicenseKey: ").Append(LicenseKey).Append("; ")
                .Append("LicenseType: ").Append(LicenseType).Append("; ")
                .Append("LicenseVersion: ").Append(LicenseVersion).Append("; ")
                .Append("ExpirationDate: ").Append(ExpirationDate.ToUniversalTime().ToString("yyyy-MM-dd")).Append("; ");
            // When SerialNumber is null or empty its whole label is left out rather than written
            // with an empty value.
            if (!string.IsNullOrEmpty(SerialNumber))
            {
                builder.Append("SerialNumber: ").Append(SerialNumber).Append("; ");
            }
            if (RegisterInfo != null)
            {
                // RegisterInfo text ends without a separator, so the payload then has no trailing
                // "; ".
                builder.Append(RegisterInfo.ToString());
            }
            return builder.ToString();
        }
    }

    public static class LicenseExtension
    {
        /// <summary>
        /// RSA public key in the XML form that FromXmlString reads; it is only used here to verify
        /// signatures.
        /// </summary>
        private const string xmlStr = "<RSAKeyValue><Modulus>1u9Gyx6bccDd4uQ6yB1x0a07RtLIfIupwuGxHFksXypCNC9aLE0oyxBwTPwKmP8X/E/9NUmUFmq3v9Jext+wcedGSshArlW1gupc1M5NBGE/A+WwG1WVq2M00O0N7s6/pf4wSb7q62ia8XDNKET9inZgwedSXeOYCzITJ/rI+zU=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public static bool IsValid(this License license)
        {
            using (System.Security.Cryptography.RSACryptoServiceProvider rsaProvider = new System.Security.Cryptography.RSACryptoServiceProvider())
            {
                rsaProvider.FromXmlString(xmlStr);

                // FromBase64String throws on a null or malformed signature, and nothing here
                // catches it.
                byte[] signatrue = Convert.FromBase64String(license.Singnature);
                // The hash is MD5 despite the variable name, so the signer must have hashed with
                // MD5 too.
                System.Security.Cryptography.HashAlgorithm sha1Provider = new System.Security.Cryptography.MD5CryptoServiceProvider();
                return rsaProvider.VerifyData(Encoding.UTF8.GetBytes(license.ToString()), sha1Provider, signatrue);
            }
        }

        /// <summary>
        /// Same check as above, but against a signature the caller passes in, not the stored
        /// Singnature.
        /// </summary>
        public static bool IsValid(this License license, string singnature)
        {
            using (System.Security.Cryptography.RSACryptoServiceProvider rsaProvider = new System.Security.Cryptography.RSACryptoServiceProvider())
            {
                rsaProvider.FromXmlString(xmlStr);

                byte[] signatrue = Convert.FromBase64String(singnature);
                System.Security.Cryptography.HashAlgorithm sha1Provider = new System.Security.Cryptography.MD5CryptoServiceProvider();
                return rsaProvider.VerifyData(Encoding.UTF8.GetBytes(license.ToString()), sha1Provider, signatrue);
            }
        }
    }
}
