/*
 * Contract that supplies search panel setup data: it adjusts a given date range, and returns basic
 * and performance order items, member items that pair strings with integers, and tracking
 * conversion step definitions, plus a settable array of filter columns.
 */
using System.Collections.Generic;
using VeldaBex.Concert.Common;
using VeldaBex.Hosting.TrackingObjectModel;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.SEMObjectEditing.Controls {
  public interface ISEMSearchPanelArgumentsInitializer {
    DateRange AdjustDateRange(DateRange range);
    Itemize<string>[] GetBasicOrderItems();
    Itemize<string>[] GetPerfromanceOrderItems();
    Itemize<KeyValuePair<string, int>>[] GetBasicOrderMemberItems();
    Itemize<KeyValuePair<string, int>>[] GetPerformanceOrderMemberItems();
    TrackingConversionStepObject[] GetTrackingConversionDefinitions();
    string[] FindFilterColumns { get; set; }
  }
}
