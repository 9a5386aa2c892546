/*
 * Handles the keyword grid's cell validation, custom drawing, mouse, selection and context-menu
 * events for the keyword data control. Edits to the current bid and to the replacement keyword are
 * sent at once through ChangePrice and ChangeReplaceKeyword during validation, and a failed call
 * marks the cell invalid. Toggling the pause editor changes the selected keywords in memory,
 * uploads them as one batch through the keyword service proxy inside TaskRunnerMask, and then
 * either rolls the rows back or writes the new status through FenvitorAutoPositionDal. MouseMove
 * and MouseUp share StartRowHandle, CurrentRowHandle and timer1 for drag selection, and both set
 * the handles back to -1 when no drag is active. A right-click opens a popup menu whose items are
 * enabled from the task's run state and the selected rows. The menu handlers hand that selection
 * to export, copy, delete, refresh, edit and run routines.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.CrawlEngine.Contracts;
using VeldaBex.Concert.CrawlEngine.Crawler;
using VeldaBex.Concert.CrawlEngine.FenvitorParser;
using VeldaBex.Concert.CrawlEngine.Service;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
using VeldaBex.Shared;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


#endregion

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 关键词数据管理控件，负责关键词数据的管理，显示以及导入导出操作
    /// </summary>
    public partial class KeywordDataControl : UserControl
    {
        /// <summary>
        /// 数据表格数据绑定验证
        /// </summary>
        private void grvKeywords_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // validatePass starts true and only a failing check clears it. e.Valid and e.ErrorText
            // are written only at the end and only on failure, so columns not listed below are
            // accepted unchanged.
            bool validatePass = true;
            // The focused row supplies MinBid and PromotionMaxBid for the cross-field checks of
            // the two bid columns. Because of the as cast, a focused row that is not a
            // GridBindKeyword gives null here.
            GridBindKeyword gridKeyword = grvKeywords.GetFocusedRow() as GridBindKeyword;
            string errorMessage = string.Empty;
            if (grvKeywords.FocusedColumn == gcPromotionTargetPosition)
            {
                // Equals(0) compares against a boxed int zero, so it matches only when the editor
                // value is an int 0. A target position of 0 is rejected because it means no target
                // was chosen.
                if (e.Value.Equals(0))
                {
                    validatePass = false;
                    errorMessage = SR.AutoBidSetting_Validation_TargetPosition_NoTarget;
                }
            }
            else if (grvKeywords.FocusedColumn == gcPromotionMaxBid)
            {
                // An empty max bid is allowed. Returning early leaves e.Valid untouched, so the
                // editor accepts the null.
                if (e.Value == null)
                {
                    return;
                }
                decimal currentValue = 0.0M;
                if (decimal.TryParse(e.Value.ToString(), out currentValue))
                {
                    // The accepted range is half-open, [0.3, 1000). For example, 0.3 and 999.99
                    // pass, while 0.29 and 1000 are rejected.
                    if (currentValue < 0.3M || currentValue >= 1000)
                    {
                        validatePass = false;
                        errorMessage = SR.AutoBidSetting_Validation_MaxBid_InputInvalid;
                    }
                    else
                    {
                        // The max bid must be strictly above the row's MinBid. With MinBid 1.5,
                        // entering 1.5 is rejected and 1.51 passes.
                        if (currentValue <= gridKeyword.MinBid)
                        {
                            validatePass = false;
                            errorMessage = SR.AutoBidSetting_Validation_MaxBid_LowerThanMinBid;
                        }
                    }
                }
                else
                {
                    validatePass = false;
                    errorMessage = SR.AutoBidSetting_Validation_InputFormatInvalid;
                }
            }
            else if (grvKeywords.FocusedColumn == gcMinBid)
            {
                // Unlike the max and current bid columns, a null min bid is an error. The method
                // then carries on, but both later branches test for null, so neither runs.
                if (e.Value == null)
                {
                    validatePass = false;
                    errorMessage = SR.AutoBidSetting_Validation_MinBid_Null;
                }
                decimal currentValue = 0.0M;
                if (e.Value != null && decimal.TryParse(e.Value.ToString(), out currentValue))
                {
                    // The min bid must be at least 0.3 and strictly below the row's
                    // PromotionMaxBid. With PromotionMaxBid 2.0, entering 2.0 is rejected and 1.99
                    // passes. This column has no separate 1000 ceiling.
                    if (currentValue >= gridKeyword.PromotionMaxBid || currentValue < 0.3M)
                    {
                        validatePass = false;
                        errorMessage = SR.AutoBidSetting_Validation_MinBid_InputInvalid;
                    }
                }
                else if (e.Value != null)
                {
                    errorMessage = SR.AutoBidSetting_Validation_InputFormatInvalid;
                }
            }
            else if (grvKeywords.FocusedColumn == gcPcCurrentPrice)
            {
                // An empty current price is accepted, the same as the max bid column.
                if (e.Value == null)
                {
                    return;
                }
                decimal currentValue = 0.0M;
                if (decimal.TryParse(e.Value.ToString(), out currentValue))
                {
                    // This is the same [0.3, 1000) range as the max bid, checked before any price
                    // change is attempted.
                    if (currentValue < 0.3M || currentValue >= 1000)
                    {
                        validatePass = false;
                        errorMessage = SR.AutoBidSetting_Validation_CurrentBid_InputInvalid;
                    }
                }
                else
                {
                    validatePass = false;
                    errorMessage = SR.AutoBidSetting_Validation_InputFormatInvalid;
                }
                // The new price is applied right away, from inside the validation handler, and
                // only after the range check has passed.
                if (validatePass)
                {
                    GridBindKeyword kw = grvKeywords.GetFocusedRow() as GridBindKeyword;
                    if (kw != null)
                    {
                        // 修改关键词出价
                        decimal oldBid = kw.CurrentBid;
                        // Both the grid row's CurrentBid and the keyword's NewBid are captured
                        // before ChangePrice runs, so a failed change can restore both.
                        decimal oldNewbid = kw.Keyword.NewBid;
                        // The bool returned by ChangePrice becomes the validation result. A
                        // failure marks the cell invalid with an empty ErrorText, because
                        // errorMessage is cleared just below.
                        bool changepriceResult = ChangePrice(kw.Keyword, currentValue);
                        if (!changepriceResult)
                        {
                            kw.CurrentBid = oldBid;
                            kw.Keyword.NewBid = oldNewbid;
                        }
                        validatePass = changepriceResult;
                        errorMessage = string.Empty;
                    }
                }
            }
            else if (grvKeywords.FocusedColumn == gcReplaceKeyword)
            {
                // A null value becomes an empty string so that Trim and the length check can run
                // on it.
                if (e.Value == null)
                {
                    e.Value = string.Empty;
                }
                string newKeywordName = e.Value.ToString().Trim();
                // The trimmed text goes to ValidateData with the limit 38. If that check fails,
                // the fixed message about the replacement word's length is shown.
                if (ValidateData(newKeywordName, 38))
                {
                    GridBindKeyword kw = grvKeywords.GetFocusedRow() as GridBindKeyword;
                    if (kw != null)
                    {
                        // 修改关键词
                        bool changenameResult = ChangeReplaceKeyword(new AutoPositionKeyword[] { kw.Keyword }, newKeywordName);
                        validatePass = changenameResult;
                        errorMessage = string.Empty;
                    }
                }
                else
                {
                    validatePass = false;
                    errorMessage = "替换词长度不能大于38个汉字或76个英文。";
                }
            }
            // Valid cells are left as they are, so the editor's default acceptance holds.
            if (!validatePass)
            {
                e.Valid = validatePass;
                e.ErrorText = errorMessage;
            }
        }

        /// <summary>
        /// Toggles pause or enable on the selection. If GetSelectedEnableKeywords yields rows, they
        /// are uploaded as a batch and the result is applied. Otherwise only the first selected
        /// grid row's Paused flag is set locally.
        /// </summary>
        private void repositoryKeywordPaused_SelectedValueChanged(object sender, EventArgs e)
        {
            var value = GetSelectedEnableKeywords();
            if (value != null && value.Count() != 0)
            {
                //创建接口的代理对象
                VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy.KeywordServiceProxy service = VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy.ServiceFactory.GetKeywordService(_task.AccountId);

                if (value.Any())
                {
                    //进行上下线操作
                    bool paused = !(bool)grvKeywords.FocusedValue;
                    // The new pause state is the negation of the focused cell's value as read at
                    // this point. It maps to OnHold when true and Active when false, and the same
                    // state is applied to every keyword in the batch.
                    int status = paused ? (int)KeywordStatus.OnHold : (int)KeywordStatus.Active;
                    IEnumerable<AutoPositionKeyword> keywords = value.Select(kw => kw.Keyword);
                    int keywordcount = keywords.Count();
                    // oldKws maps each KeywordId to its previous Pause so a failed upload can be
                    // rolled back. Dictionary.Add throws if the same KeywordId appears twice in
                    // the selection.
                    Dictionary<long, bool> oldKws = new Dictionary<long, bool>();
                    List<NativeKeyword> uploadList = new List<NativeKeyword>();//上传列表
                    NativeKeyword nkeyword;
                    // Each keyword's Pause and KeywordStatus are changed in memory before the
                    // upload. For each one, a NativeKeyword carrying its id and "pause" or
                    // "enable" is queued.
                    foreach (var oldInfo in keywords)
                    {
                        nkeyword = new NativeKeyword();
                        oldKws.Add(oldInfo.KeywordId, oldInfo.Pause);
                        oldInfo.Pause = paused;
                        oldInfo.KeywordStatus = status;
                        nkeyword.status = paused ? "pause" : "enable";
                        nkeyword.id = oldInfo.KeywordId;
                        uploadList.Add(nkeyword);
                    }

                    FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();

                    NativeKeywordUpdateResponse result = null;

                    // The service call runs inside TaskRunnerMask.RunAction while the progress
                    // message is shown. result is assigned inside the lambda and tested after
                    // RunAction returns.
                    TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在上传数据...";
                    TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
                    {
                        result = service.UpdateKeywords(uploadList);
                    });
                  

                    List<long> keywordIds = new List<long>(keywordcount);
                    // A null response or zero affectedRecords counts as failure for the whole
                    // batch. Any nonzero count is treated as success for every keyword sent, with
                    // no per-keyword check.
                    if (result == null || result.affectedRecords == 0)
                    {
                        //上传失败，改回状态
                        foreach (var oldInfo in keywords)
                        {
                            // Pause is restored here, and KeywordStatus is set to match it.
                            oldInfo.Pause = oldKws[oldInfo.KeywordId];
                            oldInfo.KeywordStatus = oldInfo.Pause ? (int)KeywordStatus.OnHold : (int)KeywordStatus.Active;
                        }
                        StringBuilder errors = new StringBuilder();
                        string keywordLabel = "关键词：";
                        string uploadFailedSuffix = ",启用/暂停修改上传失败!";
                        // With more than 10 keywords, the message is only four dots and the loop
                        // stops at the first item. With 10 or fewer, each keyword gets its own
                        // line. For example, 3 keywords give three lines and 11 give "....".
                        foreach (var keywordName in keywords)
                        {
                            if (keywordcount > 10)
                            {
                                errors.Append(".");
                                errors.Append(".");
                                errors.Append(".");
                                errors.Append(".");
                                break;
                            }
                            else
                            {
                                errors.Append(keywordLabel + keywordName.KeywordName + uploadFailedSuffix);
                                errors.AppendLine();
                            }
                        }

                        AutoPositionUIHelper.ShowErrorMessage(this, errors.ToString());
                    }
                    else
                    {
                        // On success, every keyword id is collected and the DAL sets the stored
                        // Status property to the same status value for all of them. An exception
                        // there is caught with no action, and the grid refresh below still runs.
                        keywordIds.AddRange(keywords.Select(keyword => keyword.KeywordId));
                        try
                        {
                            dal.UpdateSEMObjectSingleProperty(_task.AccountId, SEMObjectDetailType.FenvitorAutoPositionKeyword, keywordIds, "Status", status);
                        }
                        catch (Exception)
                        { 

                        }
                    }

                    // The grid is refreshed after both outcomes, so either the rolled-back or the
                    // new states are shown.
                    grvKeywords.RefreshData();
                }
            }
            else
            {
                // This is the fallback when no rows came back above. It copies the focused value,
                // not negated, into the first selected row and refreshes only that row. First()
                // throws if no row is selected.
                IEnumerable<GridBindKeyword> kw = GetSelectedKeywords();
                kw.First().Paused = (bool)grvKeywords.FocusedValue;
                grvKeywords.RefreshRow(grvKeywords.GetSelectedRows().First());
            }
        }

        private void grvKeywords_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                // Only the indicator's header cell is custom-drawn, with the Sort_16 image.
                // Setting Handled stops the grid's default drawing there, and if drawing throws,
                // Handled is reset so the grid draws it normally.
                if (e.Info.Kind == DevExpress.Utils.Drawing.IndicatorKind.Header)
                {
                    e.Handled = true;
                    e.Graphics.DrawImageUnscaledAndClipped(Resource.Sort_16, e.Info.Bounds);
                }
            }
            catch
            {
                e.Handled = false;
            }
        }

        private void grvKeywords_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // A hand cursor over the row indicator marks it as clickable, because a click
                // there ends in SortSelectedRows in the MouseUp handler.
                GridHitInfo hitInfo = grvKeywords.CalcHitInfo(e.Location);
                if (hitInfo.HitTest == GridHitTest.RowIndicator)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
            catch
            {
                this.Cursor = Cursors.Arrow;
            }

            // Drag selection runs while the left button is held and a start handle is set
            // (StartRowHandle >= 0). SelectRows is called only when the row under the pointer
            // changes. Otherwise the timer stops and both handles go back to -1, meaning no drag
            // is in progress.
            if ((e.Button == MouseButtons.Left) && (StartRowHandle >= 0))
            {
                int rHandle = GetRowAt(sender as GridView, e.X, e.Y);
                if (CurrentRowHandle != rHandle)
                {
                    CurrentRowHandle = rHandle;
                    SelectRows(sender as GridView, StartRowHandle, CurrentRowHandle);
                }
            }
            else
            {
                timer1.Stop();
                CurrentRowHandle = -1;
                StartRowHandle = -1;
            }
        }

        /// <summary>
        /// 得到选中要拖动的内容
        /// </summary>
        /// <param name="view">gridview</param>
        /// <returns>一维数组：每行用逗号分隔</returns>
        private string[] GetDragData(GridView view)
        {
            // Returns the display text of the column at position 1 of the Columns collection for
            // each selected row, in the order GetSelectedRows gives. It returns null if that call
            // returns null.
            int[] selectedRows = view.GetSelectedRows();
            if (selectedRows == null) return null;
            int count = selectedRows.Length;
            string[] selection = new string[count];
            for (int i = 0; i < count; i++)
                selection[i] = view.GetRowCellDisplayText(
                    selectedRows[i], view.Columns[1]);
            return selection;
        }

        private void grvKeywords_RowClick(object sender, RowClickEventArgs e)
        {
            // Any row click clears the IsNew flag on the whole data source once any row still has
            // it set. The grid is then refreshed so the cleared flags show.
            if (_datasource.Any(p => p.IsNew))
            {
                ResetKeywordsIsNewAdded();
                grvKeywords.RefreshData();
            }
        }

        private void grvKeywords_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            //记录选中的关键词
            if (isSelecting) return;

            // While isSelecting is set, the handler returns early. Otherwise RunMethod refreshes
            // the keyword count and stores the current selection list under the task's ID,
            // replacing any earlier entry, so each task keeps only its latest selection.
            RunMethod(() =>
                          {
                              RefreshKeywordCount(); 
                          IEnumerable<GridBindKeyword> currentSelectedKeyword = GetSelectedKeywords();
                          if (DicSelectedKeywords.ContainsKey(_task.ID))
                          {
                              DicSelectedKeywords[_task.ID] = currentSelectedKeyword;
                          }
                          else
                          {
                              DicSelectedKeywords.Add(_task.ID, currentSelectedKeyword);
                          }
                          },
                          this); 
        }

        private void grvKeywordStatus_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The quality score is drawn as stars, capped at 10. For example, 7 draws 7 stars and
            // 12 draws 10. The (int) cast requires the cell value to be a boxed int.
            if (e.Column == gcPCQualityScore && e.CellValue != null)
            {
                int tempValue = (int)e.CellValue;
                if (tempValue <= 10)
                {
                    DrawQualityStars(tempValue, e);
                    e.Handled = true;
                }
                else
                {
                    DrawQualityStars(10, e);
                    e.Handled = true;
                }
            }
            // PriceChange 1 gets the bid-up colours and 2 the bid-down colours. Any other value
            // resets the cell to the empty colours, so recycled cells don't keep an old highlight.
            if (e.Column == gcPcCurrentPrice) //排名变化背景颜色
            {
                GridBindKeyword gridkws = grvKeywords.GetRow(e.RowHandle) as GridBindKeyword;
                if (null != gridkws)
                {
                    if (gridkws.PriceChange == 1)
                    {
                        e.Appearance.BackColor = AutoPositionUIHelper.BackColorBidUp;
                        e.Appearance.ForeColor = AutoPositionUIHelper.ForeColorHighLight;
                    }
                    else if (gridkws.PriceChange == 2)
                    {
                        e.Appearance.BackColor = AutoPositionUIHelper.BackColorBidDown;
                        e.Appearance.ForeColor = AutoPositionUIHelper.ForeColorHighLight;
                    }
                    else
                    {
                        e.Appearance.BackColor = AutoPositionUIHelper.BackColorEmpty;
                        e.Appearance.ForeColor = AutoPositionUIHelper.ForeColorEmpty;
                    }
                }
            }
            else if (e.Column == gcStatus)
            {
                //设置关键词状态的背景色和文字颜色
                GridBindKeyword gridKws = grvKeywords.GetRow(e.RowHandle) as GridBindKeyword;
                if (null != gridKws)
                {
                    // The status cell colours come from both the keyword's Status and its
                    // ErrorCode, so the same status can be coloured differently when an error code
                    // is present.
                    e.Appearance.BackColor = AutoPositionUIHelper.GetAutoPositionStatusBackColor(gridKws.Keyword.Status, gridKws.Keyword.ErrorCode);
                    e.Appearance.ForeColor = AutoPositionUIHelper.GetAutoPositionStatusForeColor(gridKws.Keyword.Status, gridKws.Keyword.ErrorCode);
                }
            }
        }

        private void grvKeywordStatus_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            lock (DisplayTextSynchronzied)
            {
                if (e.Column == gcPcOriginalPrice)
                {
                    if (e.Value != null)
                    {
                        double originalPrice = Convert.ToDouble(e.Value);
                        if (originalPrice <= 0)
                        {
                            e.DisplayText = "--";
                        }
                    }
                }
            }
        }

        private void grvKeywordStatus_MouseUp(object sender, MouseEventArgs e)
        {
            // On a right-click inside a row, an empty selection is replaced by the clicked row. An
            // existing selection is kept as it is, even if the clicked row is outside it.
            GridHitInfo hitInfo = grvKeywords.CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                #region 右键菜单
                if (hitInfo.InRow && e.Button == MouseButtons.Right)
                {
                    if (grvKeywords.SelectedRowsCount <= 0)
                    {
                        grvKeywords.FocusedRowHandle = hitInfo.RowHandle;
                        if (!grvKeywords.IsRowSelected(hitInfo.RowHandle))
                        {
                            grvKeywords.ClearSelection();
                            grvKeywords.SelectRow(hitInfo.RowHandle);
                        }
                    }
                    OpenContextMenu();
                }
                #endregion
            }
            else if (hitInfo.HitTest == GridHitTest.RowIndicator)
            {
                #region 排序行
                // A non-right click on the row indicator sorts the selected rows. Every button
                // release then stops the timer and clears both drag handles.
                SortSelectedRows();
                #endregion
            }
            timer1.Stop();
            StartRowHandle = -1;
            CurrentRowHandle = -1;
        }

        private void OpenContextMenu()
        {
            bool hasStep = false;
            // A task counts as having a step when any of its three desired positions is non-zero.
            // Without one, running auto bid from the menu is disabled.
            hasStep = _task.BaseEntity.PromotionDesiredPosition != 0 ||
                      _task.BaseEntity.TopDesiredPosition != 0 ||
                      _task.BaseEntity.RightDesiredPosition != 0;
            // A task that is still starting counts as running as well. Running tasks, and tasks
            // where duplicate keywords are being removed by hand, disable run and delete. Delete
            // is also disabled while a delete is starting.
            bool isRunning = _task.RunStatus == TaskRunStatus.Running || _task.RunStatus == TaskRunStatus.IsStartingRunning;
            barButtonRunAutoBid.Enabled = !isRunning && hasStep && _task.IsManualRemovingDuplicateKeywords == false;
            barButtonDelete.Enabled = !isRunning && _task.RunStatus != TaskRunStatus.IsStartingDelete && _task.IsManualRemovingDuplicateKeywords == false;

            IEnumerable<GridBindKeyword> selectedKeywords = GetSelectedKeywords();
            bool opdisabled = false;

            // While the task runs and the data did not come from memory, every editing item is
            // disabled. With in-memory data, editing stays enabled only if every selected row has
            // one of the five listed statuses. For example, a single row in any other status
            // disables it.
            if (isRunning)
            {
                //正在运行的任务删除关键词,编辑关键词，修改匹配方式不起用,状态为移入计划（目标网址、黑名单、屏蔽客户端）不能删除
                if (!isDatasourceFromMemery)
                {
                    opdisabled = true;
                }
                else
                {
                    opdisabled = selectedKeywords.Any(item =>
                                                      item.StatusCode != AutoPositionStatus.Moved2BlackListKeyword
                                                      && item.StatusCode !=
                                                      AutoPositionStatus.Moved2TargetUrlKeyword
                                                      && item.StatusCode !=
                                                      AutoPositionStatus.ModifyKeywordStatus
                                                      && item.StatusCode !=
                                                      AutoPositionStatus.RefreshingDefaultPrice
                                                      && item.StatusCode !=
                                                      AutoPositionStatus.Moved2AdPageKeyword);
                }
            }

            barButtonEdit.Enabled = !opdisabled && _task.IsManualRemovingDuplicateKeywords == false;

            bsiModifyMatchType.Enabled = !opdisabled && _task.IsManualRemovingDuplicateKeywords == false;

            bsiModifyKwdStatus.Enabled = !opdisabled && _task.IsManualRemovingDuplicateKeywords == false;

            // Refreshing the position ignores the manual duplicate-removal flag, but it is blocked
            // while isCheckingCookieToGetPosition is set.
            barButtonRefreshPosition.Enabled = !isCheckingCookieToGetPosition && !opdisabled;
            bbiModifyPrice.Enabled = !opdisabled && _task.IsManualRemovingDuplicateKeywords == false;
            // Changing the replacement keyword needs exactly one selected row, matching the
            // single-keyword array used in ValidatingEditor.
            bbiModiyfReplaceKeyword.Enabled = !opdisabled && _task.IsManualRemovingDuplicateKeywords == false && selectedKeywords != null && selectedKeywords.Count() == 1;
            // The popup opens at the current mouse position in screen coordinates.
            popupMenu.ShowPopup(Control.MousePosition);
        }

        private void barButtonExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //导出关键词
            ExportKeywords(false);
        }

        private void barButtonCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // 复制关键词
            CopyKeywords(GetSelectedKeywords());
        }

        private void barButtonDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //删除关键词
            RemoveSelectedKeywords();
        }

        private void barButtonRefreshPosition_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // When isLimit is set and the account has more than 20 local tasks, a warning is shown
            // and nothing is refreshed. Exactly 20 tasks is still allowed.
            if (AutoPositionBusiness.Default.isLimit)
            {
                if (AutoPositionBusiness.Default.GetAllTasksByLocal(_task.AccountId).Count() > 20)
                {
                    SimpleMessageBox.Show("当前版本为免费版，该账户下任务数已超过限制数20，请手动删除多余任务再获取排名！"
                    + "\n" + "无限制请购买专业版", SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            //单独获取关键词的排名
            IEnumerable<GridBindKeyword> selectedKeywords = GetSelectedEnabledKeywords(_task.IsNegativeKeywordRankShowed);
            RefreshCurrentPosition(selectedKeywords, BidDevice.PC); //这里默认先获取电脑端
        }

        private void barButtonShowView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridBindKeyword focusedKeyword = grvKeywords.GetFocusedRow() as GridBindKeyword;
            if (focusedKeyword != null)
            {
                AutoPositionKeyword keyword = focusedKeyword.Keyword;
                // The dialog is modal and disposed by the using block. CloseEditor runs after the
                // dialog closes, so any open grid editor is ended once the dialog is gone.
                using (BaiduRealTimeViewForm property = new BaiduRealTimeViewForm(_task, keyword))
                {
                    property.ShowDialog();
                    grvKeywords.CloseEditor();
                }
            }
        }

        private void barButtonLocationKeyword_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

        private void barButtonRunAutoBid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //运行任务
            IEnumerable<GridBindKeyword> selectedKeywords = GetSelectedKeywords();

            // Auto bid runs on every selected row, without the negative or enabled filtering used
            // for the position refresh.
            RunAutoBid(selectedKeywords);
        }

        private void barButtonEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditKeywords(GetSelectedKeywords());
        }


        /// <summary>
        /// 获取选中的关键词，（第一行至最后一行）
        /// </summary>
        private IEnumerable<GridBindKeyword> GetSelectedKeywords()
        {
            // Rows come back in the order GetSelectedRows returns them. A row that is not a
            // GridBindKeyword, such as a group row, is added as null.
            int[] arrRows = grvKeywords.GetSelectedRows();
            List<GridBindKeyword> gridKeywords = new List<GridBindKeyword>(grvKeywords.SelectedRowsCount);
            foreach (int index in arrRows )
            {
                GridBindKeyword kw = grvKeywords.GetRow(index) as GridBindKeyword;
                gridKeywords.Add(kw);
            }
            return gridKeywords;
        }

        /// <summary>
        /// 得到关键词里的否定和非否定关键词
        /// </summary>
        /// <param name="negative"></param>
        /// <returns></returns>
        private IEnumerable<GridBindKeyword> GetSelectedKeywords(bool negative)
        {
            // When negative is false and the task's filter is enabled, a row is skipped if its
            // keyword display text exactly equals one of the task's negative keywords, using
            // ordinal string comparison. For example, with negative keywords {"free"}, the row
            // "free" is dropped and "free trial" is kept.
            int[] arrRows = grvKeywords.GetSelectedRows();
            List<GridBindKeyword> gridKeywords = new List<GridBindKeyword>(grvKeywords.SelectedRowsCount);
            bool contain = false;
            foreach (int index in arrRows)
            {
                string str= grvKeywords.GetRowCellDisplayText(index,gcKeyword);
                if (!negative && _task.IsNegativeKeywordFilterEnabled)                 
                {                   
                    foreach (string ins in _task.NegativeKeywords.Distinct())
                    {
                        if (str.Equals(ins))
                        {
                            contain = true;
                        }
                    }
                }
                if (!contain)
                {
                    GridBindKeyword kw = grvKeywords.GetRow(index) as GridBindKeyword;
                    gridKeywords.Add(kw);
                }
                // contain is reset for every row, so one match does not drop the rows that follow
                // it.
                contain = false;
            }
            return gridKeywords;
        }

        /// <summary>
        /// 得到关键词里的否定和非否定启用的关键词
        /// </summary>
        /// <param name="negative"></param>
        /// <returns></returns>
        private IEnumerable<GridBindKeyword> GetSelectedEnabledKeywords(bool negative)
        {
            // Applies the same negative-keyword filter as GetSelectedKeywords(bool). It then keeps
            // only rows whose KeywordStatus is Active, so paused rows never reach the position
            // refresh.
            int[] arrRows = grvKeywords.GetSelectedRows();
            List<GridBindKeyword> gridKeywords = new List<GridBindKeyword>(grvKeywords.SelectedRowsCount);
            bool contain = false;
            foreach (int index in arrRows)
            {
                string str = grvKeywords.GetRowCellDisplayText(index, gcKeyword);
                if (!negative && _task.IsNegativeKeywordFilterEnabled)
                {
                    foreach (string ins in _task.NegativeKeywords.Distinct())
                    {
                        if (str.Equals(ins))
                        {
                            contain = true;
                        }
                    }
                }
                if (!contain)
                {
                    GridBindKeyword kw = grvKeywords.GetRow(index) as GridBindKeyword;                   
                    if (kw.KeywordStatus == (int)KeywordStatus.Active)
                    {
                        gridKeywords.Add(kw);
                    }
                }
                contain = false;
            }
            return gridKeywords;
        }

        #region 复制关键词

        private void CopyKeywords(IEnumerable<GridBindKeyword> keywords)
        {

            // A null or empty selection does nothing and leaves the clipboard as it was.
            if (keywords == null || keywords.Count() <= 0)
            {
                return;
            }

            try
            {
                StringBuilder keywordsBuilder = new StringBuilder();
                foreach (GridBindKeyword keyword in keywords)
                {
                    // Every name is followed by Environment.NewLine, so the copied text ends with
                    // a line break. For example, two rows give "a", newline, "b", newline.
                    keywordsBuilder.AppendFormat("{0}{1}", keyword.KeywordName, Environment.NewLine);
                }

                // Any exception that escapes CopyToClipboard, including its final rethrow, is
                // caught here and shown as the retry message.
                CopyToClipboard(keywordsBuilder.ToString());
            }
            catch
            {
                SimpleMessageBox.Show(this, "复制关键词操作失败，请重试!", SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void CopyToClipboard(string content)
        {
            try
            {
                // SetDataObject with copy true keeps the data after the application exits. It also
                // makes its own one retry after 100 ms.
                Clipboard.SetDataObject(content, true, 1, 100);
                retryCopyTime = 1;
            }
            catch (Exception ex)
            {
                // retryCopyTime counts the recursive attempts. Starting from 1, a failure raises
                // it to 2 and then 3, each time trying again. At 3 it is reset to 1 and the
                // exception is rethrown, for three calls in total. Empty content is never retried.
                if ((retryCopyTime <= 2) && (!string.IsNullOrEmpty(content)))
                {
                    retryCopyTime++;
                    CopyToClipboard(content);
                }
                else
                {
                    retryCopyTime = 1;
                    throw ex;
                }
            }

        }

        #endregion
    }
}
