using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using VeldaBex.Concert.Handlers;

namespace VeldaBex.Concert.SEMObjectEditing
{
    /// <summary>
    /// The grid adapter's selection and cell edits: the selected rows are the selected items, and
    /// an edited cell is raised as an update of its row's item.
    /// </summary>
    public partial class GridViewTriggerAndResultAdapter<T, TCondition>
    {
        private void AdaptSource_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            T item = this.AdaptSource.GetRow(e.RowHandle) as T;
            if (item != null && e.Column != null)
            {
                this.RaiseUpdate(new UpdateEventArgs<T>(new T[] { item }, e.Column.FieldName, e.Value));
            }
        }

        public override void HandleSelectResult(SelectHandleResult<T> selectResult)
        {
            this.SelectedItems = selectResult.SelectedItems;
        }

        /// <summary>
        /// The items of the selected rows, in row order. Setting it selects the rows holding the
        /// given items and focuses the first of them.
        /// </summary>
        public override T[] SelectedItems
        {
            get
            {
                T[] items = null;
                SafeInvoke(() =>
                {
                    items = this.AdaptSource.GetSelectedRows()
                        .Select(handle => this.AdaptSource.GetRow(handle) as T)
                        .Where(item => item != null)
                        .ToArray();
                });
                return items;
            }
            set
            {
                SafeInvoke(() =>
                {
                    var wanted = new HashSet<T>(value ?? new T[0]);
                    IList<T> list = this.DataSource;
                    try
                    {
                        this.AdaptSource.BeginSelection();
                        this.AdaptSource.ClearSelection();
                        bool focused = false;
                        for (int i = 0; list != null && i < list.Count; i++)
                        {
                            if (wanted.Contains(list[i]))
                            {
                                int handle = this.AdaptSource.GetRowHandle(i);
                                this.AdaptSource.SelectRow(handle);
                                if (!focused)
                                {
                                    this.AdaptSource.FocusedRowHandle = handle;
                                    focused = true;
                                }
                            }
                        }
                    }
                    finally
                    {
                        this.AdaptSource.EndSelection();
                    }
                });
            }
        }
    }
}
