/*
 * A modal form where the user names a filter and builds its expression in a FilterControl, then
 * hands both to subscribers for checking before the dialog closes with OK. Callers supply the
 * available columns through the SetFilterColumns overloads and may preload FilterName and
 * FilterString. On OK the dialog packs the current name and filter string into a
 * ValidateFilterEventArgs and raises ValidateFilter. Only when the args report CanSave does it
 * copy the values back and close; otherwise it shows the args' error message and stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VeldaBex.Concert.StringManagement.Common;

using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.Common.UI;

using VeldaBex.Logging;
using DevExpress.XtraEditors;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public partial class EditFilterDialog : SageForm
    {
        public EditFilterDialog()
        {
            InitializeComponent();
            ApplyStringResource();

            // Both handlers are attached after InitializeComponent, since fclEditor only exists
            // once the designer code has run.
            fclEditor.BeforeShowValueEditor += new DevExpress.XtraEditors.Filtering.ShowValueEditorEventHandler(fclEditor_BeforeShowValueEditor);
            fclEditor.FilterChanged += new DevExpress.XtraEditors.FilterChangedEventHandler(fclEditor_FilterChanged);
        }

        private void fclEditor_FilterChanged(object sender, DevExpress.XtraEditors.FilterChangedEventArgs e)
        {
            // Only newly added condition nodes are touched: every value operand in the new node is
            // set to null, so the condition starts with no values filled in.
            if (e.Action == DevExpress.XtraEditors.FilterChangedAction.AddNode)
            {
                e.CurrentNode.Elements.ForEach(element =>
                {
                    if (element.ElementType == DevExpress.XtraEditors.Filtering.ElementType.Value)
                        e.CurrentNode.ChangeElement(element.Index, null);
                });
            }
        }

        private void fclEditor_BeforeShowValueEditor(object sender, DevExpress.XtraEditors.Filtering.ShowValueEditorEventArgs e)
        {
            DevExpressHelper.DisableIme(e.Editor);
        }

        private void ApplyStringResource()
        {
            // Overwrites the designer's literal captions with resource strings; it must run after
            // InitializeComponent, which would otherwise set them back.
            this.Text = SR.GetString("FilterEditor_FormText");
            this.labelControl1.Text = SR.GetString("FilterEditor_NameLabel");
            this.btnAccept.Text = SR.GetString("OkayButtonText");
            this.btnCancel.Text = SR.GetString("CancelButtonText");
        }

        /// <summary>
        /// Gets or sets filter control name
        /// </summary>
        public string FilterName
        {
            // Reads and writes the text box directly, so the value is whatever is currently typed,
            // not a cached copy.
            get { return this.txtName.Text; }
            set { this.txtName.Text = value; }
        }

        /// <summary>
        /// Gets or sets filter string representation
        /// </summary>
        public string FilterString
        {
            get { return this.fclEditor.FilterString; }
            set { this.fclEditor.FilterString = value; }
        }

        /// <summary>
        /// Key under which ValidateFilter handlers are stored in the form's Events list; each
        /// dialog instance has its own key.
        /// </summary>
        private object ek_ValidateFilter = new object();

        [System.ComponentModel.Category("Behavior"), System.ComponentModel.Description("Event raised when the editing data is being saved.")]
        public event ValidateFilterEventHandler ValidateFilter
        {
            add { this.Events.AddHandler(ek_ValidateFilter, value); }
            remove { this.Events.RemoveHandler(ek_ValidateFilter, value); }
        }

        protected virtual void OnValidateFilter(ValidateFilterEventArgs e)
        {
            // Looks up the combined delegate stored under the key; with no subscriber it is null,
            // nothing is raised, and the args keep the values their constructor set.
            ValidateFilterEventHandler handler = (this.Events[ek_ValidateFilter] as ValidateFilterEventHandler);
            if ((handler != null))
            {
                handler(this, e);
            }
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;
                ValidateFilterEventArgs args = new ValidateFilterEventArgs(this.FilterName, this.FilterString);
                // Without a ValidateFilter subscriber, CanSave keeps whatever the
                // ValidateFilterEventArgs constructor gives it, and that alone decides whether OK
                // can close the dialog.
                this.OnValidateFilter(args);

                if (args.CanSave)
                {
                    // Values are taken back from the args, so a handler can adjust the name or
                    // filter string before the dialog closes with them.
                    this.FilterName = args.FilterName;
                    this.FilterString = args.FilterString;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    SimpleMessageBox.Show(args.ErrorMsg, SR.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // An exception from a handler or from writing the values back is logged and
                // swallowed, leaving the dialog open; the finally block restores the cursor in
                // every case.
                Logger.WriterLog(ex);
            }
            finally
            {
                this.UseWaitCursor = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void labelControl1_Resize(object sender, EventArgs e)
        {
            // Keeps the name box 16 pixels right of the label whenever the label's width changes,
            // such as after the localized caption is applied: the designer label at x=16 with
            // width 35 ends at 51, putting the box at x=67.
            this.txtName.Location = new Point(this.labelControl1.Right + 16, this.txtName.Location.Y);
        }

        /// <summary>
        /// Set filter control Field Source with null
        /// </summary>
        public void SetFilterColumns()
        {
            // The cast selects the params-array overload, so this call ends up installing an empty
            // column collection.
            this.SetFilterColumns((DevExpress.XtraEditors.Filtering.FilterColumn[])null);
        }

        /// <summary>
        /// Set filter control Field Source with filter columns
        /// </summary>
        public void SetFilterColumns(params DevExpress.XtraEditors.Filtering.FilterColumn[] filterColumns)
        {
            DevExpress.XtraEditors.Filtering.FilterColumnCollection columnCollection = new DevExpress.XtraEditors.Filtering.FilterColumnCollection();
            // A null array yields an empty collection instead of an exception; otherwise the
            // columns are added to a new FilterColumnCollection in the given order.
            if (filterColumns != null)
            {
                foreach (DevExpress.XtraEditors.Filtering.FilterColumn column in filterColumns)
                {
                    columnCollection.Add(column);
                }
            }

            this.SetFilterColumns(columnCollection);
        }
        /// <summary>
        /// Set filter control Field Source with FilterColumnCollection
        /// </summary>
        public void SetFilterColumns(DevExpress.XtraEditors.Filtering.FilterColumnCollection filterColumns)
        {
            // Replaces the whole set of columns the filter control offers for building conditions.
            this.fclEditor.SetFilterColumnsCollection(filterColumns);
        }
    }
}
