/*
 * A collapsible panel that lists validation errors and warnings for an edited object and reports
 * which property the user picks. ObjectHandler_Validated passes the results to BuildResult, which
 * turns them into two lists of display strings. ShowValidationInfo then sizes the panel, sets the
 * virtual grid's row count and hides the panel when nothing is left to show. The grid pulls each
 * cell on demand through CellValueNeeded, errors first and warnings after. Selecting a row clears
 * the selection, matches the row's text against the last stored results and raises
 * ValidationItemSelected with the matching result's property name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

using VeldaBex.Concert.Common.Static;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;

using VeldaBex.Shared.MessageTranslator;
using VeldaBex.Hosting;

using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    /// <summary>
    /// End user control to show error information
    /// </summary>
    public partial class ErrorInfoView : SageUserControl
    {
        #region Const resource names
        /// <summary>
        /// Theme image names: CLOSE is shown on the toggle while the grid is expanded, OPEN while
        /// it is collapsed.
        /// </summary>
        private const string CLOSE_INFOVIEW_IMAGE = "ArrowDown_16";
        private const string OPEN_INFOVIEW_IMAGE = "ArrowUp_16";
        private const string STATUS_ERROR_IMAGE = "Validation_fault_16";
        private const string STATUS_WARNING_IMAGE = "Warning_16";
        #endregion

        private Theme theme;

        /// <summary>
        /// The last non-empty result set, kept so that a selected row's text can be matched back to
        /// its PropertyName; a null or empty set leaves the previous one in place.
        /// </summary>
        private IEnumerable<SEMObjectValidationResult> currentErrorResult;
        /// <summary>
        /// One display text per grid row: errors fill rows 0 to errorResult.Count-1, and warnings
        /// follow in the rows after them.
        /// </summary>
        private List<string> errorResult;
        private List<string> warningResult;

        /// <summary>
        /// Set while ShowValidationInfo rebuilds the grid, so that selection changes caused by
        /// setting RowCount or clearing the selection are not treated as user picks.
        /// </summary>
        private bool ignoreEvent;

        /// <summary>
        /// Inits a new instance of <see cref="ErrorInfoView"/>
        /// </summary>
        public ErrorInfoView()
        {
            this.InitializeComponent();
            // Hidden until a validation pass produces at least one row.
            this.Visible = false;
            this.ignoreEvent = false;

            this.theme = ThemeService.Default.Theme;
            this.PBDisplay.Image = this.theme.GetPixel16Image(CLOSE_INFOVIEW_IMAGE);

            this.errorResult = new List<string>();
            this.warningResult = new List<string>();
        }

        /// <summary>
        /// Handler of validating
        /// </summary>
        public void ObjectHandler_Validated(object sender, SEMObjectValidationResult[] results)
        {
            // The lists are rebuilt on the calling thread; only the display step moves itself onto
            // the control's thread.
            this.ShowValidationInfo(results);
        }

        private void ShowValidationInfo(IEnumerable<SEMObjectValidationResult> result)
        {
            this.BuildResult(result);
            this.ShowValidationInfo();
        }

        /// <summary>
        /// Clear errors
        /// </summary>
        public void ClearErrorResult()
        {
            // Empties only the text lists; the grid's row count, the visibility and the stored
            // results stay as they are until ShowValidationInfo runs again.
            this.errorResult.Clear();
            this.warningResult.Clear();
        }

        private void ShowValidationInfo()
        {
            // When called from another thread, reposts itself asynchronously to the control's
            // thread and returns, so the rest always runs on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)this.ShowValidationInfo);
                return;
            }

            this.ignoreEvent = true;

            int rowCount = this.errorResult.Count + this.warningResult.Count;
            // For zero rows the height is left alone, because the panel is hidden just below.
            this.ResetFromSize(rowCount);

            // In virtual mode, setting RowCount makes the grid ask for its cells through
            // DGVErrorInfo_CellValueNeeded instead of holding the values itself.
            this.DGVErrorInfo.RowCount = rowCount;

            this.Visible = !(rowCount == 0);
            this.LBErrorCaption.Text = SR.QuickEdit_ErrorInfoView_Caption(rowCount.ToString());

            this.Refresh();
            this.DGVErrorInfo.ClearSelection();

            this.ignoreEvent = false;
        }

        private void ResetFromSize(int rowCount)
        {
            if (rowCount == 0)
                return;

            // Each row is counted as 19 pixels, and at most five rows set the height: 3 rows give
            // a grid 57 high and 8 rows give 95, and the control's height adds the header panel's
            // height on top.
            int rowHeigth = 19;
            int changeHeight = rowCount <= 5 ? rowCount * rowHeigth : 5 * rowHeigth;

            this.DGVErrorInfo.Height = changeHeight;
            this.Height = changeHeight + this.panelTop.Height;
        }

        private void BuildResult(IEnumerable<SEMObjectValidationResult> result)
        {
            this.errorResult.Clear();
            this.warningResult.Clear();

            // The lists are cleared first, so null or empty input ends with nothing to display.
            if (result == null || !result.Any()) return;
            this.currentErrorResult = result;

            // The engine id defaults to 0 when there is no current account and is passed to the
            // error translator.
            int SearchEngineID = 0;
            if (GlobalCachedObject.Instance.CurrentAccount != null)
            {
                SearchEngineID = Convert.ToInt32(GlobalCachedObject.Instance.CurrentAccount.SearchEngineID);
            }

            foreach (SEMObjectValidationError error in result.Where(res => res is SEMObjectValidationError))
            {
                string str=string.Empty;
                // An error's text is its translated code, used only when the code is above zero,
                // followed directly by its own Message with no separator; with neither, the row is
                // an empty string.
                if (error.MessageCode > 0)
                {                    
                    str = AFSMessageTranslator.TranslateMessage(SearchEngineID, error.MessageCode);
                }
                if (!string.IsNullOrEmpty(error.Message))
                {
                    str = str + error.Message;
                }
                this.errorResult.Add(str);

            }

            foreach (SEMObjectValidationWarning warning in result.Where(res => res is SEMObjectValidationWarning))
            {
                // A warning's text comes only from its code through a different translator; its
                // Message is not shown.
                this.warningResult.Add(VeldaBex.Hosting.MessageTranslator.TranslateMessage(warning.MessageCode));
            }
        }

        private void PBDisplay_Click(object sender, EventArgs e)
        {
            // Only the grid is collapsed or expanded; the header stays and the control's Height is
            // not changed.
            if (this.DGVErrorInfo.Visible)
            {
                this.DGVErrorInfo.Visible = false;
                this.PBDisplay.Image = this.theme.GetPixel16Image(OPEN_INFOVIEW_IMAGE);
            }
            else
            {
                this.DGVErrorInfo.Visible = true;
                this.PBDisplay.Image = this.theme.GetPixel16Image(CLOSE_INFOVIEW_IMAGE);
            }
        }

        private void DGVErrorInfo_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;

            // Column 0 gets the status image and every other column the text. With 2 errors and 3
            // warnings, row 1 shows errors[1] and row 3 shows warnings[1]. Rows beyond both lists,
            // as after ClearErrorResult without a redisplay, show a warning icon with empty text.
            if (rowIndex < this.errorResult.Count)
            {
                if (colIndex == 0)
                {
                    e.Value = this.theme.GetPixel16Image(STATUS_ERROR_IMAGE);
                }
                else
                {
                    e.Value = this.errorResult[rowIndex];
                }
            }
            else
            {
                rowIndex -= this.errorResult.Count;

                if (rowIndex < this.warningResult.Count)
                {
                    if (colIndex == 0)
                    {
                        e.Value = this.theme.GetPixel16Image(STATUS_WARNING_IMAGE);
                    }
                    else
                    {
                        e.Value = this.warningResult[rowIndex];
                    }
                }
                else
                {
                    if (colIndex == 0)
                    {
                        e.Value = this.theme.GetPixel16Image(STATUS_WARNING_IMAGE);
                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                }
            }
        }

        private void SendPropertyName(string errorInfo)
        {         
            // Rebuilds each stored result's text the same way BuildResult did, so that it can be
            // compared with the selected row's text.
            int SearchEngineID = 0;
            if (GlobalCachedObject.Instance.CurrentAccount != null)
            {
                SearchEngineID = Convert.ToInt32(GlobalCachedObject.Instance.CurrentAccount.SearchEngineID);
            }

            if (this.currentErrorResult != null && this.currentErrorResult.Any())
            {
                foreach (SEMObjectValidationResult temp in this.currentErrorResult)
                {
                    string errorInfoItem=string.Empty;
                    if (temp.MessageCode > 0)
                    {
                        errorInfoItem = AFSMessageTranslator.TranslateMessage(SearchEngineID, temp.MessageCode);
                    }
                    if (!string.IsNullOrEmpty(temp.Message))
                    {
                        errorInfoItem = errorInfoItem + temp.Message;
                    }
                    // For warnings the text is replaced entirely by the warning translation,
                    // matching how warning rows were built.
                    if (temp is SEMObjectValidationWarning)
                    {
                        errorInfoItem = VeldaBex.Hosting.MessageTranslator.TranslateMessage(((SEMObjectValidationWarning)temp).MessageCode);
                    }
                    // The first result with a non-empty PropertyName whose text equals the row's
                    // text, ignoring case, wins. Identical texts for different properties resolve
                    // to the earliest one, and when nothing matches no event is raised.
                    if (!string.IsNullOrEmpty(temp.PropertyName) && string.Compare(errorInfo, errorInfoItem, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        this.OnValidationItemSelected(temp.PropertyName);
                        return;
                    }
                }
            }
        }

        private Action<string> ev_ValidationItemSelected;

        public event Action<string> ValidationItemSelected
        {
            add
            {
                // Subscribes without a lock: the handler is combined with a snapshot of the field,
                // and the swap is retried if another thread changed the field in the meantime, so
                // concurrent adds and removes do not lose handlers.
                Action<string> eh, eh_before;

                do
                {
                    eh_before = this.ev_ValidationItemSelected;
                    eh = (Action<string>)Delegate.Combine(eh_before, value);
                }
                while (System.Threading.Interlocked.CompareExchange(
                        ref this.ev_ValidationItemSelected, eh, eh_before) != eh_before);
            }
            remove
            {
                Action<string> eh, eh_before;

                do
                {
                    eh_before = this.ev_ValidationItemSelected;
                    eh = (Action<string>)Delegate.Remove(eh_before, value);
                }
                while (System.Threading.Interlocked.CompareExchange(
                        ref this.ev_ValidationItemSelected, eh, eh_before) != eh_before);
            }
        }

        protected virtual void OnValidationItemSelected(string propertyName)
        {
            if (this.ev_ValidationItemSelected != null)
            {
                this.ev_ValidationItemSelected(propertyName);
            }
        }

        private void DGVErrorInfo_SelectionChanged(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected outside a rebuild. Cells[1] is the
            // message column, and the selection is cleared at once so that the same row can be
            // picked again.
            if (!this.ignoreEvent && this.DGVErrorInfo.Rows.GetRowCount(DataGridViewElementStates.Selected) == 1)
            {
                string errorInfo = this.DGVErrorInfo.SelectedRows[0].Cells[1].Value.ToString();
                this.DGVErrorInfo.ClearSelection();
                this.SendPropertyName(errorInfo);
            }
        }
    }
}
