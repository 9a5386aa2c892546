/*
 * Supplies fixed lists of sortable fields for performance views, each pairing a field key with its
 * display caption. The properties hold bare field names. The Get methods instead pair each field
 * with an integer and, for performance metrics, prefix the field with a parent object path built
 * by the private helper.
 */
using System.Collections.Generic;
using VeldaBex.Concert.Common;

namespace VeldaBex.Concert.Reporting.Performance
{
    public static class PerformanceUtils
    {
        /// <summary>
        /// Each read builds a new array, so a caller can change its copy without affecting later
        /// reads.
        /// </summary>
        public static Itemize<string>[] BasicOrderByItems
        {
            get
            {
                return new Itemize<string>[] {
                new Itemize<string>("Name","Name"),
                new Itemize<string>("LocalState","Validation Status"),
                new Itemize<string>("LocalStatus","Editing Status")
            };
            }
        }
        /// <summary>
        /// Name is paired with 1 and the status fields with -1. The status keys end in Extension,
        /// unlike the bare names in BasicOrderByItems.
        /// </summary>
        public static Itemize<KeyValuePair<string, int>>[] GetBasicOrderByItems()
        {
            return new Itemize<KeyValuePair<string, int>>[] { 
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>("Name",1),"Name"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>("LocalStateExtension", -1),"Validation Status"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>("LocalStatusExtension", -1),"Editing Status")
            };

        }
        /// <summary>
        /// The key is the field name and the second argument is the caption, so TotalCost is shown
        /// as Cost and CPC as Avg.CPC.
        /// </summary>
        public static Itemize<string>[] PerformanceOrderbyItems
        {
            get
            {
                return new Itemize<string>[] {
                new Itemize<string>("Impressions","Impressions"),
                new Itemize<string>("Clicks","Clicks"),
                new Itemize<string>("Conversions","Conversions"),
                new Itemize<string>("TotalCost","Cost"),
                new Itemize<string>("CPC","Avg.CPC"),
                new Itemize<string>("CostPerConversion","CPA"),
                 new Itemize<string>("CTR","CTR"),
                  new Itemize<string>("ConversionRate","Conv.Rate")
            };
            }
        }

        /// <summary>
        /// Every metric here is paired with -1, and each key is a dotted path such as
        /// PerformanceObject.Clicks.
        /// </summary>
        public static Itemize<KeyValuePair<string, int>>[] GetPerformanceOrderbyItems()
        {
            return new Itemize<KeyValuePair<string, int>>[] { 
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("Impressions"),-1),"Impressions"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("Clicks"),-1),"Clicks"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("Conversions"),-1),"Conversions"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("TotalCost"),-1),"Cost"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("CPC"),-1),"Avg.CPC"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("CTR"),-1),"CTR"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("ConversionRate"),-1),"Conv.Rate")
            };

        }

        /// <summary>
        /// Prefixes the name with the fixed object name, so CTR becomes PerformanceObject.CTR.
        /// </summary>
        private static string GetPerformanceFieldFullName(string performanceFiledName)
        {
            return string.Format("{0}.{1}", "PerformanceObject", performanceFiledName);
        }
    }
}
