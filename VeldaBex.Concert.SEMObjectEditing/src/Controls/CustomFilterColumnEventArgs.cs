/*
 * Carries a filter column collection to handlers so they can adjust it; the constructor rejects
 * null, so Filters never returns null.
 */
using System;
using DevExpress.XtraEditors.Filtering;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public class CustomFilterColumnEventArgs : EventArgs
    {
        private FilterColumnCollection filters;

        public CustomFilterColumnEventArgs(FilterColumnCollection filters)
        {
            if (filters == null)
                throw new ArgumentNullException("filters", "Filter to customize is null.");

            this.filters = filters;
        }

        public FilterColumnCollection Filters
        {
            get
            {
                return this.filters;
            }
        }
    }
}
