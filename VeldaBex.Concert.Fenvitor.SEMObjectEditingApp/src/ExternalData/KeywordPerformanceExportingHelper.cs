/*
 * Maps keyword performance columns to numeric converters with the same settings as the ad
 * performance table, looked up by column name without regard to case.
 */
using System;
using System.Collections.Generic;

using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ExternalData
{
    public class KeywordPerformanceExportingHelper
    {
        private static Dictionary<string, ValueConverter> converters;

        static KeywordPerformanceExportingHelper()
        {
            // Keys are compared with the invariant culture and ignore case.
            converters = new Dictionary<string, ValueConverter>(StringComparer.InvariantCultureIgnoreCase);
            converters.Add(ExportObjectColumns.TotalCost, new SEMObjectEditingApp.ExternalData.Export.NumericValueConverter(SEMObjectEditingApp.ExternalData.Export.NumericValueConverter.NumericType.Normal, 2));
            converters.Add(ExportObjectColumns.CPC, new SEMObjectEditingApp.ExternalData.Export.NumericValueConverter(SEMObjectEditingApp.ExternalData.Export.NumericValueConverter.NumericType.Normal, 2));
            // Counts use precision 0: 12.5 becomes Truncate(12.5 + 0.5) = 13 and prints as 13,
            // while 12.4 prints as 12.
            converters.Add(ExportObjectColumns.Clicks, new SEMObjectEditingApp.ExternalData.Export.NumericValueConverter(SEMObjectEditingApp.ExternalData.Export.NumericValueConverter.NumericType.Normal, 0));
            converters.Add(ExportObjectColumns.Impressions, new SEMObjectEditingApp.ExternalData.Export.NumericValueConverter(SEMObjectEditingApp.ExternalData.Export.NumericValueConverter.NumericType.Normal, 0));
            // CTR with precision 2 is rounded at four places, because P2 multiplies by 100 when
            // printing.
            converters.Add(ExportObjectColumns.CTR, new SEMObjectEditingApp.ExternalData.Export.NumericValueConverter(SEMObjectEditingApp.ExternalData.Export.NumericValueConverter.NumericType.Percent, 2));
            
        }
        /// <summary>
        /// Returns null when no converter is registered; a null name throws ArgumentNullException.
        /// </summary>
        public static ValueConverter GetValueConverter(string fieldName)
        {
            ValueConverter valueConverter;
            if (converters.TryGetValue(fieldName, out valueConverter))
                return valueConverter;
            return null;
        }
    }
}
