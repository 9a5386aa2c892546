/*
 * Supplies the fixed sort choices for object grids and a per-advertiser cache of tracking
 * conversion definitions. The sort lists are rebuilt on every call. Conversion definitions are
 * loaded for the current advertiser from ConversionManageProvider and kept in a static dictionary
 * once a non-empty set is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Conversions.Providers;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Security;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp
{
    public static class InitializerUtils
    {
        /// <summary>
        /// Pairs each property name with an English caption. A new array is returned on every get,
        /// so callers can change it without affecting others.
        /// </summary>
        public static Itemize<string>[] BasicOrderByItems
        {

            get
            {
                return new[] 
                {
                    new Itemize<string>("Name", "Name"),
                    new Itemize<string>("LocalState", "Validation Status"),
                    new Itemize<string>("LocalStatus", "Editing Status")
                };
            }
        }
        /// <summary>
        /// The member names carry an Extension suffix. Name carries 1 and both status entries carry
        /// -1.
        /// </summary>
        public static Itemize<KeyValuePair<string, int>>[] GetBasicOrderMemberItems()
        {
            return new[] 
            {
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>("Name", 1), "Name"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>("LocalStateExtension", -1), "Validation Status"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>("LocalStatusExtension", -1), "Editing Status")
            };
        }
        /// <summary>
        /// Has eight entries, including CostPerConversion.
        /// </summary>
        public static Itemize<string>[] PerformanceOrderbyItems
        {

            get
            {
                return new[] 
                {
                    new Itemize<string>("Impressions", "Impressions"),
                    new Itemize<string>("Clicks", "Clicks"),
                    new Itemize<string>("Conversions", "Conversions"),
                    new Itemize<string>("TotalCost", "Cost"),
                    new Itemize<string>("CPC", "Avg.CPC"),
                    new Itemize<string>("CostPerConversion", "CPA"),
                    new Itemize<string>("CTR", "CTR"),
                    new Itemize<string>("ConversionRate", "Conv.Rate")
                };
            }
        }
        /// <summary>
        /// Has seven entries and no CostPerConversion, so from index 5 onward the positions differ
        /// from PerformanceOrderbyItems. Every entry carries -1.
        /// </summary>
        public static Itemize<KeyValuePair<string, int>>[] GetPerformanceOrderMemberItems()
        {
            return new[] 
            {
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("Impressions"), -1), "Impressions"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("Clicks"), -1), "Clicks"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("Conversions"), -1), "Conversions"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("TotalCost"), -1), "Cost"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("CPC"), -1), "Avg.CPC"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("CTR"), -1), "CTR"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("ConversionRate"), -1), "Conv.Rate")
            };
        }

        /// <summary>
        /// Prefixes a field name with "PerformanceObject.", so "CTR" becomes
        /// "PerformanceObject.CTR".
        /// </summary>
        private static string GetPerformanceFieldFullName(string performanceFiledName)
        {
            return string.Format("{0}.{1}", "PerformanceObject", performanceFiledName);
        }

        /// <summary>
        /// Returns the cached definitions for the current advertiser, or loads and caches them.
        /// Returns null when the provider gives null or an empty sequence.
        /// </summary>
        public static TrackingConversionStepObject[] GetTrackingConversionDefinitions()
        {
            TrackingConversionStepObject[] trackingConversionStepObjs = null;
            var accountId = SecurityService.Default.CurrentAdvertiser.Id;
            // TryGetValue leaves trackingConversionStepObjs null when the advertiser has no entry.
            DicTrackingConversionStepCache.TryGetValue(accountId, out trackingConversionStepObjs);
            if (trackingConversionStepObjs != null && trackingConversionStepObjs.Any())
            {
                return trackingConversionStepObjs;
            }
            var localConversions = ConversionManageProvider.Instance.GetLocalConversions(accountId);
            // Only non-empty results are cached, so an advertiser with no conversions is queried
            // again on every call. Add cannot meet an existing key here, because any key already
            // present holds a non-empty array and returned above.
            if (localConversions != null && localConversions.Any())
            {
                trackingConversionStepObjs = localConversions.ToArray();
                DicTrackingConversionStepCache.Add(accountId, trackingConversionStepObjs);
            }
            return trackingConversionStepObjs;
        }
        /// <summary>
        /// Keyed by advertiser Id and static. Entries are never removed, so the cache lives as long
        /// as the type.
        /// </summary>
        private static Dictionary<Int64, TrackingConversionStepObject[]> DicTrackingConversionStepCache = new Dictionary<long, TrackingConversionStepObject[]>();
    }
}
