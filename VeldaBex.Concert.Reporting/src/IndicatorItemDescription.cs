/*
 * Extends the formatted item description with a flag, fixed at construction, marking whether
 * account currency is shown.
 */
using System;
using VeldaBex.Concert.Common;

namespace VeldaBex.Concert.Reporting
{
    public class IndicatorItemDescription : ItemDescription
    {
        /// <summary>
        /// The three-argument form leaves the flag false.
        /// </summary>
        public IndicatorItemDescription(string item, string text, string valueFormat)
            : this(item, text, valueFormat, false)
        {
        }

        public IndicatorItemDescription(string name, string title, string valueFormat, bool showAccountCurrency)
            : base(name, title, valueFormat)
        {
            this.ShowAccountCurrency = showAccountCurrency;
        }

        public Boolean ShowAccountCurrency { get; private set; }
    }
}
