/*
 * Handles keyword edits for the keyword grid of one auto-positioning task: changing match types,
 * removing keywords and adding keywords under a count limit. A match-type change is applied to the
 * in-memory keywords first and sent to the keyword service. It is then rolled back for every
 * keyword the service did not accept, and only the accepted ids are saved locally. Removal and
 * addition both go through AutoPositionBusiness first and then rebuild the shared _datasource
 * list. After that they recompute the duplicate-name flags, refresh the grid view and revalidate.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.EvriTo;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.AutoPosition.UI;
using BarButtonItem = DevExpress.XtraBars.BarButtonItem;
using ItemClickEventArgs = DevExpress.XtraBars.ItemClickEventArgs;

#endregion

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        /// <summary>
        /// 修改关键词的匹配模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonMatchType_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selectedKeywords = GetSelectedKeywords();
            // Reuses the selection when it is already an array, so the lazy projection below walks
            // a fixed set instead of re-running GetSelectedKeywords.
            var gridBindKeywords = selectedKeywords as GridBindKeyword[] ??
                                   selectedKeywords.ToArray();
            if (gridBindKeywords.Any())
            {
                
                #region 修改匹配方式
                // Exact is the fallback when the clicked item is none of the three match-type
                // buttons.
                FenvitorKeywordMatchType matchType = FenvitorKeywordMatchType.Exact;
                if (e.Item == barButtonModifyBroad)
                {
                    matchType = FenvitorKeywordMatchType.Broad;
                }
                else if (e.Item == barButtonModifyExact)
                {
                    matchType = FenvitorKeywordMatchType.Exact;
                }
                else if (e.Item == barButtonModifyPhrase)
                {
                    matchType = FenvitorKeywordMatchType.Phrase;
                }
                
                KeywordServiceProxy service = ServiceFactory.GetKeywordService(_task.AccountId);
                // This is a lazy projection, but every pass yields the same Keyword objects, so
                // match-type changes and rollbacks made through it stick to the grid rows.
                IEnumerable<AutoPositionKeyword> autoPositionKeywords = gridBindKeywords.Select(keyword => keyword.Keyword);
                int autoPositionKeywordCount = autoPositionKeywords.Count();
                //先存储，以免失败
                Dictionary<long, int> matchTypeBackUp = new Dictionary<long, int>(autoPositionKeywordCount);

                FenvitorAutoPositionDal fenvitorAutoPositionDal = new FenvitorAutoPositionDal();

                List<NativeKeyword> updatelist = new List<NativeKeyword>();
                foreach (var item in autoPositionKeywords)
                {
                    NativeKeyword keyword = new NativeKeyword();
                    matchTypeBackUp.Add(item.KeywordId, item.MatchType);
                    // The new match type is set before the upload, so every failure path below
                    // must restore it from matchTypeBackUp.
                    item.MatchType = (int)matchType;
                    keyword.id = item.KeywordId;
                    // The service takes the match type as a lowercase word, so the enum is mapped
                    // here. Any value other than Exact or Phrase is sent as broad.
                    if (matchType == FenvitorKeywordMatchType.Exact)
                        keyword.matchType = "exact";
                    else if (matchType == FenvitorKeywordMatchType.Phrase)
                        keyword.matchType = "phrase";
                    else
                        keyword.matchType = "broad";
                    updatelist.Add(keyword);
                }

                NativeKeywordUpdateResponse result = null;
                TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在上传数据...";
                // result is read right after this call. If it is still null, the branch below
                // treats the whole upload as failed.
                TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
                {
                    result = service.UpdateKeywords(updatelist);
                });

                // Collects only the ids the service accepted. Only these are written to local
                // storage, so local data matches the remote state.
                List<long> UploadBackUp = new List<long>(autoPositionKeywordCount);
                StringBuilder sb = new StringBuilder();
                string keywordLabel = "关键词：";
                string failedSuffix = ",匹配修改上传失败!";
                string allFailedMessage = "关键词匹配修改上传失败!";
                #region 上传关键词
                // A null response or zero affected records counts as total failure: every keyword
                // is restored and nothing is saved locally. For example, with 3 keywords the
                // message lists each one by name, while with 8 it shows one summary line.
                if (result == null || result.affectedRecords == 0)//上传失败
                {
                    //回滚
                    foreach (var item in autoPositionKeywords)
                    {
                        item.MatchType = matchTypeBackUp[item.KeywordId];
                    }
                    //修改失败提示框
                    if (autoPositionKeywords.Count() <= 5)
                    {
                        foreach (var item in autoPositionKeywords)
                        {
                            sb.Append(keywordLabel + item.KeywordName + failedSuffix);
                            sb.AppendLine();
                        }
                    }
                    else
                    {
                        sb.Append(allFailedMessage);
                        sb.AppendLine();
                    }
                    AutoPositionUIHelper.ShowErrorMessage(this, sb.ToString());
                }
                else
                {
                    // The affected-record count decides between full and partial success. For
                    // example, 4 selected and 4 affected saves all 4 ids, while 4 selected and 3
                    // affected takes the partial path driven by failKeywordIds.
                    if (result.affectedRecords == autoPositionKeywordCount)//全部上传成功
                    {
                        UploadBackUp.AddRange(autoPositionKeywords.Select(keyword => keyword.KeywordId));
                        var listKeywordAll = autoPositionKeywords.ToList();
                        listKeywordAll.ForEach
                            (s =>
                             {
                                 s.MatchType = (int)matchType;
                             }
                                );
                    }
                    else//有的关键词未成功上传
                    {
                        //修改失败提示框
                        List<long> ids = result.failKeywordIds.ToList();
                        // Only the ids the service reports as failed get their old match type back
                        // and are named in the error message.
                        List<AutoPositionKeyword> listKeyword = autoPositionKeywords.Where(key => ids.Contains(key.KeywordId)).ToList();
                        var listKeyworduploadRollBack = listKeyword;
                        listKeyworduploadRollBack.ForEach
                             (s =>
                             {
                                 s.MatchType = matchTypeBackUp[s.KeywordId];
                             });

                        sb.Append("以下关键词修改失败:");
                        sb.AppendLine();
                        foreach (var item in listKeyword)
                        {
                            sb.Append(keywordLabel + item.KeywordName + failedSuffix);
                            sb.AppendLine();
                        }
                        AutoPositionUIHelper.ShowErrorMessage(this, sb.ToString());

                        // Keywords not in the failed list are taken as uploaded and queued for the
                        // local save.
                        var listKeywordAll = autoPositionKeywords.Where(key => !ids.Contains(key.KeywordId)).ToList();
                        
                        UploadBackUp.AddRange(listKeywordAll.Select(i => i.KeywordId));
                    }

                    // The local save writes the single MatchType property for the accepted ids.
                    // Any exception it throws is ignored, so the grid refresh below still runs.
                    try
                    {
                        //本地保存
                        fenvitorAutoPositionDal.UpdateSEMObjectSingleProperty(_task.AccountId, SEMObjectDetailType.AutoPositionKeyword, UploadBackUp, "MatchType", (int)matchType);
                    }
                    catch (Exception)
                    {

                    }
                }
                #endregion



                #endregion
                // Revalidation and refresh run on every path, so rolled-back match types also show
                // in the grid.
                ValidateKeyword();
                grvKeywords.RefreshData();
            }
        }

        /// <summary>
        /// 删除关键字
        /// </summary>
        /// <param name="keywordsTobeRemoved"></param>
        private void RemoveKeywords(IEnumerable<GridBindKeyword> keywordsTobeRemoved)
        {
            // Deletes from the task the control is showing now.
            RemoveKeywords(_task.ID, keywordsTobeRemoved);
        }

        /// <summary>
        /// 删除关键字。
        /// </summary>
        /// <param name="taskId">任务唯一标识。</param>
        /// <param name="keywordsTobeRemoved">需要删除的关键词列表。</param>
        private void RemoveKeywords(int taskId, IEnumerable<GridBindKeyword> keywordsTobeRemoved)
        {
            var arrKeywordsTobeRemoved = keywordsTobeRemoved as GridBindKeyword[] ??
                                         keywordsTobeRemoved.ToArray();

            // Builds a list of distinct keyword ids, so a keyword selected twice is reset only
            // once.
            var keywordsToRollBack = new List<long>();
            foreach (var item in arrKeywordsTobeRemoved)
            {
                if (!keywordsToRollBack.Contains(item.Keyword.KeywordId))
                {
                    keywordsToRollBack.Add(item.Keyword.KeywordId);
                }
            }

            // The pool lookup uses the control's own task id, not the taskId parameter.
            var task = AutoPositionTaskManager.Instance.GetTask(_task.ID);
            var sourceKeywords = KeywordPool.Instance.GetKeywords(keywordsToRollBack, task);

            // The pooled source keywords lose their status and positions before the delete call.
            // The reset has already happened even if the delete below fails.
            foreach (var item in sourceKeywords)
            {
                item.Status = AutoPositionStatus.None;
                item.CurrentPosition = 0;
                item.OriginalPosition = null;
            }


            // This is a lazy projection over the caller's sequence, so it is enumerated only when
            // DeleteKeywords reads it.
            var idsOfKeywordsNeedDelete = keywordsTobeRemoved.Select(item => item.KeywordId);
            {
                if (keywordsTobeRemoved != null && arrKeywordsTobeRemoved.Any())
                {
                    var business = new AutoPositionBusiness();
                    try
                    {
                        // If the delete throws, a message is shown and the method returns with the
                        // grid and _datasource unchanged.
                        business.DeleteKeywords(taskId, idsOfKeywordsNeedDelete);
                    }
                    catch
                    {
                        SimpleMessageBox.Show(this, "删除失败...", "错误", MessageBoxButtons.OK);
                        return;
                    }

                    // The grid is rebuilt only when the deleted keywords belong to the task this
                    // control is showing.
                    if (_task.ID == taskId)
                    {
                        var removeCount = arrKeywordsTobeRemoved.Length;
                        // Removing every row empties the list and cancels position refreshing for
                        // the task. It also re-enables both drop-down buttons, and a task in
                        // SyncNow drops back to Editing with the button text reset.
                        if (removeCount == _datasource.Count)
                        {
                            _datasource.Clear();
                            CancelRefreshPosition(taskId);
                            ddbRefreshPosition.Enabled = true;
                            ddbRemoveKwd.Enabled = true;
                            if (_task.RunStatus == TaskRunStatus.SyncNow)
                            {
                                _task.RunStatus = TaskRunStatus.Editing;
                                ddbRefreshPosition.Text = "获取排名";
                            }

                        }
                        else
                        {
                            // Keeps the rows that are not removed, matched by
                            // GridBindKeywordCamparer. Except also returns distinct elements, so
                            // rows that compare equal to each other collapse to one.
                            var keywordsLeft = _datasource.Except(arrKeywordsTobeRemoved, KeywordDataControl.GridBindKeywordCamparer.Default).
                                ToArray();
                            _datasource.Clear();
                            _datasource.AddRange(keywordsLeft);
                        }
                        // Runs only after a successful delete on the shown task.
                        ResetAfterRemove();
                    }
                }
            }
        }


        /// <summary>
        /// 删除关键字后进行设置
        /// </summary>
        private void ResetAfterRemove()
        {
            // Duplicate flags are recomputed first because the remaining rows may no longer share
            // names.
            ResetKeywordsRepeatStatus();
            grvKeywords.RefreshData();
            UnSelectAllRows();
            RefreshKeywordCount();
            ValidateKeyword();
            ParentControl.ResetAccountTreeCheckedStatus();
            // The folder tree is reset only when no keywords remain; the account tree is reset on
            // every call.
            if (_datasource == null || _datasource.Count == 0)
            {
                ParentControl.ResetFolderTreeCheckedStatus();
            }
        }

        /// <summary>
        /// 删除选中的关键词
        /// </summary>
        private void RemoveSelectedKeywords()
        {
            var idsOfKeywordsNeedDelete = GetSelectedKeywords().Select(item => item.KeywordId);
            // The Any check stops an empty selection from calling the business layer.
            if (idsOfKeywordsNeedDelete.Any())
            {
                var business = new AutoPositionBusiness();
                try
                {
                    business.DeleteKeywords(_task.ID, idsOfKeywordsNeedDelete);
                }
                catch
                {
                    SimpleMessageBox.Show(this, "删除失败...", "错误", MessageBoxButtons.OK);
                    return;
                }

                // When the selection covers as many rows as the list holds, the list is cleared as
                // a whole. That path also cancels position refreshing and may switch the task out
                // of SyncNow.
                if (idsOfKeywordsNeedDelete.Count() == _datasource.Count)
                {
                    _datasource.Clear();
                    CancelRefreshPosition(_task.ID);
                    ddbRefreshPosition.Enabled = true;
                    ddbRemoveKwd.Enabled = true;
                    if (_task.RunStatus == TaskRunStatus.SyncNow)
                    {
                        _task.RunStatus = TaskRunStatus.Editing;
                        ddbRefreshPosition.Text = "获取排名";
                    }
                }
                else
                {
                    // Otherwise only the selected rows are removed through the grid view.
                    grvKeywords.DeleteSelectedRows();
                }

                ResetAfterRemove();
            }
        }

        private void ResetKeywordsIsNewAdded()
        {
            // Clears the new-row flag on the rows present before an add.
            _datasource.ForEach(
                item => item.IsNew = false);
        }

        private void ResetKeywordsRepeatStatus()
        {
            // Groups rows by KeywordName using default string equality, which is case-sensitive.
            var groups = from keyword in _datasource
                         group keyword by keyword.KeywordName;

            foreach (var group in groups)
            {
                // Every row in a group larger than one is flagged. For example, names "a", "a",
                // "b" mark both "a" rows and clear "b".
                var grouped = group.Count() > 1;
                foreach (var rep in group)
                {
                    rep.IsKeywordNameRepeated = grouped;
                }
            }
        }

        public bool AddKeywords(IEnumerable<AutoPositionKeyword> keywords)
        {
            // When the limit is on and the account already has more than 20 local tasks, adding is
            // refused and false is returned.
            if (AutoPositionBusiness.Default.isLimit && AutoPositionBusiness.Default.GetAllTasksByLocal(_task.AccountId).Count() > 20)
            {
                SimpleMessageBox.Show("当前版本为免费版，该账户下任务数已超过限制数20，请手动删除多余任务再添加！\n无限制请购买专业版", SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }


            var arrKeywords = keywords as AutoPositionKeyword[] ?? keywords.ToArray();

            if (keywords != null && arrKeywords.Any())
            {
                int totalAdded = 0;
                int totalRepeated = 0;
                int totalRejected = 0;

                // Takes a snapshot of the ids already in the grid, so keywords already present
                // count as repeated and are not added again.
                var keywordIds = _datasource.Select(item => item.KeywordId).ToArray();
                var keywordsTobeAdded = new List<AutoPositionKeyword>(arrKeywords.Count());
                foreach (
                    var item in
                        arrKeywords.Where(item => !keywordIds.Contains(item.KeywordId)))
                {
                    keywordsTobeAdded.Add(item);
                }

                // Example: 10 input keywords, 3 already present, gives totalAdded 7 and
                // totalRepeated 3.
                totalAdded = keywordsTobeAdded.Count;

                // Returns true without any log when every keyword is already present.
                if (!keywordsTobeAdded.Any())
                {
                    return true;
                }

                totalRepeated = arrKeywords.Length - totalAdded;

                // May cut the list down to the remaining quota or cancel the add. A null or empty
                // result returns false.
                var keywordsActualAdded = CheckKeywordsCount(keywordsTobeAdded);
                if (keywordsActualAdded == null || !keywordsActualAdded.Any())
                {
                    return false;
                }
                keywordsTobeAdded = keywordsActualAdded.ToList();
                // Example: 7 candidates but only 5 slots left gives totalRejected 2 and totalAdded
                // 5.
                totalRejected = totalAdded - keywordsTobeAdded.Count();
                totalAdded = keywordsActualAdded.Count();

                ResetKeywordsIsNewAdded();

                var oldCount = _datasource.Count;
                if (keywordsTobeAdded.Any())
                {
                    var business = new AutoPositionBusiness();
                    try
                    {
                        // The list is cleared before the business call. On failure, the catch
                        // reloads it through RefreshKeywordsSource.
                        _datasource.Clear();
                        business.AddKeywords(_task, keywordsTobeAdded);

                        //事实上，从任务中获取的始终是最新的关键词
                        //因此，每次加载关键词，都从任务中获得关键词集合
                        //这样可以保证UI中的关键词状态一直都是最新的
                        var taskKeywords = _task.Keywords;
                        // The grid is rebuilt from all of the task's keywords, not only the new
                        // ones. The negative-keyword flag is worked out after the add.
                        var gridKeywords = taskKeywords.Select(item => new GridBindKeyword(item)
                            {
                                IsNew = true,
                                IsNegativeKeyword = IsNegativeKeyword(_task, item.KeywordName)
                                //是否是否定关键词是关键词添加后确定的
                                //所以在这里加载GridBindKeyword之后要判断下这个状态
                            }).ToArray();
                        _datasource.AddRange(gridKeywords);
                        ResetKeywordsRepeatStatus();
                        grvKeywords.BeginUpdate();
                        grvKeywords.RefreshData();
                        // Moves the focused row by the previous row count, inside a
                        // BeginUpdate/EndUpdate pair.
                        grvKeywords.MoveBy(oldCount);
                        grvKeywords.EndUpdate();

                        // Loads performance data for the rebuilt rows using the performanceDate
                        // field.
                        RefreshPerformance(gridKeywords, performanceDate);
                    }
                    catch
                    {
                        RunMethod(() =>
                        {
                            SimpleMessageBox.Show(this, "添加失败...", "错误", MessageBoxButtons.OK);
                            RefreshKeywordsSource();
                        }, this);
                    }
                }

                // Each counter adds a formatted part only when it is above zero.
                StringBuilder sbPerformance = new StringBuilder(4);

                if (totalAdded > 0)
                {
                    sbPerformance.AppendFormat(SR.AddKeywords_Output_AddedKeywordsCount, totalAdded.ToString());
                }

                if (totalRepeated > 0)
                {
                    sbPerformance.AppendFormat(SR.AddKeywords_Output_AddedKeywordsCount_Repeated, totalRepeated.ToString());
                }

                if (totalRejected > 0)
                {
                    sbPerformance.AppendFormat(SR.AddKeywords_Output_AddedKeywordsCount_Limit, totalRejected.ToString());
                }

                // Trailing commas are trimmed only for the parent log; HandleMessage receives the
                // text untrimmed.
                ParentControl.WriteLogs(sbPerformance.ToString().TrimEnd(','));
                VeldaBex.Concert.AutoPosition.Model.HandleMessage.Add(_task.ID, sbPerformance.ToString());

                ValidateKeyword();

                // Saves the current sorted id order for the task after the add.
                var kwdIds = GetSortedKeywordIds();

                var autoTask = AutoPositionTaskManager.Instance.GetTask(_task.ID);

                SetSortedKeywordIds(autoTask.ID, kwdIds);

            }
            return true;
        }


        private IEnumerable<AutoPositionKeyword> CheckKeywordsCount(IEnumerable<AutoPositionKeyword> keywords)
        {
            int addedCount = KeywordsCount;

            // The per-task keyword cap is 10 when the limit is on and 5000 otherwise.
            int keywordMaxCount = AutoPositionBusiness.Default.isLimit ? 10 : 5000;

            string tip = AutoPositionBusiness.Default.isLimit ? "当前版本为免费版，每个任务允许添加最多{0}个关键词，该任务还可以添加{1}个。是否继续？\n无限制请购买专业版" :
                "每个任务允许添加最多{0}个关键词，该任务还可以添加{1}个。是否继续？";
            // Example: a cap of 10 with 7 keywords already present leaves 3 slots.
            int keywordLeft = keywordMaxCount - addedCount;
            // A null or empty input returns null, which the caller treats as nothing to add.
            if (keywords == null || !keywords.Any())
            {
                return null;
            }
            int keywordCount = keywords.Count();
            // When no slots are left, an error is shown and null is returned.
            if (keywordLeft <= 0)
            {
                SimpleMessageBox.Show(string.Format("添加到自动竞价失败，每个任务允许添加最多{0}个关键词，该任务已经达到上限。",
                                        keywordMaxCount), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // When there are more keywords than slots, the user is asked. Yes keeps the first
            // keywordLeft keywords in input order, and No returns null. For example, 5 keywords
            // with 3 slots keeps the first 3.
            if (keywordCount > keywordLeft)
            {
                DialogResult result =
                    SimpleMessageBox.Show(string.Format(tip, keywordMaxCount, keywordLeft), "错误", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Take is lazy; the caller turns it into a list with ToList.
                    return keywords.Take(keywordLeft);
                }
                return null;
            }
            return keywords;
        }
    }
}
