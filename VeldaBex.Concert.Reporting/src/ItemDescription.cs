/*
 * Pairs an item key and display text, held by the Itemize base, with a value format string, an
 * optional tooltip and a culture that derived types pass to String.Format.
 */
using System;
using VeldaBex.Concert.Common;

namespace VeldaBex.Concert.Reporting
{
    public class ItemDescription : Itemize<string>
    {
        public ItemDescription(string item, string text, string valueFormat)
            : base(item, text)
        {
            this.ValueFormat = valueFormat;
        }

        /// <summary>
        /// Chains to the three-argument constructor, so without this overload Tooltip stays null.
        /// </summary>
        public ItemDescription(string name, string title, string valueFormat, string tooltip)
            : this(name, title, valueFormat)
        {
            this.Tooltip = tooltip;
        }

        public String Tooltip { get; private set; }

        public String ValueFormat { get; private set; }

        /// <summary>
        /// It is the only property with a public setter, and while it is null String.Format uses
        /// the current culture.
        /// </summary>
        public System.Globalization.CultureInfo CultureInfo { get; set; }
    }
}
