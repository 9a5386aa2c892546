/*
 * Maps ad performance columns to numeric converters that round and format values, and looks them
 * up by column name without regard to case.
 */
using System;
using System.Collections.Generic;

using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ExternalData
{
    public class AdPerformanceExportingHelper
    {
        private static Dictionary<string, ValueConverter> converters;

        static AdPerformanceExportingHelper()
        {
            // Keys are compared with the invariant culture and ignore case, so ctr in lower case
            // still finds the CTR converter.
            converters = new Dictionary<string, ValueConverter>(StringComparer.InvariantCultureIgnoreCase);
            // Money columns keep two decimals: 12.345 is scaled to 1234.5, plus 0.5 gives 1235,
            // which is truncated and divided back to 12.35 and printed with the 0.00 pattern.
            converters.Add(ExportObjectColumns.TotalCost, new SEMObjectEditingApp.ExternalData.Export.NumericValueConverter(SEMObjectEditingApp.ExternalData.Export.NumericValueConverter.NumericType.Normal, 2));
            converters.Add(ExportObjectColumns.CPC, new SEMObjectEditingApp.ExternalData.Export.NumericValueConverter(SEMObjectEditingApp.ExternalData.Export.NumericValueConverter.NumericType.Normal, 2));
            converters.Add(ExportObjectColumns.Clicks, new SEMObjectEditingApp.ExternalData.Export.NumericValueConverter(SEMObjectEditingApp.ExternalData.Export.NumericValueConverter.NumericType.Normal, 0));
            converters.Add(ExportObjectColumns.Impressions, new SEMObjectEditingApp.ExternalData.Export.NumericValueConverter(SEMObjectEditingApp.ExternalData.Export.NumericValueConverter.NumericType.Normal, 0));
            // CTR is a ratio shown as a percentage: 0.12345 is rounded at four places to 0.1235,
            // and P2 prints it as 12.35 with the culture's percent sign.
            converters.Add(ExportObjectColumns.CTR, new SEMObjectEditingApp.ExternalData.Export.NumericValueConverter(SEMObjectEditingApp.ExternalData.Export.NumericValueConverter.NumericType.Percent, 2));
        }

        public static ValueConverter GetValueConverter(string fieldName)
        {
            ValueConverter valueConverter;
            if (converters.TryGetValue(fieldName, out valueConverter))
                return valueConverter;
            return null;
        }
    }
}
