/*
 * Maps sublink ad export columns to display-text converters. The static constructor builds the
 * table once, and lookups are case-sensitive.
 */
using System.Collections.Generic;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ExternalData
{
    public class SublinkAdExportingHelper
    {
        private static Dictionary<string, ValueConverter> converters;

        static SublinkAdExportingHelper()
        {
            converters = new Dictionary<string, ValueConverter>();
            converters.Add(ExportObjectColumns.CampaignStatus, new SEMObjectEditingApp.ExternalData.Export.CampaignStatusValueConverter());
            // Campaign pause and sublink pause share the int-or-bool pause mapping.
            converters.Add(ExportObjectColumns.CampaignPause, new SEMObjectEditingApp.ExternalData.Export.PauseValueConverter());

            converters.Add(ExportObjectColumns.AdGroupStatus, new SEMObjectEditingApp.ExternalData.Export.AdGroupStatusValueConverter());

            converters.Add(ExportObjectColumns.SublinkPause, new SEMObjectEditingApp.ExternalData.Export.PauseValueConverter());
            // The sublink status converter accepts a boxed long as well as an int before it looks
            // up the status text.
            converters.Add(ExportObjectColumns.SublinkStatus, new SEMObjectEditingApp.ExternalData.Export.SublinkAdStatusValueConverter());
        }

        /// <summary>
        /// Returns null for a column with no converter.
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
