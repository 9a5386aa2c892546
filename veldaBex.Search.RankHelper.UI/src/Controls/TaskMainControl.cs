/*
 * Hosts a keyword-add panel on the left, a keyword data panel on the right and an information bar
 * on top, and hands task changes, keyword edits, counts and tree resets to the two child controls.
 * ChangeTask stores the task that RefreshInformationBar and RefreshTaskRunStatus read later, so it
 * should be called first for the bar to show the right task. The information bar is filled from
 * the account passed in and from the shared PhoenixAccountCookie collection. That collection is
 * only read between LockCookies and UnlockCookies. Status updates go through RunMethod so they can
 * be called from non-UI threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.RankHelper.Management;
using VeldaBex.Concert.SEMObjects;
using DevExpress.XtraEditors;
using veldaBex.Search.RankHelper.Entity;
using veldaBex.Search.RankHelper.UI.Comm;
using System.Collections;
using veldaBex.Search.RankHelper.Business;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    public partial class TaskMainControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Task last passed to ChangeTask; read by RefreshInformationBar, RefreshTaskRunStatus and
        /// Instance_TaskRunStatesChange.
        /// </summary>
        private TaskEntity _currentTask;
        /// <summary>
        /// User whose ID matches the account given to RefreshInformationBar; null when no account
        /// is given or none matches. Its ID is the key for the cookie lookups.
        /// </summary>
        private PhoenixUser _currentUser;

        #endregion

        #region Properties

        /// <summary>
        /// Owning form, assigned from outside this control.
        /// </summary>
        public SingleAccountMainForm ParentControl { get; set; }
        public KeywordDataControl KeywordDataControl
        {
            get { return keywordDataControl; }
        }
        public KeywordsAddControl KeywordsAddControl
        {
            get { return keywordsAddControl; }
        }
        #endregion

        #region constructor

        public TaskMainControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it uses the child controls and picture
            // boxes that InitializeComponent creates.
            InitControls();
        }

        private void InitControls()
        {
            pbAccount.Image = Resource.AccountManagement_16;
            pbTask.Image = Resource.TaskStatus_Normal_16;

            // Gives each child a back-reference so it can call into this control.
            keywordsAddControl.ParentControl = this;
            keywordDataControl.ParentControl = this;
            splitCtrl_Left_Right.SplitGroupPanelCollapsed += splitCtrl_Left_Right_SplitGroupPanelCollapsed;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Disables the left panel while it is collapsed so its controls cannot take input, and
        /// enables it again on expand.
        /// </summary>
        public void CollapseAddKeywordsControl(bool isCollapsed)
        {
            splitCtrl_Left_Right.SetPanelCollapsed(isCollapsed);
            if (isCollapsed)
            {
                splitCtrl_Left_Right.Panel1.Enabled = false;
            }
            else
            {
                splitCtrl_Left_Right.Panel1.Enabled = true;
            }
        }

        /// <summary>
        /// Skips the action when the handle does not exist yet, because marshalling needs a window
        /// handle. When called off the UI thread, the action is invoked through the given control.
        /// An InvalidOperationException from the call is ignored, so the UI simply stays as it was.
        /// </summary>
        private void RunMethod(Action action, Control contol)
        {
            if (IsHandleCreated)
            {
                try
                {
                    if (InvokeRequired)
                        contol.Invoke(action);
                    else
                        action.Invoke();
                }
                catch (InvalidOperationException)
                {

                }

            }
        }

        private void linkNegativeKeyword_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Acts only when the event carries the same task instance that is current. The label then
        /// shows one of two fixed texts chosen by IsAutoRunTask.
        /// </summary>
        private void Instance_TaskRunStatesChange(TaskEntity task)
        {
            if ((task == _currentTask) && task.AccountID == _currentTask.AccountID)
            {
                if (task.IsAutoRunTask)
                {
                    lblTaskScheduleEnabled.Text = "启用";
                }
                else
                {
                    lblTaskScheduleEnabled.Text = "禁用";
                }
            }
        }

        /// <summary>
        /// The task is stored before the children are updated, so later bar refreshes see the new
        /// task.
        /// </summary>
        public void ChangeTask(TaskEntity task)
        {
            _currentTask = task;
            keywordsAddControl.ChangeTask(task);
            keywordDataControl.ChangeTask(task);
        }
        /// <summary>
        /// Updates only the data panel; the add panel and _currentTask keep the previous task.
        /// </summary>
        public void keywordDataChangeTask(TaskEntity task)
        {
            keywordDataControl.ChangeTask(task);
        }
        /// <summary>
        /// A null account clears the labels and tooltip, resets the task icon and nulls
        /// _currentUser, after which the QA link does nothing.
        /// </summary>
        public void RefreshInformationBar(PhoenixAccount accountObj)
        {
            if (accountObj == null)
            {
                lblAccountName.Text = string.Empty;
                lblTaskName.Text = string.Empty;
                toolTip.SetToolTip(lblTaskName, string.Empty);
                pbTask.Image = Resource.TaskStatus_Normal_16;
                linkNegativeKeyword.Enabled = true;
                lblQASetted.Text = SR.PhoenixUser_QA_UnSet;

                _currentUser = null;
                return;
            }
            // FirstOrDefault yields null when no account has this ID, and the QA status then reads
            // as unset.
            _currentUser = AccountManagement.Instance.Accounts.FirstOrDefault(item => item.ID == accountObj.AccountId);

            lblAccountName.Text = accountObj.Name;
            var taskName = _currentTask == null ? string.Empty : _currentTask.TaskName;
            var taskNameLength = taskName.Length;
            // Example: a 25-character name shows its first 20 characters plus "...", 23 in all.
            // The tooltip always holds the full name.
            if (taskNameLength > 20)
            {
                lblTaskName.Text = taskName.Substring(0, 20) + "...";
                toolTip.SetToolTip(lblTaskName, taskName);
            }
            else
            {
                lblTaskName.Text = taskName;
                toolTip.SetToolTip(lblTaskName, taskName);
            }

            RefreshAccountQASetStatus();
            keywordDataControl.RefreshKeywordCount();
        }

        /// <summary>
        /// Refreshes the data grid, then redraws the status bar from the state of _currentTask.
        /// </summary>
        public void ChangeTaskRunStatus(Int32 taskId, TaskRunStatus status)
        {
            keywordDataControl.Refresh();
            RefreshTaskRunStatus();
        }

        public void RefreshTreeAfterSync()
        {
            // The search scope tree is rebuilt before its nodes are reset and refreshed.
            keywordsAddControl.RefreshSearchScopeTree();
            keywordsAddControl.RefreshAndResetNodes(true);
        }
        public void RefreshGridAfterSync()
        {
        }
        public void ResetAccountTreeCheckedStatus()
        {
            keywordsAddControl.ResetNodeCheckState();
        }
        public void ResetFolderTreeCheckedStatus()
        {
            keywordsAddControl.ResetFolderNodeCheckState();
        }
        public void ResetAllTreeCheckedStatus()
        {
            // Clears the account tree checks first, then the folder tree checks.
            ResetAccountTreeCheckedStatus();
            ResetFolderTreeCheckedStatus();
        }

        private void splitCtrl_Left_Right_SplitGroupPanelCollapsed(object sender, SplitGroupPanelCollapsedEventArgs e)
        {

        }
        public int GetKeywordsCount()
        {
            return keywordDataControl.KeywordsCount;
        }
        public void AddKeywords(Int64 accountId, IEnumerable<Int64> keywordIds)
        {
        }

        public void RemoveKeywords(Int64 parentId, SEMObjectDetailType objectDetailType)
        {
            keywordDataControl.RemoveKeywords(parentId, objectDetailType);
        }
        public void RemoveKeywords(IEnumerable<Int64> removeIds)
        {
            keywordDataControl.RemoveKeywords(removeIds);
        }
        public IDictionary<Int64, int> GetKeywordsCountForGroups()
        {
            return keywordDataControl.GetKeywordsCountWithinGroups();
        }
        public void RefreshKeywordProperties(string propertyName, object value)
        {
        }
        public void RefreshNegativeKeywordsCount(int count)
        {
            // Example: 3 becomes "3个".
            linkNegativeKeyword.Text = string.Format("{0}个", count);
        }

        public void ResetNegativeKeywordsShowStatus()
        {
        }
        public void ResetNegativeKeywords()
        {
        }

        public void RefreshScheduleSetting()
        {
        }

        /// <summary>
        /// Chooses the status text, icon and schedule label from RunStatus (Run, Sync or anything
        /// else), with TaskStatus.Enable refining each case.
        /// </summary>
        public void RefreshTaskRunStatus()
        {
            RunMethod(
                () => {
                    // While running, the run icon is shown whatever TaskStatus is. The schedule
                    // label is only set when enabled; otherwise it keeps its earlier text.
                    if (_currentTask.RunStatus == TaskRunStatus.Run)
                    {
                        lblTaskStatus.Text = SR.TaskStatus_Running;
                        pbTask.Image = Resource.TaskStatus_Run_16;
                        if (_currentTask.TaskStatus == TaskStatus.Enable)
                        {
                            lblTaskScheduleEnabled.Text = SR.TaskSchedule_Enabled;
                        }
                    }
                    else if (_currentTask.RunStatus == TaskRunStatus.Sync)
                    {
                        // Sync starts from the normal icon and swaps in the schedule icon when the
                        // task is enabled.
                        lblTaskStatus.Text = "同步中";
                        pbTask.Image = Resource.TaskStatus_Normal_16;
                        if (_currentTask.TaskStatus == TaskStatus.Enable)
                        {
                            pbTask.Image = Resource.TaskStatus_Schedule_16;
                            lblTaskScheduleEnabled.Text = SR.TaskSchedule_Enabled;
                        }
                    }
                    else
                    {
                        // Every other run state shows the stopped text. For example, an enabled
                        // task gets the schedule icon and enabled label, and a disabled one gets
                        // the normal icon and disabled label.
                        if (_currentTask.TaskStatus == TaskStatus.Enable)
                        {
                            pbTask.Image = Resource.TaskStatus_Schedule_16;
                            lblTaskStatus.Text = SR.TaskStatus_Stopped;
                            lblTaskScheduleEnabled.Text = SR.TaskSchedule_Enabled;
                        }
                        else
                        {
                            pbTask.Image = Resource.TaskStatus_Normal_16;
                            lblTaskStatus.Text = SR.TaskStatus_Stopped;
                            lblTaskScheduleEnabled.Text = SR.TaskSchedule_Disabled;
                        }
                    } 
                }
                , this);
           

        }

        public void RefreshAccountQASetStatus()
        {
            // The lock covers both the lookup and the read of the account data, and finally
            // releases it even if either throws.
            PhoenixAccountCookie.LockCookies();
            try
            {
                PhoenixAccountCookie accountCookie = null;
                if (_currentUser != null)
                    PhoenixAccountCookie.Collection.TryGetValue(_currentUser.ID, out accountCookie);
                var onlieObj = accountCookie == null ? null : accountCookie.BaiduAccount;
                // Set only when a cookie exists for the user, it has a BaiduAccount and that
                // account's Question is non-empty. Otherwise it is unset.
                lblQASetted.Text = (null == onlieObj || string.IsNullOrEmpty(onlieObj.Question))
                                       ? SR.PhoenixUser_QA_UnSet
                                       : SR.PhoenixUser_QA_Set;
            }
            finally
            {
                PhoenixAccountCookie.UnlockCookies();
            }
        }

        public void SaveGridLayout()
        {
        }

        #endregion

        #region Private Methods

        private void lblQASetted_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each exit path unlocks by hand, and the lock is released before the modal dialog
            // opens, so the cookie collection is not held while the dialog is shown.
            PhoenixAccountCookie.LockCookies();
            if (_currentUser == null)
            {
                PhoenixAccountCookie.UnlockCookies();
                return;
            }
            PhoenixAccountCookie accountCookie;
            PhoenixAccountCookie.Collection.TryGetValue(_currentUser.ID, out accountCookie);
            PhoenixAccountCookie.UnlockCookies();
            if (accountCookie == null)
                return;
            using (var form = new PhoenixAccountQASettingForm(accountCookie.BaiduAccount))
            {
                form.ShowDialog(this);
                // Re-reads the question state after the dialog closes so the link reflects any
                // change made in it.
                RefreshAccountQASetStatus();
            }
        }

        public bool AddKeywords(IEnumerable<KeywordEntity> keywords)
        {
            // Returns whatever the data panel reports for the add.
            return keywordDataControl.AddKeywords(keywords);
        }

        public IEnumerable<GridBindKeyword> GetSortedKeywords()
        {
            return keywordDataControl.GetSortedKeywords();
        }

        #endregion

    }
}
