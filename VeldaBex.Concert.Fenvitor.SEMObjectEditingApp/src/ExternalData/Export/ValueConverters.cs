/*
 * Turns raw column values into export text. Most converters cast the value to the matching status
 * or option enum, look it up in a text table from an editing-utils class, and return null when the
 * value isn't of the expected boxed type or has no entry. Two converters replace null or DBNull
 * with localized text and pass every other value through. NumericValueConverter instead rounds a
 * number to a fixed precision and formats it.
 */
using System;
using System.ComponentModel;
using System.Text;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils;
using VeldaBex.Concert.StringManagement.Fenvitor;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ExternalData.Export
{
    public class CampaignStatusValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            string text;
            // Only a boxed int matches here; a long or short holding the same number falls through
            // to null.
            if (value is int && FenvitorCampaignEditingUtils.CampaignStatusOptions.TryGetValue((FenvitorCampaignStatus)(int)value, out text))
                return text;
            return null;
        }
    }

    public class CampaignBudgetValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            // A missing budget is shown as the localized Unlimited text. Any other value,
            // including zero, is returned unchanged.
            if (value == null || value is DBNull)
                return SR.GetString("Unlimited");
            return value;
        }
    }

    public class PauseValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            // An int is read as a flag: 0 looks up the false entry and any other number the true
            // entry, so 2 and -1 both map like 1.
            if (value is int)
            {
                string text = string.Empty;
                FenvitorObjectEditingUtils.StatusOptions.TryGetValue((int)value != 0, out text);
                return text;
            }

            string boolText;
            // A bool is looked up directly, and any other type gives null.
            if (value is bool && FenvitorObjectEditingUtils.StatusOptions.TryGetValue((bool)value, out boolText))
                return boolText;
            return null;
        }
    }

    public class CampaignShowProbValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            string text;
            // This table is keyed by plain int, so no enum cast is made.
            if (value is int && FenvitorCampaignEditingUtils.CampaignCreativeDisplayStyleOptions.TryGetValue((int)value, out text))
                return text;
            return null;
        }
    }

    public class AdGroupStatusValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            string text;
            if (value is int && FenvitorAdGroupEditingUtils.AdGroupStatusOptions.TryGetValue((FenvitorAdGroupStatus)(int)value, out text))
                return text;
            return null;
        }
    }

    public class KeywordBidValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            // A missing bid is shown as the localized inherited-price text.
            if (value == null || value is DBNull)
                return SR.GetString("KeywordEditing_InheritPrice");
            return value;
        }
    }

    public class AdStatusValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            string text;
            if (value is int && FenvitorAdEditingUtils.AdStatusOptions.TryGetValue((FenvitorAdStatus)(int)value, out text))
                return text;
            return null;
        }
    }

    public class SublinkAdStatusValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            string longText;
            // Accepts a boxed long as well as an int; the long is narrowed to int before the enum
            // cast.
            if (value is long && FenvitorAdEditingUtils.SublinkAdStatusOptions.TryGetValue((FenvitorSublinkAdStatus)(int)(long)value, out longText))
                return longText;

            string intText;
            if (value is int && FenvitorAdEditingUtils.SublinkAdStatusOptions.TryGetValue((FenvitorSublinkAdStatus)(int)value, out intText))
                return intText;
            return null;
        }
    }

    public class KeywordStatusValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            string text;
            if (value is int && FenvitorKeywordEditingUtils.KeywordStatusOptions.TryGetValue((FenvitorKeywordStatus)(int)value, out text))
                return text;
            return null;
        }
    }

    public class KeywordMatchTypeValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            string text;
            if (value is int && FenvitorKeywordEditingUtils.MatchTypeOptions.TryGetValue((FenvitorKeywordMatchType)(int)value, out text))
                return text;
            return null;
        }
    }

    public class KeywordQualityValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            return null;
        }
    }

    public class NumericValueConverter : ValueConverter
    {
        public enum NumericType
        {
            Percent = 0,
            Normal = 1
        }

        public NumericValueConverter(NumericType type, int precision)
        {
            // Throws InvalidEnumArgumentException for a NumericType value that no named member
            // has, such as (NumericType)5.
            if (!Enum.IsDefined(typeof(NumericType), type))
                throw new InvalidEnumArgumentException("Type", (int)type, typeof(NumericType));

            Type = type;
            // A negative precision is treated as 0.
            Precision = Math.Max(0, precision);

            switch (Type)
            {
                case NumericType.Percent:
                    // Percent uses the standard P format, so precision 2 gives P2, which
                    // multiplies the value by 100 when printing.
                    FormatString = "P" + Precision;
                    break;
                case NumericType.Normal:
                    if (Precision > 0)
                    {
                        // Normal builds a custom pattern with one zero per decimal place:
                        // precision 3 gives 0.000, and precision 0 gives 0.
                        StringBuilder builder = new StringBuilder("0.");
                        builder.Append('0', Precision);
                        FormatString = builder.ToString();
                    }
                    else
                    {
                        FormatString = "0";
                    }
                    break;
            }

            // Wraps the pattern as a composite item, for example {0:0.00}, for string.Format.
            FormatString = "{0:" + FormatString + "}";
        }

        public NumericType Type { get; private set; }

        public int Precision { get; private set; }

        public string FormatString { get; private set; }

        public override object Convert(object value)
        {
            decimal number;
            try
            {
                // Null and DBNull can't become a decimal and throw InvalidCastException, so they
                // count as 0. A non-numeric string throws FormatException and a value too large
                // for decimal throws OverflowException, and neither is caught.
                number = (decimal)System.Convert.ChangeType(value, typeof(decimal));
            }
            catch (InvalidCastException)
            {
                number = 0m;
            }

            int digits = Precision;
            // P multiplies by 100, so rounding keeps two more places: with P2, 0.123456 is rounded
            // at four places to 0.1235.
            if (Type == NumericType.Percent)
                digits += 2;

            // Math.Pow gives a double that is converted to decimal. A digits count above 28 makes
            // that conversion overflow.
            decimal factor = (decimal)Math.Pow(10, digits);
            // Adds 0.5 then truncates: with 2 digits, 1.235 becomes Truncate(123.5+0.5) = 124, then
            // 1.24. Truncation rounds negatives toward zero.
            number = decimal.Truncate(number * factor + 0.5m) / factor;

            // string.Format uses the current culture, so the decimal separator and percent sign
            // follow it.
            return string.Format(FormatString, number);
        }
    }
}
