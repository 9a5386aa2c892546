using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Crossover;
using VeldaBex.Concert.SynchronizationApp.Task;
using VeldaBex.Concert.SynchronizationApp.Utilities;
using VeldaBex.Hosting.JobModel;
using VeldaBex.Shared.MessageTranslator;

namespace VeldaBex.Concert.SynchronizationApp.Controls
{
    /// <summary>
    /// Detail dialog of download jobs (accounts, campaigns, performance, conversions, quality
    /// scores). The information tab lists, for the selected job, the downloaded object kinds with
    /// their counts and date ranges; the error tab lists that job's errors.
    /// </summary>
    public class TaskDownloadInfoDialog : TaskDetailInfoDialogBase
    {
        private readonly Dictionary<JobBaseObject, List<DataGridViewRow>> infoRows = new Dictionary<JobBaseObject, List<DataGridViewRow>>();
        private readonly Dictionary<JobBaseObject, List<DataGridViewRow>> errorRows = new Dictionary<JobBaseObject, List<DataGridViewRow>>();

        public TaskDownloadInfoDialog(List<JobBaseObject> taskObjs, TaskDetailType type)
            : this(taskObjs, type, false)
        {
        }

        public TaskDownloadInfoDialog(List<JobBaseObject> taskObjs, TaskDetailType type, bool downloadExistsOnly)
            : base(taskObjs, type)
        {
            TaskThreadManager = new TaskManager(TaskObjects, type) { DownloadExistsOnly = downloadExistsOnly };
            ClientSize = new System.Drawing.Size(728, 191);
            InitControl();
            sageGridViewJobs.MultiSelect = false;
            sageGridViewJobs.SelectionChanged += (s, e) => ShowJob(sageGridViewJobs.CurrentRow == null ? null : sageGridViewJobs.CurrentRow.Tag as JobBaseObject);
            BuildInfoColumns();
        }

        protected override void InitControl()
        {
            base.InitControl();
            Text = SR.GetString("TaskDownloadObjectInfo_FormText");
        }

        protected override void BuildColumns()
        {
            sageGridViewJobs.Columns.Add(CreateColumn("TaskDownloadObjectInfo_AccountNameColumn", 350, DataGridViewAutoSizeColumnMode.None));
            sageGridViewJobs.Columns.Add(CreateColumn("TaskDownloadObjectInfo_StatusColumn", 120, DataGridViewAutoSizeColumnMode.None));
            sageGridViewJobs.Columns.Add(CreateColumn("TaskDownloadObjectInfo_CurrentProgressColumn", 100, DataGridViewAutoSizeColumnMode.Fill));
        }

        private void BuildInfoColumns()
        {
            sageGridViewInfo.Columns.Add(CreateColumn("TaskDownloadObjectInfo_ObjectNameColumn", 150, DataGridViewAutoSizeColumnMode.Fill));
            sageGridViewInfo.Columns.Add(CreateColumn("TaskDownloadObjectInfo_DateRangeColumn", 200, DataGridViewAutoSizeColumnMode.Fill));
            sageGridViewInfo.Columns.Add(CreateColumn("TaskDownloadObjectInfo_Progress", 150, DataGridViewAutoSizeColumnMode.Fill));
        }

        private static DataGridViewColumn CreateColumn(string key, int width, DataGridViewAutoSizeColumnMode sizeMode)
        {
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.ToolTipText = column.HeaderText = SR.GetString(key);
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.MinimumWidth = column.Width = width;
            column.AutoSizeMode = sizeMode;
            return column;
        }

        public override void BindData()
        {
            foreach (JobBaseObject job in TaskObjects)
            {
                infoRows[job] = new List<DataGridViewRow>();
                errorRows[job] = new List<DataGridViewRow>();
            }
            base.BindData();
            ShowJob(SlectedRowJob);
        }

        protected override DataGridViewRow CreateRowByDutyInfo(JobBaseObject info)
        {
            DataGridViewRow row = base.CreateRowByDutyInfo(info);
            row.Cells[0].Value = TaskHelper.GetTaskName(currentTaskType, info);
            row.Cells[1].Value = SR.GetString("TaskDetailStatus_Waiting");
            row.Cells[2] = new ProgressGridCell();
            (row.Cells[2] as ProgressGridCell).AddProgressBar();
            return row;
        }

        private void ShowJob(JobBaseObject job)
        {
            if (job == null)
            {
                return;
            }
            SlectedRowJob = job;
            sageGridViewInfo.Rows.Clear();
            sageGridViewInfo.Rows.AddRange(infoRows[job].ToArray());
            sageGridViewError.Rows.Clear();
            sageGridViewError.Rows.AddRange(errorRows[job].ToArray());
        }

        protected override void JobStart(JobBaseObject currentObj)
        {
            DataGridViewRow row = GetRowByDutyInfo(currentObj);
            row.Cells[1].Value = SR.GetString("TaskDetailStatus_Downloading");
            ProgressGridCell progressCell = row.Cells[2] as ProgressGridCell;
            progressCell.CellProgressBar.Maximum = 100;
            progressCell.CellProgressBar.Value = 0;
        }

        protected override void HandleProgress(JobDetailLine2 line, JobBaseObject obj)
        {
            DataGridViewRow row = GetRowByDutyInfo(obj);
            DataGridViewCell statusCell = row.Cells[1];
            ProgressGridCell progressCell = row.Cells[2] as ProgressGridCell;

            switch (obj.JobGetDetailStatus)
            {
                case JobStatus.Failed:
                    statusCell.Value = SR.GetString("TaskDetailStatus_DownloadFailed");
                    progressCell.RemoveProgressBar();
                    break;
                case JobStatus.Succeeded:
                    statusCell.Value = SR.GetString("TaskDetailStatus_Finished");
                    progressCell.CellProgressBar.Value = 100;
                    break;
                case JobStatus.Canceled:
                    statusCell.Value = SR.GetString("TaskDetailStatus_Cancelled");
                    progressCell.RemoveProgressBar();
                    break;
                case JobStatus.Running:
                    statusCell.Value = SR.GetString(IsTaskCancelling ? "TaskDetailStatus_Cancelling" : "TaskDetailStatus_Downloading");
                    progressCell.CellProgressBar.Value = obj.CurrentProgress;
                    break;
            }

            SEMObjectProgressData data = line == null ? null : line.Data as SEMObjectProgressData;
            if (data != null)
            {
                AddInfo(obj, data, line);
            }
        }

        /// <summary>
        /// Counts add up per object kind; a line for another date range gets its own row.
        /// </summary>
        private void AddInfo(JobBaseObject job, SEMObjectProgressData data, JobDetailLine2 line)
        {
            string name = SEMObjectUtils.GetObjectDetailTypeText((SEMObjectDetailType)data.SEMObjectDetailType);
            string dateRange = line.StartDate.HasValue && line.EndDate.HasValue
                ? line.StartDate.Value.ToShortDateString() + " - " + line.EndDate.Value.ToShortDateString()
                : string.Empty;

            DataGridViewRow infoRow = infoRows[job].Find(r => (string)r.Cells[0].Value == name && (string)r.Cells[1].Value == dateRange);
            if (infoRow == null)
            {
                infoRow = new DataGridViewRow();
                infoRow.CreateCells(sageGridViewInfo, name, dateRange, null);
                infoRow.Tag = 0;
                infoRows[job].Add(infoRow);
                if (job == SlectedRowJob)
                {
                    sageGridViewInfo.Rows.Add(infoRow);
                }
            }
            int count = (int)infoRow.Tag + data.Count;
            infoRow.Tag = count;
            infoRow.Cells[2].Value = count.ToString();
        }

        protected override void HandleError(JobDetailLine2 line, JobBaseObject job)
        {
            ProgressError data = line == null ? null : line.Data as ProgressError;
            if (data == null)
            {
                return;
            }
            int engine = (int)job.InnerObject.SearchEngineID;
            foreach (ProgressErrorDetail errorDetail in data.ErrorDetails)
            {
                string message = AFSMessageTranslator.TranslateMessage(engine, errorDetail.ErrorCode);
                if (data.SEMObjectDetailType == 0 || errorDetail.SemobjectNames == null || errorDetail.SemobjectNames.Length == 0)
                {
                    AddErrorMessages(SR.GetString("TaskDownloadObjectInfo_DownloadError", message), job);
                    continue;
                }
                string typeText = SEMObjectUtils.GetObjectDetailTypeText((SEMObjectDetailType)data.SEMObjectDetailType);
                foreach (string objectName in errorDetail.SemobjectNames)
                {
                    AddErrorMessages(SR.GetString("TaskDownloadObjectInfo_DownloadObjectError", typeText, objectName, message), job);
                }
            }
        }

        protected override void AddErrorMessages(string message, JobBaseObject job)
        {
            DataGridViewRow newRow = new DataGridViewRow();
            newRow.CreateCells(sageGridViewError);
            AddErrorMessages(newRow, message);
            errorRows[job].Add(newRow);
            if (job == SlectedRowJob)
            {
                sageGridViewError.Rows.Add(newRow);
            }
        }
    }
}
