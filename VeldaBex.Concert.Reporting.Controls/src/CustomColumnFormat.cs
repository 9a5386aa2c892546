using System;
using System.Globalization;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// Formats grid values with the given culture, so currency formats show the account's
    /// currency.
    /// </summary>
    public class CustomColumnFormat : IFormatProvider, ICustomFormatter
    {
        private readonly CultureInfo cultureInfo;

        public CustomColumnFormat(CultureInfo cultureInfo)
        {
            this.cultureInfo = cultureInfo ?? CultureInfo.CurrentCulture;
        }

        public object GetFormat(Type formatType)
        {
            return formatType == typeof(ICustomFormatter) ? this : cultureInfo.GetFormat(formatType);
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            IFormattable formattable = arg as IFormattable;
            if (formattable != null)
            {
                return formattable.ToString(format, cultureInfo);
            }

            return arg == null ? string.Empty : arg.ToString();
        }
    }
}
