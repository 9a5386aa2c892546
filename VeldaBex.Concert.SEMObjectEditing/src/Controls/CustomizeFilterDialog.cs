/*
 * A dialog for editing a filter expression in a filter editor control, with an option to save it
 * under a name. Edits to the name or the filter re-run ValidateUI. ValidateUI turns OK and Apply
 * on only when the filter is non-blank and, if Save As is checked, the name is non-blank. The
 * edits also raise FilterNameChanged or FilterStringChanged. OK and Apply both raise
 * ValidateFilter so a subscriber can reject or rewrite the name and filter; on acceptance they
 * write the values back and raise ApplyFilter, and OK also closes the dialog. The editor's columns
 * come from SetFilterColumns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;

using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Handlers;
namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public partial class CustomizeFilterDialog : SageForm
    {
        #region Members

        /// <summary>
        /// True only while btnApply_Click runs, so CreateNew reads false for any ValidateFilter or
        /// ApplyFilter handler called from Apply, even with Save As checked. Its finally block
        /// always resets it.
        /// </summary>
        private bool ignoreCreateNew;

        #endregion

        #region Constructor

        public CustomizeFilterDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it replaces the captions the designer code
            // has just set on the same controls.
            ApplyStringResource();
            // Hooks every value editor the filter control opens, so DisableIme is applied to each
            // one before it is shown.
            this.fclEditor.BeforeShowValueEditor += new ShowValueEditorEventHandler(fclEditor_BeforeShowValueEditor);
        }

        private void fclEditor_BeforeShowValueEditor(object sender, ShowValueEditorEventArgs e)
        {
            DevExpressHelper.DisableIme(e.Editor);
        }

        #endregion

        #region Resource

        private void ApplyStringResource()
        {
            this.Text = StringManagement.Common.SR.GetString("CustomFilterEditor_FormText");
            // Changing this caption raises TextChanged, so cetSaveAs_TextChanged refits the
            // checkbox to the localized text and moves the name box after it.
            this.cetSaveAs.Text = StringManagement.Common.SR.GetString("CustomFilterEditor_SaveAsCheckBox");
            this.btnAccept.Text = StringManagement.Common.SR.GetString("OkayButtonText");
            this.btnCancel.Text = StringManagement.Common.SR.GetString("CancelButtonText");
            this.btnApply.Text = StringManagement.Common.SR.GetString("ApplyButtonText");
        }

        #endregion

        #region Event

        private void cetSaveAs_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The name box can only be edited while Save As is checked; revalidation follows
                // because the non-blank name rule applies only in that state.
                this.txtName.Enabled = cetSaveAs.Checked;

                ValidateUI();
            }
            catch (Exception ex)
            {
                Logging.Logger.WriterLog(ex);
                throw ex;
            }
        }

        #endregion

        #region Properties

        [DefaultValue(false)]
        [Description("Indicates whether create new item.")]
        [Category("Behavior")]
        public bool CreateNew
        {
            get
            {
                // Example: with the box checked, this is true after OK but false inside Apply's
                // handlers, because ignoreCreateNew is set there.
                return cetSaveAs.Checked && !ignoreCreateNew;
            }
            set
            {
                // Writes the checkbox directly, so its CheckedChanged handler also enables or
                // disables the name box and refreshes the buttons.
                cetSaveAs.Checked = value;
            }
        }

        [DefaultValue("")]
        [Category("Data")]
        [Description("Indicates the name of the editing filter.")]
        public string FilterName
        {
            get
            {
                // The name is not stored separately; the text box is the only copy.
                return this.txtName.Text;
            }
            set
            {
                this.txtName.Text = value;
            }
        }

        [Category("Data")]
        [DefaultValue("")]
        [Description("Indicates the value of the editing filter.")]
        public string FilterString
        {
            get
            {
                // The filter lives only in the editor control, so reads always reflect the user's
                // latest edits.
                return this.fclEditor.FilterString;
            }
            set
            {
                this.fclEditor.FilterString = value;
            }
        }

        #endregion

        #region Event

        [Description("Event raised the FilterName property is changed.")]
        [Category("Property Changed")]
        public event EventHandler FilterNameChanged
        {
            // Handlers are kept in the component's Events list under a private static key, one key
            // per event.
            add { Events.AddHandler(ek_FilterNameChanged, value); }
            remove { Events.RemoveHandler(ek_FilterNameChanged, value); }
        }
        private static readonly object ek_FilterNameChanged = new object();
        /// <summary>
        /// Protected virtual so a derived dialog can override how the event is raised.
        /// </summary>
        protected virtual void OnFilterNameChanged(EventArgs e)
        {
            EventHandler handler = Events[ek_FilterNameChanged] as EventHandler;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("Event raised the FilterString property is changed.")]
        public event EventHandler FilterStringChanged
        {
            add { Events.AddHandler(ek_FilterStringChanged, value); }
            remove { Events.RemoveHandler(ek_FilterStringChanged, value); }
        }
        private static readonly object ek_FilterStringChanged = new object();
        protected virtual void OnFilterStringChanged(EventArgs e)
        {
            EventHandler handler = Events[ek_FilterStringChanged] as EventHandler;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        [Category("Behavior")]
        [Description("Event raised when the editing value is being saved.")]
        public event ValidateFilterEventHandler ValidateFilter
        {
            add { Events.AddHandler(ek_ValidateFilter, value); }
            remove { Events.RemoveHandler(ek_ValidateFilter, value); }
        }
        private static readonly object ek_ValidateFilter = new object();
        /// <summary>
        /// After this returns, the callers read CanSave, ErrorMsg, FilterName and FilterString from
        /// the same args object, so subscribers decide both acceptance and the final values.
        /// </summary>
        protected virtual void OnValidateFilter(ValidateFilterEventArgs e)
        {
            ValidateFilterEventHandler handler = Events[ek_ValidateFilter] as ValidateFilterEventHandler;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        [Description("Event raised when the editing value is being saved.")]
        [Category("Action")]
        public event EventHandler ApplyFilter
        {
            add { Events.AddHandler(ek_ApplyFilter, value); }
            remove { Events.RemoveHandler(ek_ApplyFilter, value); }
        }
        private static readonly object ek_ApplyFilter = new object();
        protected virtual void OnApplyFilter(EventArgs e)
        {
            EventHandler handler = Events[ek_ApplyFilter] as EventHandler;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region Event Handle

        private void txtName_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The finally block clears the wait cursor even if validation or a listener
                // throws.
                this.UseWaitCursor = true;

                ValidateUI();
                // The buttons are updated before outside listeners hear of the change.
                this.OnFilterNameChanged(EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Logging.Logger.WriterLog(ex);
                throw ex;
            }
            finally
            {
                this.UseWaitCursor = false;
            }
        }

        private void fclEditor_FilterStringChanged(object sender, EventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;

                ValidateUI();
                this.OnFilterStringChanged(EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Logging.Logger.WriterLog(ex);
                throw ex;
            }
            finally
            {
                this.UseWaitCursor = false;
            }
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;

                // Built from the current name and filter, whether or not Save As is checked.
                ValidateFilterEventArgs ae = new ValidateFilterEventArgs(this.txtName.Text, this.fclEditor.FilterString);
                OnValidateFilter(ae);

                // On rejection the handler's message is shown as a warning. The dialog stays open
                // and nothing is written back.
                if (!ae.CanSave)
                {
                    SimpleMessageBox.Show(ae.ErrorMsg,
                        StringManagement.Common.SR.GetString("Warning"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
                else
                {
                    // The values from the args, which a handler may have altered, are written back
                    // before ApplyFilter, so its subscribers read them through FilterName and
                    // FilterString. Writing them fires the change handlers again.
                    this.txtName.Text = ae.FilterName;
                    this.fclEditor.FilterString = ae.FilterString;

                    this.OnApplyFilter(EventArgs.Empty);

                    // DialogResult is set before Close so the code that showed the dialog receives
                    // OK.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Logging.Logger.WriterLog(ex);
                throw ex;
            }
            finally
            {
                this.UseWaitCursor = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;

                // Closes without validating or writing anything back; the designer also gives this
                // button DialogResult.Cancel.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Logging.Logger.WriterLog(ex);
                throw ex;
            }
            finally
            {
                this.UseWaitCursor = false;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                this.UseWaitCursor = true;

                // Set before validation so every handler raised below sees CreateNew as false.
                this.ignoreCreateNew = true;

                ValidateFilterEventArgs ae = new ValidateFilterEventArgs(this.txtName.Text, this.fclEditor.FilterString);
                OnValidateFilter(ae);

                if (!ae.CanSave)
                {
                    SimpleMessageBox.Show(ae.ErrorMsg,
                        StringManagement.Common.SR.GetString("Warning"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
                else
                {
                    this.txtName.Text = ae.FilterName;
                    this.fclEditor.FilterString = ae.FilterString;

                    // Unlike OK, the dialog stays open so the user can keep editing after
                    // applying.
                    this.OnApplyFilter(EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                Logging.Logger.WriterLog(ex);
                throw ex;
            }
            finally
            {
                this.ignoreCreateNew = false;
                this.UseWaitCursor = false;
            }
        }

        #endregion

        #region Method

        public void SetFilterColumns()
        {
            // The cast selects the params overload, so the editor gets an empty collection rather
            // than null.
            this.SetFilterColumns((FilterColumn[])null);
        }
        /// <summary>
        /// Copies the given columns in order into a new collection; a null array yields an empty
        /// one.
        /// </summary>
        public void SetFilterColumns(params FilterColumn[] filterColumns)
        {
            FilterColumnCollection fc = new FilterColumnCollection();

            if (filterColumns != null)
            {
                foreach (FilterColumn c in filterColumns)
                {
                    fc.Add(c);
                }
            }

            SetFilterColumns(fc);
        }

        public void SetFilterColumns(FilterColumnCollection filterColumns)
        {
            // The collection is passed straight to the editor; the collection-based overloads all
            // end here.
            this.fclEditor.SetFilterColumnsCollection(filterColumns);
        }

        private void ValidateUI()
        {
            // Both buttons always share one enabled state.
            this.btnApply.Enabled = this.btnAccept.Enabled = CanSave();
        }

        private bool CanSave()
        {
            // A filter of only whitespace counts as empty. Example: "  " trims to "" and returns
            // false.
            if (string.Empty.Equals(this.fclEditor.FilterString.Trim()))
            {
                return false;
            }

            // Example: a filter is present and Save As is checked with the name "   ", so this
            // returns false. With Save As cleared, the same name passes.
            if (this.cetSaveAs.Checked && string.Empty.Equals(this.txtName.Text.Trim()))
            {
                return false;
            }

            return true;
        }
        #endregion

        private void cetSaveAs_TextChanged(object sender, EventArgs e)
        {
            using (Graphics g = this.cetSaveAs.CreateGraphics())
            {
                // Fits the checkbox to its caption plus 20 pixels. Example: a caption measuring
                // 50.3 px rounds up to 51, giving a width of 71.
                this.cetSaveAs.Width = Size.Ceiling(g.MeasureString(this.cetSaveAs.Text, this.cetSaveAs.Font)).Width + 20;
                this.txtName.Location = new Point(this.cetSaveAs.Right, this.txtName.Location.Y);
                // Keeps the name box's right edge at x=458. Example: the checkbox starts at 14
                // with width 71, so its right edge is 85 and the box width becomes 458 - 85 = 373.
                this.txtName.Width = 458 - this.txtName.Location.X;
            }
        }
    }
}
