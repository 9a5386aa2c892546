/*
 * Part of a WinForms user control that manages a keyword grid built on grvKeywords, backed by the
 * shared _datasource list of GridBindKeyword rows and the current _task. AddKeywords filters
 * incoming entities against rows already in the grid, trims the batch to the task quota through
 * CheckKeywordsCount, saves it with RankHelperBusiness inside ThreadWorker.Start, and then appends
 * the new rows through RunMethod. Other members remove rows by parent object or by id, store the
 * view's row order per task under a lock, count rows per ad group, compare two rank strings, and
 * keep the task's Domains list in step with the order of the domain columns.
 */
namespace veldaBex.Search.RankHelper.UI.Controls
{
    using VeldaBex.Concert.Common.UI;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Concert.Security;
    using VeldaBex.Threading;
    using veldaBex.Search.RankHelper.Business;
    using veldaBex.Search.RankHelper.Entity;
    using veldaBex.Search.RankHelper.UI;
    using veldaBex.Search.RankHelper.UI.Comm;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class KeywordDataControl : UserControl
    {
        /// <summary>
        /// Each domain column's Tag holds its last visible index, and Domains is offset by one from
        /// the visible index. For example, a column tagged 3 that is dragged to visible index 1
        /// moves Domains[2] to Domains[0].
        /// </summary>
        private void grvKeywords_ColumnPositionChanged(object sender, EventArgs e)
        {
            GridColumn domainColumn = sender as GridColumn;
            int oldDomainIndex = (int) domainColumn.Tag;
            int curDomainIndex = domainColumn.VisibleIndex;
            DomainEntity source = this._task.Domains[oldDomainIndex - 1];
            this._task.Domains.RemoveAt(oldDomainIndex - 1);
            this._task.Domains.Insert(curDomainIndex - 1, source);
            // Re-tags the columns at collection positions 1 through Domains.Count with their new
            // visible index, so the next move reads a correct old index.
            for (int i = 0; i < this._task.Domains.Count; i++)
            {
                GridColumn gridColumn = this.grvKeywords.Columns[i + 1];
                gridColumn.Tag = gridColumn.VisibleIndex;
            }
        }

        /// <summary>
        /// Returns false only when the quota check yields nothing or there is no current task. An
        /// empty input or an all-duplicate batch returns true, and so does a failed insert, because
        /// the catch block only shows a message.
        /// </summary>
        public bool AddKeywords(IEnumerable<KeywordEntity> keywords)
        {
            KeywordEntity[] items = keywords as KeywordEntity[] ?? keywords.ToArray<KeywordEntity>();
            if ((keywords == null) || !(items.Any<KeywordEntity>()))
            {
                return true;
            }
            // Saved keywords (KeywordId > 0) already in the grid. An incoming saved keyword (ID >
            // 0) is kept only if its ID is not among these.
            long[] existKeywordIds = (from item in this._datasource
                where item.KeywordId > 0L
                select item.KeywordId).ToArray<long>();
            List<KeywordEntity> validItems = new List<KeywordEntity>(keywords.Count<KeywordEntity>());
            foreach (KeywordEntity i in items.ToList<KeywordEntity>().FindAll(i => i.ID > 0L))
            {
                if (!(existKeywordIds.Contains<long>(i.ID)))
                {
                    validItems.Add(i);
                }
            }
            // Unsaved grid rows are matched by text instead of id. tempKeywords also grows with
            // each accepted keyword, so repeats within the same batch are caught too.
            List<GridBindKeyword> tempDatasource = this._datasource.FindAll(item => item.KeywordId <= 0L);
            List<string> tempKeywords = (from item in this._datasource
                where item.KeywordId <= 0L
                select item.Keyword).ToList<string>();
            foreach (KeywordEntity unsavedKeyword in items.ToList<KeywordEntity>().FindAll(i => i.ID <= 0L))
            {
                // The text match ignores case. A matching keyword is still accepted if some
                // unsaved grid row has exactly the same text in a different ad group. For example,
                // with a row "shoes" in group 5, an incoming "shoes" for group 7 is accepted, but
                // one for group 5 is dropped.
                if (tempKeywords.Exists(k => k.ToLower() == unsavedKeyword.Keyword.ToLower()))
                {
                    if (tempDatasource.Any<GridBindKeyword>(k => (k.Keyword == unsavedKeyword.Keyword) && (k.AdGroupId != unsavedKeyword.AdGroupId)))
                    {
                        validItems.Add(unsavedKeyword);
                        tempKeywords.Add(unsavedKeyword.Keyword);
                    }
                }
                else
                {
                    validItems.Add(unsavedKeyword);
                    tempKeywords.Add(unsavedKeyword.Keyword);
                }
            }
            if (!(validItems.Any<KeywordEntity>()))
            {
                // Nothing survived the filter, so a message reports the full input count as
                // repeated.
                SimpleMessageBox.Show(this, string.Format(SR.AddKeywords_Output_AddedKeywordsCount_Repeated, items.Length), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            IEnumerable<KeywordEntity> checkedKeywords = this.CheckKeywordsCount(validItems);
            // validItems is replaced by the possibly shortened list that CheckKeywordsCount
            // returns.
            if (((checkedKeywords == null) || !(checkedKeywords.Any<KeywordEntity>())) || ((validItems = checkedKeywords.ToList<KeywordEntity>()) == null))
            {
                return false;
            }
            // The current row count, which is the position the first appended row will take.
            int firstNewRowHandle = this._datasource.Count;
            if (validItems.Any<KeywordEntity>())
            {
                TaskEntity curTask = AccountManagement.BaseForm.CurrentTask;
                if (curTask == null)
                {
                    return false;
                }
                // The insert and the grid update run inside ThreadWorker.Start. The grid work is
                // handed to RunMethod together with this control.
                ThreadWorker.Start(() => {
                    RankHelperBusiness business = new RankHelperBusiness();
                    try
                    {
                        // Each keyword is stamped with the task ID before the insert.
                        validItems.ForEach(k => k.TaskID = curTask.ID);
                        business.InsertKeyword(curTask.ID, validItems, curTask.AccountID);
                        RunMethod(delegate {
                            if (curTask.Keywords == null)
                            {
                                curTask.Keywords = validItems;
                            }
                            else
                            {
                                curTask.Keywords.AddRange(validItems);
                            }
                            // Converts the saved entities into grid rows for _datasource. The grid
                            // is then refreshed between BeginUpdate and EndUpdate, and focus is
                            // moved by the pre-insert row count.
                            ConvertKeywordEntityToGridBindKeyword(validItems, curTask, this._datasource);
                            this.grvKeywords.BeginUpdate();
                            this.grvKeywords.RefreshData();
                            this.grvKeywords.MoveBy(firstNewRowHandle);
                            this.grvKeywords.EndUpdate();
                            this.ResetKeywordsRepeatStatus();
                        }, this);
                    }
                    catch
                    {
                        RunMethod(() => {
                            SimpleMessageBox.Show(this, "关键词添加失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }, this);
                    }
                });
            }
            this.RefreshKeywordCount();
            return true;
        }

        /// <summary>
        /// Returns null when nothing may be added, which AddKeywords treats as a refusal. For
        /// example, with a limit of 500 and 480 keywords present, 20 are allowed; a batch of 35
        /// prompts Yes/No, and Yes returns only the first 20.
        /// </summary>
        private IEnumerable<KeywordEntity> CheckKeywordsCount(IEnumerable<KeywordEntity> keywords)
        {
            int currentCount = this.KeywordsCount;
            int MaxKeywordsCount = SecurityService.BidMaxKeywordCount;
            int allowedInsertCount = MaxKeywordsCount - currentCount;
            if ((keywords == null) || !(keywords.Any<KeywordEntity>()))
            {
                return null;
            }
            int tobeinsertedCount = keywords.Count<KeywordEntity>();
            if (allowedInsertCount <= 0)
            {
                SimpleMessageBox.Show(string.Format("添加失败，每个任务允许添加最多{0}个关键词，该任务已经达到上限。", MaxKeywordsCount), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            if (tobeinsertedCount > allowedInsertCount)
            {
                DialogResult r = SimpleMessageBox.Show(string.Format("每个任务允许添加最多{0}个关键词，该任务还可以添加{1}个。是否继续？", MaxKeywordsCount, allowedInsertCount), "错误", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (r == DialogResult.Yes)
                {
                    return keywords.Take<KeywordEntity>(allowedInsertCount);
                }
                return null;
            }
            return keywords;
        }

        /// <summary>
        /// Rows are chosen by ad group, by campaign, or for an account by taking every row. Any
        /// other detail type returns without removing anything. The query is deferred, so it is
        /// evaluated when the overload enumerates it.
        /// </summary>
        public void RemoveKeywords(long parentId, SEMObjectDetailType objectDetailType)
        {
            IEnumerable<GridBindKeyword> removeKeywords = null;
            switch (objectDetailType)
            {
                case SEMObjectDetailType.AdGoup:
                    removeKeywords = from keyword in this._datasource
                        where keyword.AdGroupId == parentId
                        select keyword;
                    break;

                case SEMObjectDetailType.Campaign:
                    removeKeywords = from keyword in this._datasource
                        where keyword.CampaignId == parentId
                        select keyword;
                    break;

                case SEMObjectDetailType.Account:
                    removeKeywords = this._datasource;
                    break;

                default:
                    return;
            }
            this.RemoveKeywords(removeKeywords);
        }

        /// <summary>
        /// A null id list removes nothing. The overload is called only when at least one row's
        /// KeywordId appears in removeIds.
        /// </summary>
        public void RemoveKeywords(IEnumerable<long> removeIds)
        {
            IEnumerable<GridBindKeyword> removeKeywords = null;
            if (removeIds != null)
            {
                removeKeywords = from keyword in this._datasource
                    where Enumerable.Any<long>(removeIds, remove => remove == keyword.KeywordId)
                    select keyword;
            }
            if ((removeKeywords != null) && removeKeywords.Any<GridBindKeyword>())
            {
                this.RemoveKeywords(removeKeywords);
            }
        }

        /// <summary>
        /// Walks the view's row handles, so the list follows the grid's current sort order. The
        /// KeywordId-to-position map is stored for the task. Dictionary.Add throws if two rows
        /// share a KeywordId.
        /// </summary>
        public IEnumerable<GridBindKeyword> GetSortedKeywords()
        {
            List<GridBindKeyword> sortedKeywords = new List<GridBindKeyword>(this.grvKeywords.RowCount);
            Dictionary<long, int> ids = new Dictionary<long, int>();
            for (int rowHandle = 0; rowHandle < this.grvKeywords.RowCount; rowHandle++)
            {
                GridBindKeyword keyword = this.grvKeywords.GetRow(rowHandle) as GridBindKeyword;
                sortedKeywords.Add(keyword);
                ids.Add(keyword.KeywordId, rowHandle);
            }
            this.SetSortedKeywordIds(this._task.ID, ids);
            return sortedKeywords;
        }

        /// <summary>
        /// Runs under locker. When the task already has a map, the old dictionary is cleared before
        /// being replaced, so any holder of the old reference sees it empty.
        /// </summary>
        private void SetSortedKeywordIds(long taskId, Dictionary<long, int> ids)
        {
            lock (this.locker)
            {
                if (this.sortedKeywordIds.ContainsKey(taskId))
                {
                    this.sortedKeywordIds[taskId].Clear();
                    this.sortedKeywordIds[taskId] = ids;
                }
                else
                {
                    this.sortedKeywordIds.Add(taskId, ids);
                }
            }
        }

        /// <summary>
        /// Rows without an ad group (AdGroupId &lt;= 0) are left out. For example, three rows in
        /// group 9 and one in group 4 give {9: 3, 4: 1}.
        /// </summary>
        public IDictionary<long, int> GetKeywordsCountWithinGroups()
        {
            var groupedKeyword = from keyword in this._datasource
                where keyword.AdGroupId > 0L
                group keyword by keyword.AdGroupId into g
                select g;
            return (from item in groupedKeyword select new { key = item.Key, count = item.Count<GridBindKeyword>() }).ToDictionary(item => item.key, item => item.count);
        }

        /// <summary>
        /// Sets the parent's warning label when any row is flagged IsKeywordNameRepeated, and
        /// clears it otherwise.
        /// </summary>
        private void ValidateKeyword()
        {
            bool isExist = false;
            if (this._datasource.Any<GridBindKeyword>(p => ((p != null) && p.IsKeywordNameRepeated)))
            {
                isExist = true;
            }
            if (isExist)
            {
                StringBuilder sb = new StringBuilder(80);
                sb.Append("存在重复的关键词!");
                this.ParentControl.lblWarning.Text = sb.ToString();
            }
            else
            {
                this.ParentControl.lblWarning.Text = string.Empty;
            }
        }

        /// <summary>
        /// Returns 1 when the current rank is better than the old one, -1 when it is worse, and 0
        /// when equal or undecided. Top (顶) and left (左) positions count as one tier ahead of right
        /// (右), and ranks within a tier compare by number.
        /// </summary>
        private int RankCompare(string oldRankStr, string curRankStr)
        {
            int result = 0;
            string[] invalidRankStrCategory = new string[] { "-", "获取排名失败", "无展示" };
            // When both ranks are non-ranking states, the result is the difference of their
            // positions in the array. For example, an old "-" and a current "无展示" give 2 - 0 = 2.
            if ((invalidRankStrCategory.Contains<string>(oldRankStr)) && invalidRankStrCategory.Contains<string>(curRankStr))
            {
                return (Enumerable.ToList<string>(invalidRankStrCategory).IndexOf(curRankStr) - Enumerable.ToList<string>(invalidRankStrCategory).IndexOf(oldRankStr));
            }
            if (oldRankStr == curRankStr)
            {
                return 0;
            }
            if ((invalidRankStrCategory.Contains<string>(oldRankStr)) && !(invalidRankStrCategory.Contains<string>(curRankStr)))
            {
                return 1;
            }
            // The number is taken by stripping 顶部, 左 and 右, and the remainder must parse as an
            // integer. For example, an old "左5" and a current "顶部2" give 5 > 2, so the result is
            // 1.
            if (((
                ((oldRankStr.Contains("顶") || oldRankStr.Contains("左")) 
                && (curRankStr.Contains("顶") || curRankStr.Contains("左")))
                || (oldRankStr.Contains("右")
                && curRankStr.Contains("右"))) 
                && (Convert.ToInt32(Regex.Replace(oldRankStr, "顶部|左|右", string.Empty)) > Convert.ToInt32(Regex.Replace(curRankStr, "顶部|左|右", string.Empty)))))
            {
                return 1;
            }
            if ((oldRankStr.Contains("右") && (curRankStr.Contains("顶") || curRankStr.Contains("左"))))
            {
                return 1;
            }
            // A real rank falling to a non-ranking state is worse.
            if (!(invalidRankStrCategory.Contains<string>(oldRankStr)) && invalidRankStrCategory.Contains<string>(curRankStr))
            {
                return -1;
            }
            if (((
                    (oldRankStr.Contains("顶") || oldRankStr.Contains("左")) 
                    && (curRankStr.Contains("顶") || curRankStr.Contains("左")))
                    || (oldRankStr.Contains("右")
                    && curRankStr.Contains("右")))
                    && (Convert.ToInt32(Regex.Replace(oldRankStr, "顶部|左|右", string.Empty))
                    < Convert.ToInt32(Regex.Replace(curRankStr, "顶部|左|右", string.Empty))))
            {
                return -1;
            }
            // Falling from the top/left tier to the right tier is worse.
            if (curRankStr.Contains("右"))
            {
                if (oldRankStr.Contains("顶") || oldRankStr.Contains("左"))
                {
                    return -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Counts every column whose Name starts with "gcDomain", including hidden ones, and allows
        /// drops only before that many positions from the end of the visible columns. For example,
        /// 6 visible columns with 4 domain columns leave only drop indexes 0 and 1 valid.
        /// </summary>
        private void grvKeywords_DragObjectOver(object sender, DragObjectOverEventArgs e)
        {
            int sourceIndex = e.DropInfo.Index;
            int domainCount = 0;
            IEnumerator columnEnumerator = this.grvKeywords.Columns.GetEnumerator();
            while (columnEnumerator.MoveNext())
            {
                GridColumn gridColumn = columnEnumerator.Current as GridColumn;
                if (gridColumn.Name.StartsWith("gcDomain"))
                {
                    domainCount++;
                }
            }
            int count = this.grvKeywords.VisibleColumns.Count;
            int CanMovedCount = count - domainCount;
            if (sourceIndex > (CanMovedCount - 1))
            {
                e.DropInfo.Valid = false;
            }
        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit Dispose, not from a
        /// finalizer call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
