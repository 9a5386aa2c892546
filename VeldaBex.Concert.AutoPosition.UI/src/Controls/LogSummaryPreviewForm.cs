/*
 * Shows one task's history summary rows in a read-only grid and lets the user export them as CSV.
 * The constructor stores the task and loads at most 1000 rows from
 * AutoPositionBusiness.GetHistorySummary once, keyed by the task ID. The two elapsed-time columns
 * are redrawn as clock-style text by the display-text handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.Static;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class LogSummaryPreviewForm : Form
    {
        private AutoPositionTask _task;

        public LogSummaryPreviewForm(AutoPositionTask task)
        {
            _task = task;
            InitializeComponent();
            this.Icon = new System.Drawing.Icon(typeof(AutoPositionMainForm).Assembly.GetManifestResourceStream("VeldaBex.Concert.AutoPosition.UI.Resources.AFS.ico"));
            // Runs after InitializeComponent, because it binds data to gridKeywords, which that
            // call creates.
            InitData();
        }

        private void InitData()
        {
            AutoPositionBusiness apb = new AutoPositionBusiness();
            this.gridKeywords.DataSource = apb.GetHistorySummary(this._task.ID, 1000);
            this.gridKeywords.RefreshDataSource();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The export name joins the task name with a 14-digit stamp running from year down to
            // second, so repeated exports get distinct names.
            AutoPositionUIHelper.ExportToCsvFile(this.grvKeywords, string.Format(SR.Export_Title_HistoryLogSummary, this._task.Name, DateTime.Now.ToString("yyyyMMddHHmmss")));
        }

        private void grvKeywords_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == this.gcTotalTime || e.Column == this.gcPerKeywordTime)
            {
                // The cell's value is turned into text, parsed as a date/time, and only its hours,
                // minutes and seconds are shown.
                e.DisplayText = DateTime.Parse(e.Value.ToString()).ToString("HH:mm:ss"); 
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
