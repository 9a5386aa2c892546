/*
 * Checks text and URL values of SEM object properties: length limits measured in characters,
 * GB2312 bytes, UTF-8 bytes, or a mixed width where ASCII counts one and other characters two,
 * plus checks for forbidden characters, word counts, trailing text and URL shape. Most checks
 * return a bool. SimpleValidateTextField and CheckUrls instead return a one-element array holding
 * an error built by GenerateValidationError, or null when the value passes. The only shared
 * mutable state is the regex cache used by CheckContainBadChar, which is guarded by a lock.
 */
namespace VeldaBex.Concert.SEMObjects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;
    using VeldaBex.Concert.Common.Static;

    public static partial class SEMObjectValidationUtility
    {
        /// <summary>
        /// Compiled once and shared by every call; the part after the last dot must be 2 to 4
        /// letters or 1 to 3 digits.
        /// </summary>
        private static Regex emailRegex = new Regex(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$", RegexOptions.Compiled);

        private static Regex displayUrlRegex = new Regex(@"^https?\:\/\/([0-9a-zA-Z_-]+\.){1,}[0-9a-zA-Z_-]{1,}([a-zA-Z]{1,}){1}(\.?[a-zA-Z]{1,})?([\/]{1,}\S{0,}){0,}$", RegexOptions.Compiled);
        private static Regex urlRegex = new Regex(@"^https?\:\/\/([0-9a-zA-Z_-]+\.){1,}[0-9a-zA-Z_-]{1,}([a-zA-Z]{1,}){1}(\.?[a-zA-Z]{1,})?(.{0,}){0,}$", RegexOptions.Compiled);
        private static Regex ipRegex = new Regex(@"^https?\:\/\/(\d{1,3}\.){3}\d{1,3}([\?\/]{1,}.{0,}){0,}$", RegexOptions.Compiled);

        /// <summary>
        /// Keyed by the exact exclude string; it grows by one entry for each distinct string ever
        /// passed.
        /// </summary>
        private static Dictionary<string, Regex> excludeRegexCollection = new Dictionary<string, Regex>();

        /// <summary>
        /// A null address throws from IsMatch instead of returning false.
        /// </summary>
        public static bool ValidateEmailAddress(string email)
        {
            return emailRegex.IsMatch(email);
        }

        public static SEMObjectValidationError GenerateValidationError(SEMObjectBase semObject, string propertyName, SEMObjectErrorType errorType)
        {
            // semObject must be non-null because its SearchEngineID is passed along with the error
            // type to build the code.
            return new SEMObjectValidationError(semObject, propertyName, SEMObjectUtils.GenerateErrorCode(semObject.SearchEngineID, errorType));
        }

        #region basic valnidators

        /// <summary>
        /// Counts GB2312 bytes, so a Chinese character counts 2 and an ASCII character 1; "ab中" is
        /// 4 bytes.
        /// </summary>
        public static bool CheckTextFieldLengthContainsCN(string value, int minLength, int maxLength)
        {
            // Both bounds are inclusive: "ab中" is 4 bytes and passes with a minLength of 1 and a
            // maxLength of 4.
            var length = Encoding.GetEncoding("GB2312").GetByteCount(value);
            return length >= minLength && length <= maxLength;

        }

        /// <summary>
        /// UTF-16 bytes minus one per ASCII char: ASCII counts 1, other chars 2. "ab中" gives 6 - 2
        /// = 4.
        /// </summary>
        public static bool CheckTextFieldLengthContainsNonASCIIChar(string value, int maxLength)
        {
            int i = 0;

            foreach (var c in value)
            {
                // Only chars in the 0 to 127 range are counted; each one is later subtracted from
                // its 2 UTF-16 bytes, so each ends up counting 1.
                if (c >= '\u0000' && c <= '\u007F')
                    i++;
            }

            var length = Encoding.Unicode.GetByteCount(value) - i;

            if (length > maxLength)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes each excluded string before measuring, so those strings do not count toward the
        /// limit.
        /// </summary>
        public static bool CheckTextFieldLengthCNExcludeChar(string value, int maxLength, string[] excludedString)
        {
            // Removal happens before measuring: "{kw}abc" with "{kw}" excluded is measured as
            // "abc", giving 3.
            foreach (var str in excludedString)
            {
                if (value.Contains(str))
                    value = value.Replace(str, String.Empty);
            }
            return CheckTextFieldLengthContainsNonASCIIChar(value, maxLength);
        }

        public static bool CheckTextFieldLengthContainsCnEnCodingUTF8(string value, int maxLength)
        {
            // The byte count is already an integer, so rounding leaves it unchanged; this is just
            // the UTF-8 byte count.
            String stringlength = Math.Round((decimal)Encoding.UTF8.GetByteCount(value), 1, MidpointRounding.AwayFromZero).ToString();
            // The limit is inclusive: "中a" is 4 UTF-8 bytes and passes with a maxLength of 4.
            if (Int32.Parse(stringlength) > maxLength)
            {
                return false;
            }

            return true;
        }

        public static bool CheckTextFieldLength(string value, int maxLength)
        {
            // Length counts UTF-16 code units, so a character outside the BMP counts 2.
            if (value.Length > maxLength)
            {
                return false;
            }

            return true;
        }

        public static bool CheckTextFieldLengthExcludHTTP(string url, int maxLength)
        {
            // A null or empty URL counts as 0, so it passes any non-negative maxLength.
            int urlLength = 0;
            if (!string.IsNullOrEmpty(url))
            {
                urlLength = url.Length;
                url = url.ToLowerInvariant();
                if (url.IndexOf("http://") == 0)
                {
                    urlLength -= 7;
                }

                if (url.IndexOf("https://") == 0)
                {
                    urlLength -= 8;
                }
            }

            if (urlLength > maxLength)
            {
                return false;
            }

            return true;
        }

        public static string TrimProtocalScheme(string url)
        {
            if (url.IndexOf("http://") == 0)
            {
                return url.Substring(7);
            }

            if (url.IndexOf("https://") == 0)
            {
                return url.Substring(8);
            }
            return url;
        }

        /// <summary>
        /// excludeString is used as the body of a regex character class, so characters like ] \ ^ -
        /// keep their regex meaning. A null value passes.
        /// </summary>
        public static bool CheckContainBadChar(string value, string excludeString)
        {
            Regex vldRegex;
            // Compiled regexes are cached per exclude string and are never removed.
            lock (excludeRegexCollection)
            {
                // A null excludeString throws here, because it is used as the dictionary key.
                if (!excludeRegexCollection.TryGetValue(excludeString, out vldRegex))
                {
                    vldRegex = new Regex("[" + excludeString + "]", RegexOptions.Compiled);
                    excludeRegexCollection.Add(excludeString, vldRegex);
                }
            }

            // The lookup above runs even when value is null, so the exclude string is cached
            // either way.
            if (value != null)
            {
                if (vldRegex.IsMatch(value))
                {
                    return false;
                }
            }

            return true;
        }

        public static bool CheckTextFieldMaxWords(string value, int maxWords)
        {
            if (value != null)
            {
                // Words are split on spaces only; runs of spaces do not add words.
                String[] splitString = value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // "a  b c" splits into 3 words; tabs and newlines are not separators.
                if (splitString.GetLength(0) > maxWords)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool CheckTextEndOfInvalidChar(string propertyValue, string invalidChar)
        {
            if (propertyValue != null && propertyValue.EndsWith(invalidChar))
                return false;
            return true;
        }

        public static bool CheckDisplayUrl(string url)
        {
            string newUrl = url.ToLowerInvariant();
            if (newUrl.IndexOf("http://") != 0 && newUrl.IndexOf("https://") != 0)
            {
                newUrl = "http://" + newUrl;
            }

            if (!displayUrlRegex.IsMatch(newUrl))
            {
                return false;
            }

            return true;
        }

        public static bool CheckDestinationUrl(string url)
        {
            string newUrl = url.ToLowerInvariant();
            if (newUrl.IndexOf("http://") != 0 && newUrl.IndexOf("https://") != 0)
            {
                newUrl = "http://" + newUrl;
            }

            Uri uri;
            if (!Uri.TryCreate(newUrl, UriKind.Absolute, out uri))
            {
                return false;
            }

            return true;
        }

        #endregion

        public static SEMObjectValidationResult[] SimpleValidateTextField(SEMObjectComponent semComponent, string propertyName, object propertyValue, int minLength, int maxLength)
        {
            // The value is expected to be a string; both bounds are inclusive and are measured in
            // chars.
            string text = propertyValue as string;

            // A null or non-string value throws here.
            if (text.Length < minLength)
            {
                // Any too-short text, not only empty text, gets the empty-text error type,
                // whatever the property name.
                return new SEMObjectValidationError[] { GenerateValidationError(semComponent as SEMObjectBase, propertyName, SEMObjectErrorType.Ad_AdText_Empty) };
            }

            if (text.Length > maxLength)
            {
                return new SEMObjectValidationError[] { GenerateValidationError(semComponent as SEMObjectBase, propertyName, SEMObjectErrorType.Ad_AdText_ExceededMaxLength) };
            }

            // null means valid.
            return null;
        }

        public static SEMObjectValidationResult[] CheckUrls(SEMObjectComponent semComponent, string propertyName, object propertyValue)
        {
            string url = propertyValue as string;
            // A null or non-string value throws here.
            url = url.ToLowerInvariant();
            if (!url.StartsWith("http://") && !url.StartsWith("https://"))
            {
                url = "http://" + url;
            }
            if (!Uri.IsWellFormedUriString(url, UriKind.Absolute))
            {
                // Only the PC and mobile display URL properties produce an error; an invalid URL
                // under any other name returns null.
                if (propertyName.ToLower() == "pcshowurl")
                    return new SEMObjectValidationError[] { GenerateValidationError(semComponent as SEMObjectBase, propertyName, SEMObjectErrorType.Ad_PcDisplayUrl_Invalid) };
                else if (propertyName.ToLower() == "mobileshowurl")
                    return new SEMObjectValidationError[] { GenerateValidationError(semComponent as SEMObjectBase, propertyName, SEMObjectErrorType.Ad_MobileDisplayUrl_Invalid) };
            }
            // Null means the URL passed, or that it failed under a property name with no mapped
            // error.
            return null;
        }
    }
}
