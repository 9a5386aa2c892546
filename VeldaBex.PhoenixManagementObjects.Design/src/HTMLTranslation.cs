using System;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public static class HTMLTranslation
    {
        // Translate string From Character e.g. HTML "sports < limited" To Named Entity e.g. HTML "sports &lt; limited"
        public const string CharacterLT = "<";
        public const string CharacterGT = ">";
        public const string NamedEntityLT = "&lt;";
        public const string NamedEntityGT = "&gt;";

        /// <summary>
        /// Returns an empty string for both null and empty input, so callers never get null back.
        /// Only angle brackets are replaced; an ampersand already in the text is left as it is, so
        /// "a &amp;lt; b" stays unchanged.
        /// </summary>
        public static string TranslationNamedEntity(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            return value.Replace(CharacterLT, NamedEntityLT).Replace(CharacterGT, NamedEntityGT);
        }
    }
}
