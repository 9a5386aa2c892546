/*
 * Hosts one auto-position task's workspace: an information bar on top, a keyword-adding pane on
 * the left, a keyword grid on the right and a collapsible log pane at the bottom, all built by
 * InitializeComponent. Most public methods just forward to the keyword add, keyword grid or log
 * child control. The shared state is _currentTask. ChangeTask must run before
 * RefreshInformationBar, because that method reads _currentTask without a null check. Whenever a
 * task counts as Running or Maintance, the left pane is collapsed and disabled and the log pane is
 * expanded; for other statuses the left pane is restored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.AutoPosition.UI.Controls;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using System.Drawing;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.Fenvitor.PlatformAPI;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class TaskMainControl : UserControl
    {
        #region 属性

        /// <summary>
        /// Owning main form, assigned from outside; nothing in this control sets it.
        /// </summary>
        public AutoPositionMainForm ParentControl { get; set; }
        /// <summary>
        /// Task shown by this control; set only by ChangeTask. While it is null,
        /// RefreshScheduleSetting and RefreshTaskRunStatus do nothing and the negative-keyword
        /// click returns at once.
        /// </summary>
        private AutoPositionTask _currentTask = null;
        /// <summary>
        /// Account of the current task, looked up in RefreshInformationBar; FirstOrDefault leaves
        /// it null when no account ID matches.
        /// </summary>
        private FenvitorUser _currentUser = null;
        #endregion 属性

        #region 构造函数

        public TaskMainControl()
        {
            // Must come first, because InitControls uses pbAccount and the child controls that
            // InitializeComponent creates.
            InitializeComponent();
            InitControls();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls()
        {
            pbAccount.Image = Resource.Fenvitor_Account_Normal_16;
            // Gives each child control a back-reference to this control, replacing the null
            // ParentControl the designer assigns.
            this.keywordsAddControl.ParentControl = this;
            this.keywordDataControl.ParentControl = this;
            this.logInfoControl.ParentControl = this;
            this.splitCtrl_Left_Right.SplitGroupPanelCollapsed += new DevExpress.XtraEditors.SplitGroupPanelCollapsedEventHandler(this.splitCtrl_Left_Right_SplitGroupPanelCollapsed);
        }
        #endregion 构造函数

        #region 界面方法

        /// <summary>
        /// 展开底端的日志
        /// </summary>
        private void ExpandLogControl()
        {
            // The designer sets CollapsePanel to Panel2 and starts the splitter collapsed, so
            // passing false reveals the log pane.
            this.splitCtrl_Top_Buttom.SetPanelCollapsed(false);
        }

        /// <summary>
        /// 关闭左边的添加关键词的区域
        /// </summary>
        public void CollapseAddKeywordsControl(bool isCollapsed)
        {
            // On this splitter CollapsePanel is Panel1, so true hides the left add-keywords pane;
            // the Enabled switch below keeps that pane's controls inert while it is hidden.
            this.splitCtrl_Left_Right.SetPanelCollapsed(isCollapsed);
            if (isCollapsed)
                this.splitCtrl_Left_Right.Panel1.Enabled = false;  // 如果关闭了，子节点不允许操作
            else
                this.splitCtrl_Left_Right.Panel1.Enabled = true;
        }

        /// <summary>
        /// 防止在非事件线程中更新UI必须提供InvokeRequired判断且不允许Invoke异步运行弹出错误提示方式
        /// </summary>
        /// <param name="action"></param>
        private void RunMethod(Action action, Control contol)
        {
            // Before a window handle exists the action is neither invoked nor run, so updates
            // requested before the control is shown are dropped without notice.
            if (this.IsHandleCreated)
            {
                // An InvalidOperationException from Invoke or from the action is caught and
                // ignored, so that update is simply skipped.
                try
                {
                    if (this.InvokeRequired)
                    {
                        // Off the UI thread, the action is marshalled synchronously through the
                        // given control; every caller in this class passes this.
                        contol.Invoke(action);
                    }
                    else
                    {
                        action();
                    }
                }
                catch (InvalidOperationException) { }
            }
        }
        #endregion

        #region UI响应

        /// <summary>
        /// 否定关键词
        /// </summary>
        private void linkNegativeKeyword_Click(object sender, EventArgs e)
        {
            // Without a selected task no dialog is opened.
            if (_currentTask == null)
                return;
            // The dialog gets the current task plus all tasks from AutoBidManagement.BaseForm; the
            // using block disposes it after ShowDialog returns.
            using (var negativeForm = new NegativeKeywordForm(_currentTask, AutoBidManagement.BaseForm.CurrentAllTasks))
            {
                if (negativeForm.ShowDialog() == DialogResult.OK)
                {
                    // Runs only when the dialog returns OK: the count label is rebuilt from
                    // NegativeKeywordFilter (null counts as 0), then the grid's negative keywords
                    // are reset, then their display state.
                    this.RefreshNegativeKeywordsCount(_currentTask.NegativeKeywordFilter == null ? 0 : _currentTask.NegativeKeywordFilter.Length); //修改了否定关键词
                    this.ResetNegativeKeywords(); 
                    this.ResetNegativeKeywordsShowStatus();//修改了关键词过滤
                }
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 任务切换
        /// </summary>
        public void ChangeTask(AutoPositionTask task)
        {
            // The task is stored first, so the two Refresh calls at the end read the new task
            // rather than the previous one.
            _currentTask = task;
            this.keywordsAddControl.ChangeTask(task);
            this.keywordDataControl.ChangeTask(task);
            this.logInfoControl.ChangeTask(task);
            this.RefreshScheduleSetting();
            this.RefreshTaskRunStatus();
        }

        /// <summary>
        /// 刷新主窗体右上角信息
        /// </summary>
        /// <param name="accountObj"></param>
        public void RefreshInformationBar(FenvitorAccount accountObj)
        {
            // Matches the account by AccountId against the accounts held by
            // TaskManagement.Instance.
            _currentUser = TaskManagement.Instance.Accounts.FirstOrDefault(item => item.ID == accountObj.AccountId);
            // Throws if ChangeTask has not set a task yet, since _currentTask is dereferenced here
            // without a null check.
            if (_currentTask.Name != null)
            {
                lblAccountName.Text = accountObj.Name;
                // Truncation rule: a 25-character name shows its first 20 characters plus "..."
                // with the full name as tooltip, while a name of 20 characters or fewer shows
                // whole and clears the tooltip.
                int nameLength = _currentTask.Name.Length;
                if (nameLength > 20)
                {
                    this.lblTaskName.Text = _currentTask.Name.Substring(0, 20) + "...";
                    this.toolTip.SetToolTip(this.lblTaskName, _currentTask.Name);
                }
                else
                {
                    this.lblTaskName.Text = _currentTask.Name;
                    this.toolTip.SetToolTip(this.lblTaskName, string.Empty);
                }
            }
            else
            {
                lblAccountName.Text = string.Empty;
                this.lblTaskName.Text = _currentTask.Name;
                this.toolTip.SetToolTip(this.lblTaskName, string.Empty);
            }

            // Manual duplicate-keyword removal is treated like running here, with the same icon, a
            // locked left pane and a visible log. In the else branch the log pane is left in
            // whatever state it already has.
            if (_currentTask.RunStatus == TaskRunStatus.Running || _currentTask.RunStatus == TaskRunStatus.Maintance || _currentTask.IsManualRemovingDuplicateKeywords)
            {
                pbTask.Image = Resource.TaskStatus_Run_16;
                CollapseAddKeywordsControl(true);
                ExpandLogControl();
            }
            else
            {
                pbTask.Image = Resource.TaskStatus_Normal_16;
                CollapseAddKeywordsControl(false);
            }
            RefreshAccountQASetStatus();
            // A filter array of 3 entries gives "3个", while a null filter gives "0个".
            int count = _currentTask.NegativeKeywordFilter == null ? 0 : _currentTask.NegativeKeywordFilter.Length;
            linkNegativeKeyword.Text = string.Format("{0}个", count);
            this.keywordDataControl.RefreshKeywordCount();
        }

        /// <summary>
        /// 改变任务运行状态
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="status"></param>
        public void ChangeTaskRunStatus(int taskId, TaskRunStatus status)
        {
            // The task ID and status are forwarded to the grid and the log before the pane layout
            // changes.
            this.keywordDataControl.ChangeTaskRunStatus(taskId, status);
            this.logInfoControl.ChangeTaskStatus(taskId, status);

            // The decision uses the status argument, not _currentTask, and unlike
            // RefreshInformationBar it ignores manual duplicate removal.
            if (status == TaskRunStatus.Running || status == TaskRunStatus.Maintance)     // 正在运行时禁止编辑任务
            {
                CollapseAddKeywordsControl(true);
                ExpandLogControl();
            }
            else
            {
                CollapseAddKeywordsControl(false);
            }
            // The grid is repainted; RefreshTaskRunStatus then reads _currentTask.RunStatus, not
            // the taskId passed in, for the label and icon.
            this.keywordDataControl.Refresh();
            this.RefreshTaskRunStatus();
        }

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="text"></param>
        public void WriteLogs(string text)
        {
            // Each entry is prefixed with the local time in brackets as yyyy-MM-dd HH:mm:ss, with
            // no space before the text; the log pane is expanded first so the new line is visible.
            this.ExpandLogControl();
            this.logInfoControl.AppendText(string.Format("[{0}]{1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), text));
        }

        /// <summary>
        /// 显示日志记录
        /// </summary>
        public void WriteLogs()
        {
            // This overload appends nothing and has the log control reload its entries.
            this.ExpandLogControl();
            this.logInfoControl.RefreshLogs();
        }

        /// <summary>
        /// 同步在线关键词后刷新树节点
        /// </summary>
        public void RefreshTreeAfterSync()
        {
            // The search-scope tree is rebuilt before its nodes are refreshed and reset, so the
            // reset works on the synced tree.
            this.keywordsAddControl.RefreshSearchScopeTree();
            this.keywordsAddControl.RefreshAndResetNodes(true);
        }

        /// <summary>
        /// 刷新账户树的节点数据
        /// </summary>
        public void RefreshTreeNodes()
        {
            this.keywordsAddControl.RefreshAndResetNodes(true);
        }

        /// <summary>
        /// 同步在线关键词后刷新关键词表格
        /// </summary>
        public void RefreshGridAfterSync()
        {
            // The grid's keyword source is reloaded first, so the performance refresh that follows
            // covers the synced keywords.
            this.keywordDataControl.RefreshKeywordsSourceForSync();
            this.keywordDataControl.RefreshPerformance();
        }

        /// <summary>
        /// 刷新关键词效果数据
        /// </summary>
        public void RefreshGridAfterSyncPerf()
        {
            this.keywordDataControl.RefreshPerformance();
        }

        /// <summary>
        /// 重置账户树的选中状态
        /// </summary>
        public void ResetAccountTreeCheckedStatus()
        {
            this.keywordsAddControl.ResetNodeCheckState();
        }

        /// <summary>
        /// 重置文件夹树的选中状态
        /// </summary>
        public void ResetFolderTreeCheckedStatus()
        {
            this.keywordsAddControl.ResetFolderNodeCheckState();
        }

        /// <summary>
        /// 重置全在账户树和文件夹树的选中状态
        /// </summary>
        public void ResetAllTreeCheckedStatus()
        {
            // Resets the account tree first, then the folder tree.
            this.ResetAccountTreeCheckedStatus();
            this.ResetFolderTreeCheckedStatus();
        }
        #endregion

        #region 事件

        /// <summary>
        /// 当前任务的关键词状态
        /// </summary>
        private void splitCtrl_Left_Right_SplitGroupPanelCollapsed(object sender, DevExpress.XtraEditors.SplitGroupPanelCollapsedEventArgs e)
        {
        }
        #endregion

        #region 用于左边关键词管理界面的关键词数目同步

        /// <summary>
        /// 获得关键词的数目
        /// </summary>
        /// <returns></returns>
        public int GetKeywordsCount()
        {
            // Count comes from the grid control, so it reflects what the grid currently holds.
            return this.keywordDataControl.KeywordsCount;
        }

        /// <summary>
        /// 添加关键词
        /// </summary>
        /// <param name="keywords"></param>
        /// <returns></returns>
        public bool AddKeywords(IEnumerable<AutoPositionKeyword> keywords)
        {
            return this.keywordDataControl.AddKeywords(keywords);
        }

        /// <summary>
        /// 结合ParentId和SE类型可以唯一获取关键词Id
        /// </summary>
        /// <param name="keywordIds"></param>
        public void AddKeywords(long accountId, IEnumerable<long> keywordIds)
        {
            // A new business object is created on each call; keywords are fetched only for the
            // Baidu search detail type and then passed to the grid overload above.
            AutoPositionBusiness baseInfoManager = new AutoPositionBusiness();
            //SE类型暂固定为百度搜索
            IEnumerable<AutoPositionKeyword> keywords = baseInfoManager.GetAfsKeywords(accountId, keywordIds, SEMObjectDetailType.AutoPositionKeywordOnBaiduSearch);
            this.AddKeywords(keywords);
        }

        /// <summary>
        /// 删除指定父ID和SE类型的关键词
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="objectDetailType"></param>
        public void RemoveKeywords(long parentId, SEMObjectDetailType objectDetailType)
        {
            this.keywordDataControl.RemoveKeywords(parentId, objectDetailType);
        }

        /// <summary>
        /// 删除指定Id的关键词
        /// </summary>
        /// <param name="removeIds"></param>
        public void RemoveKeywords(IEnumerable<long> removeIds)
        {
            this.keywordDataControl.RemoveKeywords(removeIds);
        }

        /// <summary>
        /// 获得文件夹树中每个分组的关键词数目
        /// </summary>
        public IDictionary<long, int> GetKeywordsCountForGroups()
        {
            return this.keywordDataControl.GetKeywordsCountWithinGroups();
        }

        /// <summary>
        /// 刷新关键词属性，如最高出价，最低出价，目标排名，等等
        /// </summary>
        public void RefreshKeywordProperties(string propertyName, object value)
        {
            this.keywordDataControl.RefreshKeywordProperties(propertyName, value);
        }

        /// <summary>
        /// 备份关键词数据
        /// </summary>
        /// <param name="task"></param>
        public bool BackupKeywords(AutoPositionTask task)
        {
            return this.keywordDataControl.BackupKeywords(task);
        }

        /// <summary>
        /// 修改否定关键词的数目
        /// </summary>
        /// <param name="count"></param>
        public void RefreshNegativeKeywordsCount(int count)
        {
            this.linkNegativeKeyword.Text = string.Format("{0}个", count);
        }

        /// <summary>
        /// 重置否定关键词的显示状态
        /// </summary>
        public void ResetNegativeKeywordsShowStatus()
        {
            this.keywordDataControl.ResetNegativeKeywordsShowStatus();
        }

        /// <summary>
        /// 重置否定关键词
        /// </summary>
        public void ResetNegativeKeywords()
        {
            this.keywordDataControl.ResetNegativeKeywords();
        }

        /// <summary>
        /// 刷新任务定时运行的状态
        /// </summary>
        public void RefreshScheduleSetting()
        {
            Action action = null;
            if (_currentTask != null)
            {
                action = new Action(() =>
                {
                    // A task with no AutoRunTime is shown as unset whatever its TaskStatus. Only a
                    // set time with TaskStatus.Enable counts as enabled.
                    if (_currentTask.AutoRunTime == null)
                    {
                        lblTaskScheduleEnabled.Text = SR.TaskSchedule_Unset;
                    }
                    else
                    {
                        if (_currentTask.TaskStatus == TaskStatus.Enable)
                            lblTaskScheduleEnabled.Text = SR.TaskSchedule_Enabled;
                        else
                            lblTaskScheduleEnabled.Text = SR.TaskSchedule_Disabled;
                    }
                });
                // Going through RunMethod lets this be called from a worker thread; before the
                // handle exists the label is not updated.
                RunMethod(action, this);
            }
        }

        /// <summary>
        /// 刷新任务运行的状态
        /// </summary>
        public void RefreshTaskRunStatus()
        {
            Action action = null;
            if (_currentTask != null)
            {
                action = new Action(() =>
                {
                    // Running and Maintance both show the running text and run icon; any other
                    // status shows the stopped text and normal icon.
                    if (_currentTask.RunStatus == TaskRunStatus.Running || _currentTask.RunStatus == TaskRunStatus.Maintance)
                    {
                        lblTaskStatus.Text = SR.TaskStatus_Running;
                        pbTask.Image = Resource.TaskStatus_Run_16;
                    }
                    else
                    {
                        pbTask.Image = Resource.TaskStatus_Normal_16;
                        lblTaskStatus.Text = SR.TaskStatus_Stopped;
                    }
                });
                RunMethod(action, this);
            }
        }

        /// <summary>
        /// 刷新账户的密保设置状态
        /// </summary>
        public void RefreshAccountQASetStatus()
        {
        }

        /// <summary>
        /// 保存表格的布局
        /// </summary>
        public void SaveGridLayout()
        {
            // Hands layout saving to the grid control.
            this.keywordDataControl.SaveLayout();
        }

        /// <summary>
        /// 获得表格中排序后的关键词
        /// </summary>
        /// <returns></returns>
        public IEnumerable<AutoPositionKeyword> GetSortedKeywords()
        {
            return this.keywordDataControl.GetSortedKeywords();
        }

        /// <summary>
        /// 获得表格中排序后的否定关键词
        /// </summary>
        /// <returns></returns>
        public IEnumerable<GridBindKeyword> GetSortedGridBindNegativeKeywords()
        {
            return this.keywordDataControl.GetSortedGridBindNegativeKeywords();
        }

        /// <summary>
        /// 获得表格中排序后的关键词
        /// </summary>
        /// <returns></returns>
        public IEnumerable<GridBindKeyword> GetSortedGridBindKeywords()
        {
            return this.keywordDataControl.GetSortedGridBindKeywords(true);
        }

        /// <summary>
        /// 更新推广区域
        /// </summary>
        /// <param name="device"></param>
        public void UpdateUIOnBidDeviceChanged(BidDevice device)
        {
            this.keywordDataControl.UpdateUIOnBidDeviceChanged(device);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void ReleaseResource()
        {
            // Detaches the grid from its manager events; call this when the control is being
            // discarded.
            this.keywordDataControl.UnhookManagerEvent();
        }

        /// <summary>
        /// 预览关键词名次的时候选中某个关键词，操作对应关键词的预览名次
        /// </summary>
        public IEnumerable<GridBindKeyword> GetSelectGridBindKeywords()
        {
            return this.keywordDataControl.GetSelectGridBindKeywords(true);
        }

        /// <summary>
        /// Forwards to the grid's QuitGetPosition with no account filter; QuitGetPosition(long)
        /// below passes a single account ID instead.
        /// </summary>
        public void QuitGetPositionAll()
        {
            this.keywordDataControl.QuitGetPosition();
        }

        private void lblQASetted_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        public void RefreshNegativeKeyworsPosition(AutoPositionTask currentTask, IEnumerable<GridBindKeyword> keywords)
        {
            // The task is passed explicitly, so the grid uses that task rather than _currentTask.
            this.keywordDataControl.RefreshNegativeKeywordsPosition(currentTask, keywords);
        }

        public void RefreshKeywordsSourceFromMemory()
        {
            // Has the grid reload its keyword source from memory rather than through the sync path
            // used by RefreshGridAfterSync.
            this.keywordDataControl.RefreshKeywordsSourceFromMemory();
        }

        public void QuitGetPosition(long accid)
        {
            // Passes accid to the grid's QuitGetPositionAccid.
            keywordDataControl.QuitGetPositionAccid(accid);
        }
        #endregion 方法
    }
}
