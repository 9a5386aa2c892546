using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.StringManagement.Crossover;
using VeldaBex.Concert.SynchronizationApp.Task;
using VeldaBex.Concert.SynchronizationApp.Utilities;
using VeldaBex.Hosting.JobModel;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.SynchronizationApp.Controls
{
    /// <summary>
    /// Base of the download and upload detail dialogs: a grid with one row per job, and below it
    /// (shown with the expand label) an information tab and an error tab. On load the rows are
    /// built and the jobs are run by TaskThreadManager; its reports reach the subclass on the UI
    /// thread through JobStart, HandleProgress, HandleError and AddErrorMessages.
    /// </summary>
    public class TaskDetailInfoDialogBase : SageForm
    {
        protected SageGridView sageGridViewJobs;
        protected TabControl sageTabControl1;
        protected TabPage tabPageInformation;
        protected TabPage tabPageError;
        protected SageGridView sageGridViewInfo;
        protected SageGridView sageGridViewError;
        protected Label lblExpand;
        protected Button btnClose;
        protected TaskDetailType currentTaskType;

        private bool closeWhenFinished;

        public TaskDetailInfoDialogBase(List<JobBaseObject> taskObjs, TaskDetailType type)
        {
            TaskObjects = taskObjs ?? new List<JobBaseObject>();
            currentTaskType = type;
            CreateControls();
        }

        public List<JobBaseObject> TaskObjects { get; private set; }

        public TaskManager TaskThreadManager { get; protected set; }

        /// <summary>
        /// True when the run reported an error below the ad group level.
        /// </summary>
        public bool HasError { get; protected set; }

        protected JobBaseObject SlectedRowJob { get; set; }

        protected bool IsTaskCancelling
        {
            get { return TaskThreadManager != null && TaskThreadManager.IsCancelling; }
        }

        protected bool Cancel
        {
            get { return IsTaskCancelling; }
        }

        private void CreateControls()
        {
            sageGridViewJobs = CreateGrid();
            sageGridViewJobs.Location = new Point(7, 7);
            sageGridViewJobs.Size = new Size(714, 145);
            sageGridViewJobs.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            lblExpand = new Label { AutoSize = true, Location = new Point(7, 163), Cursor = Cursors.Hand, ForeColor = Color.RoyalBlue };
            lblExpand.Click += (s, e) => SetExpanded(!sageTabControl1.Visible);

            btnClose = new Button { Size = new Size(75, 25), Location = new Point(646, 158), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnClose.Click += (s, e) => Close();

            sageGridViewInfo = CreateGrid();
            sageGridViewInfo.Dock = DockStyle.Fill;
            sageGridViewError = CreateGrid();
            sageGridViewError.Dock = DockStyle.Fill;
            DataGridViewColumn messageColumn = new DataGridViewTextBoxColumn();
            messageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            messageColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            sageGridViewError.Columns.Add(messageColumn);
            sageGridViewError.ColumnHeadersVisible = false;

            tabPageInformation = new TabPage();
            tabPageInformation.Controls.Add(sageGridViewInfo);
            tabPageError = new TabPage();
            tabPageError.Controls.Add(sageGridViewError);
            sageTabControl1 = new TabControl { Location = new Point(7, 190), Size = new Size(714, 183), Visible = false };
            sageTabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            sageTabControl1.TabPages.Add(tabPageInformation);
            sageTabControl1.TabPages.Add(tabPageError);

            // The positions above are for this client size; the anchors keep them when it changes later.
            ClientSize = new Size(728, 191);
            Controls.Add(sageGridViewJobs);
            Controls.Add(lblExpand);
            Controls.Add(btnClose);
            Controls.Add(sageTabControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private static SageGridView CreateGrid()
        {
            return new SageGridView
            {
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window
            };
        }

        private void SetExpanded(bool expanded)
        {
            if (sageTabControl1.Visible == expanded)
            {
                return;
            }
            sageTabControl1.Visible = expanded;
            int height = sageTabControl1.Height + 7;
            ClientSize = new Size(ClientSize.Width, ClientSize.Height + (expanded ? height : -height));
        }

        protected virtual void InitControl()
        {
            Text = SR.GetString("TaskDetailInfo_FormText");
            tabPageInformation.Text = SR.GetString("TaskDetailInfo_InformationTabPage");
            tabPageError.Text = SR.GetString("TaskDetailInfo_ErrorMessageTabPage");
            lblExpand.Text = SR.GetString("TaskDownloadObjectInfo_ExpandLabel");
            btnClose.Text = SR.GetString("CancelButtonText");
        }

        protected virtual void BuildColumns()
        {
        }

        /// <summary>
        /// Adds one jobs-grid row per job; the first job starts as the selected one.
        /// </summary>
        public virtual void BindData()
        {
            foreach (JobBaseObject job in TaskObjects)
            {
                CreateRowByDutyInfo(job);
            }
            if (TaskObjects.Count > 0)
            {
                SlectedRowJob = TaskObjects[0];
            }
        }

        protected virtual void Clear()
        {
            sageGridViewJobs.Rows.Clear();
            sageGridViewError.Rows.Clear();
        }

        protected virtual DataGridViewRow CreateRowByDutyInfo(JobBaseObject info)
        {
            int rowIndex = sageGridViewJobs.Rows.Add();
            DataGridViewRow row = sageGridViewJobs.Rows[rowIndex];
            row.Tag = info;
            return row;
        }

        protected DataGridViewRow GetRowByDutyInfo(JobBaseObject info)
        {
            foreach (DataGridViewRow row in sageGridViewJobs.Rows)
            {
                if (row.Tag == info)
                {
                    return row;
                }
            }
            return null;
        }

        protected virtual void JobStart(JobBaseObject currentObj)
        {
        }

        protected virtual void HandleProgress(JobDetailLine2 line, JobBaseObject obj)
        {
        }

        protected virtual void HandleError(JobDetailLine2 line, JobBaseObject job)
        {
        }

        protected virtual void AddErrorMessages(string message, JobBaseObject job)
        {
            DataGridViewRow newRow = new DataGridViewRow();
            newRow.CreateCells(sageGridViewError);
            AddErrorMessages(newRow, message);
            sageGridViewError.Rows.Add(newRow);
        }

        /// <summary>
        /// Writes the message into an error row; the caller decides where the row is shown.
        /// </summary>
        protected void AddErrorMessages(DataGridViewRow row, string message)
        {
            row.Cells[0].Value = message;
            row.Cells[0].ToolTipText = message;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            BuildColumns();
            BindData();

            if (TaskThreadManager == null)
            {
                TaskThreadManager = new TaskManager(TaskObjects, currentTaskType);
            }
            TaskThreadManager.JobStarted += job => OnUIThread(() => JobStart(job));
            TaskThreadManager.JobProgress += (job, line) => OnUIThread(() => { HandleProgress(line, job); InvalidateJobRow(job); });
            TaskThreadManager.JobError += (job, line) => OnUIThread(() => HandleError(line, job));
            TaskThreadManager.JobMessage += (job, message) => OnUIThread(() => AddErrorMessages(message, job));
            TaskThreadManager.AllFinished += (s, args) => OnUIThread(OnAllFinished);
            TaskThreadManager.Start();
        }

        private void InvalidateJobRow(JobBaseObject job)
        {
            DataGridViewRow row = GetRowByDutyInfo(job);
            if (row != null)
            {
                sageGridViewJobs.InvalidateRow(row.Index);
            }
        }

        private void OnAllFinished()
        {
            btnClose.Text = SR.GetString("OkayButtonText");
            if (closeWhenFinished)
            {
                Close();
            }
        }

        private void OnUIThread(Action action)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            Invoke(action);
        }

        /// <summary>
        /// Closing while jobs run asks to cancel them; the dialog closes once they have stopped.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (TaskThreadManager != null && TaskThreadManager.IsRunning)
            {
                e.Cancel = true;
                if (!TaskThreadManager.IsCancelling)
                {
                    string key = currentTaskType.ToString().StartsWith("Upload") ? "TaskDetailInfo_ConfirmCancelUploading" : "TaskDetailInfo_ConfirmCancelDownloading";
                    if (SageMessageBox.Show(SR.GetString(key), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        closeWhenFinished = true;
                        TaskThreadManager.Cancel();
                    }
                }
                return;
            }
            base.OnFormClosing(e);
        }
    }
}
