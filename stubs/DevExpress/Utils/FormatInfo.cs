// Stand-in for DevExpress.Utils.FormatInfo (commercial, not available): a format string and kind that turn values into display text.
using System;

namespace DevExpress.Utils
{
    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public IFormatProvider Format { get; set; }
        public string GetDisplayText(object val)
        {
            if (val == null || val is DBNull) return string.Empty;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return val.ToString();
            string pattern = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            return string.Format(Format, pattern, val);
        }
    }
}
