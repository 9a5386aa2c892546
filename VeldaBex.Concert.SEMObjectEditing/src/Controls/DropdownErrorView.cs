/*
 * Turns validation results into a list of error and warning messages and shows them in a
 * collapsible panel. BuildResult fills errorResult with errors first, then warnings.
 * ShowValidationInfo sizes the controls and shows the entry at displayIndex in the top label. A
 * virtual-mode grid inside a DropdownContainer lists every other entry and skips the one in the
 * label. Clicking the label or picking a grid row matches the message text back to its validation
 * result and raises ValidationItemSelected with that result's property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.Design;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Shared.MessageTranslator;
using VeldaBex.Concert.StringManagement.Framework;
using VeldaBex.Concert.Static.Properties;
using DevExpress.XtraBars.Alerter;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public partial class DropdownErrorView : SageUserControl
    {
        private const string CLOSE_INFOVIEW_IMAGE = "ArrowDown_16";
        private const string OPEN_INFOVIEW_IMAGE = "ArrowUp_16";

        private const string STATUS_ERROR_IMAGE = "Validation_fault_16";
        private const string STATUS_WARNING_IMAGE = "Warning_16";
        private const string Space = "";

        /// <summary>
        /// Shared state: currentErrorResult keeps the raw results so a clicked message can be
        /// matched back to its property. errorResult holds the displayed entries. displayIndex is
        /// the entry shown in the label, or -1 when there are none. ignoreEvent mutes grid
        /// selection handling while the view is being refilled.
        /// </summary>
        Theme theme;
        IEnumerable<SEMObjectValidationResult> currentErrorResult;
        List<ErrorObject> errorResult = new List<ErrorObject>();
        int displayIndex = -1;
        bool ignoreEvent;

        /// <summary>
        /// container hosts the grid as a dropdown, and show mirrors whether that dropdown is
        /// visible.
        /// </summary>
        DropdownContainer container;
        SageGridView grid;
        AlertControl notifyCtrl;
        bool show;

        public DropdownErrorView()
        {
            this.InitializeComponent();
            this.LBErrorCaption.Visible = false;
            labelControlError1.Location = new Point(27, 6);
            this.ApplyStringResource();
            this.InitGridView();
            this.pictureBox1.Image = ThemeService.Default.Theme.GetPixel16Image(STATUS_ERROR_IMAGE);

            // The control stays hidden until ShowValidationInfo finds at least one message.
            this.Visible = false;
            this.ignoreEvent = false;
            // The grid must exist before this line because the container wraps it. Its
            // VisibleChanged handler keeps the show and hide links in step with the dropdown.
            this.container = new DropdownContainer(this.grid);
            this.container.VisibleChanged += new EventHandler(container_VisibleChanged);
            this.theme = ThemeService.Default.Theme;
            this.labelControlError1.Click += new EventHandler(labelError1_Click);
            this.errorResult = new List<ErrorObject>();
        }

        private void ApplyStringResource()
        {
            this.linkLabelHide.Text = SR.GetString("Notifier_CollapseMessages");
            this.LBErrorCaption.Text = SR.GetString("Notifier_Errors");
        }

        /// <summary>
        /// Reads the current account from the global cache on each access. It can be null, so
        /// callers check it before use.
        /// </summary>
        SEMAccountBase account { get { return GlobalCachedObject.Instance.CurrentAccount; } }

        /// <summary>
        /// init grid view style.
        /// </summary>
        private void InitGridView()
        {
            this.grid = new SageGridView();
            DataGridViewImageColumn imgCol = new DataGridViewImageColumn();
            imgCol.DefaultCellStyle = new DataGridViewCellStyle()
                                          {
                                              Alignment = DataGridViewContentAlignment.MiddleRight, NullValue = null
                                          };
            imgCol.MinimumWidth = 24;
            imgCol.ReadOnly = true;

            DataGridViewTextBoxColumn textCol = new DataGridViewTextBoxColumn();
            textCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            textCol.ReadOnly = true;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grid.ColumnHeadersVisible = false;
            this.grid.Columns.AddRange(new DataGridViewColumn[] { imgCol, textCol });
            this.grid.DrawFocus = false;
            this.grid.MultiSelect = false;
            this.grid.ReadOnly = true;
            this.grid.StyleName = "ErrorGridView";
            // Virtual mode means rows hold no data of their own. Each cell value is supplied by
            // DGVErrorInfo_CellValueNeeded from errorResult, so a refill only needs a new
            // RowCount.
            this.grid.VirtualMode = true;
            this.grid.Cursor = Cursors.Hand;
            this.grid.Font = new Font("Tahoma", 8.25f);
            this.grid.CellValueNeeded += new DataGridViewCellValueEventHandler(DGVErrorInfo_CellValueNeeded);
            this.grid.SelectionChanged += new EventHandler(DGVErrorInfo_SelectionChanged);
        }

        /// <summary>
        /// Clicking the label looks up the property for the message it currently shows. This only
        /// happens when at least one message exists.
        /// </summary>
        void labelError1_Click(object sender, EventArgs e)
        {
            if (this.errorResult.Count > 0)
                SendPropertyName(this.labelControlError1.Text);
        }

        /// <summary>
        /// When the dropdown opens, only the hide link is visible, and when it closes, only the
        /// show link.
        /// </summary>
        void container_VisibleChanged(object sender, EventArgs e)
        {
            this.show = this.container.Visible;
            this.linkLabelShow.Visible = !this.show;
            this.linkLabelHide.Visible = this.show;
        }

        protected override void OnResize(EventArgs e)
        {
            // Resizing can happen inside InitializeComponent before the constructor creates
            // container and grid. The null check skips sizing until they exist.
            if (this.container != null)
            {
                this.grid.Width = this.ClientSize.Width;
                this.container.Size = new Size(this.ClientSize.Width, this.grid.Height);
            }

            base.OnResize(e);
        }

        /// <summary>
        /// Public entry point for validation results. The two-argument form never shows the success
        /// alert.
        /// </summary>
        public void ObjectHandler_Validated(object sender, SEMObjectValidationResult[] results)
        {
            this.ObjectHandler_Validated(sender, results, false);
        }
        public void ObjectHandler_Validated(object sender, SEMObjectValidationResult[] results, bool isShowOKMessage)
        {
            this.ShowValidationInfo(results, isShowOKMessage);
        }

        private void ShowValidationInfo(IEnumerable<SEMObjectValidationResult> result)
        {
            ShowValidationInfo(result, false);
        }
        /// <summary>
        /// Rebuilds errorResult from the results, then refreshes the display. The refresh depends
        /// on the rebuilt list, so this order matters.
        /// </summary>
        private void ShowValidationInfo(IEnumerable<SEMObjectValidationResult> result, bool isShowOKMessage)
        {
            this.BuildResult(result);
            this.ShowValidationInfo(isShowOKMessage);
        }

        /// <summary>
        /// Resets to the empty state. It does not clear currentErrorResult.
        /// </summary>
        public void ClearErrorResult()
        {
            this.displayIndex = -1;
            this.errorResult.Clear();
        }

        private void ShowValidationInfo()
        {
            this.ShowValidationInfo(false);
        }
        private void ShowValidationInfo(bool isShowOKMessage)
        {
            // Calls from other threads are re-run on the UI thread. The marshalled call uses the
            // parameterless overload, so isShowOKMessage is false in that run.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.ShowValidationInfo));
                return;
            }

            // Setting RowCount and clearing the selection can raise SelectionChanged. With
            // ignoreEvent set, those events do not move displayIndex or raise
            // ValidationItemSelected.
            this.ignoreEvent = true;
            int rowCount = this.errorResult.Count;
            this.ResetFromSize(rowCount);
            // One entry is always in the label, so the grid gets one row fewer. For example, 4
            // messages give 3 rows, and 1 or 0 messages give 0 rows.
            this.grid.RowCount = rowCount - 1 > 0 ? rowCount - 1 : 0;

            this.Visible = rowCount != 0;
            // The show link appears only when the grid has rows to reveal. Its text is formatted
            // with the total message count.
            this.linkLabelShow.Visible = rowCount > 1;
            this.linkLabelShow.Text = string.Format(SR.GetString("Notifier_ShowAllMessages"), rowCount);
            if (rowCount > 0)
            {
                // After a refill, the first entry goes in the label. With no messages,
                // displayIndex stays -1 from ClearErrorResult.
                this.displayIndex = 0;
            }

            this.HandleDisplayValue(isShowOKMessage);
            this.Refresh();
            this.grid.ClearSelection();
            this.ignoreEvent = false;
        }

        private void HandleDisplayValue()
        {
            this.HandleDisplayValue(false);
        }

        /// <summary>
        /// Created on first use. Each alert closes after 3000 ms, and at most 3 alerts are shown at
        /// once.
        /// </summary>
        AlertControl NotifyCtrl
        {
            get
            {
                if (this.notifyCtrl == null)
                {
                    this.notifyCtrl = new AlertControl();
                    this.notifyCtrl.ShowPinButton = false;
                    this.notifyCtrl.AutoFormDelay = 3000;
                    this.notifyCtrl.FormMaxCount = 3;
                    this.notifyCtrl.AllowHotTrack = false;
                }

                return notifyCtrl;
            }
        }

        private void HandleDisplayValue(bool isShowOKMesage)
        {
            // Shows the entry at displayIndex in the label and its tooltip, but only when the
            // index is in range. Otherwise the label keeps its previous text.
            if (this.errorResult.Count > 0 && this.displayIndex < this.errorResult.Count && this.displayIndex >= 0)
            {
                this.labelControlError1.Text = this.labelControlError1.ToolTip = this.errorResult[this.displayIndex].Text;
            }

            // The success alert appears only when the caller asked for it and there are no
            // messages at all.
            if (isShowOKMesage && !errorResult.Any())
            {
                var alertInfo = new DevExpress.XtraBars.Alerter.AlertInfo("示例推广助手 系统提示", "\n验证无误！", Resources.Info_Blue_16);
                NotifyCtrl.Show(null, alertInfo);
            }
        }

        /// <summary>
        /// Fits the grid and dropdown to the number of grid rows at 20 px each. For example, 4
        /// messages give 3 rows and a height of 60. With zero messages the old sizes are kept.
        /// </summary>
        void ResetFromSize(int rowCount)
        {
            if (rowCount == 0)
            {
                return;
            }

            int rowHeight = 20;
            int gridHeight = (rowCount - 1) * rowHeight;
            this.grid.Height = gridHeight;
            this.container.Size = new Size(this.ClientSize.Width, gridHeight);
        }

        /// <summary>
        /// Errors are added before warnings. Error text is the translated message code, if any,
        /// followed by the result's own Message. Warning text comes only from translating the code.
        /// Results of other types are dropped.
        /// </summary>
        void BuildResult(IEnumerable<SEMObjectValidationResult> result)
        {
            this.ClearErrorResult();

            // A null or empty input leaves errorResult empty and keeps currentErrorResult from the
            // last call.
            if (result == null || !result.Any())
                return; 

            this.currentErrorResult = result;

            foreach (SEMObjectValidationResult err in result.Where(res => res is SEMObjectValidationError))
            {
                string message = string.Empty;
                if (err.MessageCode > 0)
                {
                    // This one code, together with an AdSearch account, gets fixed text instead of
                    // a translation. With no account, a positive code adds no text.
                    if (err.MessageCode == 26040062 && account != null && account.ObjectDetailType == SEMObjectDetailType.AdSearch)
                    {
                        message = "Ad Status is Invalid";
                    }
                    else if (account != null)
                    {
                        message = AFSMessageTranslator.TranslateMessage((int)account.SearchEngineID, err.MessageCode);
                    }
                }
                // The raw message is appended after any translated text rather than replacing it.
                if (!string.IsNullOrEmpty(err.Message))
                {
                    message = message + err.Message;
                }
                this.errorResult.Add(new ErrorObject { Text = message, State = SEMObjectState.Error });
            }

            foreach (SEMObjectValidationResult warning in result.Where(res => res is SEMObjectValidationWarning))
            {
                this.errorResult.Add(new ErrorObject { Text = VeldaBex.Hosting.MessageTranslator.TranslateMessage(warning.MessageCode), State = SEMObjectState.Warning });
            }
        }

        /// <summary>
        /// Opens the dropdown under the top panel, but only if it is not already open.
        /// </summary>
        private void OnStateChanged(object sender, EventArgs e)
        {
            if (!this.show)
                container.Show(panelTop);
        }


        /// <summary>
        /// Grid row i maps to errorResult[i] when it comes before displayIndex, and to
        /// errorResult[i + 1] otherwise, which skips the entry in the label. For example, with 4
        /// entries and displayIndex 1, rows 0, 1 and 2 show entries 0, 2 and 3.
        /// </summary>
        private void DGVErrorInfo_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var i = e.RowIndex;
            var j = e.ColumnIndex;
            var k = i + 1;

            if (i < this.errorResult.Count)
            {
                // Column 0 gets the error or warning icon, and column 1 gets the message text.
                if (i < this.displayIndex)
                {
                    if (j == 0)
                    {
                        e.Value = this.errorResult[i].State == SEMObjectState.Error ? this.theme.GetPixel16Image(STATUS_ERROR_IMAGE) : this.theme.GetPixel16Image(STATUS_WARNING_IMAGE);
                    }
                    else
                    {
                        e.Value = this.errorResult[i].Text ?? Space;
                    }
                }
                else
                {
                    // This guard stops the shifted index from running past the end of the list.
                    if (k < this.errorResult.Count)
                    {
                        if (j == 0)
                        {
                            e.Value = this.errorResult[k].State == SEMObjectState.Error ? this.theme.GetPixel16Image(STATUS_ERROR_IMAGE) : this.theme.GetPixel16Image(STATUS_WARNING_IMAGE);
                        }
                        else
                        {
                            e.Value = this.errorResult[k].Text ?? Space;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds each result's text the same way BuildResult did and compares it with errorInfo,
        /// ignoring case. The first match that has a PropertyName raises ValidationItemSelected,
        /// and the rest are skipped. If nothing matches, nothing is raised.
        /// </summary>
        private void SendPropertyName(string errorInfo)
        {
            if (this.currentErrorResult != null && this.currentErrorResult.Any())
            {
                int searchEngineID = this.account == null ? 0 : (int)this.account.SearchEngineID;
                foreach (SEMObjectValidationResult valRes in this.currentErrorResult)
                {
                    string messge = string.Empty;

                    if (valRes.MessageCode > 0 && this.account != null)
                    {
                        messge = AFSMessageTranslator.TranslateMessage(searchEngineID, valRes.MessageCode);
                    }
                    if (!string.IsNullOrEmpty(valRes.Message))
                    {
                        messge = messge + valRes.Message;
                    }
                    // For warnings, the text is replaced by the translated code alone, just as
                    // BuildResult produces it.
                    if (valRes is SEMObjectValidationWarning)
                    {
                        messge = VeldaBex.Hosting.MessageTranslator.TranslateMessage(valRes.MessageCode);
                    }

                    if (!string.IsNullOrEmpty(valRes.PropertyName) && string.Compare(errorInfo, messge, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        this.OnValidationItemSelected(valRes.PropertyName);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raised with the PropertyName of the validation result whose message the user picked.
        /// </summary>
        public event Action<string> ValidationItemSelected;
        protected virtual void OnValidationItemSelected(string propertyName)
        {
            if (this.ValidationItemSelected != null)
            {
                this.ValidationItemSelected(propertyName);
            }
        }

        /// <summary>
        /// Picking a grid row closes the dropdown, moves that message into the label and reports
        /// its property.
        /// </summary>
        private void DGVErrorInfo_SelectionChanged(object sender, EventArgs e)
        {
            if (ignoreEvent) return;
            if (this.grid.Rows.GetRowCount(DataGridViewElementStates.Selected) == 1)
            {
                var errorInfo = (this.grid.SelectedRows[0].Cells[1].Value ?? string.Empty).ToString();
                var lineNumber = this.grid.SelectedRows[0].Index;
                if (!string.IsNullOrEmpty(errorInfo))
                {
                    this.grid.ClearSelection();
                    this.container.Hide();
                    // Reverses the row mapping in CellValueNeeded. For example, with displayIndex
                    // 1, row 0 stays 0 and row 1 becomes 2.
                    this.displayIndex = lineNumber < this.displayIndex ? lineNumber : lineNumber + 1;
                    this.HandleDisplayValue();

                    this.SendPropertyName(errorInfo);
                }
            }
        }

        /// <summary>
        /// Wired to the show link, so a click opens the dropdown.
        /// </summary>
        private void linkLabelState_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.OnStateChanged(sender, e);
        }
    }

    /// <summary>
    /// One displayed message, with its text and whether it came from an error or a warning.
    /// </summary>
    public class ErrorObject
    {
        public string Text { get; set; }
        public SEMObjectState State { get; set; }
    }
}
