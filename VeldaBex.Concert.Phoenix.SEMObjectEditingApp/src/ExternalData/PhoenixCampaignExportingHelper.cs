/*
 * Maps export column names to ValueConverter objects that turn raw field values into the values
 * written on export. Four helper classes each build a static table once, in their static
 * constructor. Their GetValueConverter returns the shared converter for a column, or null when
 * none is registered. The object helpers translate coded values such as statuses, pause flags,
 * match types and quality scores through lookup tables and localized strings, and substitute
 * localized text for missing budget or bid values. The performance helpers round and format
 * numbers. Converters return null for values they cannot map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.ExternalData.Export;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Phoenix.OnlineProvider;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.ExternalData
{
    public class KeywordExportingHelper
    {
        /// <summary>
        /// Uses the default comparer, so a field name must match the column constant's case
        /// exactly.
        /// </summary>
        private readonly static Dictionary<String, ValueConverter> converters;

        static KeywordExportingHelper()
        {
            converters = new Dictionary<String, ValueConverter>();
            converters.Add(ExportObjectColumns.CampaignStatus, new CampaignStatusValueConverter());
            converters.Add(ExportObjectColumns.CampaignBudget, new CampaignBudgetValueConverter());
            converters.Add(ExportObjectColumns.CampaignPause, new PauseValueConverter());
            converters.Add(ExportObjectColumns.CampaignShowProb, new CampaignShowProbValueConverter());

            converters.Add(ExportObjectColumns.AdGroupPause, new PauseValueConverter());

            converters.Add(ExportObjectColumns.KeywordStatus, new KeywordStatusValueConverter());
            converters.Add(ExportObjectColumns.KeywordPause, new PauseValueConverter());
            converters.Add(ExportObjectColumns.KeywordMatchType, new KeywordMatchTypeValueConverter());
            converters.Add(ExportObjectColumns.KeywordQuality, new KeywordQualityValueConverter());
            converters.Add(ExportObjectColumns.KeywordBid, new KeywordBidValueConverter());
        }

        public static ValueConverter GetValueConverter(String fieldName)
        {
            // The converter returned is a static instance, shared by every caller that asks for
            // the same column.
            return converters.TryGetValue(fieldName, out ValueConverter converter) ? converter : null;
        }
    }

    public class AdExportingHelper
    {
        private readonly static Dictionary<String, ValueConverter> converters;

        static AdExportingHelper()
        {
            converters = new Dictionary<String, ValueConverter>();
            converters.Add(ExportObjectColumns.CampaignStatus, new CampaignStatusValueConverter());
            converters.Add(ExportObjectColumns.CampaignBudget, new CampaignBudgetValueConverter());
            converters.Add(ExportObjectColumns.CampaignPause, new PauseValueConverter());
            converters.Add(ExportObjectColumns.CampaignShowProb, new CampaignShowProbValueConverter());

            converters.Add(ExportObjectColumns.AdGroupPause, new PauseValueConverter());

            converters.Add(ExportObjectColumns.AdPause, new PauseValueConverter());
        }

        public static ValueConverter GetValueConverter(String fieldName)
        {
            return converters.TryGetValue(fieldName, out ValueConverter converter) ? converter : null;
        }
    }

    public class KeywordPerformanceExportingHelper
    {
        private readonly static Dictionary<String, ValueConverter> converters;

        static KeywordPerformanceExportingHelper()
        {
            // These lookups ignore case under the invariant culture, so a field name that differs
            // from a column constant only in case still finds its converter.
            converters = new Dictionary<String, ValueConverter>(StringComparer.InvariantCultureIgnoreCase);
            // Cost and CPC keep two decimals and the two counts keep none. CTR is a percent with
            // two decimals shown after the P format scales it by 100.
            converters.Add(ExportObjectColumns.TotalCost, new NumericValueConverter(NumericValueConverter.NumericType.Normal, 2));
            converters.Add(ExportObjectColumns.CPC, new NumericValueConverter(NumericValueConverter.NumericType.Normal, 2));
            converters.Add(ExportObjectColumns.Clicks, new NumericValueConverter(NumericValueConverter.NumericType.Normal, 0));
            converters.Add(ExportObjectColumns.Impressions, new NumericValueConverter(NumericValueConverter.NumericType.Normal, 0));
            converters.Add(ExportObjectColumns.CTR, new NumericValueConverter(NumericValueConverter.NumericType.Percent, 2));
        }

        public static ValueConverter GetValueConverter(String fieldName)
        {
            return converters.TryGetValue(fieldName, out ValueConverter converter) ? converter : null;
        }
    }

    public class AdPerformanceExportingHelper
    {
        private readonly static Dictionary<String, ValueConverter> converters;

        static AdPerformanceExportingHelper()
        {
            converters = new Dictionary<String, ValueConverter>(StringComparer.InvariantCultureIgnoreCase);
            converters.Add(ExportObjectColumns.TotalCost, new NumericValueConverter(NumericValueConverter.NumericType.Normal, 2));
            converters.Add(ExportObjectColumns.CPC, new NumericValueConverter(NumericValueConverter.NumericType.Normal, 2));
            converters.Add(ExportObjectColumns.Clicks, new NumericValueConverter(NumericValueConverter.NumericType.Normal, 0));
            converters.Add(ExportObjectColumns.Impressions, new NumericValueConverter(NumericValueConverter.NumericType.Normal, 0));
            converters.Add(ExportObjectColumns.CTR, new NumericValueConverter(NumericValueConverter.NumericType.Percent, 2));
        }

        public static ValueConverter GetValueConverter(String fieldName)
        {
            return converters.TryGetValue(fieldName, out ValueConverter converter) ? converter : null;
        }
    }

    /// <summary>
    /// Base of every column converter. Convert receives the raw field value, which may be null or
    /// DBNull, and returns the value to export or null.
    /// </summary>
    public abstract class ValueConverter
    {
        public abstract Object Convert(Object value);
    }
}

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.ExternalData.Export
{
    public class CampaignStatusValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            // Only a boxed int is looked up. Any other type, including a boxed long, and any code
            // missing from CampaignStatusOptions give null.
            return value is int && PhoenixCampaignEditingUtils.CampaignStatusOptions.TryGetValue((Int32)value, out String strStatus) ? strStatus : null;
        }
    }

    public class CampaignBudgetValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            // Null and DBNull both become the localized "Unlimited" text. Any other value is
            // passed through as is, without formatting.
            if (value == null || value == DBNull.Value)
            {
                return VeldaBex.Concert.StringManagement.Phoenix.SR.GetString("Unlimited");
            }
            return value;
        }
    }

    public class PauseValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            if (value is int)
            {
                // An int is read as a flag: 0 looks up the false entry, and any other value, say
                // 5, looks up the true entry.
                if (PhoenixObjectEditingUtils.StatusOptions.TryGetValue((Int32)value != 0, out String strStatus))
                {
                    return strStatus;
                }
            }
            else if (value is bool && PhoenixObjectEditingUtils.StatusOptions.TryGetValue((Boolean)value, out String strStatus))
            {
                return strStatus;
            }
            // Any other type, or a flag with no entry in StatusOptions, gives null.
            return null;
        }
    }

    public class CampaignShowProbValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            return value is int && PhoenixCampaignEditingUtils.CampaignCreativeDisplayStyleOptions.TryGetValue((Int32)value, out String strStyle) ? strStyle : null;
        }
    }

    public class KeywordMatchTypeValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            // Same int-only lookup as the status converters: a non-int or an unlisted code gives
            // null.
            return value is int && PhoenixKeywordEditingUtils.MatchTypeOptions.TryGetValue((Int32)value, out String strType) ? strType : null;
        }
    }

    public class KeywordStatusValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            return value is int && PhoenixKeywordEditingUtils.KeywordStatusOptions.TryGetValue((Int32)value, out String strStatus) ? strStatus : null;
        }
    }

    public class KeywordQualityValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            // Each listed enum member maps to its own localized description. Any other int, and
            // any non-int value, yields null.
            if (value is int)
            {
                switch ((Int32)value)
                { 
                    case ((int)KeywordQualityScore.AngularMonitoringRange):
                        return VeldaBex.Concert.StringManagement.Phoenix.SR.GetString("QualityScoreDescription_Value11");
                    case ((int)KeywordQualityScore.AngularMonitoringScope):
                        return VeldaBex.Concert.StringManagement.Phoenix.SR.GetString("QualityScoreDescription_Value12");
                    case ((int)KeywordQualityScore.AngularMonitoringExpression):
                        return VeldaBex.Concert.StringManagement.Phoenix.SR.GetString("QualityScoreDescription_Value13");
                    case ((int)KeywordQualityScore.DynamicMonitoringRange):
                        return VeldaBex.Concert.StringManagement.Phoenix.SR.GetString("QualityScoreDescription_Value21");
                    case ((int)KeywordQualityScore.DynamicMonitoringScope):
                        return VeldaBex.Concert.StringManagement.Phoenix.SR.GetString("QualityScoreDescription_Value22");
                    case ((int)KeywordQualityScore.Unknown):
                        return VeldaBex.Concert.StringManagement.Phoenix.SR.GetString("QualityScoreDescription_Value3");
                    default:
                        break;
                }
            }
            return null;
        }
    }

    public class  NumericValueConverter : ValueConverter
    {
        public enum NumericType
        {
            /// <summary>
            /// Percent uses the standard P format, which multiplies by 100 and appends the
            /// culture's percent sign.
            /// </summary>
            Percent,
            Normal
        }

        public NumericValueConverter(NumericType type, Int32 precision)
        {
            // Rejects an int cast to NumericType that names no member, so the switch below always
            // takes one of its two real branches.
            if (!Enum.IsDefined(typeof(NumericType), type))
            {
                throw new InvalidEnumArgumentException("Type", (Int32)type, typeof(NumericType));
            }
            this.Type = type;
            // A negative precision is clamped to 0.
            this.Precision = Math.Max(0, precision);
            // Builds the format pattern: Percent at precision 2 gives P2, Normal at precision 2
            // gives 0.00, and Normal at precision 0 gives 0.
            switch (this.Type)
            {
                case NumericType.Percent:
                    this.FormatString = "P{0}";
                    this.FormatString = String.Format(this.FormatString, this.Precision);
                    break;
                case NumericType.Normal:
                    if (this.Precision > 0)
                    {
                        StringBuilder stringBuilder = new StringBuilder("0.");
                        for (Int32 i = 0; i < this.Precision; i++)
                        {
                            stringBuilder.Append("0");
                        }
                        this.FormatString = stringBuilder.ToString();
                    }
                    else
                    {
                        this.FormatString = "0";
                    }
                    break;
                default:
                    break;
            }
            // Wraps the pattern as a composite format item, such as {0:0.00}, for the
            // String.Format call in Convert.
            this.FormatString = "{0:" + this.FormatString + "}";
        }

        public NumericType Type { get; private set; }
        public Int32 Precision { get; private set; }
        public String FormatString { get; private set; }

        public override Object Convert(Object value)
        {
            Decimal result = 0;

            // Convert.ChangeType throws InvalidCastException for null and for DBNull, so both
            // become 0. Only that exception is caught, so a FormatException from a non-numeric
            // string reaches the caller.
            try
            {
                result = (Decimal)System.Convert.ChangeType(value, typeof(Decimal));
            }
            catch (InvalidCastException)
            {
                result = 0;
            }

            Int32 decimals = this.Precision;
            // P shows the value times 100, so two more decimals are kept before rounding. For
            // example, 0.12345 at precision 2 is rounded at four places to 0.1235 and shown as
            // 12.35%.
            if (this.Type == NumericType.Percent)
            {
                decimals += 2;
            }

            // The value is rounded half up by adding 0.5 and truncating. For example 1.234 at
            // precision 2 becomes 123.4 + 0.5 = 123.9, truncated to 123, giving 1.23. Truncation
            // goes toward zero, so negatives are rounded differently. Scaled values are truncated
            // as Decimal, so they are not limited to Int32 range.
            Decimal multiplier = (Decimal)Math.Pow(10, decimals);

            result *= multiplier;
            result += 0.5M;
            result = Decimal.Truncate(result);
            result /= multiplier;

            // String.Format uses the current culture here, so the decimal separator and percent
            // sign follow the machine's settings.
            return String.Format(this.FormatString, result);
        }
    }

    public class KeywordBidValueConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            // Null or DBNull becomes the text of the KeywordEditing_InheritPrice resource. Any
            // other value is passed through unchanged.
            if (value == null || value == DBNull.Value)
            {
                return VeldaBex.Concert.StringManagement.Phoenix.SR.GetString("KeywordEditing_InheritPrice");
            }
            return value;
        }
    }
}
