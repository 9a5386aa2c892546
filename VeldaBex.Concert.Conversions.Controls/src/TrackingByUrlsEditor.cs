/*
 * Edits a conversion step's destination URLs as a one-column DataTable bound to a grid. A text box
 * and Add button append entries, and a clickable glyph column removes rows. DownloadData fills the
 * table from EditingConversion, user actions then add or remove rows, and UploadData writes the
 * trimmed non-empty URLs back. Every change in row count raises OnEditValueChanged.
 * GetErrorMessage reports an empty list as a message, the same condition on which UploadData
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeldaBex.Hosting.TrackingObjectModel;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data;
using DevExpress.XtraGrid.Views.Base;
using System.Windows.Forms;
using System.Drawing;
using VeldaBex.Concert.Static.Properties;
using VeldaBex.Concert.Common.UI;
using DevExpress.XtraEditors;
using VeldaBex.Concert.StringManagement.Conversions;
using DevExpress.XtraEditors.Repository;

namespace VeldaBex.Concert.Conversions.Controls
{
    public partial class TrackingByUrlsEditor : TrackingUrlEditor
    {
        /// <summary>
        /// Text box that offers the Return key to ProcessingEnter handlers before normal
        /// command-key processing; a handler that sets Handled consumes the key.
        /// </summary>
        private class EnterableTextEdit : TextEdit
        {
            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData == Keys.Return)
                {
                    HandledEventArgs e1 = new HandledEventArgs();
                    this.OnProcessingEnter(e1);
                    if (e1.Handled)
                    {
                        return true;
                    }
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }

            /// <summary>
            /// Static key for this event in the component's Events list, so each instance stores
            /// its handlers without a dedicated delegate field.
            /// </summary>
            private static readonly object EventProcessingEnter = new object();

            public event HandledEventHandler ProcessingEnter
            {
                add
                {
                    base.Events.AddHandler(EventProcessingEnter, value);
                }
                remove
                {
                    base.Events.RemoveHandler(EventProcessingEnter, value);
                }
            }

            protected virtual void OnProcessingEnter(HandledEventArgs e)
            {
                HandledEventHandler handler = base.Events[EventProcessingEnter] as HandledEventHandler;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Bound grid source and the only store of URLs; GetUrls, the count limit and the duplicate
        /// check all read it.
        /// </summary>
        DataTable oDt;
        List<string> lstExistingUrl = new List<string>();

        public TrackingByUrlsEditor()
        {
            this.InitializeComponent();

            // The table is created once and bound here; DownloadData only clears and refills it,
            // so the grid keeps the same source.
            this.oDt = this.CreateEmptyDataSource();
            this.gdcTrackingUrl.DataSource = oDt;
        }

        private DataTable CreateEmptyDataSource()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TrackingUrl", typeof(string));
            return dt;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public override void DownloadData()
        {
            base.DownloadData();

            TrackingConversionStepObject oVal = this.EditingConversion;
            if (oVal == null)
            {
                // With no conversion being edited, the list is emptied so it holds no URLs from an
                // earlier load.
                this.oDt.Rows.Clear();
                return;
            }

            this.oDt.Rows.Clear();

            if (oVal.DestinationUrls != null)
            {
                foreach (string url in oVal.DestinationUrls)
                {
                    // Skip urls containing '*' for compatibility
                    if (url != null && !url.Contains("*"))
                        AppendTrackingUrl(url);
                }
            }
        }

        public override void UploadData()
        {
            base.UploadData();

            TrackingConversionStepObject oVal =  this.EditingConversion;
            if (oVal != null)
            {
                string[] urls = this.GetUrls().ToArray();
                // An empty list throws; GetErrorMessage reports the same case as a message, so it
                // can be checked first.
                if (urls.Length > 0)
                    oVal.DestinationUrls = urls;
                else
                    throw new InvalidOperationException("No tracking url is defined.");
            }
        }

        /// <summary>
        /// Trims the input and ignores null or blank values, so only non-empty URLs become rows.
        /// </summary>
        private void AppendTrackingUrl(string url)
        {
            url = (url ?? string.Empty).Trim();

            if (!string.Empty.Equals(url))
            {
                DataRow oRow = this.oDt.NewRow();
                oRow["TrackingUrl"] = url;
                this.oDt.Rows.Add(oRow);
            }
        }

        private void gdvTrackingUrl_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Delete is the only unbound column, so every cell it requests shows the shared delete
            // glyph.
            e.Value = DeleteActionGlyph;
        }

        private void gdcTrackingUrl_MouseClick(object sender, MouseEventArgs e)
        {
            GridHitInfo hi = this.gdvTrackingUrl.CalcHitInfo(e.Location);
            // Only a click on a Delete cell in a data row removes anything; negative row handles
            // and clicks elsewhere are ignored. Removing the row changes the row count, which
            // raises OnEditValueChanged.
            if (hi.InRowCell && hi.RowHandle >= 0 && hi.Column == this.colDeleteAction)
            {
                DataRow oRow = this.gdvTrackingUrl.GetDataRow(hi.RowHandle);
                this.oDt.Rows.Remove(oRow);
            }
        }

        private void txtUrl_ProcessingEnter(object sender, HandledEventArgs e)
        {
            this.btnAdd.PerformClick();
            // Marking the event handled makes ProcessCmdKey return true, so Return is consumed
            // after running the same checks as the Add button.
            e.Handled = true;
        }

        /// <summary>
        /// Checks run in order and the first failure wins: empty input, a '*', then, after
        /// formatting, the row limit, validity and a duplicate check. For example, with 20 rows
        /// already present, any new URL gets the limit message, even a duplicate.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            const int maxUrlCount = 20;
            string errMsg = null;

            var newUrl = this.GetNewUrl();

            if (string.Empty.Equals(newUrl))
                errMsg = SR.GetString("EditConversionForm_EmptyUrl");
            else if (newUrl.Contains("*"))
                errMsg = SR.GetString("EditConversionForm_UrlContainsStar");
            else
            {
                // Make sure the URL is like http://xxx.
                newUrl = Utils.FormatUrl(newUrl);

                // The limit counts table rows, so a twenty-first add fails; DownloadData appends
                // without this limit.
                if (this.oDt.Rows.Count >= maxUrlCount)
                    errMsg = SR.GetString("EditConversionForm_TooManyUrls", maxUrlCount);
                else if (!Utils.IsUrlValid(newUrl))
                    errMsg = SR.GetString("EditConversionForm_InvalidUrl");
                else if (this.IsUrlExists(newUrl))
                    errMsg = SR.GetString("EditConversionForm_ExistUrl");
            }

            if (errMsg == null)
            {
                this.AppendTrackingUrl(newUrl);
                // Selecting the text leaves it ready to be overwritten by the next URL.
                this.txtUrl.SelectAll();
            }
            else
                SimpleMessageBox.Show(errMsg, SR.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private string GetNewUrl()
        {
            // A null or non-string EditValue becomes an empty string, which btnAdd_Click rejects
            // as empty.
            return((this.txtUrl.EditValue as string)??string.Empty).Trim();
        }

        private bool IsUrlExists(string url)
        {
            // Compares the formatted candidate with the stored URLs ignoring case, so entries that
            // differ only in letter case count as duplicates.
            return (from u in this.GetUrls()
                    where string.Equals(u, url, StringComparison.InvariantCultureIgnoreCase)
                    select u).Any();
        }

        private IEnumerable<string> GetUrls()
        {
            List<string> newUrls = new List<string>(this.oDt.Rows.Count);

            foreach (DataRow dr in this.oDt.Rows)
            {
                // Deleted or detached rows are skipped; each kept value is trimmed, and blank
                // values are dropped.
                if (dr.RowState != DataRowState.Deleted && 
                    dr.RowState != DataRowState.Detached)
                {
                    string url = ((dr["TrackingUrl"] as string) ?? string.Empty).Trim();
                    if (!string.Empty.Equals(url))
                        newUrls.Add(url);
                }
            }

            return newUrls;
        }

        public override string GetErrorMessage()
        {
            var urls = this.GetUrls();
            // An empty list takes precedence over any base-class message.
            if (!urls.Any())
                return SR.GetString("EditConversionForm_TrackingUrlRequired");
            else
                return base.GetErrorMessage();
        }

        private void gdvTrackingUrl_RowCountChanged(object sender, EventArgs e)
        {
            // Adds, removals and the clear in DownloadData all change the row count, so each one
            // notifies listeners of an edit.
            this.OnEditValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Loaded once from resources and shared by all editor instances for every Delete cell.
        /// </summary>
        private static readonly Image DeleteActionGlyph = Resources.DeleteTrackingUrl;
    }
}
