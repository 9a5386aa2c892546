/*
 * Defines the ValueConverter base that every export helper uses, and the column-to-converter table
 * for keyword exports, which covers campaign, ad group and keyword columns. The static constructor
 * builds the table once, and it is only read afterwards.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ExternalData
{
    /// <summary>
    /// Takes one raw column value and returns what is exported in its place, which may be null.
    /// </summary>
    public abstract class ValueConverter
    {
        public abstract object Convert(object value);
    }

    public class KeywordExportingHelper
    {
        private static Dictionary<string, ValueConverter> converters;

        static KeywordExportingHelper()
        {
            // Uses the default comparer, so column names must match in case exactly.
            converters = new Dictionary<string, ValueConverter>();
            converters.Add(ExportObjectColumns.CampaignStatus, new SEMObjectEditingApp.ExternalData.Export.CampaignStatusValueConverter());
            converters.Add(ExportObjectColumns.CampaignBudget, new SEMObjectEditingApp.ExternalData.Export.CampaignBudgetValueConverter());
            converters.Add(ExportObjectColumns.CampaignPause, new SEMObjectEditingApp.ExternalData.Export.PauseValueConverter());
            converters.Add(ExportObjectColumns.CampaignShowProb, new SEMObjectEditingApp.ExternalData.Export.CampaignShowProbValueConverter());

            converters.Add(ExportObjectColumns.AdGroupPause, new SEMObjectEditingApp.ExternalData.Export.PauseValueConverter());
            converters.Add(ExportObjectColumns.AdGroupStatus, new SEMObjectEditingApp.ExternalData.Export.AdGroupStatusValueConverter());

            converters.Add(ExportObjectColumns.KeywordStatus, new SEMObjectEditingApp.ExternalData.Export.KeywordStatusValueConverter());
            // Keyword pause uses the same int-or-bool mapping as the campaign and ad group pause
            // columns.
            converters.Add(ExportObjectColumns.KeywordPause, new SEMObjectEditingApp.ExternalData.Export.PauseValueConverter());

            converters.Add(ExportObjectColumns.KeywordMatchType, new SEMObjectEditingApp.ExternalData.Export.KeywordMatchTypeValueConverter());

            // A null or DBNull bid becomes the localized inherited-price text.
            converters.Add(ExportObjectColumns.KeywordBid, new SEMObjectEditingApp.ExternalData.Export.KeywordBidValueConverter());
        }

        /// <summary>
        /// Returns null when the column has no converter.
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
