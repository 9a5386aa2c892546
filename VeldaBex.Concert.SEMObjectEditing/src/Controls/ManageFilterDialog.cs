/*
 * Shows a read-only grid of saved filters from a FilterToolItemCollection and lets the user
 * create, edit, delete and apply them. New and Edit open an EditFilterDialog, fed the columns
 * stored by SetFilterColumns, and validate its input through a ValidateFilter handler before the
 * collection is changed. After each change the dialog raises DataSourceModified and then refreshes
 * the grid. The same stored columns are used to show each filter string with column captions in
 * place of field names. SetFilterColumns should therefore be called before the user opens New or
 * Edit and before any filter value is displayed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.SEMObjectManagement;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraGrid.Views.Grid;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public partial class ManageFilterDialog : VeldaBex.Search.Presentation.Controls.SageForm
    {
        /// <summary>
        /// Set only through SetFilterColumns. It is passed to every EditFilterDialog and read by
        /// GetFormatList.
        /// </summary>
        private FilterColumnCollection filterColumns;

        /// <summary>
        /// Each object is a unique key into the Component.Events list, so the four events keep
        /// separate handler chains without needing a delegate field each.
        /// </summary>
        private object ek_DataSourceChanged = new object();
        private object ek_ApplyFilter = new object();
        private object ek_SelectedFilterChanged = new object();
        private object ek_DataSourceModified = new object();

        public ManageFilterDialog()
        {
            InitializeComponent();

            ApplyStringResource();
        }

        /// <summary>
        /// Replaces the captions set in the designer with localized strings. It runs after
        /// InitializeComponent because the controls must exist first.
        /// </summary>
        private void ApplyStringResource()
        {
            this.Text = SR.GetString("FilterManager_FormText");
            btnNew.Text = SR.GetString("FilterManager_NewButton");
            btnEdit.Text = SR.GetString("FilterManager_EditButton");
            btnDelete.Text = SR.GetString("DeleteButtonText");
            colName.Caption = SR.GetString("FilterManager_NameColumn");
            colValue.Caption = SR.GetString("FilterManager_ValueColumn");
            btnAccept.Text = SR.GetString("ApplyButtonText");
            btnCancel.Text = SR.GetString("CloseButtonText");
        }

        #region DataSource

        /// <summary>
        /// Reads and writes the grid's own DataSource, so the dialog holds no separate copy.
        /// DataSourceChanged is raised only when a different reference is assigned; assigning the
        /// same collection again does nothing.
        /// </summary>
        [Category("Data")]
        public FilterToolItemCollection DataSource
        {
            get
            {
                return dgcFilter.DataSource as FilterToolItemCollection;
            }
            set
            {
                if (dgcFilter.DataSource != value)
                {
                    dgcFilter.DataSource = value;
                    OnDataSourceChanged(EventArgs.Empty);
                }
            }
        }

        [Category("Property Changed")]
        [Description("Event raised when the DataSource property is changed.")]
        public event EventHandler DataSourceChanged
        {
            add
            {
                Events.AddHandler(ek_DataSourceChanged, value);
            }
            remove
            {
                Events.RemoveHandler(ek_DataSourceChanged, value);
            }
        }

        protected virtual void OnDataSourceChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[ek_DataSourceChanged];
            if (eh != null)
                eh(this, e);
        }

        /// <summary>
        /// Raised only by the Apply button. That button does not close the dialog or set
        /// DialogResult, so the user can apply several filters in turn.
        /// </summary>
        [Category("Action")]
        [Description("Event raised when any existing filter is applyed.")]
        public event EventHandler ApplyFilter
        {
            add
            {
                Events.AddHandler(ek_ApplyFilter, value);
            }
            remove
            {
                Events.RemoveHandler(ek_ApplyFilter, value);
            }
        }

        protected virtual void OnApplyFilter(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[ek_ApplyFilter];
            if (eh != null) eh(this, e);
        }

        #endregion

        #region SelectedFilter

        /// <summary>
        /// Maps between the grid's focused row handle and an index in the collection. A negative
        /// handle, meaning no data row, gives a negative index, so the getter returns null.
        /// </summary>
        [Browsable(false)]
        public FilterToolItem SelectedFilter
        {
            get
            {
                if (DataSource != null)
                {
                    int iRowHandle = gdvFilter.FocusedRowHandle;
                    int iIndex = gdvFilter.GetDataSourceRowIndex(iRowHandle);
                    if (iIndex >= 0)
                        return DataSource[iIndex];
                }
                return null;
            }
            set
            {
                if (DataSource != null)
                {
                    // Defaults to -1 so that a null value, or an item not in the collection,
                    // clears the focus instead of leaving the old row focused.
                    int iRowHandle = -1;
                    if (value != null)
                    {
                        int iIndex = DataSource.IndexOf(value);
                        if (iIndex >= 0)
                        {
                            iRowHandle = gdvFilter.GetRowHandle(iIndex);
                        }
                    }
                    gdvFilter.FocusedRowHandle = iRowHandle;
                }
            }
        }

        [Category("Property Changed")]
        [Description("Event raised when the SelectedFilter is changed.")]
        public event EventHandler SelectedFilterChanged
        {
            add
            {
                Events.AddHandler(ek_SelectedFilterChanged, value);
            }
            remove
            {
                Events.RemoveHandler(ek_SelectedFilterChanged, value);
            }
        }

        protected virtual void OnSelectedFilterChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[ek_SelectedFilterChanged];
            if (eh != null)
                eh(this, e);
        }

        /// <summary>
        /// Apply, Edit and Delete are enabled only while a real data row is focused (handle &gt;=
        /// 0). This is what keeps SelectedFilter non-null in their click handlers.
        /// </summary>
        private void gdvFilter_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            btnAccept.Enabled = btnEdit.Enabled = btnDelete.Enabled = (gdvFilter.FocusedRowHandle >= 0);
            OnSelectedFilterChanged(EventArgs.Empty);
        }
        #endregion

        #region Button's event handlers.

        /// <summary>
        /// Logs any exception and throws it again. The finally block always turns the wait cursor
        /// back off, even after an error.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;
                EditFilterDialog dialog = new EditFilterDialog();
                dialog.Text = SR.GetString("FilterManager_NewFilter");
                // If SetFilterColumns was never called, this passes null.
                dialog.SetFilterColumns(filterColumns);
                dialog.ValidateFilter += new ValidateFilterEventHandler(NewFilterValidation);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Nothing is added if no collection is bound. DataSourceModified is raised
                    // before RefreshData, so handlers run before the grid shows the new row.
                    FilterToolItemCollection dataSrc = dgcFilter.DataSource as FilterToolItemCollection;
                    if (dataSrc != null)
                    {
                        dataSrc.Add(dialog.FilterName, dialog.FilterString);
                        OnDataSourceModified(EventArgs.Empty);
                        gdvFilter.RefreshData();
                    }
                }
            }
            catch (Exception ex)
            {
                VeldaBex.Logging.Logger.WriterLog(ex);
                throw ex;
            }
            finally
            {
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Writes the trimmed values back into the event args, so the dialog saves the trimmed
        /// text. Only the first check that fails sets ErrorMsg. For example, " Active " becomes
        /// "Active", while a 101-character name is rejected as too long before any duplicate check.
        /// </summary>
        private void NewFilterValidation(object sender, ValidateFilterEventArgs e)
        {
            e.FilterName = e.FilterName.Trim();
            e.FilterString = e.FilterString.Trim();

            if (String.Empty.Equals(e.FilterName))
            {
                e.CanSave = false;
                e.ErrorMsg = SR.GetString("FilterToolButton_EmptyFilterName");
            }
            else if (String.Empty.Equals(e.FilterString))
            {
                e.CanSave = false;
                e.ErrorMsg = SR.GetString("FilterToolButton_EmptyFilterValue");
            }
            else if (e.FilterName.Length > 100)
            {
                e.CanSave = false;
                e.ErrorMsg = SR.GetString("FilterToolButton_FilterNameOverflow", 100);
            }
            else
            {
                // avoid duplicated filter name
                foreach (FilterToolItem filter in DataSource)
                {
                    // Comparison is case sensitive on purpose.
                    if (String.Equals(filter.Text, e.FilterName))
                    {
                        // Because the comparison is case-sensitive, "active" is allowed next to an
                        // existing "Active".
                        e.CanSave = false;
                        e.ErrorMsg = SR.GetString("FilterToolButton_FilterExists");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Edits the selected item in place rather than replacing it, so its position in the
        /// collection and any outside references to it stay the same.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;
                FilterToolItemCollection dataSrc = DataSource;

                if (dataSrc != null)
                {
                    // Taken once before the dialog opens. It is the object that is changed when
                    // the user confirms.
                    FilterToolItem oldFilter = SelectedFilter;

                    EditFilterDialog dialog = new EditFilterDialog();
                    dialog.SetFilterColumns(filterColumns);
                    dialog.FilterName = oldFilter.Text;
                    dialog.FilterString = oldFilter.Value;
                    dialog.ValidateFilter += new ValidateFilterEventHandler(EditFilterValidation);

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        oldFilter.Text = dialog.FilterName;
                        oldFilter.Value = dialog.FilterString;
                        OnDataSourceModified(EventArgs.Empty);
                        gdvFilter.RefreshData();
                    }
                }
                else
                {
                    throw new InvalidProgramException("Filter collection source is null.");
                }
            }
            catch (Exception ex)
            {
                VeldaBex.Logging.Logger.WriterLog(ex);
                throw ex;
            }
            finally
            {
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Runs the same checks, in the same order, as NewFilterValidation. The one difference is
        /// that the item being edited is left out of the duplicate check.
        /// </summary>
        private void EditFilterValidation(object sender, ValidateFilterEventArgs e)
        {
            e.FilterName = e.FilterName.Trim();
            e.FilterString = e.FilterString.Trim();

            if (String.Empty.Equals(e.FilterName))
            {
                e.CanSave = false;
                e.ErrorMsg = SR.GetString("FilterToolButton_EmptyFilterName");
            }
            else if (String.Empty.Equals(e.FilterString))
            {
                e.CanSave = false;
                e.ErrorMsg = SR.GetString("FilterToolButton_EmptyFilterValue");
            }
            else if (e.FilterName.Length > 100)
            {
                e.CanSave = false;
                e.ErrorMsg = SR.GetString("FilterToolButton_FilterNameOverflow", 100);
            }
            else
            {
                // avoid duplicated filter name
                foreach (FilterToolItem filter in DataSource)
                {
                    // The reference comparison with SelectedFilter lets a filter keep its own name
                    // while still blocking a name used by any other filter.
                    if (String.Equals(filter.Text, e.FilterName) && filter != SelectedFilter)
                    {
                        e.CanSave = false;
                        e.ErrorMsg = SR.GetString("FilterToolButton_FilterExists");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the focused filter only after the user answers Yes. Any other answer leaves the
        /// collection unchanged and raises no event.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;
                FilterToolItem selectedFilter = SelectedFilter;
                string msg = SR.GetString("FilterToolButton_ConfirmDeleteFilter");
                if (SimpleMessageBox.Show(msg, SR.GetString("Question"),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DataSource.Remove(selectedFilter);
                    OnDataSourceModified(EventArgs.Empty);
                    gdvFilter.RefreshData();
                }
            }
            catch (Exception ex)
            {
                VeldaBex.Logging.Logger.WriterLog(ex);
                throw ex;
            }
            finally
            {
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Does nothing but raise ApplyFilter. Handlers are expected to read SelectedFilter to find
        /// out which filter to use.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;
                OnApplyFilter(EventArgs.Empty);
            }
            catch (Exception ex)
            {
                VeldaBex.Logging.Logger.WriterLog(ex);
                throw ex;
            }
            finally
            {
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Sets DialogResult to Cancel explicitly and then closes, so ShowDialog returns Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region SetFilterColumns & DataSourceModified & OnDataSourceModified

        /// <summary>
        /// Calls the array overload with null, which stores an empty collection.
        /// </summary>
        public void SetFilterColumns()
        {
            SetFilterColumns((FilterColumn[])null);
        }

        /// <summary>
        /// Copies the given columns into a new FilterColumnCollection, so changes made later to the
        /// caller's array do not reach the dialog.
        /// </summary>
        public void SetFilterColumns(params FilterColumn[] filterColumns)
        {
            FilterColumnCollection filterCols = new FilterColumnCollection();
            if (filterColumns != null)
            {
                foreach (FilterColumn filterColumn in filterColumns)
                {
                    filterCols.Add(filterColumn);
                }
            }
            SetFilterColumns(filterCols);
        }

        /// <summary>
        /// Stores the collection by reference, with no copy. Changes the caller makes later will be
        /// seen by the edit dialogs and the display text.
        /// </summary>
        public void SetFilterColumns(FilterColumnCollection filterColumns)
        {
            this.filterColumns = filterColumns;
        }

        [Category("Property Modified")]
        [Description("Event raised when the DataSource is modified.")]
        public event EventHandler DataSourceModified
        {
            add
            {
                Events.AddHandler(ek_DataSourceModified, value);
            }
            remove
            {
                Events.RemoveHandler(ek_DataSourceModified, value);
            }
        }
        protected virtual void OnDataSourceModified(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[ek_DataSourceModified];
            if (eh != null)
                eh(this, e);
        }
        #endregion

        /// <summary>
        /// Always cancelling stops any in-cell editor from opening, which adds to the view's
        /// ReadOnly setting. Filters are changed only through the Edit button.
        /// </summary>
        private void gdvFilter_ShowingEditor(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Only the Value column is rewritten, for display only. The stored filter string keeps its
        /// field names. The format list is rebuilt for every cell that is drawn.
        /// </summary>
        private void gdvFilter_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == colValue)
            {
                List<KeyValuePair<string, string>> formatList = GetFormatList();
                foreach (KeyValuePair<string, string> col in formatList)
                {
                    // This is a plain substring replace. Any text matching a field name, including
                    // text inside literal values, becomes that column's caption.
                    e.DisplayText = e.DisplayText.Replace(col.Key, col.Value);
                }
            }
        }

        /// <summary>
        /// Returns (field name, caption) pairs for the display substitution, longest field name
        /// first.
        /// </summary>
        private List<KeyValuePair<string, string>> GetFormatList()
        {
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();
            foreach (FilterColumn filterColumn in filterColumns)
            {
                // Null or empty field names are skipped because String.Replace throws on an empty
                // oldValue.
                if (filterColumn.FieldName != null && filterColumn.FieldName.Length > 0)
                {
                    result.Add(new KeyValuePair<string, string>(filterColumn.FieldName, filterColumn.ColumnCaption));
                }
            }
            // Longer names must be replaced first. With fields "Date" and "DateCreated", replacing
            // "Date" first would turn "DateCreated" into the Date caption followed by "Created",
            // and the longer name would never match.
            result = result.OrderByDescending(f => f.Key.Length).ToList();

            return result;
        }

        /// <summary>
        /// Setting the menu to null stops the grid from showing any context menu.
        /// </summary>
        private void gdvFilter_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            e.Menu = null;
        }




    }
}
