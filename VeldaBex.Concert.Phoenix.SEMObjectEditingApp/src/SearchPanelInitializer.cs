/*
 * Supplies the search panel with its arguments: the date range passes through unchanged, while the
 * basic and performance ordering items, their member items and the tracking conversion definitions
 * all come from InitializerUtils.
 */
using System.Collections.Generic;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Hosting.TrackingObjectModel;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Concert.Core;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp
{
    class SearchPanelInitializer : ISEMSearchPanelArgumentsInitializer
    {
        #region ISEMSearchPanelArgumentsInitializer ≥…‘±

        /// <summary>
        /// Returns the requested range as it is, so no clamping or shifting is applied.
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

        /// <summary>
        /// Auto-property with no initializer, so it stays null until a caller assigns it; nothing
        /// in this class reads it.
        /// </summary>
        public string[] FindFilterColumns { get; set; }

        public Itemize<KeyValuePair<string, int>>[] GetBasicOrderMemberItems()
        {
            return InitializerUtils.GetBasicOrderMemberItems();
        }

        public Itemize<KeyValuePair<string, int>>[] GetPerformanceOrderMemberItems()
        {
            return InitializerUtils.GetPerformanceOrderMemberItems();
        }

        public TrackingConversionStepObject[] GetTrackingConversionDefinitions()
        {
            return InitializerUtils.GetTrackingConversionDefinitions();
        }


        #endregion
    }
}
