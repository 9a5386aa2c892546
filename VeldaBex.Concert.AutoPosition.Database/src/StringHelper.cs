using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.AutoPosition.Database
{
    /// <summary>
    /// A word list that keyword names are checked against. The medical list ships empty.
    /// </summary>
    public sealed class StringHelper
    {
        public static readonly StringHelper MedicalInstance = new StringHelper(new string[0]);

        private readonly List<string> _words;

        public StringHelper(IEnumerable<string> words)
        {
            _words = new List<string>(words);
        }

        /// <summary>True when the text contains one of the words.</summary>
        public bool IsContains(string text)
        {
            return !string.IsNullOrEmpty(text) && _words.Any(text.Contains);
        }
    }
}
