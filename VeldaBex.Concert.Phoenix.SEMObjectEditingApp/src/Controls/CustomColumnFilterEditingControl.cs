using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Base of the custom column filter popups: a control that edits the filter of one grid
    /// column and raises Completed when the filter is set or cleared.
    /// </summary>
    public class CustomColumnFilterEditingControl : UserControl, ICustomColumnFilterPopup
    {
        private GridColumn filteringColumn;

        public Control EditingControl
        {
            get { return this; }
        }

        public GridColumn FilteringColumn
        {
            get { return filteringColumn; }
            set
            {
                filteringColumn = value;
                OnFilteringColumnChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Field name the filter criteria of the bound column are written against.
        /// </summary>
        protected string FilteringFieldName
        {
            get { return filteringColumn == null ? null : filteringColumn.FieldName; }
        }

        public virtual bool AutoDispose
        {
            get { return true; }
        }

        public event EventHandler Completed;

        protected virtual void OnFilteringColumnChanged(EventArgs e)
        {
        }

        protected virtual void OnCompleted(EventArgs e)
        {
            if (Completed != null)
            {
                Completed(this, e);
            }
        }
    }
}
