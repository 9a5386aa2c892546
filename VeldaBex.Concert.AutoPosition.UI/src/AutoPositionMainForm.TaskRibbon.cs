/*
 * Binds the form's ribbon to the selected auto-position task: selecting a task loads its bids,
 * target positions, region, spill mode, precision and other options into the ribbon editors.
 * Editing one of those values writes that single property back to the task object, saves it
 * through AutoPositionBusiness.UpdateTaskSingleProperty and pushes it to the keyword view in
 * taskMainControl. The run, stop and delete buttons are switched by the task's run status, its
 * cancel and manual deduplication flags, and whether any target position is set. currentTask is
 * the shared state every handler reads, and OnSelectedTaskChanged must assign it before the ribbon
 * is refreshed. Leave handlers check bid ranges and roll back rejected input, and several members
 * pass keyword queries and backups on to taskMainControl.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.LookAndFeel;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;

using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Controls;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Common.UI;

namespace VeldaBex.Concert.AutoPosition.UI
{
    public partial class AutoPositionMainForm : RibbonForm
    {
        #region Utility Methods

        /// <summary>
        /// 根据值及所在的按钮获取到对应的barButtonItem
        /// </summary>
        /// <param name="barEditItem">barEditItem：对应的按钮值</param>
        /// <param name="value">value：属性值</param>
        /// <returns></returns>
        private BarItemBindModel GetBarItemByValue(RepositoryItemComboBox barEditItem, object value)
        {
            // Linear search over the combo's items using Equals, returning the first match or null
            // when none matches. Because boxed values only compare equal when their types match as
            // well as their values, the lookup value must have the same type as the items' Value
            // (an int key does not match a long or a string "3").
            foreach (BarItemBindModel barButtonItem in barEditItem.Items)
            {
                if (barButtonItem.Value.Equals(value))
                {
                    return barButtonItem;
                }
            }
            return null;
        }

        private void SetControlReadOnly(bool isReadOnly)
        {
            // Goes through RunMethod so a call from a worker thread is marshalled to the form.
            // Every BarEditItem on the ribbon is locked or unlocked together, and the delete and
            // run buttons take the opposite state. The alert combo is set editable in both cases,
            // so it can still be changed while a task runs.
            RunMethod(() =>
            {
                foreach (object bei in ribbonControl.Items)
                {
                    if ((bei as BarEditItem) != null)
                    {
                        (bei as BarEditItem).Edit.ReadOnly = isReadOnly;
                    }
                }
                //删除任务按钮读写状态
                barButtonDeleteTask.Enabled = !isReadOnly;
                //开始任务按钮读写状态
                barButtonRunTask.Enabled = !isReadOnly;
                //开启提醒
                barEditCmbEnableAlert.ReadOnly = false;
            }
            , this);

        }

        /// <summary>
        /// Run is enabled only when a task is selected, no manual duplicate removal is in progress
        /// and at least one target position is non-zero. Delete is enabled only when a task is
        /// selected, it is neither Running nor RemovingDuplicateKeywords, and no manual duplicate
        /// removal is in progress. SetControlByTaskStatus calls this last, so these conditions
        /// override the states it sets earlier.
        /// </summary>
        public void SetStateForSyncingKeywords(bool isManualSyncingKeywords)
        {
            //运行任务状态
            barButtonRunTask.Enabled = currentTask != null && !isManualSyncingKeywords && isSetTargetPosition();
            //删除任务状态
            barButtonDeleteTask.Enabled = currentTask != null && currentTask.RunStatus != TaskRunStatus.RemovingDuplicateKeywords && currentTask.RunStatus != TaskRunStatus.Running && !isManualSyncingKeywords;
        }

        private void SetControlByTaskStatus(TaskRunStatus status)
        {
            // Running and RemovingDuplicateKeywords both count as busy. The editors are locked and
            // the run button turns into an enabled Stop button, so the user can interrupt the
            // task.
            if (status == TaskRunStatus.RemovingDuplicateKeywords || status == TaskRunStatus.Running)
            {
                SetControlReadOnly(true);
                barEditReviewSetting.Enabled = false;
                barButtonDeleteTask.Enabled = false;
                barButtonRunTask.LargeGlyph = Resource.StopTask_32;
                barButtonRunTask.Caption = "停止";
                barButtonRunTask.Enabled = true;
            }
            else
            {
                // Idle states unlock the editors and restore the Run caption and icon. Run still
                // stays disabled while no target position is set.
                SetControlReadOnly(false);
                barEditReviewSetting.Enabled = true;
                barButtonDeleteTask.Enabled = true;
                barButtonRunTask.LargeGlyph = Resource.StartTask_32;
                barButtonRunTask.Caption = "运行";
                //若未制定目标位置,则禁用运行按钮
                if (!isSetTargetPosition())
                {
                    barButtonRunTask.Enabled = false;
                }
            }
            //如果该任务在取消中,则禁用开始按钮
            if (currentTask.IsCancelingTask)
            {
                // A task whose cancel is still pending cannot be started again, whichever branch
                // ran above.
                barButtonRunTask.Enabled = false;
            }
            // Applied last so the manual-deduplication flag can disable run or delete even after
            // the status branches enabled them.
            SetStateForSyncingKeywords(currentTask.IsManualRemovingDuplicateKeywords);
        }

        private void RunMethod(Action action, Control contol)
        {
            // Does nothing until the form's window handle exists, so calls made before the form is
            // shown are dropped.
            if (IsHandleCreated == true)
            {
                try
                {
                    // InvokeRequired is checked on the form, but the call is marshalled through
                    // the given control. With a null control, the action runs directly on the
                    // calling thread.
                    if (InvokeRequired && contol != null)
                        contol.Invoke(action);
                    else
                    {
                        // An InvalidOperationException from Invoke or from the action itself, for
                        // example when a handle has been destroyed, is swallowed and the update is
                        // skipped.
                        action();
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        private void UpdateRibbonItemValue(AutoPositionTask task)
        {
            Action act = null;
            // Nothing is refreshed for a task without a BaseEntity. The ribbon then keeps the
            // previous task's values.
            if (task.BaseEntity != null)
            {
                if (act == null)
                    act = () =>
                        {
                            // Checked inside the action because it runs through RunMethod and the
                            // form may have been closed by then.
                            if (!this.IsDisposed)
                            {
                                // The editor writes below are bracketed by
                                // BindingRibbonEditItemsEvent(false) and (true), so that filling
                                // the editors does not go through barEdit_EditValueChanged and
                                // save values back.
                                BindingRibbonEditItemsEvent(false);
                                //左侧推广结果-最高出价
                                barEditMaxBidLeft.EditValue = task.BaseEntity.PromotionMaxBid;
                                //左侧推广结果-最高位置
                                barEditDesiredPositionLeft.EditValue = GetBarItemByValue(barEditCmbPositionLeft, task.BaseEntity.PromotionDesiredPosition);
                                //页首推广结果-最高出价
                                barEditMaxBidTop.EditValue = task.BaseEntity.TopMaxBid;
                                //页首推广结果-最高位置 
                                barEditDesiredPositionTop.EditValue = GetBarItemByValue(barEditCmbDesiredPositionTop, task.BaseEntity.TopDesiredPosition);
                                //搜索结果页右侧推广-最高出价
                                barEditMaxBidRight.EditValue = task.BaseEntity.RightMaxBid;
                                //搜索结果页右侧推广-最高位置
                                barEditDesiredPositionRight.EditValue = GetBarItemByValue(barEditCmbDesiredPositionRight, task.BaseEntity.RightDesiredPosition);
                                //关键词最低价
                                barEditMinBid.EditValue = task.BaseEntity.MinBid;
                                //任务名称
                                barEditBidName.EditValue = currentTask.Name;
                                //竞价地域
                                foreach (KeyValuePair<int, List<BarItemBindModel>> p in allRegions)
                                {
                                    // allRegions maps a top-level region key to its list of city
                                    // items. The loop finds the city whose numeric Value equals
                                    // the task's AreaId, selects its parent in barEditRegion,
                                    // refills the city combo with that parent's cities and selects
                                    // the city. The loop does not stop at the first match, so if
                                    // an AreaId occurs under several keys, the last one wins.
                                    List<BarItemBindModel> kvs = p.Value;
                                    foreach (BarItemBindModel kv in kvs)
                                    {
                                        // kv.Value must print as an integer, or int.Parse throws.
                                        if (task.BaseEntity.AreaId == int.Parse(kv.Value.ToString()))
                                        {
                                            barEditRegion.EditValue = GetBarItemByValue(barEditCmbRegion, p.Key);
                                            repositoryItemComboBox1.Items.Clear();
                                            foreach (BarItemBindModel kv1 in allRegions[p.Key])
                                            {
                                                repositoryItemComboBox1.Items.Add(kv1);
                                            }
                                            barEditRegionCity.EditValue = GetBarItemByValue(repositoryItemComboBox1, task.BaseEntity.AreaId);
                                        }
                                    }
                                }

                                //"调价模式"
                                barEditSpillMode.EditValue = GetBarItemByValue(barEditCmbSpillMode, task.SpillModel);
                                //"精准度"
                                barEditAdjustMode.EditValue = task.Epsilon;
                                //"忽略排名达标的关键词"
                                barEditIgnoreSetting.EditValue = GetBarItemByValue(barEditCmbIgnoreSetting, task.ReachedPositionHandleType);
                                //本机调价
                                barEditLocalBidEnabled.EditValue = GetBarItemByValue(barEditCmbLocalBidEnabled, task.IsLocalBid);
                                //审查设置
                                RefreshReviewSetting();

                                // The hints copy each editor's displayed text so the tooltip
                                // controller can show it. These editors must hold a value here,
                                // because a null EditValue makes ToString throw.
                                barEditIgnoreSetting.Hint = barEditIgnoreSetting.EditValue.ToString();
                                barEditSpillMode.Hint = barEditSpillMode.EditValue.ToString();
                                barEditBidName.Hint = barEditBidName.EditValue.ToString();

                                BindingRibbonEditItemsEvent(true);
                            }
                        };
                // Runs on the UI thread through RunMethod.
                RunMethod(act, this);
            }
        }

        private void RefreshReviewSetting()
        {

        }

        private void UpdateUIOnBidDeviceChanged(BidDevice device)
        {
        }

        /// <summary>
        /// 在任务设置变化时,更新界面
        /// </summary>
        /// <param name="task"></param>
        private void OnSelectedTaskChanged(AutoPositionTask task)
        {
            // A null selection is ignored and the ribbon keeps showing the previous task.
            if (task == null)
                return;

            // The message is set on the shared mask instance before the main control switches to
            // the new task under it.
            TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在加载数据...";
            TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
            {
                taskMainControl.ChangeTask(task);
            });

            taskMainControl.RefreshInformationBar(taskTree.CurrentAccount);

            // Assigned before the ribbon update because UpdateRibbonItemValue reads
            // currentTask.Name and SetControlByTaskStatus reads currentTask's cancel and
            // deduplication flags.
            currentTask = task;

            UpdateRibbonItemValue(currentTask);
            SetControlByTaskStatus(currentTask.RunStatus);
            taskMainControl.RefreshTreeNodes();

            if (task.RunStatus == TaskRunStatus.OneClickTask)
            {
                // Posted with BeginInvoke, so the add-keywords panel collapses after the current
                // message has been handled, once the main control has switched tasks.
                taskMainControl.BeginInvoke(new Action(() =>
                {
                    taskMainControl.CollapseAddKeywordsControl(true);
                }));
            }
        }

        private void OnTaskStatusChanged(int taskId, TaskRunStatus status)
        {
            // The tree gets every task's status change. The ribbon buttons and the main control
            // are updated only when the change belongs to the task on screen.
            RunMethod(() =>
            {
                taskTree.TaskStatusChanged(taskId, status);
                if (currentTask.ID == taskId)
                {
                    SetControlByTaskStatus(status);
                    taskMainControl.ChangeTaskRunStatus(taskId, status);
                }
            }
            , this);
        }

        #endregion

        #region Event Handlers

        #region AutoPositionTaskTree Event Handlers

        private void taskTree_TaskNameChanged(string taskName)
        {
            // An empty name is ignored so the editor keeps its current text.
            if (string.IsNullOrEmpty(taskName))
                return;
            // Cleared so that if setting the value below reaches barEdit_EditValueChanged,
            // CheckTaskName returns true at once, and the tree's own rename is not validated
            // again.
            nameTextEdit = null;

            barEditBidName.EditValue = taskName;
        }

        private void taskTree_TaskCancelClicked()
        {
            // Prevents a restart while the tree is still cancelling. SetControlByTaskStatus keeps
            // it disabled through IsCancelingTask.
            barButtonRunTask.Enabled = false;
        }

        #endregion

        #region Toolbar Event Handlers

        private void barButtonNewTask_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Any failure while creating the task is reported in a message box, not passed on.
                taskTree.NewTask();
            }
            catch (Exception ex)
            {
                SimpleMessageBox.Show(this, "新建竞价发生错误!" + Environment.NewLine + ex.Message, SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void barButtonDeleteTask_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Any failure while deleting is reported in a message box, not passed on.
                taskTree.DeleteTask();
            }
            catch (Exception ex)
            {
                SimpleMessageBox.Show("删除竞价发生错误!" + Environment.NewLine + ex.Message, SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Ribbon Event Handlers

        /// <summary>
        /// 控件点击改变时数据库自动更新,无需点击保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Each case copies the edited value into currentTask and names the property to save in
            // propertyName and propertyValue. The single save after the switch then persists it. A
            // case that leaves propertyName empty saves nothing.
            BarEditItem barEditItem = sender as BarEditItem;
            if (currentTask == null || barEditItem == null)
                return;
            //用来存储设置的数据保存库表中
            string propertyName = string.Empty;
            object propertyValue = string.Empty;
            // A new business object is created for each change and is also used for the extra
            // saves in the left-position and left-bid cases.
            AutoPositionBusiness autoBidBusiness = new AutoPositionBusiness();

            switch (barEditItem.Name)
            {
                case "barEditBidName":
                    // CheckTaskName may put the old name back into barEditBidName, which raises
                    // this handler again. The flag makes that nested call skip validation and
                    // saving.
                    if (!IsCheckingName)
                    {
                        IsCheckingName = true;
                        if (!CheckTaskName())
                        {
                            // Reset before returning, or every later name edit would skip
                            // validation.
                            IsCheckingName = false;
                            return;
                        }
                        //update an existed task name
                        currentTask.Name = barEditBidName.EditValue.ToString();
                        propertyName = "Name";
                        propertyValue = currentTask.Name;
                        taskTree.RefreshCurrentTask();
                        taskMainControl.RefreshInformationBar(taskTree.CurrentAccount);
                        barEditBidName.Hint = barEditBidName.EditValue.ToString();
                        IsCheckingName = false;
                    }
                    // Runs on every name change, including the nested call, so the tree is
                    // refreshed after both a rename and a rollback.
                    taskTree.GetCurrentTaskNodeId();
                    RunMethod(() => taskTree.RefreshTaskTree(), taskTree);
                    break;
                case "barEditDesiredPositionLeft":
                    #region 推广结果期望位置修改,执行相应的修改相关联属性
                    // The left position is copied to both the promotion and the top positions.
                    // TopDesiredPosition is saved and sent to the keywords here, and
                    // PromotionDesiredPosition goes through the common save below. The selected
                    // item's Value must be integer text, and an empty selection throws.
                    int position = int.Parse((barEditDesiredPositionLeft.EditValue as BarItemBindModel).Value.ToString());
                    currentTask.BaseEntity.PromotionDesiredPosition = position;
                    currentTask.BaseEntity.TopDesiredPosition = position;
                    propertyName = "PromotionDesiredPosition";
                    propertyValue = currentTask.BaseEntity.PromotionDesiredPosition;

                    autoBidBusiness.UpdateTaskSingleProperty(currentTask.ID, "TopDesiredPosition", propertyValue);
                    taskMainControl.RefreshKeywordProperties("TopDesiredPosition", propertyValue);
                    ResetEpsilon();
                    break;
                #endregion
                case "barEditDesiredPositionRight":
                    position = int.Parse((barEditDesiredPositionRight.EditValue as BarItemBindModel).Value.ToString());
                    currentTask.BaseEntity.RightDesiredPosition = position;
                    propertyName = "RightDesiredPosition";
                    propertyValue = currentTask.BaseEntity.RightDesiredPosition;
                    ResetEpsilon();
                    break;
                case "barEditDesiredPositionTop":
                    position = int.Parse((barEditDesiredPositionTop.EditValue as BarItemBindModel).Value.ToString());
                    currentTask.BaseEntity.TopDesiredPosition = position;
                    propertyName = "TopDesiredPosition";
                    propertyValue = currentTask.BaseEntity.TopDesiredPosition;
                    ResetEpsilon();
                    break;
                case "barEditMaxBidLeft":
                    #region 推广结果最高价修改,执行相应的修改相关联属性
                    decimal maxBidLeft;
                    // TryParse stores 0 for text that is not a number, for example "abc" becomes a
                    // maximum bid of 0. The left maximum bid is likewise copied to the top maximum
                    // bid and saved separately.
                    decimal.TryParse(barEditMaxBidLeft.EditValue.ToString(), out maxBidLeft);
                    currentTask.BaseEntity.PromotionMaxBid = maxBidLeft;
                    currentTask.BaseEntity.TopMaxBid = maxBidLeft;
                    propertyName = "PromotionMaxBid";
                    propertyValue = currentTask.BaseEntity.PromotionMaxBid;

                    autoBidBusiness.UpdateTaskSingleProperty(currentTask.ID, "TopMaxBid", propertyValue);
                    taskMainControl.RefreshKeywordProperties("TopMaxBid", propertyValue);
                    ResetEpsilon();
                    break;
                #endregion
                case "barEditMaxBidTop":
                    decimal maxBidTop;
                    decimal.TryParse(barEditMaxBidTop.EditValue.ToString(), out maxBidTop);
                    currentTask.BaseEntity.TopMaxBid = maxBidTop;
                    propertyName = "TopMaxBid";
                    propertyValue = currentTask.BaseEntity.TopMaxBid;
                    ResetEpsilon();
                    break;
                case "barEditMaxBidRight":
                    decimal maxBidRight;
                    decimal.TryParse(barEditMaxBidRight.EditValue.ToString(), out maxBidRight);
                    currentTask.BaseEntity.RightMaxBid = maxBidRight;
                    propertyName = "RightMaxBid";
                    propertyValue = currentTask.BaseEntity.RightMaxBid;
                    ResetEpsilon();
                    break;
                case "barEditMinBid":
                    decimal minBid;
                    decimal.TryParse(barEditMinBid.EditValue.ToString(), out minBid);
                    currentTask.BaseEntity.MinBid = minBid;
                    propertyName = "MinBid";
                    propertyValue = currentTask.BaseEntity.MinBid;
                    break;
                case "barEditRegion":
                    #region 实现竞价地域的二级联动,无需更新数据库的显示
                    // Only refills the city combo for the chosen top-level region. The key must
                    // exist in allRegions and its list must not be empty, or the lookup or
                    // Items[0] throws. The AreaId is saved by the barEditRegionCity case when the
                    // city change reaches this handler.
                    int regionOneLevel = int.Parse((barEditRegion.EditValue as BarItemBindModel).Value.ToString());
                    repositoryItemComboBox1.Items.Clear();
                    foreach (BarItemBindModel kvs in allRegions[regionOneLevel])
                    {
                        repositoryItemComboBox1.Items.Add(kvs);
                    }
                    barEditRegionCity.EditValue = repositoryItemComboBox1.Items[0];
                    break;
                #endregion
                case "barEditRegionCity":
                    currentTask.BaseEntity.AreaId = int.Parse((barEditRegionCity.EditValue as BarItemBindModel).Value.ToString());
                    propertyName = "AreaId";
                    propertyValue = currentTask.BaseEntity.AreaId;
                    break;
                case "barEditSpillMode":
                    string itemValue = (barEditSpillMode.EditValue as BarItemBindModel).Value.ToString();
                    // Parsed ignoring case, so the item's Value text must name a SpillModel
                    // member, or be a number, or Enum.Parse throws.
                    currentTask.SpillModel = (SpillModel)Enum.Parse(typeof(SpillModel), itemValue, true);
                    propertyName = "SpillModel";
                    propertyValue = currentTask.SpillModel;
                    barEditSpillMode.Hint = barEditSpillMode.EditValue.ToString();
                    break;
                case "barEditAdjustMode":
                    // Unlike the bid cases, decimal.Parse throws on text that is not a number.
                    currentTask.Epsilon = decimal.Parse(barEditAdjustMode.EditValue.ToString());
                    propertyName = "Epsilon";
                    propertyValue = currentTask.Epsilon;
                    break;
                case "barEditIgnoreSetting":
                    currentTask.ReachedPositionHandleType = (ReachedPositionHandleType)Enum.Parse(typeof(ReachedPositionHandleType), (barEditIgnoreSetting.EditValue as BarItemBindModel).Value.ToString(), true);
                    propertyName = "ReachedPositionHandleType";
                    propertyValue = currentTask.ReachedPositionHandleType;
                    barEditIgnoreSetting.Hint = barEditIgnoreSetting.EditValue.ToString();
                    break;
                case "barEditLocalBidEnabled":
                    currentTask.IsLocalBid = bool.Parse((barEditLocalBidEnabled.EditValue as BarItemBindModel).Value.ToString());
                    propertyName = "IsLocalBid";
                    propertyValue = currentTask.IsLocalBid;
                    break;
            }

            //外围异常处理
            #region 任务修改相应的设置
            if (!string.IsNullOrEmpty(propertyName))
            {
                try
                {
                    //更新数据库中某条记录的指定属性
                    autoBidBusiness.UpdateTaskSingleProperty(currentTask.ID, propertyName, propertyValue);
                    taskMainControl.RefreshKeywordProperties(propertyName, propertyValue);
                }
                catch (Exception ex)
                {
                    SimpleMessageBox.Show(this, SR.MessageBox_UpdateTask_Failed + Environment.NewLine + ex.Message, SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            //移动版与PC版切换
            if (string.CompareOrdinal(propertyName, "DeviceType") == 0)
            {
                UpdateUIOnBidDeviceChanged(BidDevice.Mobile);
                taskMainControl.UpdateUIOnBidDeviceChanged(BidDevice.Mobile);

                decimal minbidValue = 20;
                if (currentTask.BaseEntity.MinBid >= 20)
                {
                    minbidValue = currentTask.BaseEntity.MinBid + 1;
                }
                currentTask.BaseEntity.PromotionMaxBid = minbidValue;
                taskMainControl.RefreshKeywordProperties("PromotionMaxBid", minbidValue);
                UpdateRibbonItemValue(currentTask);
            }
            #endregion

            // The run button is checked again after every edit. Example: with all three positions
            // at 0 it is disabled. Choosing a left position of 3 enables it, and
            // SetControlByTaskStatus then recomputes every button from the run status, so a cancel
            // still pending can disable it again.
            if (!isSetTargetPosition())
            {
                barButtonRunTask.Enabled = false;
            }
            else
            {
                if (!(barButtonRunTask.Enabled))
                {
                    barButtonRunTask.Enabled = true;
                    SetControlByTaskStatus(currentTask.RunStatus);
                }
            }
        }

        private void ResetEpsilon()
        {
        }

        //GROUP控件中按钮的单击事件--点谁选择谁
        private void barEditTextEdit_Click(object sender, EventArgs e)
        {
            // Clicking a ribbon text box selects its whole text. If the current text parses as a
            // number, the IME is turned off so typing goes straight in as characters.
            TextEdit textEdit = sender as TextEdit;
            if (textEdit != null)
            {
                textEdit.SelectAll();//被单击时自动全选
                double re = 0.0;
                if (double.TryParse(textEdit.Text, out re))
                {
                    textEdit.ImeMode = ImeMode.Disable;
                }
            }
        }

        #endregion

        #region Barbutton Event Handlers

        /// <summary>
        /// 打开可显式设置的定时任务页面，要求关闭配置页面后把更新后的task实体传递给当前current task
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonScheduleSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            //for limitation
            if (AutoPositionBusiness.Default.isLimit)
            {
                // The limited edition stops here with a notice, before the task check, so the
                // dialog never opens in that edition.
                SimpleMessageBox.Show(this, "当前版本为免费版，不支持定时任务功能！\n无限制请购买专业版", SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (currentTask == null)
                return;

            // The dialog edits currentTask itself. Only an OK result refreshes the tree node and
            // the schedule view from it.
            using (ScheduleSettingForm scheduleSettingForm = new ScheduleSettingForm(currentTask))
            {
                if (scheduleSettingForm.ShowDialog() == DialogResult.OK)
                {
                    RefreshCurrentTask();
                }
            }
        }

        public void RefreshCurrentTask()
        {
            taskTree.RefreshCurrentTask();
            //重新刷新定时任务页面
            taskMainControl.RefreshScheduleSetting();
        }

        /// <summary>
        /// 否定词设置按钮事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barBtnNegativeKeywords_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog gets the current task and all tasks of the tree. On OK, the count shown
            // is the length of NegativeKeywordFilter, or 0 when it is null.
            using (NegativeKeywordForm negativeKeywordForm = new NegativeKeywordForm(currentTask, taskTree.CurrentAllTasks))
            {
                if (negativeKeywordForm.ShowDialog() == DialogResult.OK)
                {
                    //界面刷新否定词
                    taskMainControl.RefreshNegativeKeywordsCount(currentTask.NegativeKeywordFilter == null ? 0 : currentTask.NegativeKeywordFilter.Length);
                    taskMainControl.ResetNegativeKeywords();
                    taskMainControl.ResetNegativeKeywordsShowStatus();
                }
            }
        }

        private void barButtonRunTask_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (currentTask == null)
                return;
            // The same button stops a busy task and starts an idle one, matching the caption set
            // by SetControlByTaskStatus.
            switch (currentTask.RunStatus)
            {
                case TaskRunStatus.RemovingDuplicateKeywords:
                case TaskRunStatus.Running:
                    // Disabled while StopTask runs so it cannot be clicked twice. It is enabled
                    // again only if the stop was refused.
                    barButtonRunTask.Enabled = false;
                    if (!taskTree.StopTask())
                    {
                        barButtonRunTask.Enabled = true;
                    }
                    break;
                default:
                    // RunId is incremented before the tree starts the task, so each start gets a
                    // new run number.
                    currentTask.RunId += 1;
                    taskTree.RunTask();
                    break;
            }
        }

        private bool isSetTargetPosition()
        {
            // Returns true when there is no task or base entity, so the missing position alone
            // never disables Run. Otherwise, example: positions 0, 0, 0 give false, and 0, 2, 0
            // give true.
            if (currentTask == null || currentTask.BaseEntity == null) return true;
            else
            {
                if (currentTask.BaseEntity.PromotionDesiredPosition != 0 || currentTask.BaseEntity.RightDesiredPosition != 0 || currentTask.BaseEntity.TopDesiredPosition != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion
       
        private void barButtonGroupSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        #region 任务关联的文本框事件

        private void barEditTxtBidName_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Records the editor the user is typing a name into. CheckTaskName validates only this
            // captured editor, and a null here means no check.
            nameTextEdit = sender as TextEdit;
        }

        private bool CheckTaskName()
        {
            if (nameTextEdit == null || nameTextEdit.EditValue == null)
                return true;

            string nameText = nameTextEdit.EditValue.ToString();
            // Tabs are replaced by spaces and written back to the editor, for example "Task\tA"
            // becomes "Task A".
            nameTextEdit.EditValue = nameText = nameText.Replace('\t', ' ');

            string validationMsg = string.Empty;
            if (string.IsNullOrEmpty(nameText))
            {
                validationMsg = SR.TaskPropertySetting_TaskName_Null;
            }

            // Checks run in order: empty name, then forbidden characters from
            // EnumerationDisplayText.GetInvalidChar, then duplicates in the tree. Only the first
            // failure is reported.
            if (string.IsNullOrEmpty(validationMsg))
            {
                string[] invalidChars = EnumerationDisplayText.GetInvalidChar();
                foreach (string invalidChar in invalidChars)
                {
                    if (nameText.Contains(invalidChar))
                    {
                        validationMsg = SR.TaskPropertySetting_TaskName_Invalid;
                        break;
                    }
                }
            }
            //validate if the task name is the same as existed ones' if yes, throw
            if (string.IsNullOrEmpty(validationMsg) && !taskTree.ValidateDuplicateTaskName(nameText))
            {
                validationMsg = "竞价名称不能重复!";
            }



            if (!string.IsNullOrEmpty(validationMsg))
            {
                // Restoring the old name raises the change handler again, and the IsCheckingName
                // flag makes that call skip validation.
                barEditBidName.EditValue = nameTextEdit.OldEditValue;
                SimpleMessageBox.Show(this, validationMsg, SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }


        /// <summary>
        /// 左推广结果---最高出价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barEditTxtMaxBidLeft_Leave(object sender, EventArgs e)
        {
            // Empty text counts as 0, which fails the 0.3 lower limit and restores the old value.
            // Text that is not a number makes float.Parse throw.
            float maxbid = string.IsNullOrEmpty((sender as TextEdit).Text) ? 0 : float.Parse((sender as TextEdit).Text);
            //validate the input for 最高出价
            if (!ValidateMaxBidValue(maxbid))
            {
                barEditMaxBidLeft.EditValue = (sender as TextEdit).OldEditValue;
            }
        }

        /// <summary>
        /// 上推广结果---最高出价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barEditTxtMaxBidTop_Leave(object sender, EventArgs e)
        {
            // Same check as the left bid, rolling back barEditMaxBidTop.
            float maxbid = string.IsNullOrEmpty((sender as TextEdit).Text) ? 0 : float.Parse((sender as TextEdit).Text);
            if (!ValidateMaxBidValue(maxbid))
            {
                barEditMaxBidTop.EditValue = (sender as TextEdit).OldEditValue;
            }
        }

        /// <summary>
        /// 右推广结果---最高出价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barEditTxtMaxBidRight_Leave(object sender, EventArgs e)
        {
            // Same check as the left bid, rolling back barEditMaxBidRight.
            float maxbid = string.IsNullOrEmpty((sender as TextEdit).Text) ? 0 : float.Parse((sender as TextEdit).Text);
            if (!ValidateMaxBidValue(maxbid))
            {
                barEditMaxBidRight.EditValue = (sender as TextEdit).OldEditValue;
            }
        }
        /// <summary>
        /// 最低价设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barEditTxtMinBid_Leave(object sender, EventArgs e)
        {
            // The ceiling for the minimum bid depends on which positions are set. Only right set
            // uses the right maximum bid, only left set uses the left maximum bid, and otherwise
            // the smaller of the two is used. Example: left max 5 and right max 3, both positions
            // set, give a ceiling of 3, so 3 is rejected and 2.5 is accepted. The top position and
            // top bid play no part here.
            string message = string.Empty;
            float newMinBid = string.IsNullOrEmpty((sender as TextEdit).Text) ? 0 : float.Parse((sender as TextEdit).Text);
            float maxBid = float.MaxValue;

            if (int.Parse((barEditDesiredPositionLeft.EditValue as BarItemBindModel).Value.ToString()) == 0 && int.Parse((barEditDesiredPositionRight.EditValue as BarItemBindModel).Value.ToString()) != 0)
            {
                maxBid = barEditMaxBidRight.EditValue == null ? 0 : (float)Convert.ToDouble(barEditMaxBidRight.EditValue.ToString());
            }
            else if (int.Parse((barEditDesiredPositionLeft.EditValue as BarItemBindModel).Value.ToString()) != 0 && int.Parse((barEditDesiredPositionRight.EditValue as BarItemBindModel).Value.ToString()) == 0)
            {
                maxBid = barEditMaxBidLeft.EditValue == null ? 0 : (float)Convert.ToDouble(barEditMaxBidLeft.EditValue.ToString());
            }
            else
            {
                maxBid = barEditMaxBidLeft.EditValue == null ? 0 : (float)Convert.ToDouble(barEditMaxBidLeft.EditValue.ToString());
                maxBid = (maxBid < (float)Convert.ToDouble(barEditMaxBidRight.EditValue.ToString())) ? maxBid : (float)Convert.ToDouble(barEditMaxBidRight.EditValue);
            }
            // A valid minimum bid lies in [0.3, 1000) and stays below the ceiling. Otherwise a
            // warning is shown and the old value is put back.
            if (newMinBid >= maxBid || newMinBid < 0.3 || newMinBid >= 1000)
            {
                message = SR.AutoBidSetting_Validation_MinBid_InputInvalid;
            }
            if (!string.IsNullOrEmpty(message))
            {
                SimpleMessageBox.Show(this, message, SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                barEditMinBid.EditValue = (sender as TextEdit).OldEditValue;
            }
        }
        #region 对最高出价的输入是否合法的验证代码抽离
        /// <summary>
        /// A maximum bid must lie in [0.3, 1000) and exceed the current minimum bid, and the range
        /// error is reported first. Example: with a minimum of 1.0, a maximum of 0.8 gets the
        /// lower-than-minimum message and 1200 gets the invalid-input message.
        /// </summary>
        private bool ValidateMaxBidValue(float maxBid)
        {
            string message = string.Empty;
            float minBid = barEditMinBid.EditValue == null ? 0 : (float)Convert.ToDouble(barEditMinBid.EditValue.ToString());

            if (maxBid < 0.3 || maxBid >= 1000)
            {
                message = SR.AutoBidSetting_Validation_MaxBid_InputInvalid;
            }
            else if ((minBid) >= maxBid)
            {
                message = SR.AutoBidSetting_Validation_MaxBid_LowerThanMinBid;
            }
            if (!string.IsNullOrEmpty(message))
            {
                SimpleMessageBox.Show(this, message, SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        #endregion
        #endregion

        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            try
            {
                // Tooltips show the item's Hint, which UpdateRibbonItemValue and the change
                // handler keep equal to the displayed text. A link without a Hint gets no tooltip
                // because Info is cleared, and any exception simply leaves the tooltip as it is.
                if (e.Info == null)
                    return;
                BarItemLink barItemLink = e.Info.Object as BarItemLink;
                if (barItemLink != null && !string.IsNullOrEmpty(barItemLink.Item.Hint))
                {
                    e.Info.Text = barItemLink.Item.Hint;
                }
                else
                {
                    e.Info = null;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 任务运行相关的事件

        /// <summary>
        /// 获取关键词的总数
        /// </summary>
        /// <returns></returns>
        internal int GetKeywordsCount()
        {
            // These members only pass the call on to taskMainControl, which holds the keyword grid
            // and its sort order.
            return taskMainControl.GetKeywordsCount();
        }

        /// <summary>
        /// 获取排序后的关键词
        /// </summary>
        /// <returns></returns>
        internal IEnumerable<AutoPositionKeyword> GetSortedKeywords()
        {
            return taskMainControl.GetSortedKeywords();
        }

        /// <summary>
        /// 获取排序后的否定词
        /// </summary>
        /// <returns></returns>
        internal IEnumerable<GridBindKeyword> GetSortedGridBindNegativeKeywords()
        {
            return taskMainControl.GetSortedGridBindNegativeKeywords();
        }

        /// <summary>
        /// 获取排序后的关键词分页显示后的关键词集传给task
        /// </summary>
        /// <returns></returns>
            internal IEnumerable<GridBindKeyword> GetSortedGridBindKeywords()
        {            
            return taskMainControl.GetSortedGridBindKeywords();
        }
        #endregion

        #region IBackupHost Members

        /// <summary>
        /// The backup of the task's keywords is done by taskMainControl, and its result is returned
        /// unchanged.
        /// </summary>
        public bool BackupAutoBidTask(AutoPositionTask task)
        {
            return taskMainControl.BackupKeywords(task);
        }
        #endregion

        #region IAutoBidOperationService Members
        public bool ManualLogin()
        {
            return false;
        }

        public bool ManualLogin(BaiduLoginAccount user)
        {
            return false;
        }

        public bool ManualLogin(BaiduLoginAccount user, bool isAccelerateAccount, bool isBanned)
        {
            return false;
        }

        #endregion


    }
}
