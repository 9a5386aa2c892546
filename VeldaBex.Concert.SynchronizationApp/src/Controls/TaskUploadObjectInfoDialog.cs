/*
 * Shows upload progress for a set of jobs: a jobs grid lists each job with its status and a
 * progress bar, an info grid shows per-object-type counts for the selected job, and an error grid
 * lists that job's errors. BindData gives each job three tallies (new, changed, deleted), a
 * running total and cached info and error rows. Progress lines reaching HandleProgress pass
 * through RefreshObjectCount into those tallies and then into the cached row for that object type.
 * Selecting a job swaps its cached rows into the info and error grids. The constructor must build
 * the info grid's columns before BindData runs, and Clear must empty every dictionary before
 * binding again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SynchronizationApp.Task;
using VeldaBex.Concert.SynchronizationApp.Utilities;
using VeldaBex.Concert.StringManagement.Crossover;
using VeldaBex.Hosting.JobModel;
using VeldaBex.Shared.MessageTranslator;
using VeldaBex.Concert.Common;

namespace VeldaBex.Concert.SynchronizationApp.Controls
{
    /// <summary>
    /// Task upload object info form
    /// </summary>
    public class TaskUploadObjectInfoDialog : TaskDetailInfoDialogBase
    {
        /// <summary>
        /// Container that Dispose releases when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Count of uploaded keywords and ads
        /// </summary>
        public long SuccessedLeafCount
        {
            // Sums, over every job in TaskObjects, the keyword and ad counts uploaded as new or
            // changed; deletions and failures are not counted. Example: a job with 4 new keywords,
            // 2 changed keywords and 1 new ad adds 7. Each job must already have entries in both
            // dictionaries, which BuildUploadInfoDic adds; otherwise the indexer throws
            // KeyNotFoundException.
            get
            {
                long result = 0;

                foreach (JobBaseObject item in TaskObjects)
                {
                    result += newUploadInfo[item].GetUpdateCount(SEMObjectType.Keyword) + changeUploadInfo[item].GetUpdateCount(SEMObjectType.Keyword);
                    result += newUploadInfo[item].GetUpdateCount(SEMObjectType.Ad) + changeUploadInfo[item].GetUpdateCount(SEMObjectType.Ad);
                }

                return result;
            }
        }

        #region Variables
        /// <summary>
        /// Per-job tallies for objects uploaded as new: success counts come from
        /// UploadProgressChange and failure counts from ResetErrorJobLineCount. They fill column 1
        /// of the info rows.
        /// </summary>
        private Dictionary<JobBaseObject, UploadInfo> newUploadInfo = new Dictionary<JobBaseObject, UploadInfo>();
        /// <summary>
        /// Same tallies for objects uploaded as changed, shown in column 2 of the info rows.
        /// </summary>
        private Dictionary<JobBaseObject, UploadInfo> changeUploadInfo = new Dictionary<JobBaseObject, UploadInfo>();
        /// <summary>
        /// Same tallies for objects uploaded as deleted, shown in column 3. This is also where any
        /// other non-empty ExternalType is counted.
        /// </summary>
        private Dictionary<JobBaseObject, UploadInfo> deleteUploadInfo = new Dictionary<JobBaseObject, UploadInfo>();
        /// <summary>
        /// Running total per object type from every progress line, error lines included. It feeds
        /// the label in column 0.
        /// </summary>
        private Dictionary<JobBaseObject, TotalValidationCount> totalCount = new Dictionary<JobBaseObject, TotalValidationCount>();
        /// <summary>
        /// Per-job info rows, built once in BuildUploadInfoDic and swapped into sageGridViewInfo
        /// whenever that job is selected.
        /// </summary>
        private Dictionary<JobBaseObject, List<DataGridViewRow>> downloadJobsInfoRows = new Dictionary<JobBaseObject, List<DataGridViewRow>>();
        /// <summary>
        /// Per-job error rows. They are kept even while another job is selected, so they appear
        /// once their job is chosen.
        /// </summary>
        private Dictionary<JobBaseObject, List<DataGridViewRow>> downloadJobsErrorRows = new Dictionary<JobBaseObject, List<DataGridViewRow>>();
        #endregion

        #region Construtor
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="taskObjs"></param>
        /// <param name="type"></param>
        public TaskUploadObjectInfoDialog(List<JobBaseObject> taskObjs, TaskDetailType type)
            : base(taskObjs, type)
        {
            // The manager is created only for a non-empty list; otherwise it is left as the base
            // class sets it.
            if (taskObjs != null && taskObjs.Count > 0)
            {
                this.TaskThreadManager = new TaskManager(taskObjs, type);
            }

            // InitializeComponent runs first, so the texts set by InitControl replace the
            // designer's "Download Objects" title.
            InitializeComponent();
            InitControl();
            InitGridView();
            // The info grid needs its four columns before BindData, because BuildUploadInfoDic
            // creates each cached row's cells from them.
            BuildDetailViewColumns();
        }

        #endregion

        #region Protected Method
        /// <summary>
        /// Init control
        /// </summary>
        protected override void InitControl()
        {
            // The base setup runs first; the texts below then override anything it set.
            base.InitControl();
            // Update self text
            Text = SR.GetString("TaskUploadObject_FormText");
            lblExpand.Text = SR.GetString("TaskDownloadObjectInfo_ExpandLabel");
        }

        /// <summary>
        /// On dialog load
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Call base
            base.OnLoad(e);

            // Set the first row selected
            this.sageGridViewJobs.Rows[0].Selected = true;

            // Needs at least one row in the jobs grid; Rows[0] throws on an empty grid. The
            // refresh is done explicitly here for the first job, whether or not the selection
            // above raised SelectionChanged.
            RefreshDownloadInfo(this.sageGridViewJobs.Rows[0].Tag as JobBaseObject);
            RefreshDownloadError(this.sageGridViewJobs.Rows[0].Tag as JobBaseObject);
        }

        /// <summary>
        /// Empties the info grid and then adds the job's cached rows in the order they were built.
        /// A null job leaves the grid empty. A job that was never bound throws
        /// KeyNotFoundException.
        /// </summary>
        private void RefreshDownloadInfo(JobBaseObject job)
        {
            this.sageGridViewInfo.Rows.Clear();

            if (job == null)
            {
                return;
            }

            foreach (DataGridViewRow item in downloadJobsInfoRows[job])
            {
                this.sageGridViewInfo.Rows.Add(item);
            }
        }

        /// <summary>
        /// Repaints the error grid only when the job matches the selected job by inner Name and
        /// SearchEngineID. Errors that arrive for a background job therefore stay cached without
        /// replacing the visible list. When the jobs differ, or either is null, the grid is left
        /// unchanged.
        /// </summary>
        private void RefreshDownloadError(JobBaseObject job)
        {
            var slectedJob = SlectedRowJob;

            if (slectedJob != null && job != null &&
                slectedJob.InnerObject != null && job.InnerObject != null &&
                slectedJob.InnerObject.Name == job.InnerObject.Name &&
                slectedJob.InnerObject.SearchEngineID == job.InnerObject.SearchEngineID)
            {
                this.sageGridViewError.Rows.Clear();

                if (job == null)
                {
                    return;
                }

                foreach (DataGridViewRow item in downloadJobsErrorRows[job])
                {
                    this.sageGridViewError.Rows.Add(item);
                }
            }
        }

        /// <summary>
        /// Init grid view
        /// </summary>
        private void InitGridView()
        {
            // Change the status grid view dock style
            this.sageGridViewJobs.Dock = DockStyle.None;

            // With multi-select off, SelectedRows[0] in the selection handler is the single
            // selected job.
            this.sageGridViewJobs.MultiSelect = false;

            // Switching jobs refreshes both detail grids through this handler.
            this.sageGridViewJobs.SelectionChanged += new EventHandler(sageGridViewJobs_SelectionChanged);
        }

        /// <summary>
        /// Runs only when a row is selected. It records the selected job and refills both detail
        /// grids from that row's Tag; a row whose Tag is not a JobBaseObject leaves the grids
        /// untouched.
        /// </summary>
        private void sageGridViewJobs_SelectionChanged(object sender, EventArgs e)
        {
            if (this.sageGridViewJobs.SelectedRows != null && this.sageGridViewJobs.SelectedRows.Count > 0)
            {
                var row = this.sageGridViewJobs.SelectedRows[0];
                JobBaseObject job = row.Tag as JobBaseObject;

                // Must be set before RefreshDownloadError, which repaints only when its job
                // matches SlectedRowJob.
                SlectedRowJob = this.sageGridViewJobs.CurrentRow.Tag as JobBaseObject;
                if (job != null)
                {
                    RefreshDownloadInfo(job);
                    RefreshDownloadError(job);
                }
            }
        }

        private void RefreshDetailView(JobBaseObject jobInfo)
        {
            var uploadInfo = newUploadInfo[jobInfo];

            this.sageGridViewInfo.Rows[0].Cells[1].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdateCampaigns, uploadInfo.FailedCampaigns);
            this.sageGridViewInfo.Rows[1].Cells[1].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdateAdGroups, uploadInfo.FailedAdGroups);
            this.sageGridViewInfo.Rows[2].Cells[1].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdateKeywords, uploadInfo.FailedKeywords);
            this.sageGridViewInfo.Rows[3].Cells[1].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdateTextAds, uploadInfo.FailedTextAds);
            this.sageGridViewInfo.Rows[4].Cells[1].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdatePlacements, uploadInfo.FailedPlacements);

            uploadInfo = changeUploadInfo[jobInfo];

            this.sageGridViewInfo.Rows[0].Cells[2].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdateCampaigns, uploadInfo.FailedCampaigns);
            this.sageGridViewInfo.Rows[1].Cells[2].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdateAdGroups, uploadInfo.FailedAdGroups);
            this.sageGridViewInfo.Rows[2].Cells[2].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdateKeywords, uploadInfo.FailedKeywords);
            this.sageGridViewInfo.Rows[3].Cells[2].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdateTextAds, uploadInfo.FailedTextAds);
            this.sageGridViewInfo.Rows[4].Cells[2].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdatePlacements, uploadInfo.FailedPlacements);

            uploadInfo = deleteUploadInfo[jobInfo];
            this.sageGridViewInfo.Rows[0].Cells[3].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdateCampaigns, uploadInfo.FailedCampaigns);
            this.sageGridViewInfo.Rows[1].Cells[3].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdateAdGroups, uploadInfo.FailedAdGroups);
            this.sageGridViewInfo.Rows[2].Cells[3].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdateKeywords, uploadInfo.FailedKeywords);
            this.sageGridViewInfo.Rows[3].Cells[3].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdateTextAds, uploadInfo.FailedTextAds);
            this.sageGridViewInfo.Rows[4].Cells[3].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.UpdatePlacements, uploadInfo.FailedPlacements);

            RefreshObjectTotalCount(jobInfo); 
        }

        private void RefreshObjectTotalCount(JobBaseObject jobInfo)
        {
            if (jobInfo.InnerObject.SearchEngineID != SearchEngineType.Facebook)
            {
                this.sageGridViewInfo.Rows[0].Cells[0].Value = SR.GetString("TaskUploadObject_CampaignCell", totalCount[jobInfo].CampaignCount);
                this.sageGridViewInfo.Rows[1].Cells[0].Value = SR.GetString("TaskUploadObject_AdGroupCell", totalCount[jobInfo].AdgroupCount);
                this.sageGridViewInfo.Rows[2].Cells[0].Value = SR.GetString("TaskUploadObject_KeywordCell", totalCount[jobInfo].KeywordCount);
                this.sageGridViewInfo.Rows[3].Cells[0].Value = SR.GetString("TaskUploadObject_TextAdCell", totalCount[jobInfo].AdCount);
                this.sageGridViewInfo.Rows[4].Cells[0].Value = SR.GetString("TaskUploadObject_PlacementCell", totalCount[jobInfo].PlacementCount);
            }
            else
            {
                this.sageGridViewInfo.Rows[0].Cells[0].Value = SR.GetString("TaskUploadObject_CampaignCell", totalCount[jobInfo].CampaignCount);
                this.sageGridViewInfo.Rows[1].Cells[0].Value = SR.GetString("TaskUploadObject_FBAdGroupCell", totalCount[jobInfo].AdgroupCount);
            }
        }

        /// <summary>
        /// Build columns collection
        /// </summary>
        /// <returns></returns>
        private void BuildDetailViewColumns()
        {
            // Builds four read-only, unsortable columns that share the width at a minimum of 100
            // each. Index 0 holds the object label with its total, and 1, 2 and 3 hold the new,
            // updated and deleted counts. RefreshDetailViewRowByType writes cells by these
            // indexes, so their order must stay as built.
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();

            // Account name column
            DataGridViewColumn accountNameColumn = new DataGridViewTextBoxColumn();
            accountNameColumn.ToolTipText = accountNameColumn.HeaderText = SR.GetString("TaskUploadObject_UploadObject");
            accountNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            accountNameColumn.Resizable = DataGridViewTriState.True;
            accountNameColumn.MinimumWidth = accountNameColumn.Width = 100;
            accountNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            accountNameColumn.ReadOnly = true;
            columns.Add(accountNameColumn);

            // Status column
            DataGridViewColumn statusColumn = new DataGridViewTextBoxColumn();
            statusColumn.ToolTipText = statusColumn.HeaderText = SR.GetString("ImportSummary_New");
            statusColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            statusColumn.MinimumWidth = statusColumn.Width = 100;
            statusColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            statusColumn.ReadOnly = true;
            columns.Add(statusColumn);

            // Current progress
            DataGridViewColumn currentProgressColumn = new DataGridViewTextBoxColumn();
            currentProgressColumn.ToolTipText = currentProgressColumn.HeaderText = SR.GetString("ImportSummary_Update");
            currentProgressColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            currentProgressColumn.MinimumWidth = currentProgressColumn.Width = 100;
            currentProgressColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            currentProgressColumn.ReadOnly = true;
            columns.Add(currentProgressColumn);

            // Countdown
            DataGridViewColumn countdownColumn = new DataGridViewTextBoxColumn();
            countdownColumn.ToolTipText = countdownColumn.HeaderText = SR.GetString("ImportSummary_Delete");
            countdownColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            countdownColumn.MinimumWidth = countdownColumn.Width = 100;
            countdownColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            countdownColumn.ReadOnly = true;
            columns.Add(countdownColumn);

            // Existing columns are dropped first, so calling this again does not duplicate them.
            this.sageGridViewInfo.Columns.Clear();
            this.sageGridViewInfo.Columns.AddRange(columns.ToArray());
            this.sageGridViewInfo.ColumnHeadersVisible = true;
        }

        /// <summary>
        /// Build gridview columns
        /// </summary>
        /// <returns></returns>
        protected override void BuildColumns()
        {
            // Builds the jobs grid's three columns: name (350 wide), status (120) and progress.
            // CreateRowByDutyInfo, JobStart and HandleProgress address these as cells 0, 1 and 2.
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();

            // Account name column
            DataGridViewColumn accountNameColumn = new DataGridViewTextBoxColumn();
            accountNameColumn.ToolTipText = accountNameColumn.HeaderText = SR.GetString("TaskDownloadObjectInfo_AccountNameColumn");
            accountNameColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            accountNameColumn.Resizable = DataGridViewTriState.True;
            accountNameColumn.MinimumWidth = accountNameColumn.Width = 350;
            columns.Add(accountNameColumn);

            // Status column
            DataGridViewColumn statusColumn = new DataGridViewTextBoxColumn();
            statusColumn.ToolTipText = statusColumn.HeaderText = SR.GetString("TaskDownloadObjectInfo_StatusColumn");
            statusColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            statusColumn.MinimumWidth = statusColumn.Width = 120;
            columns.Add(statusColumn);

            // Current progress column
            DataGridViewColumn currentProgressColumn = new DataGridViewTextBoxColumn();
            currentProgressColumn.ToolTipText = currentProgressColumn.HeaderText = SR.GetString("TaskDownloadObjectInfo_CurrentProgressColumn");
            currentProgressColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            currentProgressColumn.Resizable = DataGridViewTriState.True;
            // The progress column takes whatever width the two fixed columns leave.
            currentProgressColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            columns.Add(currentProgressColumn);

            // Add columns to grid view
            this.sageGridViewJobs.Columns.AddRange(columns.ToArray());
        }

        /// <summary>
        /// After the base binding, creates the per-job state and then the placeholder info rows.
        /// </summary>
        public override void BindData()
        {
            // Call base
            base.BindData();

            // Depends on the info grid's columns already existing, since it creates cells from
            // them.
            BuildUploadInfoDic(TaskObjects);
            BuildDetailViewRows();
        }

        /// <summary>
        /// Registers each job in all six dictionaries with zeroed tallies and empty row lists, then
        /// builds its cached info rows. Dictionary.Add throws ArgumentException for a job listed
        /// twice, or for one left over from an earlier binding without Clear. Each row's Tag holds
        /// its SEMObjectType, which RefreshDetailViewRowByType later searches on.
        /// </summary>
        private void BuildUploadInfoDic(List<JobBaseObject> jobs)
        {
            DataGridViewRow dgvRow;
            foreach (var job in jobs)
            {
                newUploadInfo.Add(job, new UploadInfo());
                changeUploadInfo.Add(job, new UploadInfo());
                deleteUploadInfo.Add(job, new UploadInfo());
                totalCount.Add(job, new TotalValidationCount());

                downloadJobsInfoRows.Add(job, new List<DataGridViewRow>());
                downloadJobsErrorRows.Add(job, new List<DataGridViewRow>());

                // CreateCells copies the four-column layout of sageGridViewInfo, so each cached
                // row has Cells[0] to Cells[3].
                dgvRow = new DataGridViewRow();
                // Only Baidu, Fenvitor and Sogou get cached info rows, and each gets four of them:
                // campaign, ad group, keyword and ad. None gets a placement row, so placement
                // counts are accumulated but never drawn. Any other engine throws
                // NotSupportedException, including Facebook, even though other methods handle it.
                switch (job.InnerObject.SearchEngineID)
                {
                    case SearchEngineType.Baidu:
                        {
                            dgvRow.CreateCells(sageGridViewInfo);
                            dgvRow.Tag = SEMObjectType.Campaign;
                            dgvRow.Cells[0].Value = SR.GetString("TaskUploadObject_CampaignCell", 0);
                            // Fills the count cells from the freshly zeroed tallies, so a new row
                            // starts showing zero successes and zero failures in every column.
                            RefreshDetailViewRowByType(dgvRow, SEMObjectType.Campaign, job);
                            downloadJobsInfoRows[job].Add(dgvRow);

                            // Each object type needs its own row instance, because every one is
                            // stored in the job's list.
                            dgvRow = new DataGridViewRow();
                            dgvRow.CreateCells(sageGridViewInfo);
                            dgvRow.Tag = SEMObjectType.Adgroup;
                            dgvRow.Cells[0].Value = SR.GetString("TaskUploadObject_AdGroupCell", 0);
                            RefreshDetailViewRowByType(dgvRow, SEMObjectType.Adgroup, job);
                            downloadJobsInfoRows[job].Add(dgvRow);

                            dgvRow = new DataGridViewRow();
                            dgvRow.CreateCells(sageGridViewInfo);
                            dgvRow.Tag = SEMObjectType.Keyword;
                            dgvRow.Cells[0].Value = SR.GetString("TaskUploadObject_KeywordCell", 0);
                            RefreshDetailViewRowByType(dgvRow, SEMObjectType.Keyword, job);
                            downloadJobsInfoRows[job].Add(dgvRow);

                            dgvRow = new DataGridViewRow();
                            dgvRow.CreateCells(sageGridViewInfo);
                            dgvRow.Tag = SEMObjectType.Ad;
                            dgvRow.Cells[0].Value = SR.GetString("TaskUploadObject_TextAdCell", 0);
                            RefreshDetailViewRowByType(dgvRow, SEMObjectType.Ad, job);
                            downloadJobsInfoRows[job].Add(dgvRow);

                            break;
                        }
                    case SearchEngineType.Fenvitor:
                        {
                            dgvRow.CreateCells(sageGridViewInfo);
                            dgvRow.Tag = SEMObjectType.Campaign;
                            dgvRow.Cells[0].Value = SR.GetString("TaskUploadObject_CampaignCell", 0);
                            RefreshDetailViewRowByType(dgvRow, SEMObjectType.Campaign, job);
                            downloadJobsInfoRows[job].Add(dgvRow);

                            dgvRow = new DataGridViewRow();
                            dgvRow.CreateCells(sageGridViewInfo);
                            dgvRow.Tag = SEMObjectType.Adgroup;
                            dgvRow.Cells[0].Value = SR.GetString("TaskUploadObject_AdGroupCell", 0);
                            RefreshDetailViewRowByType(dgvRow, SEMObjectType.Adgroup, job);
                            downloadJobsInfoRows[job].Add(dgvRow);

                            dgvRow = new DataGridViewRow();
                            dgvRow.CreateCells(sageGridViewInfo);
                            dgvRow.Tag = SEMObjectType.Keyword;
                            dgvRow.Cells[0].Value = SR.GetString("TaskUploadObject_KeywordCell", 0);
                            RefreshDetailViewRowByType(dgvRow, SEMObjectType.Keyword, job);
                            downloadJobsInfoRows[job].Add(dgvRow);

                            dgvRow = new DataGridViewRow();
                            dgvRow.CreateCells(sageGridViewInfo);
                            dgvRow.Tag = SEMObjectType.Ad;
                            dgvRow.Cells[0].Value = SR.GetString("TaskUploadObject_TextAdCell", 0);
                            RefreshDetailViewRowByType(dgvRow, SEMObjectType.Ad, job);
                            downloadJobsInfoRows[job].Add(dgvRow);
                            break;
                        }
                    case SearchEngineType.Sogou:
                        {
                            dgvRow.CreateCells(sageGridViewInfo);
                            dgvRow.Tag = SEMObjectType.Campaign;
                            dgvRow.Cells[0].Value = SR.GetString("TaskUploadObject_CampaignCell", 0);
                            RefreshDetailViewRowByType(dgvRow, SEMObjectType.Campaign, job);
                            downloadJobsInfoRows[job].Add(dgvRow);

                            dgvRow = new DataGridViewRow();
                            dgvRow.CreateCells(sageGridViewInfo);
                            dgvRow.Tag = SEMObjectType.Adgroup;
                            dgvRow.Cells[0].Value = SR.GetString("TaskUploadObject_AdGroupCell", 0);
                            RefreshDetailViewRowByType(dgvRow, SEMObjectType.Adgroup, job);
                            downloadJobsInfoRows[job].Add(dgvRow);

                            dgvRow = new DataGridViewRow();
                            dgvRow.CreateCells(sageGridViewInfo);
                            dgvRow.Tag = SEMObjectType.Keyword;
                            dgvRow.Cells[0].Value = SR.GetString("TaskUploadObject_KeywordCell", 0);
                            RefreshDetailViewRowByType(dgvRow, SEMObjectType.Keyword, job);
                            downloadJobsInfoRows[job].Add(dgvRow);

                            dgvRow = new DataGridViewRow();
                            dgvRow.CreateCells(sageGridViewInfo);
                            dgvRow.Tag = SEMObjectType.Ad;
                            dgvRow.Cells[0].Value = SR.GetString("TaskUploadObject_TextAdCell", 0);
                            RefreshDetailViewRowByType(dgvRow, SEMObjectType.Ad, job);
                            downloadJobsInfoRows[job].Add(dgvRow);
                            break;
                        }
                    default:
                        throw new NotSupportedException(job.InnerObject.SearchEngineID.ToString());
                }
            }
        }

        /// <summary>
        /// Adds five placeholder rows straight to the info grid (campaign, ad group, keyword, ad
        /// and site), each labelled with a zero total. They are shown until RefreshDownloadInfo
        /// clears the grid and puts in a job's cached rows; OnLoad does this for the first job.
        /// </summary>
        private void BuildDetailViewRows()
        {
            int rowIndex = this.sageGridViewInfo.Rows.Add();
            DataGridViewRow campaignRow = this.sageGridViewInfo.Rows[rowIndex];
            campaignRow.Tag = SEMObjectType.Campaign;
            campaignRow.Cells[0].Value = SR.GetString("TaskUploadObject_CampaignCell", 0);

            rowIndex = this.sageGridViewInfo.Rows.Add();
            DataGridViewRow adgroupRow = this.sageGridViewInfo.Rows[rowIndex];
            adgroupRow.Tag = SEMObjectType.Adgroup;
            // This label is built from a literal string, not from SR, unlike its neighbours.
            adgroupRow.Cells[0].Value = "推广组(0)";

            rowIndex = this.sageGridViewInfo.Rows.Add();
            DataGridViewRow keywordRow = this.sageGridViewInfo.Rows[rowIndex];
            keywordRow.Tag = SEMObjectType.Keyword;
            keywordRow.Cells[0].Value = SR.GetString("TaskUploadObject_KeywordCell", 0);

            rowIndex = this.sageGridViewInfo.Rows.Add();
            DataGridViewRow textAdRow = this.sageGridViewInfo.Rows[rowIndex];
            textAdRow.Tag = SEMObjectType.Ad;
            textAdRow.Cells[0].Value = SR.GetString("TaskUploadObject_TextAdCell", 0);

            rowIndex = this.sageGridViewInfo.Rows.Add();
            DataGridViewRow placementRow = this.sageGridViewInfo.Rows[rowIndex];
            // The placement row is tagged Site, which RefreshDetailViewRowByType groups with
            // RemarketingList.
            placementRow.Tag = SEMObjectType.Site;
            placementRow.Cells[0].Value = SR.GetString("TaskUploadObject_PlacementCell", 0);
        }

        /// <summary>
        /// Empties the info grid and all six dictionaries before the base clear. BuildUploadInfoDic
        /// uses Dictionary.Add, which throws on a key already present, so they must be empty before
        /// binding again.
        /// </summary>
        protected override void Clear()
        {
            this.sageGridViewInfo.Rows.Clear();
            newUploadInfo.Clear();
            changeUploadInfo.Clear();
            deleteUploadInfo.Clear();
            totalCount.Clear();
            downloadJobsInfoRows.Clear();
            downloadJobsErrorRows.Clear();

            // The base class clears last, after this dialog's own state.
            base.Clear();
        }

        /// <summary>
        /// Create grid view raw by dutyinformation
        /// </summary>
        /// <param name="info">Download info</param>
        /// <returns>Grid view raw</returns>
        protected override DataGridViewRow CreateRowByDutyInfo(JobBaseObject info)
        {
            // Add row to grid view
            int rowIndex = this.sageGridViewJobs.Rows.Add();
            // The Tag holds the job, which OnLoad and the selection handler read back to find the
            // detail rows.
            DataGridViewRow row = this.sageGridViewJobs.Rows[rowIndex];

            // Set row tag
            row.Tag = info;

            // Set row cell value
            row.Cells[0].Value = TaskHelper.GetTaskName(this.currentTaskType, info);
            // Every job starts as Waiting until JobStart or HandleProgress updates it.
            row.Cells[1].Value = SR.GetString("TaskDetailStatus_Waiting");
            // Cell 2 is replaced by a ProgressGridCell, so JobStart and HandleProgress can reach
            // its CellProgressBar through a cast.
            row.Cells[2] = new ProgressGridCell();
            (row.Cells[2] as ProgressGridCell).AddProgressBar();

            return row;
        }

        private void LineHasError(JobDetailLine2 line)
        {
            if (line.Data != null)
            {
                ProgressError data = line.Data as ProgressError;
                var type = (SEMObjectType)SEMObjectUtils.GetObjectType( (SEMObjectDetailType) data.SEMObjectDetailType);
                this.HasError = (int) type > (int) SEMObjectType.Adgroup;
            }
        }

        /// <summary>
        /// Handle child task error
        /// </summary>
        /// <param name="line">Joblines</param>
        /// <param name="job">Downlaod Object</param>
        protected override void HandleError(JobDetailLine2 line, JobBaseObject job)
        {
            // A null line carries no errors, so nothing is recorded.
            if(line == null)
            {
                return;
            }
            // Data that is not a ProgressError gives null, and then the error list is left as it
            // is.
            ProgressError data = line.Data as ProgressError;
            // The engine id is passed as an int so the translator can pick that engine's wording
            // for each error code.
            int engine = (int)job.InnerObject.SearchEngineID;

            if (data != null)
            {
                foreach (ProgressErrorDetail errorDetail in data.ErrorDetails)
                {
                    // Translated once per detail and reused for every object it covers.
                    var translateErrorMessage = AFSMessageTranslator.TranslateMessage(engine, errorDetail.ErrorCode);

                    // Adds one error row per affected object. Example: SEMObjectsCount 3 gives
                    // three rows, naming SemobjectNames[0], [1] and [2]. When the detail type is
                    // not zero, SemobjectNames must hold at least SEMObjectsCount entries.
                    for (int i = 0; i < errorDetail.SEMObjectsCount; i++)
                    {
                        DataGridViewRow newRow = new DataGridViewRow();
                        newRow.CreateCells(this.sageGridViewError);
                        // The row is cached before its text is set, so it stays with the job even
                        // if that job is not selected now.
                        downloadJobsErrorRows[job].Add(newRow);

                        string errorMessage;
                        // Detail type 0 gives a generic upload message with no object name or
                        // type.
                        if (data.SEMObjectDetailType == 0)
                        {
                            errorMessage = SR.GetString("TaskUploadObject_UploadError", translateErrorMessage);
                        }
                        else
                        {
                            errorMessage = SR.GetString("TaskUploadObject_UpdateObjectError", SEMObjectUtils.GetObjectDetailTypeText((SEMObjectDetailType)data.SEMObjectDetailType),
                                                                                            errorDetail.SemobjectNames[i],
                                                                                            translateErrorMessage);
                        }
                        // The base overload writes the message into the row's cells.
                        AddErrorMessages(newRow, errorMessage);

                    }
                }
                // The grid is repainted once after all details are processed, and only if this job
                // is the selected one.
                RefreshDownloadError(job);
            }
        }

        /// <summary>
        /// Job start
        /// </summary>
        /// <param name="currentObj">Upload Object</param>
        protected override void JobStart(JobBaseObject currentObj)
        {
            // Sets the status to Validating and the bar's Maximum to 100, so later CurrentProgress
            // values from 0 to 100 fit within its range.
            DataGridViewRow row = GetRowByDutyInfo(currentObj);
            DataGridViewCell statusCell = row.Cells[1];
            ProgressGridCell progressCell = row.Cells[2] as ProgressGridCell;
            statusCell.Value = SR.GetString("TaskUploadObject_Validating");
            progressCell.CellProgressBar.Maximum = 100;
        }

        /// <summary>
        /// Handle progress change
        /// </summary>
        /// <param name="line">Joblines</param>
        /// <param name="obj">Upload Object</param>
        protected override void HandleProgress(JobDetailLine2 line, JobBaseObject obj)
        {
            // Expects obj to be an UploadBaseObject; otherwise job is null and reading
            // JobGetDetailStatus throws. Statuses not listed below leave both cells as they were.
            DataGridViewRow row = GetRowByDutyInfo(obj);
            UploadBaseObject job = obj as UploadBaseObject;
            DataGridViewCell statusCell = row.Cells[1];
            ProgressGridCell progressCell = row.Cells[2] as ProgressGridCell;

            if (job.JobGetDetailStatus == JobStatus.Failed)
            {
                statusCell.Value = SR.GetString("TaskDetailStatus_UploadFailed");
                // The bar is filled to 100 before it is removed, for both failure and success.
                progressCell.CellProgressBar.Value = 100;
                progressCell.RemoveProgressBar();
            }
            else if (job.JobGetDetailStatus == JobStatus.Succeeded)
            {
                statusCell.Value = SR.GetString("TaskDetailStatus_Finished");
                progressCell.CellProgressBar.Value = 100;
                progressCell.RemoveProgressBar();
            }
            else if (job.JobGetDetailStatus == JobStatus.Waiting || job.JobGetDetailStatus == JobStatus.NotExist)
            {
                statusCell.Value = SR.GetString("TaskDetailStatus_Waiting");
                // The chained assignment sets Maximum to 0 first and then Value to 0, so a waiting
                // job shows an empty bar.
                progressCell.CellProgressBar.Value = progressCell.CellProgressBar.Maximum = 0;
            }
            else if (job.JobGetDetailStatus == JobStatus.Running)
            {
                // While the task is being cancelled, a running job reads Cancelling instead of
                // Uploading.
                statusCell.Value = SR.GetString(!this.IsTaskCancelling
                                                    ? "TaskDetailStatus_Uploading"
                                                    : "TaskDetailStatus_Cancelling");
                // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum,
                // so CurrentProgress must fit the range JobStart set.
                progressCell.CellProgressBar.Value = job.CurrentProgress;
            }
            else if (job.JobGetDetailStatus == JobStatus.Canceled)
            {
                statusCell.Value = SR.GetString("TaskDetailStatus_Cancelled");
                // A cancelled job's bar is removed without forcing its value to 100.
                progressCell.RemoveProgressBar();
            }

            // Counts are updated from any line, whatever the job's status.
            if(line != null)
            {
                RefreshObjectCount(job, line);
                
            }
        }

        /// <summary>
        /// Turns one progress line into counter changes and a redraw. Error kinds go to the failure
        /// counts and all other kinds go to the success counts. Every line also adds to the total,
        /// and then only the row for that object type is refreshed. Example: ExternalType
        /// "Changed", type Keyword, Count 5 adds 5 to changeUploadInfo.UpdateKeywords and 5 to
        /// totalCount.KeywordCount, then redraws the keyword row.
        /// </summary>
        private void RefreshObjectCount(JobBaseObject job, JobDetailLine2 line)
        {
            if (line == null || line.Data == null)
            {
                return;
            }

            // Expects Data to be a SEMObjectProgressData; any other type gives null, and the next
            // line throws.
            var spData = line.Data as SEMObjectProgressData;
            var type = SEMObjectUtils.GetObjectType((SEMObjectDetailType)spData.SEMObjectDetailType);
            // These three ExternalType values mark failures for new, changed and deleted objects.
            if (spData.ExternalType == "ErrorNew" || spData.ExternalType == "ErrorChanged" || spData.ExternalType == "ErrorDeleted")
            {
                this.ResetErrorJobLineCount(type, job, spData);
            }
            else
            {
                this.UploadProgressChange(job, spData);
            }

            // Totals count every line, so a failure line adds to both its failure count and the
            // total.
            GetTotalValidationCount(job,spData);

            // Only the cached row whose Tag equals this type is redrawn.
            RefreshDetailViewRowByType(type, job);
        }

        private void ValidationProgressChange(JobBaseObject job, SEMObjectProgressData data)
        {
            if (data != null)
            {
                var type = SEMObjectUtils.GetObjectType((SEMObjectDetailType)data.SEMObjectDetailType);

                if (data.Count > 0)
                {
                    int newCount = 0;
                    int changeCount = 0;
                    int deleteCount = 0;
                    if (data.ExternalType == "ErrorNew")
                    {
                        newCount = data.Count;
                    }
                    else if (data.ExternalType == "ErrorChanged")
                    {
                        changeCount = data.Count;
                    }
                    else
                    {
                        deleteCount = data.Count;
                    }
                    switch (type)
                    {
                        case SEMObjectType.Campaign:
                            this.newUploadInfo[job].FailedCampaigns += newCount;
                            this.changeUploadInfo[job].FailedCampaigns += changeCount;
                            this.deleteUploadInfo[job].FailedCampaigns += deleteCount;
                            break;
                        case SEMObjectType.Adgroup:
                            this.newUploadInfo[job].FailedAdGroups += newCount;
                            this.changeUploadInfo[job].FailedAdGroups += changeCount;
                            this.deleteUploadInfo[job].FailedAdGroups += deleteCount;
                            break;
                        case SEMObjectType.Keyword:
                        case SEMObjectType.Target:
                            this.newUploadInfo[job].FailedKeywords += newCount;
                            this.changeUploadInfo[job].FailedKeywords += changeCount;
                            this.deleteUploadInfo[job].FailedKeywords += deleteCount;
                            break;
                        case SEMObjectType.Ad:
                            this.newUploadInfo[job].FailedTextAds += newCount;
                            this.changeUploadInfo[job].FailedTextAds += changeCount;
                            this.deleteUploadInfo[job].FailedTextAds += deleteCount;
                            break;
                        case SEMObjectType.Site:
                        case SEMObjectType.RemarketingList:
                            this.newUploadInfo[job].FailedPlacements += newCount;
                            this.changeUploadInfo[job].FailedPlacements += changeCount;
                            this.deleteUploadInfo[job].FailedPlacements += deleteCount;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds data.Count to the Failed count of one bucket. "ErrorNew" goes to new,
        /// "ErrorChanged" to changed, and any other value to deleted; from RefreshObjectCount only
        /// "ErrorDeleted" reaches that last branch. Target is counted with keywords, Site and
        /// RemarketingList with placements, and other types change nothing.
        /// </summary>
        private void ResetErrorJobLineCount(SEMObjectType type, JobBaseObject job, SEMObjectProgressData data)
        {
            int newCount = 0;
            int changeCount = 0;
            int deleteCount = 0;
            if (data.ExternalType == "ErrorNew")
            {
                newCount = data.Count;
            }
            else if (data.ExternalType == "ErrorChanged")
            {
                changeCount = data.Count;
            }
            else
            {
                deleteCount = data.Count;
            }
            switch (type)
            {
                case SEMObjectType.Campaign:
                    this.newUploadInfo[job].FailedCampaigns += newCount;
                    this.changeUploadInfo[job].FailedCampaigns += changeCount;
                    this.deleteUploadInfo[job].FailedCampaigns += deleteCount;
                    break;
                case SEMObjectType.Adgroup:
                    this.newUploadInfo[job].FailedAdGroups += newCount;
                    this.changeUploadInfo[job].FailedAdGroups += changeCount;
                    this.deleteUploadInfo[job].FailedAdGroups += deleteCount;
                    break;
                case SEMObjectType.Keyword:
                case SEMObjectType.Target:
                    this.newUploadInfo[job].FailedKeywords += newCount;
                    this.changeUploadInfo[job].FailedKeywords += changeCount;
                    this.deleteUploadInfo[job].FailedKeywords += deleteCount;
                    break;
                case SEMObjectType.Ad:
                    this.newUploadInfo[job].FailedTextAds += newCount;
                    this.changeUploadInfo[job].FailedTextAds += changeCount;
                    this.deleteUploadInfo[job].FailedTextAds += deleteCount;
                    break;
                case SEMObjectType.Site:
                case SEMObjectType.RemarketingList:
                    this.newUploadInfo[job].FailedPlacements += newCount;
                    this.changeUploadInfo[job].FailedPlacements += changeCount;
                    this.deleteUploadInfo[job].FailedPlacements += deleteCount;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds data.Count to the Update count of one bucket, grouping object types the same way as
        /// the failure tallies. Example: ExternalType "New", type Ad, Count 3 adds 3 to
        /// newUploadInfo.UpdateTextAds.
        /// </summary>
        private void UploadProgressChange(JobBaseObject job, SEMObjectProgressData data)
        {
            if (data == null)
            {
                return;
            }

            var type = SEMObjectUtils.GetObjectType((SEMObjectDetailType)data.SEMObjectDetailType);

            // A line with no ExternalType changes no success count, though RefreshObjectCount
            // still adds it to the total.
            if (string.IsNullOrEmpty(data.ExternalType))
            {
                return;
            }

            int newCount = 0;
            int changeCount = 0;
            int deleteCount = 0;
            if (data.ExternalType == "New")
            {
                newCount = data.Count;
            }
            else if (data.ExternalType == "Changed")
            {
                changeCount = data.Count;
            }
            else
            {
                deleteCount = data.Count;
            }
            switch (type)
            {
                case SEMObjectType.Campaign:
                    this.newUploadInfo[job].UpdateCampaigns += newCount;
                    this.changeUploadInfo[job].UpdateCampaigns += changeCount;
                    this.deleteUploadInfo[job].UpdateCampaigns += deleteCount;
                    break;
                case SEMObjectType.Adgroup:
                    this.newUploadInfo[job].UpdateAdGroups += newCount;
                    this.changeUploadInfo[job].UpdateAdGroups += changeCount;
                    this.deleteUploadInfo[job].UpdateAdGroups += deleteCount;
                    break;
                case SEMObjectType.Keyword:
                case SEMObjectType.Target:
                    this.newUploadInfo[job].UpdateKeywords += newCount;
                    this.changeUploadInfo[job].UpdateKeywords += changeCount;
                    this.deleteUploadInfo[job].UpdateKeywords += deleteCount;
                    break;
                case SEMObjectType.Ad:
                    this.newUploadInfo[job].UpdateTextAds += newCount;
                    this.changeUploadInfo[job].UpdateTextAds += changeCount;
                    this.deleteUploadInfo[job].UpdateTextAds += deleteCount;
                    break;
                case SEMObjectType.Site:
                case SEMObjectType.RemarketingList:
                    this.newUploadInfo[job].UpdatePlacements += newCount;
                    this.changeUploadInfo[job].UpdatePlacements += changeCount;
                    this.deleteUploadInfo[job].UpdatePlacements += deleteCount;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Finds the job's cached row whose Tag equals objectType by linear search. If no row
        /// carries that exact type, it passes null and the overload does nothing.
        /// </summary>
        private void RefreshDetailViewRowByType(SEMObjectType objectType, JobBaseObject job)
        {
            DataGridViewRow updateRow = null;
            foreach (DataGridViewRow item in downloadJobsInfoRows[job])
            {
                // Unboxing requires every cached row's Tag to be a SEMObjectType, which
                // BuildUploadInfoDic guarantees.
                SEMObjectType itemType = (SEMObjectType)item.Tag;

                if (itemType == objectType)
                {
                    updateRow = item;
                    break;
                }
            }

            RefreshDetailViewRowByType(updateRow, objectType, job);
        }

        /// <summary>
        /// Writes columns 1 to 3 from the new, changed and deleted tallies, each as a success and
        /// failure pair, then relabels column 0 with the type's running total. A null row is
        /// skipped.
        /// </summary>
        private void RefreshDetailViewRowByType(DataGridViewRow updateRow, SEMObjectType objecType, JobBaseObject job)
        {
            if (updateRow == null)
            {
                return;
            }

            UploadInfo uploadInfo = newUploadInfo[job];
            // Example: a new bucket with 5 updated and 1 failed for this type formats the
            // TaskUploadObject_Progress resource with (5, 1).
            updateRow.Cells[1].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.GetUpdateCount(objecType), uploadInfo.GetFailedCount(objecType));

            uploadInfo = changeUploadInfo[job];
            updateRow.Cells[2].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.GetUpdateCount(objecType), uploadInfo.GetFailedCount(objecType));

            uploadInfo = deleteUploadInfo[job];
            updateRow.Cells[3].Value = SR.GetString("TaskUploadObject_Progress", uploadInfo.GetUpdateCount(objecType), uploadInfo.GetFailedCount(objecType));

            switch (objecType)
            {
                case SEMObjectType.Campaign:
                    updateRow.Cells[0].Value = SR.GetString("TaskUploadObject_CampaignCell", totalCount[job].CampaignCount);
                    break;
                case SEMObjectType.Adgroup:
                    // Facebook ad groups use their own resource label; other engines get a label
                    // built from a literal string and the count.
                    if (job.InnerObject.SearchEngineID != SearchEngineType.Facebook)
                    {
                        updateRow.Cells[0].Value = "推广组(" + totalCount[job].AdgroupCount.ToString() + ")";
                    }
                    else
                    {
                        updateRow.Cells[0].Value = SR.GetString("TaskUploadObject_FBAdGroupCell", totalCount[job].AdgroupCount);
                    }
                    break;
                case SEMObjectType.Keyword:
                case SEMObjectType.Target:
                    updateRow.Cells[0].Value = SR.GetString("TaskUploadObject_KeywordCell", totalCount[job].KeywordCount);
                    break;
                case SEMObjectType.Ad:
                    updateRow.Cells[0].Value = SR.GetString("TaskUploadObject_TextAdCell", totalCount[job].AdCount);
                    break;
                case SEMObjectType.Site:
                case SEMObjectType.RemarketingList:
                    updateRow.Cells[0].Value = SR.GetString("TaskUploadObject_PlacementCell", totalCount[job].PlacementCount);
                    break;
            }
        }

        /// <summary>
        /// Adds data.Count to the running total of its object type, whatever the ExternalType,
        /// grouping Target with keywords and Site and RemarketingList with placements. Other types
        /// and null data change nothing.
        /// </summary>
        private void GetTotalValidationCount(JobBaseObject job, SEMObjectProgressData data)
        {
            if (data != null)
            {
                var type = SEMObjectUtils.GetObjectType((SEMObjectDetailType)data.SEMObjectDetailType);
                switch (type)
                {
                    case SEMObjectType.Campaign:
                        totalCount[job].CampaignCount += data.Count;
                        break;
                    case SEMObjectType.Adgroup:
                        totalCount[job].AdgroupCount += data.Count;
                        break;
                    case SEMObjectType.Keyword:
                    case SEMObjectType.Target:
                        totalCount[job].KeywordCount += data.Count;
                        break;
                    case SEMObjectType.Ad:
                        totalCount[job].AdCount += data.Count;
                        break;
                    case SEMObjectType.Site:
                    case SEMObjectType.RemarketingList:
                        totalCount[job].PlacementCount += data.Count;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Add error messages
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="job">Download objectinfo</param>
        protected override void AddErrorMessages(string message, JobBaseObject job)
        {
            // Once Cancel is set, messages are dropped entirely instead of being cached.
            if (this.Cancel)
            {
                return;
            }
            DataGridViewRow newRow = new DataGridViewRow();
            newRow.CreateCells(this.sageGridViewError);
            // Cached first so the message shows whenever this job is later selected; the grid
            // repaints now only if it is the selected job.
            downloadJobsErrorRows[job].Add(newRow);

            // Add grid view row
            this.AddErrorMessages(newRow, message);
            RefreshDownloadError(job);
        }

        /// <summary>
        /// Dispose resource
        /// </summary>
        /// <param name="disposing">Whether to dispose</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the container only during explicit disposal, then lets the base class
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize component
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // sageTabControl1
            // 
            this.sageTabControl1.Size = new System.Drawing.Size(714, 183);
            // 
            // TaskUploadObjectInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 191);
            this.Name = "TaskUploadObjectInfoDialog";
            this.Text = "Download Objects";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
