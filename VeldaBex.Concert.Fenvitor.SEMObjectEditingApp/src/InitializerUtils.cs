/*
 * Supplies the sort choices for the SEM search panel, each an Itemize pairing a sort key with its
 * display label. The basic and performance lists come in two forms. One form uses a plain field
 * name as the key. The other uses a KeyValuePair of member path and int, and the performance
 * members there get a "PerformanceObject." prefix. SearchPanelInitializer implements
 * ISEMSearchPanelArgumentsInitializer by forwarding to these helpers; it passes date ranges
 * through unchanged and returns no conversion definitions. Every getter builds a new array on each
 * call, so changes a caller makes to one result never reach later calls.
 */
using System.Collections.Generic;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Common;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.StringManagement.Fenvitor;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp
{
    public static class InitializerUtils
    {
        /// <summary>
        /// Keys here are plain property names; the member-item form below uses the "...Extension"
        /// members for the two status fields instead.
        /// </summary>
        public static Itemize<string>[] BasicOrderByItems
        {
            get
            {
                return new []
                {
                    new Itemize<string>("Name", "Name"),
                    new Itemize<string>("LocalState", "Validation Status"),
                    new Itemize<string>("LocalStatus", "Editing Status")
                };
            }
        }

        /// <summary>
        /// Same three labels as BasicOrderByItems, but each key is a pair of member name and int:
        /// Name carries 1, and both status members carry -1 and point at
        /// LocalStateExtension/LocalStatusExtension rather than LocalState/LocalStatus.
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
        /// Keys are the raw performance field names, and labels shorten some of them, e.g. key
        /// "CostPerConversion" is shown as "CPA". GetPerformanceOrderMemberItems repeats the same
        /// eight entries in the same order.
        /// </summary>
        public static Itemize<string>[] PerformanceOrderbyItems
        {
            get
            {
                return new []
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
        /// Every key is qualified through GetPerformanceFieldFullName and paired with -1, so
        /// "Clicks" becomes ("PerformanceObject.Clicks", -1) with label "Clicks".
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
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("CostPerConversion"), -1), "CPA"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("CTR"), -1), "CTR"),
                new Itemize<KeyValuePair<string, int>>(new KeyValuePair<string, int>(GetPerformanceFieldFullName("ConversionRate"), -1), "Conv.Rate")
            };
        }

        /// <summary>
        /// Prefixes the field with a fixed member name, e.g. "CTR" gives "PerformanceObject.CTR";
        /// the input is not checked, so null yields "PerformanceObject.".
        /// </summary>
        private static string GetPerformanceFieldFullName(string performanceFiledName)
        {
            return string.Format("{0}.{1}", "PerformanceObject", performanceFiledName);
        }
    }

    /// <summary>
    /// Connects the shared ordering lists to the panel arguments interface; its only state is
    /// FindFilterColumns.
    /// </summary>
    class SearchPanelInitializer: ISEMSearchPanelArgumentsInitializer
    {
        #region ISEMSearchPanelArgumentsInitializer Members

        /// <summary>
        /// Returns the given range unmodified, so the panel keeps whatever range it passed in.
        /// </summary>
        public DateRange AdjustDateRange(DateRange range)
        {
            return range;
        }

        public Itemize<string>[] GetBasicOrderItems()
        {
            return InitializerUtils.BasicOrderByItems;
        }

        public Itemize<string>[] GetPerfromanceOrderItems()
        {
            return InitializerUtils.PerformanceOrderbyItems;
        }

        public Itemize<KeyValuePair<string, int>>[] GetBasicOrderMemberItems()
        {
            return InitializerUtils.GetBasicOrderMemberItems();
        }

        public Itemize<KeyValuePair<string, int>>[] GetPerformanceOrderMemberItems()
        {
            return InitializerUtils.GetPerformanceOrderMemberItems();
        }

        /// <summary>
        /// Returns an empty array rather than null, so callers can iterate the result without a
        /// null check.
        /// </summary>
        public VeldaBex.Hosting.TrackingObjectModel.TrackingConversionStepObject[] GetTrackingConversionDefinitions()
        {
            return new VeldaBex.Hosting.TrackingObjectModel.TrackingConversionStepObject[0];
        }

        /// <summary>
        /// Auto-property with no default; it stays null until a caller assigns it.
        /// </summary>
        public string[] FindFilterColumns { get; set; }
        #endregion
    }
}
