/*
 * Converts strings to and from Base64 over their UTF-16 little-endian bytes, and returns the input
 * unchanged when a conversion fails.
 */
namespace VeldaBex.SEMObjectManagement
{
    using System;
    using System.Text;

    /// <summary>
    /// Utility function for security.
    /// </summary>
    public static class SecurityUtils
    {
        /// <summary>
        /// Encode according to Base64.
        /// </summary>
        public static string EncodeBase64(string code)
        {
            string ret = string.Empty;
            try
            {
                // Encoding.Unicode gives two bytes per character, so "A" becomes 41 00 and encodes
                // as "QQA=".
                var bytes = Encoding.Unicode.GetBytes(code);
                ret = Convert.ToBase64String(bytes);
            }
            catch
            {
                ret = code;
            }

            return ret;
        }

        /// <summary>
        /// Decode.
        /// </summary>
        public static string DecodeBase64(string code)
        {
            if (code == null)
            {
                return null;
            }

            string ret = string.Empty;
            try
            {
                var bytes = Convert.FromBase64String(code);
                ret = Encoding.Unicode.GetString(bytes);
            }
            catch
            {
                // Invalid Base64 input comes back as it is, so the result alone cannot tell
                // decoded text from undecodable input.
                ret = code; 
            }

            return ret;
        }
    }
}
