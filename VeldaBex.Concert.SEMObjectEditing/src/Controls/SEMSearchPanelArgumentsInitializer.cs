/*
 * Supplies search-panel arguments through virtual members that subclasses can override.
 * AdjustDateRange hands back the range it is given, and FindFilterColumns keeps whatever column
 * names a caller assigns.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Common.Static;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public class SEMSearchPanelArgumentsInitializer : ISEMSearchPanelArgumentsInitializer
    {
        /// <summary>
        /// Passes the range through unchanged, so any narrowing or widening of the dates has to
        /// come from an override.
        /// </summary>
        public virtual DateRange AdjustDateRange(DateRange range)
        {
            return range;
        }

        public virtual Itemize<string>[]  GetBasicOrderItems()
        {
            throw new NotImplementedException();
        }

        public virtual Itemize<string>[]  GetPerfromanceOrderItems()
        {
            throw new NotImplementedException();
        }

        public virtual Itemize<KeyValuePair<string, int>>[] GetBasicOrderMemberItems()
        {
            throw new NotImplementedException();
        }

        public virtual Itemize<KeyValuePair<string, int>>[] GetPerformanceOrderMemberItems()
        {
            throw new NotImplementedException();
        }

        public TrackingConversionStepObject[] GetTrackingConversionDefinitions()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// An auto-property with no default, so it reads as null until something assigns it.
        /// </summary>
        public string[]  FindFilterColumns{get;set;}
    }
}
