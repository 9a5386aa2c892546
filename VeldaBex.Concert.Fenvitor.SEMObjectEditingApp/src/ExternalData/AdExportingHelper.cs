/*
 * Maps ad export column names to the converter that turns a stored value into display text. The
 * static constructor fills the table once, and it is only read afterwards.
 */
using System.Collections.Generic;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ExternalData
{
    public class AdExportingHelper
    {
        private static Dictionary<string, ValueConverter> converters;

        static AdExportingHelper()
        {
            // Uses the default comparer, so lookups are case-sensitive, unlike in the performance
            // helpers. Add throws if two column constants are equal, which would make type
            // initialization fail.
            converters = new Dictionary<string, ValueConverter>();
            converters.Add(ExportObjectColumns.CampaignStatus, new SEMObjectEditingApp.ExternalData.Export.CampaignStatusValueConverter());
            converters.Add(ExportObjectColumns.CampaignBudget, new SEMObjectEditingApp.ExternalData.Export.CampaignBudgetValueConverter());
            // The campaign, ad group and ad pause columns each get their own PauseValueConverter
            // instance.
            converters.Add(ExportObjectColumns.CampaignPause, new SEMObjectEditingApp.ExternalData.Export.PauseValueConverter());
            converters.Add(ExportObjectColumns.CampaignShowProb, new SEMObjectEditingApp.ExternalData.Export.CampaignShowProbValueConverter());

            converters.Add(ExportObjectColumns.AdGroupPause, new SEMObjectEditingApp.ExternalData.Export.PauseValueConverter());
            converters.Add(ExportObjectColumns.AdGroupStatus, new SEMObjectEditingApp.ExternalData.Export.AdGroupStatusValueConverter());

            converters.Add(ExportObjectColumns.AdPause, new SEMObjectEditingApp.ExternalData.Export.PauseValueConverter());
            converters.Add(ExportObjectColumns.AdStatus, new SEMObjectEditingApp.ExternalData.Export.AdStatusValueConverter());
        }

        /// <summary>
        /// Returns null for a column with no converter. A null fieldName makes TryGetValue throw
        /// ArgumentNullException.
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
