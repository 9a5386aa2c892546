using VeldaBex.Concert.SEMObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Represents a sem object collection in which text will be replaced.
    /// </summary>
    public class ReplaceTextHost
    {
        public ReplaceTextHost(IEnumerable<SEMObjectBase> dataSource, IReplaceTextConfig config)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }

            // A null source becomes an empty collection, so matching and replacing simply do
            // nothing instead of throwing.
            DataSource = dataSource ?? new SEMObjectBase[0];
            Config = config;
            // The pattern is built once, from the config values at construction time.
            Regex = CreateRegex();
        }

        public IEnumerable<SEMObjectBase> DataSource
        {
            get;
            private set;
        }

        public IReplaceTextConfig Config
        { 
            get; 
            private set; 
        }

        public Regex Regex
        {
            get;
            private set;
        }

        public IEnumerable<SEMObjectBase> GetMatchedObjects()
        {
            return DataSource
                .Where(p => IsObjectMatched(p));
        }

        private bool IsObjectMatched(SEMObjectBase obj)
        {
            // Null or non-string values are matched as empty text rather than skipped. A text
            // match is not enough: the property must also be editable, unless creating new items
            // is allowed.
            return Config.PropertyNames.Any(name => Regex.IsMatch(obj.GetPropertyValue(name) as string ?? string.Empty)
                && (PhoenixObjectEditingUtils.IsPropertyEditable(obj, name) || Config.CreateNew));
        }

        private Regex CreateRegex()
        {
            // Escaping makes the original text literal, so "a.b" matches only a real dot.
            var pattern = Regex.Escape(Config.OriginalText);
            var options = Config.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase;
            if (Config.MatchWholeWord)
            {
                // Word boundaries on both sides mean "cat" matches in "a cat" but not in "concat".
                pattern = string.Format(@"\b{0}\b", pattern.TrimStart());
            }

            return new Regex(pattern, options);
        }

        /// <summary>
        /// Replaces the matched text in the chosen properties of the given object.
        /// </summary>
        public void ReplaceText(SEMObjectBase obj)
        {
            if (obj != null)
            {
                foreach (var name in Config.PropertyNames)
                {
                    var value = obj.GetPropertyValue(name) as string;
                    // Null or non-string values are left untouched here.
                    if (value != null)
                    {
                        obj.SetPropertyValue(name, Regex.Replace(value, Config.ReplaceText));
                    }
                }
            }
        }
    }
}
