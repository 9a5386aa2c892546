/*
 * Implements a Windows Forms grid control that lists the SEM objects (keywords, campaigns,
 * monitors and the like) under a chosen parent and lets the user edit, copy, cut, paste, delete,
 * revert, validate, activate and monitor them. Rows come from a virtual collection that
 * LoadCollection or LoadDuplicateKeywordCollection rebuilds from the parent and the merged string
 * and expression filters, and BuildColumns supplies the columns. The SelectedCompleted setter
 * turns a grid selection into the shared selectedObject, which the Can* checks and the actions
 * then read. Long operations go to TaskRunner on worker threads and return to the UI thread
 * through Invoke or DisplayInUIThread before touching the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using VeldaBex.Search.Presentation;
using VeldaBex.SEMObjectManagement;
using System.ComponentModel.Design;
using VeldaBex.Shared;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.SEMObjects.Design.Performance;
using VeldaBex.PhoenixManagementObjects;
using PerformanceProperty = VeldaBex.PhoenixManagementObjects.PhoenixPerformanceProperty;
using MenuCommandService = VeldaBex.Shared.MenuManage.MenuCommandService;
using System.Runtime.InteropServices;
using System.Threading;
using VeldaBex.Shared.ProgressTask;
using System.Linq.Expressions;
using VeldaBex.Shared.CultureChanger;
using System.Drawing;

namespace VeldaBex.SEMObjects.Design
{
    public partial class SEMObjectGenericGridViewBase : SEMObjectGridViewBase
    {
        #region Protected fields
        /// <summary>
        /// Menu items stay null until one of the BuildMenuItem variants runs, which is why
        /// CultureChangedHandler and PressDownKey check them for null first.
        /// </summary>
        protected ToolStripMenuItem copyMenuItem;
        protected ToolStripMenuItem cutMenuItem;
        protected ToolStripMenuItem pasteMenuItem;
        protected ToolStripMenuItem selectAllMenuItem;
        private Theme theme;
        #endregion

        /// <summary>
        /// Equality comparer for grouping keys. It compares ordinally without regard to case, so
        /// "Shoes" and "shoes" fall into one group. A null first argument to Equals, or a null key
        /// passed to GetHashCode, throws NullReferenceException.
        /// </summary>
        protected class GroupByCompare : IEqualityComparer<string>
        {
            public bool Equals(string x,string y)
            {
                return x.Equals(y, StringComparison.OrdinalIgnoreCase);
            }
            /// <summary>
            /// Lower-casing the key before hashing keeps the hash consistent with the
            /// case-insensitive Equals, so keys that compare equal always land in the same bucket.
            /// </summary>
            public int GetHashCode(string obj)
            {
                return obj.ToLower().GetHashCode();
            }
        }

        /// <summary>
        /// Binds the copy, cut and paste menu items to the standard design-time commands. It is
        /// created in the parameterless constructor, which every other constructor chains to, so it
        /// exists before any BuildMenuItem variant runs.
        /// </summary>
        protected MenuCommandService commandService;
        /// <summary>
        /// The default filter elements and the FilterExpression built from them in the
        /// four-argument constructor. MergeFilter folds defaultFilter into the string filter, and
        /// MergeFilterPredict folds it into the LINQ predicate. It stays null when the
        /// parameterless constructor is used alone.
        /// </summary>
        protected List<FilterElement> defaultFilterElements;
        /// <summary>
        /// Snapshot of the current selection. It is replaced each time SelectedCompleted is set to
        /// true, and the Can* checks, clipboard, delete, revert, validate, activate and monitor
        /// actions all read it.
        /// </summary>
        protected SelectedObject selectedObject;
        protected FilterExpression defaultFilter;

        /// <summary>
        /// Occurs when a specific SEMObject needs to be shown.
        /// </summary>
        /// Arg is the Object needed to be show
        public static event Action<SEMObjectBase> NeedShowSpecify;

        /// <summary>
        /// Win32 imports used only when writing to the clipboard fails. They find the window that
        /// currently holds the clipboard open and read its title for the log.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetOpenClipboardWindow();
        [DllImport("user32.dll")]
        public static extern int GetWindowText(IntPtr handle, StringBuilder text, int maxCount);

        /// <summary>
        /// Backs the virtual-mode grid rows. Each load replaces it with a new instance,
        /// DisposeCollection disposes it and sets it to null, and row indexes in the grid map
        /// directly to indexes in it.
        /// </summary>
        public SEMObjectVirtualCollection<SEMObjectBase> SEMObjectCollection { get; set; }

        public SelectedObject SelectedObject { get { return selectedObject; } }

        /// <summary>
        /// Setting this to true is the point where a finished selection becomes the shared
        /// selectedObject. Setting it to false only records that the selection is in progress,
        /// which PressDownKey does on every key press.
        /// </summary>
        public override bool SelectedCompleted
        {
            get
            {
                return pressMouseUp;
            }
            set
            {
                pressMouseUp = value;
                // Work happens only on true. It reads the selected rows, stores the result, raises
                // the selection-changed event, remembers the current row for a single selection
                // and reports the selected and total counts.
                if (pressMouseUp)
                {
                    var selectedObj = GetObjectFromSelectedRows();
                    // GetObjectFromSelectedRows returns null when no row is selected. An empty
                    // SelectedObject is used instead, so listeners and the Can* checks never see
                    // null here.
                    selectedObj = selectedObj ?? new SelectedObject();

                    selectedObject = selectedObj;
                    this.OnSelectObjectsChanged(selectedObj);

                    int selectedRowCount = 0;
                    if (selectedObj.SEMObjects != null) { selectedRowCount = selectedObj.SEMObjects.Count; }
                    // PreviousSelectedRow is kept only when exactly one object is selected.
                    // Multi-row or empty selections clear it.
                    if (selectedRowCount == 1)
                    {
                        dataGridView.PreviousSelectedRow = dataGridView.CurrentRow;
                    }
                    else
                    {
                        dataGridView.PreviousSelectedRow = null;
                    }
                    int allRowCount = GetAllRowCount();
                    this.OnSelectObjectsCountChanged(selectedRowCount, allRowCount);
                }
            }
        }

        /// <summary>
        /// Base construction shared by all constructors: designer setup, the menu command service,
        /// the current theme and the culture-change subscription. Dispose removes that subscription
        /// again.
        /// </summary>
        public SEMObjectGenericGridViewBase()
        {
            InitializeComponent();
            commandService = new MenuCommandService(this);

            theme = PresentationServiceContainer.GetService<ThemeService>().Theme;
            SubscribeCultureChangedEvent();
        }

        /// <summary>
        /// Chains through the four-argument constructor, passing the source filter as a string, or
        /// an empty string when it is null. It then records the source object and builds the
        /// context menu last, once ObjectDetailType and ObjectType are known. BuildMenuItem is
        /// virtual, so a subclass can supply a different menu here.
        /// </summary>
        public SEMObjectGenericGridViewBase(
            QuickEditorSourceObject sourceObject,
            SEMObjectDetailType detailType,
            List<FilterElement> defaultFilterElements)
            : this(detailType, defaultFilterElements, sourceObject.CurrentParent, sourceObject.Filter == null ? string.Empty : sourceObject.Filter.ToString())
        {
            this.SourceObject = sourceObject;
            this.SEMObjectParent = sourceObject.CurrentParent;

            this.ObjectType = SEMObjectDesignUtils.GetObjectType(this.ObjectDetailType);
            BuildMenuItem();
        }

        /// <summary>
        /// Sets the detail type, the default filter and the parent. ObjectType is derived from the
        /// detail type, so ObjectDetailType must be assigned before GetObjectType is called.
        /// </summary>
        public SEMObjectGenericGridViewBase(
            SEMObjectDetailType detailType,
            List<FilterElement> defaultFilterElements,
            SEMObjectBase parent,
            string filter)
            : this()
        {
            this.ObjectDetailType = detailType;

            this.defaultFilterElements = defaultFilterElements;
            this.defaultFilter = SEMObjectDesignUtils.BuildFilter(defaultFilterElements);

            this.ObjectType = SEMObjectDesignUtils.GetObjectType(this.ObjectDetailType);
            this.SEMObjectParent = parent;
        }

        private void UnsubscribeCultureChangedEvent()
        {
            CultureChanger.Instance.cultureChanged -= this.CultureChangedHandler;
        }

        private void SubscribeCultureChangedEvent()
        {
            CultureChanger.Instance.cultureChanged += this.CultureChangedHandler;
        }

        /// <summary>
        /// Re-reads the localized menu texts when the UI culture changes. Items that were never
        /// built stay null and are skipped.
        /// </summary>
        private void CultureChangedHandler(object sender, CultureChangeEvent e)
        {
            if (this.copyMenuItem != null) this.copyMenuItem.Text = SR.MenuItem_Copy;
            if (this.cutMenuItem != null) this.cutMenuItem.Text = SR.MenuItem_Cut;
            if (this.pasteMenuItem != null) this.pasteMenuItem.Text = SR.MenuItem_Paste;
            if (this.selectAllMenuItem != null) this.selectAllMenuItem.Text = SR.MenuItem_SelectAll;
        }

        /// <summary>
        /// Reloads the grid for a new source. In duplicate-keyword mode it reuses the match options
        /// stored by ShowDuplicateKeywords; otherwise it does a normal filtered load. The row count
        /// is reset to zero before the columns are rebuilt, and SetRowCount then shows the new
        /// data, so the grid never pairs old rows with new columns.
        /// </summary>
        public override void ShowSEMObjects(QuickEditorSourceObject sourceObj)
        {
            isShowDuplicateKeywords = sourceObj.IsShowDuplicateKeyword;
            customerFilter = sourceObj.Filter == null ? null : sourceObj.Filter.ToString();
            this.SourceObject = sourceObj;
            this.SEMObjectParent = this.SourceObject.CurrentParent;

            CancelEdit();
            if (isShowDuplicateKeywords)
            {
                LoadDuplicateKeywordCollection(isMatchType, type, isMatchDeleted, isMatchPaused);
            }
            else
            {
                LoadCollection();
            }
            // Clears the existing virtual rows only when some are displayed. This avoids resetting
            // an already empty grid.
            if (dataGridView.Rows.GetRowCount(DataGridViewElementStates.Displayed) != 0)dataGridView.RowCount = 0;
            this.GridViewColumns = BuildColumns();
            SetRowCount();
        }
        /// <summary>
        /// Same reload as ShowSEMObjects but always in normal mode. It neither reads nor changes
        /// the duplicate-keyword flag.
        /// </summary>
        public void ShowSEMObjectsByNewGridView(QuickEditorSourceObject sourceObj)
        {
            customerFilter = sourceObj.Filter == null ? null : sourceObj.Filter.ToString();

            this.SourceObject = sourceObj;
            this.SEMObjectParent = this.SourceObject.CurrentParent;

            CancelEdit();
            LoadCollection();
            if (dataGridView.Rows.GetRowCount(DataGridViewElementStates.Displayed) != 0) dataGridView.RowCount = 0;
            this.GridViewColumns = BuildColumns();
            SetRowCount();


        }
        /// <summary>
        /// Options of the last duplicate-keyword search. They are kept so that ShowSEMObjects and
        /// SortSEMObjects can reload the duplicate list with the same settings.
        /// </summary>
        private bool isMatchType;//是否匹配关键字匹配类型
        private SEMObjectType type;//类型
        private bool isMatchDeleted;//是否匹配已删除状态
        private bool isMatchPaused;//是否匹配已暂停状态
       
        /// <summary>
        /// 重复关键字
        /// </summary>
        /// <param name="sourceObj"></param>
        /// <param name="isMatchType"></param>
        /// <param name="type"></param>
        /// <param name="isMatchDeleted"></param>
        /// <param name="isMatchPaused"></param>
        public void ShowDuplicateKeywords(QuickEditorSourceObject sourceObj,bool isMatchType, SEMObjectType type,bool isMatchDeleted,bool isMatchPaused)
        {
            //重复关键字标识
            isShowDuplicateKeywords = true;

            // The options are stored before any loading starts, because later reloads through
            // SortSEMObjects or ShowSEMObjects read these fields rather than the arguments.
            this.isMatchType = isMatchType;//是否匹配关键字匹配类型
            this.type = type;//类型
            this.isMatchDeleted = isMatchDeleted;//是否匹配已删除状态
            this.isMatchPaused = isMatchPaused;//是否匹配已暂停状态

            //提交待保存编辑单元项
            CancelEdit();
            //通知 加载重复关键字
            this.SEMObjectParent = sourceObj.CurrentParent;

            // With a locked parent only the columns are rebuilt and no data is loaded. Otherwise
            // the columns are built on the UI thread first and the keyword search runs as a
            // background task.
            if (!sourceObj.LockedParent)
            {
                this.GridViewColumns = BuildColumns();
                TaskRunner.TaskRunnerInstance.RunAction2(() =>
                {
                    // The worker thread does not inherit the application's chosen culture, so it
                    // is copied over before loading and any localized text produced on this thread
                    // matches the UI.
                    Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = CultureChanger.CurrentCultureInfo;
                    LoadDuplicateKeywordCollection(isMatchType, type, isMatchDeleted, isMatchPaused);
                }, false, true, SR.TaskRunner_Retriving, 120, true);
            }
            else
            {
                this.GridViewColumns = BuildColumns();
            }
        }

        /// <summary>
        /// 验证排序列是否合法
        /// </summary>
        /// <param name="orderBy"></param>
        /// <returns></returns>
        protected string ValidationOrderBy(string orderBy)
        {
            // When performance data is hidden, a sort on a performance column cannot be applied,
            // so the order is dropped. For example, "X desc" where X is a PerformanceProperty
            // member becomes an empty string, while any other column, or any order while
            // performance is shown, is returned unchanged.
            if (orderBy.Length > 0 && !PerformanceBase.ShowPerformance)//不显示性能数据,repors/maps等排序会失效
            {
                var order = orderBy.Split(' ');
                if (order.Length > 0 && IsPerformanceColumn(order[0]))
                {
                    orderBy = string.Empty;
                }
            }
            return orderBy;
        }
        /// <summary>
        /// 判断指定列名是否为性能指标列
        /// </summary>
        /// <param name="colunmName"></param>
        /// <returns></returns>
        protected bool IsPerformanceColumn(string colunmName)
        {
            // A column counts as a performance column exactly when its name is a defined member of
            // the PerformanceProperty enum. The check is case-sensitive, because Enum.IsDefined
            // compares names exactly.
            return Enum.IsDefined(typeof(PerformanceProperty), colunmName);
        }
        /// <summary>
        /// 获取重复关键字
        /// 重复关键必须服务于当前网格显示数据源
        /// 1、已删除(关键字被删除或父级被删除)在“匹配删除关键字”时无效处理匹配
        /// 2、关键字已暂停(广告组被暂停）在“匹配暂停关键字”时无效处理匹配
        /// 3、关键字匹配类型匹配时，同关键名称下的匹配方式相同的关键字才被列入
        /// </summary>
        /// <param name="list"></param>
        /// <param name="isMatchType">匹配关键类型</param>
        /// <param name="type">搜索类型root|folder|campaign|adgroup|keyword|adcopy|negativekeyword</param>
        /// <param name="isMatchDeleted">忽略已删除</param>
        /// <param name="isMatchPaused">忽略已暂停</param>
        /// <returns></returns>
        protected List<SEMObjectBase> GetDuplicateKeywords(List<SEMObjectBase> list, bool isMatchType, SEMObjectType type,bool isMatchDeleted, bool isMatchPaused)
        {
            #region 移除不需要对比关键字
            //移除已删除关键字
            list.RemoveAll(keyword => keyword.LocalStatus == SEMObjectStatus.Deleted);
            //匹配删除状态
            if (isMatchDeleted)
            {
                //移除父级已删除关键字
                list.RemoveAll(keyword => keyword.Parent.LocalStatus == SEMObjectStatus.Deleted||keyword.GetParent<SEMCampaignBase>().LocalStatus== SEMObjectStatus.Deleted);
            }
            //匹配暂停状态
            if (isMatchPaused)
            {
                //移除已暂停关键字
                list.RemoveAll(keyword =>(keyword.Parent as PhoenixAdGroup).Pause.Value||(keyword.GetParent<SEMCampaignBase>() as PhoenixCampaign).Pause.Value);
            }
            #endregion

            // By this point the passed-in list has already been trimmed in place. Locally deleted
            // keywords are always removed, keywords under a deleted parent or campaign are removed
            // when isMatchDeleted is set, and keywords under a paused ad group or campaign are
            // removed when isMatchPaused is set. The caller's list is therefore changed by this
            // call.
            List<SEMObjectBase> result = new List<SEMObjectBase>();
            //匹配搜索类型
            if (isMatchType)
            {
                // With match type on, the group key pairs DuplicateKey with the match type. That
                // needs every item to be a PhoenixOrderItem, or the cast throws. Anonymous-type
                // keys compare each value with its default equality.
                var query = list.GroupBy(p => new { Name = p.DuplicateKey, MathType = ((PhoenixOrderItem)p).MatchType })
                    .Select(g => g);

                // Only keys that occur more than once become candidates. The switch then narrows
                // each candidate group to the scope given by type. Types other than Account,
                // Campaign and ADGroup add nothing.
                foreach (var result1 in query.Where(g => g.Count() > 1))
                {
                    switch (type)
                    {
                        // Account scope keeps the whole group. For example, a key found twice in
                        // ad group G1 and once in G2 yields all three keywords.
                        case SEMObjectType.Account:
                            result.AddRange(result1);
                            break;
                        // Campaign scope splits the group by owning campaign and keeps only
                        // campaigns holding two or more copies. Copies of the same key spread
                        // across different campaigns are not reported.
                        case SEMObjectType.Campaign:
                            {
                                // 查询条件： 排除关键字匹配中，关键字一样，但不是同一广告系列中的关键字
                                var query2 = result1.GroupBy(result => result.GetParent<PhoenixCampaign>());
                                foreach (var result2 in query2)
                                {
                                    // Using the earlier example, at campaign scope the G1 and G2
                                    // copies are reported together only if both ad groups belong
                                    // to one campaign.
                                    if (result2.Count() >= 2)
                                    {
                                        result.AddRange(result2);
                                    }
                                }
                                break;
                            }
                        // Ad-group scope splits by direct parent. In the earlier example G1's two
                        // copies are kept and G2's single copy is dropped, giving two results.
                        case SEMObjectType.ADGroup:
                            {
                                // 查询条件： 排除关键字匹配中，关键字一样，但不是同一广告组中的关键字
                                var query2 = result1.GroupBy(result => result.Parent);
                                foreach (var result2 in query2)
                                {
                                    if (result2.Count() >= 2)
                                    {
                                        result.AddRange(result2);
                                    }
                                }
                                break;
                            }
                    }
                }
            }
            else
            {
                // Same scoping as above, but grouped on DuplicateKey alone, so keywords with
                // different match types still count as duplicates of each other.
                var query = list.GroupBy(p => new { Name = p.DuplicateKey }).Select(g => g);
                foreach (var result1 in query.Where(g => g.Count() > 1))
                {
                    switch (type)
                    {
                        case SEMObjectType.Account:
                            result.AddRange(result1);
                            break;
                        case SEMObjectType.Campaign:
                            {
                                // 查询条件： 排除关键字匹配中，关键字一样，但不是同一广告系列中的关键字
                                var query2 = result1.GroupBy(result => result.GetParent<PhoenixCampaign>());
                                foreach (var result2 in query2)
                                {
                                    if (result2.Count() >= 2)
                                    {
                                        result.AddRange(result2);
                                    }
                                }
                                break;
                            }
                        case SEMObjectType.ADGroup:
                            {
                                // 查询条件： 排除关键字匹配中，关键字一样，但不是同一广告组中的关键字
                                var query2 = result1.GroupBy(result => result.Parent);
                                foreach (var result2 in query2)
                                {
                                    if (result2.Count() >= 2)
                                    {
                                        result.AddRange(result2);
                                    }
                                }
                                break;
                            }
                    }
                }
            }
            #region //似乎冗余的处理
            /*
            1、result中包括超过root指定关键字(不同父级),需要对比选择父级 
             */
            switch (this.SEMObjectParent.ObjectType)
            {
                // The search always runs over the whole account, so the results are finally cut
                // back to what lies under the grid's own parent. Campaign and ad-group parents
                // keep only their descendants, an account parent keeps everything, and other
                // parent types are left unfiltered.
                case SEMObjectType.Campaign:
                    result.RemoveAll(item => item.GetParent<SEMCampaignBase>() != this.SEMObjectParent);
                    break;
                case SEMObjectType.ADGroup:
                    result.RemoveAll(item => item.GetParent<SEMAdGroupBase>() != this.SEMObjectParent);
                    break;
                case SEMObjectType.Account:
                    break;
            } 
            #endregion
            return result;
        }

        /// <summary>
        /// Builds the duplicate-keyword list and puts it into the grid. ShowDuplicateKeywords calls
        /// it on a TaskRunner worker, while ShowSEMObjects and SortSEMObjects call it directly. UI
        /// work therefore goes through DisplayInUIThread, and the wait cursor created there is
        /// disposed in the final UI callback.
        /// </summary>
        protected virtual void LoadDuplicateKeywordCollection(bool isMatchType, SEMObjectType type, bool isMatchDeleted, bool isMatchPaused)
        {
            // Refreshes the chunk size from configuration so that the later SetRowCount works with
            // the current setting.
            RecheckChunkSize();

            WaitCursor cursor = null;
            DisplayInUIThread(() =>
            {
                cursor = new WaitCursor(this);
            });

            // Lets queued UI messages run so that the wait cursor actually appears before the long
            // search starts.
            Application.DoEvents();

            // Without a parent there is nothing to search, and the method returns before the
            // existing collection is disposed.
            if (this.SEMObjectParent == null)
            {
                this.TotalCount = 1;
                return;
            }

            // The previous collection is released before the new list is built, so its chunks are
            // not held alongside the new results.
            DisposeCollection();

            //始终以账户为单位进行检查关键字匹配（匹配节点(关键词)，匹配方式，点击链接）
            var prant = SEMObjectParent.ObjectType == SEMObjectType.Account ? SEMObjectParent
                : SEMObjectParent.GetParent<SEMAccountBase>();

            // orderBy is cleaned first, so a performance-column sort is never attempted while
            // performance data is hidden.
            orderBy = ValidationOrderBy(orderBy);//验证排序字段是否合法

            List<SEMObjectBase> list;
            // Without performance data the keywords come straight from the object tree. With it
            // they are fetched with the selected distribution type and date range, so that
            // performance columns have values. Count -1 is passed as the fetch size in that call.
            // Both paths use the same merged predicate, restricted to keywords.
            if (!PerformanceBase.ShowPerformance)
            {
                list = SEMObjectManagementManager.Manager.GetChildObjects(prant, SEMObjectDetailType.Keyword, MergeFilterPredict());
            }
            else
            {
                var sfilter = new SEMObjectFilter("", "", SEMObjectDetailType.Keyword, MergeFilterPredict());
                var allkeywords = SEMObjectManagementManager.Manager.GetObjects(prant, 0, -1, sfilter, PerformanceBase.SelectedDistributionType, PerformanceBase.StartDate, PerformanceBase.EndDate);
                list = new List<SEMObjectBase>(allkeywords.Result);
            }
            // Scope, match-type, deleted and paused rules are all applied in GetDuplicateKeywords.
            // This method only sorts and displays the result.
            List<SEMObjectBase> result = GetDuplicateKeywords(list, isMatchType, type, isMatchDeleted, isMatchPaused);
            
            List<SEMObjectBase> resultSort = result;
            if (!string.IsNullOrEmpty(orderBy))
            {
                string orderstr = "";
                // 动态指定排序方式
                var orderbys = orderBy.Split(' ');
                // Sorting applies only to an order string of exactly "column direction". Any other
                // shape leaves the result unsorted. Only "asc" in any case sorts ascending, and any
                // other direction sorts descending.
                if (orderbys.Count() == 2)
                {
                    var order = orderbys[0];
                    orderstr = orderbys[1];
                    if (orderstr.ToLower().Equals("asc"))
                    {
                        resultSort = result.OrderBy(val => SEMObjectManagementManager.GetSortByPropertyValue(val, order)).ToList();

                    }
                    else
                    {
                        resultSort = result.OrderByDescending(val => SEMObjectManagementManager.GetSortByPropertyValue(val, order)).ToList();
                    }
                }
            }
            else
            {
                resultSort = result;
            }
            // Progress is reported as 90 of 100 before the grid collection is built and as 100
            // afterwards, so the task's progress bar finishes when the data is ready.
            TaskRunner.TaskRunnerInstance.ReportProgress(this, 90, 100);
            this.SEMObjectCollection = new SEMObjectVirtualCollection<SEMObjectBase>(resultSort.ToArray());
            this.TotalCount = this.SEMObjectCollection == null ? 1 : this.SEMObjectCollection.Count;
            TaskRunner.TaskRunnerInstance.ReportProgress(this, 100, 100);

            // Disposing the cursor and setting the row count touch the control, so both are
            // marshalled to the UI thread.
            DisplayInUIThread(() =>
            {
                cursor.Dispose();
                SetRowCount();
            });
        }
        /// <summary>
        /// 关键字分组匹配
        /// </summary>
        /// <param name="semObjects"></param>
        /// <param name="isMatchType"></param>
        /// <param name="compare"></param>
        /// <returns></returns>
        protected virtual IEnumerable<IGrouping<string, SEMObjectBase>> GroupSEMObject(IEnumerable<SEMObjectBase> semObjects,bool isMatchType, GroupByCompare compare)
        {
            // Virtual grouping hook. Without match type, objects are grouped by Name using the
            // case-insensitive comparer. With match type, the decision is left to
            // GroupSEMObjectMatchType, which a subclass can override to add the match type to the
            // key.
            if (isMatchType)
            {
                return GroupSEMObjectMatchType(semObjects, compare);
            }
            
            return semObjects.GroupBy(result => result.Name, compare);
        }

        /// <summary>
        /// The default groups by Name only, exactly like the non-match-type path. Only an override
        /// changes the result here.
        /// </summary>
        protected virtual IEnumerable<IGrouping<string, SEMObjectBase>> GroupSEMObjectMatchType(IEnumerable<SEMObjectBase> semObjects, GroupByCompare compare)
        {
            return semObjects.GroupBy(result => result.Name, compare);
        }


        /// <summary>
        /// Normal load path for the grid. The chunk size is read from configuration and the old
        /// collection is disposed before a new virtual collection is created for the current
        /// parent, filter and sort order. A missing parent leaves the total at zero.
        /// </summary>
        protected override void LoadCollection()//加载对象SEMObjectParent子集集合(关键字处理在UpdateUIThreadCallback的方法内)
        {
            RecheckChunkSize();

            using (new WaitCursor(this))
            {
                if (this.SEMObjectParent == null)
                {
                    this.TotalCount = 0;
                    return;
                }

                // The previous collection is disposed first, under the sync lock, so its chunk
                // data is released before the replacement is built.
                DisposeCollection();
                LoadCollection(orderBy);
                this.TotalCount = this.SEMObjectCollection == null ? 1 : this.SEMObjectCollection.Count;
            }
        }

        /// <summary>
        /// Called when the grid pushes an edited cell value back in virtual mode. A null cell value
        /// is passed on as an empty string, and the change is applied only when TryGetEditedValue
        /// can map the cell to a property and a converted value.
        /// </summary>
        protected override void PushCellValue(DataGridViewCellValueEventArgs e)
        {            
            string propertyName;
            object propertyValue;
            if(TryGetEditedValue(e.RowIndex, e.ColumnIndex, e.Value == null ? string.Empty : e.Value.ToString(), out propertyName, out propertyValue))
            {
                UpdateSelectedObject(propertyName, propertyValue);//编辑状态（记录修改）
            }            
        }
        /// <summary>
        /// 修改当前选择对象的属性
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        protected virtual void UpdateSelectedObject(string propertyName, object propertyValue)
        {
            // Writes the property to the current selection through SEMObjectDesignUtils. A
            // ParentLockedException is logged and shown in a message box, and the grid is
            // refreshed afterwards in both the success and the locked case. Any other exception
            // propagates and skips the refresh.
            try
            {
                SEMObjectDesignUtils.SetPropertyValue(selectedObject, propertyName, propertyValue);
            }
            catch (ParentLockedException ex)
            {
                ExceptionHandler.LogError(ex);
                this.ShowExceptionMessage(this, new RunWorkerCompletedEventArgs(null, ex, false));
            }
            this.GridRefresh();
        }

        /// <summary>
        /// Column width rules. The LocalStatus and LocalState icon columns are fixed at 30 pixels,
        /// cannot be resized and are frozen, so they stay visible while scrolling. All other
        /// columns may shrink to 2 pixels. A null or empty array is ignored.
        /// </summary>
        protected override void SetColumnMinWidth(DataGridViewColumn[] columns)
        {
            if (columns != null && columns.Length > 0)
            {
                foreach (var c in columns)
                {
                    if (c.Name != "LocalStatus" && c.Name != "LocalState")
                    {
                        c.MinimumWidth = 2;
                    }
                    else
                    {
                        c.Width = this.GridViewColumns[0].MinimumWidth = 30;
                        c.Resizable = DataGridViewTriState.False;

                        c.Frozen = true;
                    }
                }

                // The last column gets no auto-size mode, so its width stays as set instead of
                // following the grid.
                columns[columns.Length - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }
        }
        /// <summary>
        /// 右键"复制","剪切","粘贴", 键盘"Del"额外功能
        /// </summary>
        /// <param name="e"></param>
        protected override void PressDownKey(KeyEventArgs e)
        {
            // Any key press marks the selection as unfinished. Ctrl+C copies directly when CanCopy
            // allows it. Ctrl+X and Ctrl+V go through the menu items, so they run the same
            // command-service handlers as the context menu. Ctrl+X also needs CanCut, and Ctrl+V
            // does nothing when the paste item was never built.
            pressMouseUp = false;
            if (e.Control)
            {
                if (e.KeyCode == Keys.C && CanCopy())
                {
                    SetClipboardObjects(ClipboardType.Copy);
                }
                else if (e.KeyCode == Keys.X)
                {
                    if (cutMenuItem != null && CanCut())
                    {
                        cutMenuItem.PerformClick();
                    }
                }
                else if (e.KeyCode == Keys.V)
                {
                    if (pasteMenuItem != null)
                    {
                        pasteMenuItem.PerformClick();
                    }
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete without Ctrl runs the full delete flow, which itself checks CanDelete and
                // asks for confirmation.
                DeleteObjects();
            }
        }
        /// <summary>
        /// 获取选中的数据
        /// </summary>
        /// <param name="selctedCount"></param>
        /// <param name="maxRange"></param>
        /// <param name="selectObjects"></param>
        private void GetSelectRange(int selctedCount, out SelectedRange maxRange, out List<SEMObjectBase> selectObjects)
        {
            // Splits the selected rows into runs of consecutive indexes. It returns the longest
            // run as maxRange and the objects of all other runs in selectObjects. For example,
            // rows 2,3,4,9,10 give maxRange 2-4 and selectObjects for rows 9 and 10. Ties go to
            // the earliest run, because Find returns the first match.
            int begin = -1;
            int i = 0;

            selectObjects = new List<SEMObjectBase>();

            int lastPosition = -1;
            maxRange = new SelectedRange();

            List<SEMObjectBase> selectObject = new List<SEMObjectBase>();
            List<SelectedRange> ranges = new List<SelectedRange>();

            // SelectedRows can be in any order, so the indexes are collected and sorted before
            // runs are detected.
            List<int> rangeTemps = new List<int>(GridView.Rows.GetRowCount(DataGridViewElementStates.Selected));
            foreach (DataGridViewRow row in this.GridView.SelectedRows)
            {
                var index = row.Index;
                rangeTemps.Add(index);
            }
            rangeTemps.Sort();

            // This walks the sorted row indices and splits them into runs of consecutive rows.
            // Here begin holds the index expected next, i is the start of the current run, and
            // lastPosition is the position of the previous index in rangeTemps. For example, rows
            // 2,3,4,9,10 produce the ranges 2-4 and 9-10.
            foreach (var rowIndex in rangeTemps)
            {
                if (begin == -1)
                {
                    i = begin = rowIndex;
                }
                else
                {
                    begin += 1;
                    if (begin != rowIndex)
                    {
                        SelectedRange range = new SelectedRange(i, rangeTemps[lastPosition]);
                        ranges.Add(range);
                        i = begin = rowIndex;
                    }
                }
                lastPosition += 1;
            }

            // This closes the last open run. If no rows are selected, lastPosition stays -1 and no
            // range is added.
            if (i != -1 && lastPosition != -1)
            {
                SelectedRange range = new SelectedRange(i, rangeTemps[lastPosition]);
                ranges.Add(range);
            }

            if (ranges.Count <= 0)
            {
                maxRange = new SelectedRange(-1, -1);
            }
            else
            {
                // The longest run is chosen by RangeCount. When no row is selected, maxRange is
                // (-1,-1) and selectObjects stays empty.
                var maxCount = ranges.Max(ran => ran.RangeCount);
                maxRange = ranges.Find(range =>
                {
                    if (range.RangeCount == maxCount)
                        return true;
                    else
                        return false;
                });
                // The longest run is taken out of the list, so only the remaining runs are
                // expanded into selectObjects.
                ranges.Remove(maxRange);//remove maxcount range from selectedrange

                // Objects are read from the backing collection by row index. With no collection
                // loaded, selectObjects is left empty.
                if (this.SEMObjectCollection != null)
                {
                    for (int j = 0; j < ranges.Count; j++)//popular selected semobjectlist
                    {
                        for (var k = ranges[j].StartIndex; k <= ranges[j].EndIndex; k++)
                        {
                            selectObjects.Add(this.SEMObjectCollection[k]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 校验分块大小(小于100时使用默认值)
        /// </summary>
        protected void RecheckChunkSize()
        {
            // Reads UIChunkSize from configuration for the virtual collection's chunk size. For
            // example, a setting of 50, or a missing or non-numeric value (where TryParse yields
            // 0), falls back to Default_Chunk_Size, while 500 is used as is.
            int chunkSize = -1;
            int.TryParse(VeldaBex.Shared.ConfigManage.DefaultConfigService.GetConfigService()["UIChunkSize"], out chunkSize);
            this.chunk_Size = chunkSize < 100 ? Default_Chunk_Size : chunkSize;
        }

        /// <summary>
        /// Counts selected objects whose local status is Deleted. CanDelete compares this count
        /// with the selection size. It expects selectedObject and its list to be non-null.
        /// </summary>
        protected int GetSelectedLocalDeletedCount()
        {
            if (selectedObject.SEMObjects.Count > 0)
            {
                return selectedObject.SEMObjects.Count(obj => obj.LocalStatus == SEMObjectStatus.Deleted);
            }
            return 0;
        }
        /// <summary>
        /// 通知检查通知
        /// </summary>
        /// <param name="obj"></param>
        protected void OnNeedShowSpecifySemObject(SEMObjectBase obj)
        {
            // Raises the static NeedShowSpecify event with the object to show. It does nothing
            // when no handler is attached.
            if (NeedShowSpecify != null)
            {
                NeedShowSpecify(obj);
            }
        }
        /// <summary>
        /// 合并(视图/操作)Filter ex:(and gender=male,gender in male,gender!= female)
        /// </summary>
        /// <returns></returns>
        protected string MergeFilter()
        {
            // Builds the string filter for the normal load. Without a default filter, only the
            // user's filter is used, or an empty string. With one, the default filter is wrapped
            // in an And expression and the user's filter is appended with "And" when present.
            var filteredStr = string.Empty;

            var customfilter = new FilterExpression(FilterLogicalOperator.And);
            if (this.defaultFilter == null)
            {
                filteredStr = customerFilter ?? string.Empty;
            }
            else
            {
                // Example: with default filter D and user filter U, the result is the And
                // expression around D, then " And ", then U. With no U, it is that expression
                // alone.
                customfilter.AddFilterExpression(this.defaultFilter);
                if (!string.IsNullOrEmpty(customerFilter))
                {
                    filteredStr = customfilter + " " + FilterLogicalOperator.And + " " + customerFilter;
                }
                else
                {
                    filteredStr = customfilter.ToString();
                }
            }
            var mergeFilter = new FilterExpression(FilterLogicalOperator.And);
            if (!string.IsNullOrEmpty(mergeFilter.ToString()))
            {
                if (!string.IsNullOrEmpty(filteredStr))
                {
                    filteredStr = mergeFilter + " " + FilterLogicalOperator.And + " " + filteredStr;
                }
                else
                {
                    filteredStr = mergeFilter.ToString();
                }
            }
            return filteredStr;
        }
        /// <summary>
        /// 按状态指定状态显示
        /// </summary>
        /// <param name="status"></param>
        /// <param name="tooltip"></param>
        /// <returns></returns>
        protected Image GetImageAndToolTipByLocalStatus(SEMObjectStatus status, out string tooltip)
        {
            // Maps a local edit status to its 16-pixel status icon and localized tooltip. Changed,
            // Deleted and New have icons. Every other status returns null with an empty tooltip.
            // The theme service is looked up on each call.
            ThemeService service = PresentationServiceContainer.GetService<ThemeService>();
            Image image = null;
            tooltip = string.Empty;
            switch (status)
            {
                case SEMObjectStatus.Changed:
                    image = service.Theme.GetPixel16Image("Changed_16.png");
                    tooltip = SR.GridView_ToolTip_Status_Changed;
                    break;
                case SEMObjectStatus.Deleted:
                    image = service.Theme.GetPixel16Image("Deleted_16.png");
                    tooltip = SR.GridView_ToolTip_Status_Deleted;
                    break;
                case SEMObjectStatus.New:
                    image = service.Theme.GetPixel16Image("New_16.png");
                    tooltip = SR.GridView_ToolTip_Status_New;
                    break;
                default:
                    image = null;
                    tooltip = string.Empty;
                    break;
            }
            return image;
        }
        /// <summary>
        /// 按照状态指定工具显示与描述
        /// </summary>
        /// <param name="state"></param>
        /// <param name="tooltip"></param>
        /// <returns></returns>
        protected Image GetImageAndToolTipByState(SEMObjectStates state, out string tooltip)
        {
            // Picks one icon for a flag set, checking in priority order: download error, upload
            // error, then validation error or near-equal keyword. Those three are tested as flags,
            // so they win even when other bits are set. ValidationWarning, Locked and None match
            // only as exact values. For example, ValidationWarning combined with Locked matches
            // neither and returns null with an empty tooltip.
            ThemeService service = PresentationServiceContainer.GetService<ThemeService>();
            Image image = null;
            tooltip = string.Empty;
            if ((state & SEMObjectStates.DownloadError) == SEMObjectStates.DownloadError)
            {
                image = service.Theme.GetPixel16Image("Download_Error_16.png");
                tooltip = SR.GridView_ToolTip_State_DownloadError;
                return image;
            }
            if ((state & SEMObjectStates.UploadError) == SEMObjectStates.UploadError)
            {
                image = service.Theme.GetPixel16Image("Upload_Error_16.png");
                tooltip = SR.GridView_ToolTip_State_UploadError;
                return image;
            }
            if ((state & SEMObjectStates.ValidationError) == SEMObjectStates.ValidationError || (state & SEMObjectStates.NearlyEquaKeyword) == SEMObjectStates.NearlyEquaKeyword)
            {
                image = service.Theme.GetPixel16Image("Error_16.png");
                tooltip = SR.GridView_ToolTip_State_ValidationError;
                return image;
            }
            if (state == SEMObjectStates.ValidationWarning)
            {
                image = service.Theme.GetPixel16Image("Warning_16.png");
                tooltip = SR.GridView_ToolTip_State_ValidationWarning;
                return image;
            }
            if (state == SEMObjectStates.Locked)
            {
                image = service.Theme.GetPixel16Image("Lock_16.png");
                tooltip = SR.GridView_ToolTip_State_Locked;
                return image;
            }
            if (state == SEMObjectStates.None)
            {
                image = null;
                tooltip = string.Empty;
                return image;
            }
            return image;
        }
        /// <summary>
        /// Appends new objects as grid rows after they have been added to the model. Pending edits
        /// are cancelled, the row count and total are updated, the grid scrolls to the last row if
        /// any rows are displayed, and the new rows are selected and made editable. Nothing happens
        /// while no collection is loaded.
        /// </summary>
        protected void AddRowArray(SEMObjectBase parent, List<SEMObjectBase> defaultSemObject)
        {
            CancelEdit();
            if (this.SEMObjectCollection != null)
            {
                // The collection is extended first, because the grid's RowCount must not exceed
                // the number of objects the virtual rows read from.
                this.SEMObjectCollection.Add(defaultSemObject.ToArray());
                GridView.RowCount = this.SEMObjectCollection.Count;

                this.TotalCount = GridView.RowCount;
                if (GridView.Rows.GetRowCount(DataGridViewElementStates.Displayed) != 0)
                    GridView.FirstDisplayedScrollingRowIndex = TotalCount - 1;

                GridView.ClearSelection();
                //选择新增加的行并获得焦点
                SelectNewRows(defaultSemObject.Count);
                // Runs after SelectNewRows, so editing starts in the newly selected rows.
                SetEditCell();
            }
        }
        /// <summary>
        /// 获取选中的关键字(删除后关注)
        /// 移动一个或多个或切换的到的选中行的关键字
        /// </summary>
        /// <returns></returns>
        protected SelectedObject GetObjectFromSelectedRows()
        {
            // Builds a SelectedObject from the grid selection, or returns null when nothing is
            // selected. It also updates SelectedCount as a side effect. The active object is the
            // lowest-index selected row, because GetFirstRow scans from the top.
            int selectedRowIndex;
            SEMObjectBase activeSemObject = null;
            SelectedObject selectedObject = null;
            SourceMode sm;
            List<SEMObjectBase> selectedSEMObjects = new List<SEMObjectBase>();

            // 是否有选中行.       
            SelectedCount = GetSelectedRowCount();
            // 选中项数
            if (SelectedCount > 0)
            {
                // 取得选中项
                selectedSEMObjects = GetSelectedObjects();

                // 取得聚焦项
                selectedRowIndex = GetFirstSelectedRowIndex();
                activeSemObject = GetSEMObjectByIndex(selectedRowIndex);

                //取得选择模式
                if (SelectedCount == 1)
                {
                    // Mode rules: one row is Single. When every cell, including cells in hidden
                    // rows and columns, is selected, the mode is All. Anything else is Multiple.
                    sm = SourceMode.Single;
                }
                else if (GridView.AreAllCellsSelected(true))
                {
                    sm = SourceMode.All;
                }
                else
                {
                    sm = SourceMode.Multiple;
                }

                selectedObject = new SelectedObject(this.SEMObjectParent, selectedSEMObjects);
                selectedObject.SelectMode = sm;
                selectedObject.ActiveObject = activeSemObject;
            }

            return selectedObject;
        }

        /// <summary>
        /// Virtual so that subclasses can count selection differently. The defaults ask the grid
        /// for selected rows.
        /// </summary>
        protected virtual int GetSelectedRowCount()
        {
            return this.GridView.Rows.GetRowCount(DataGridViewElementStates.Selected);
        }

        protected virtual int GetFirstSelectedRowIndex()
        {
            return this.GridView.Rows.GetFirstRow(DataGridViewElementStates.Selected);
        }

        protected virtual int GetAllRowCount()
        {
            if (this.GridView != null)
            {
                return this.GridView.RowCount;
            }
            return 0;
        }

        /// <summary>
        /// Returns null when no collection is loaded or the index is past its end, so a stale
        /// selection index does not throw here.
        /// </summary>
        protected virtual SEMObjectBase GetSEMObjectByIndex(int index)
        {
            if (this.SEMObjectCollection == null || index >= this.SEMObjectCollection.Count)
            {
                return null;
            }
            return this.SEMObjectCollection[index];
        }
        /// <summary>
        /// 获取选中关键字
        /// </summary>
        public List<SEMObjectBase> GetSelectedObjects()
        {
            // Walks the selection in row order, starting at the first selected row and stepping
            // with GetNextRow. Indexes outside 0..TotalCount-1 are skipped, so the list can be
            // shorter than the selected count.
            int selectedCount = GetSelectedRowCount(); ;
            List<SEMObjectBase> list = new List<SEMObjectBase>(selectedCount);
            List<int> selectedRows = new List<int>(selectedCount);

            int rowIndex = GetFirstSelectedRowIndex();
            using (new WaitCursor(this))
            {
                for (int index = 0; index < selectedCount; index++)
                {
                    if (rowIndex < this.TotalCount && rowIndex >= 0)
                    {
                        list.Add(GetSEMObjectByIndex(rowIndex));
                    }
                    // GetNextRow returns -1 after the last selected row. The range check above
                    // then skips any remaining loop passes.
                    rowIndex = GridView.Rows.GetNextRow(rowIndex, DataGridViewElementStates.Selected);
                }
            }

            return list;
        }
        /// <summary>
        /// 构造列＜gridview column＞
        /// </summary>
        /// <returns></returns>
        protected virtual DataGridViewColumn[] BuildColumns()
        {
            // Base returns no columns. Subclasses override it to supply the columns that
            // ShowSEMObjects and ShowDuplicateKeywords install.
            return null;
        }
        /// <summary>
        /// 异步显示报错
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ShowExceptionMessage(object sender, RunWorkerCompletedEventArgs e)
        {
            // Worker threads call this as a TaskRunner completion handler, so it re-invokes itself
            // on the UI thread before showing anything. Only a ParentLockedException produces a
            // message, and any other error or success is ignored here.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, RunWorkerCompletedEventArgs>(ShowExceptionMessage), sender, e);
                return;
            }

            if (e.Error != null && e.Error is ParentLockedException)
            {
                SageMessageBox.Show(this, e.Error.Message, SR.MessageBox_Caption_Error);                
            }
        }
        /// <summary>
        /// 加载父级数据以及支持过滤(实用服务父级更新)
        /// </summary>
        /// <param name="orderBy"></param>
        protected virtual void LoadCollection(string orderBy)
        {
            // The string filter, sort order, detail type and expression predicate all go into one
            // SEMObjectFilter. The virtual collection then loads the parent's matching children in
            // chunks of chunk_Size.
            this.SEMObjectFilter = new SEMObjectFilter(MergeFilter().ToString(), orderBy, ObjectDetailType, MergeFilterPredict());
            this.SEMObjectCollection = new SEMObjectVirtualCollection<SEMObjectBase>(this.SEMObjectParent, SEMObjectFilter, chunk_Size);
        }

        /// <summary>
        /// Single-object add goes through the management manager's CreateObject. The range version
        /// below only appends to parent.Children.
        /// </summary>
        protected virtual void AddSEMObject<T>(SEMObjectBase parent, T defaultSemObject) where T : SEMObjectBase//(生成新的Parent子集例如keyword),添加manager
        {
            SEMObjectManagementManager.Manager.CreateObject(parent, defaultSemObject);
        }

        protected virtual void AddSEMObjectRange(SEMObjectBase parent, IList<SEMObjectBase> defaultSEMObject)
        {
            parent.Children.AddRange(defaultSEMObject);
        }

        /// <summary>
        /// Adds the objects to the parent first and then to the grid. AddRowArray relies on the
        /// objects already being in the model.
        /// </summary>
        public virtual void NewSEMObjectRange(SEMObjectBase parent, List<SEMObjectBase> semobjects)
        {
            AddSEMObjectRange(parent, semobjects);
            AddRowArray(parent, semobjects);//manage schange(add schange in list then add semobjects array in grid collection)
        }

        /// <summary>
        /// Creates the object under the parent through the manager and then shows it as one new
        /// grid row.
        /// </summary>
        public virtual void NewSEMObject<T>(SEMObjectBase parent, T defaultSEMObject) where T : SEMObjectBase
        {
            AddSEMObject(parent, defaultSEMObject);
            AddRowArray(parent, new List<SEMObjectBase>() { defaultSEMObject });
        }
        /// <summary>
        /// 移动对象到指定对象(删除+添加),移动键入点(SelectedCompleted 触发关注动作刷新属性)
        /// </summary>
        /// <param name="defaultSemObject"></param>
        /// <typeparam name="T"></typeparam>
        public virtual void NewSEMObject<T>(T defaultSemObject) where T : SEMObjectBase
        {
            // Adds under the source's current parent, then sets SelectedCompleted so that the new
            // row's selection becomes selectedObject and property views update.
            NewSEMObject(SourceObject.CurrentParent, defaultSemObject);
            SelectedCompleted = true;
        }
        /// <summary>
        /// 用于局部数据更新(修正属性界面显示数据)
        /// </summary>
        public void RefreshGrid()//读取修改后数据用于同步
        {
            // Repaints the grid and rebuilds the selection so that views bound to selectedObject
            // show values changed elsewhere. Worker threads are marshalled to the UI thread first.
            if (this.InvokeRequired)
            {
                //目标：解决ajust to webpage同步成功没有即时刷新功能
                //原理：scrollbar 设置仍然有效(设置仅针对class 实例)相关属性的reset将导致滚动条位置的变动 
                this.Invoke(new Action(() => { GridView.Refresh();SelectedCompleted = true; }));
                return;
            }
            GridView.Refresh();
            SelectedCompleted = true;
        }

        /// <summary>
        /// Repaint only: unlike RefreshGrid, the selection and selectedObject are left as they are.
        /// </summary>
        public void RepaintGrid()//读取修改后数据用于同步
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { GridView.Refresh(); }));
                return;
            }
            GridView.Refresh();
        }

        protected override void SortSEMObjects(string orderBy)
        {
            // In duplicate-keyword mode the sort is applied by reloading the whole duplicate list,
            // which sorts in memory. Otherwise the base class handles sorting.
            if (isShowDuplicateKeywords)
            {
                LoadDuplicateKeywordCollection(isMatchType, type, isMatchDeleted, isMatchPaused);
            }
            else
            {
                base.SortSEMObjects(orderBy);
            }
        }
        /// <summary>
        /// Gridview 右键菜单操作
        /// </summary>
        protected override void BuildMenuItem()
        {
            // Standard menu: copy, cut and paste behind a separator, then Select All behind a
            // second separator. Copy, cut and paste are routed through commandService.
            copyMenuItem = new ToolStripMenuItem(SR.MenuItem_Copy);
            copyMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Copy];
            commandService.AddUICommand(copyMenuItem, StandardCommands.Copy);

            cutMenuItem = new ToolStripMenuItem(SR.MenuItem_Cut);
            cutMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Cut];
            commandService.AddUICommand(cutMenuItem, StandardCommands.Cut);

            pasteMenuItem = new ToolStripMenuItem(SR.MenuItem_Paste);
            pasteMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Paste];
            commandService.AddUICommand(pasteMenuItem, StandardCommands.Paste);

            ContentContextMenuStrip.Items.Add(new ToolStripSeparator());
            ContentContextMenuStrip.Items.Add(copyMenuItem);
            ContentContextMenuStrip.Items.Add(cutMenuItem);
            ContentContextMenuStrip.Items.Add(pasteMenuItem);

            selectAllMenuItem = new ToolStripMenuItem(SR.MenuItem_SelectAll);
            selectAllMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.SelectAll];
            // Select All is the only item wired to a local Click handler. It selects every row and
            // rebuilds the selection.
            selectAllMenuItem.Click += selectAll_Click;
            ContentContextMenuStrip.Items.Add(new ToolStripSeparator());
            ContentContextMenuStrip.Items.Add(selectAllMenuItem);
        }

        /// <summary>
        /// Account variant: the copy, cut and paste commands are registered and the fields are set,
        /// so keyboard shortcuts can use them, but only Select All is added to the context menu.
        /// </summary>
        protected void BuildMenuItemForAccountGridView()
        {
            copyMenuItem = new ToolStripMenuItem(SR.MenuItem_Copy);
            copyMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Copy];
            commandService.AddUICommand(copyMenuItem, StandardCommands.Copy);

            cutMenuItem = new ToolStripMenuItem(SR.MenuItem_Cut);
            cutMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Cut];
            commandService.AddUICommand(cutMenuItem, StandardCommands.Cut);

            pasteMenuItem = new ToolStripMenuItem(SR.MenuItem_Paste);
            pasteMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Paste];
            commandService.AddUICommand(pasteMenuItem, StandardCommands.Paste);


            selectAllMenuItem = new ToolStripMenuItem(SR.MenuItem_SelectAll);
            selectAllMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.SelectAll];
            selectAllMenuItem.Click += selectAll_Click;
            ContentContextMenuStrip.Items.Add(new ToolStripSeparator());
            ContentContextMenuStrip.Items.Add(selectAllMenuItem);
        }

        /// <summary>
        /// Campaign variant: copy and paste appear in the menu, and cut is registered but not
        /// shown, so Ctrl+X still reaches it through PressDownKey when CanCut allows it.
        /// </summary>
        protected void BuildMenuItemForCampaignGridView()
        {
            copyMenuItem = new ToolStripMenuItem(SR.MenuItem_Copy);
            copyMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Copy];
            commandService.AddUICommand(copyMenuItem, StandardCommands.Copy);

            cutMenuItem = new ToolStripMenuItem(SR.MenuItem_Cut);
            cutMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Cut];
            commandService.AddUICommand(cutMenuItem, StandardCommands.Cut);

            pasteMenuItem = new ToolStripMenuItem(SR.MenuItem_Paste);
            pasteMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Paste];
            commandService.AddUICommand(pasteMenuItem, StandardCommands.Paste);

            ContentContextMenuStrip.Items.Add(new ToolStripSeparator());
            ContentContextMenuStrip.Items.Add(copyMenuItem);
            ContentContextMenuStrip.Items.Add(pasteMenuItem);

            selectAllMenuItem = new ToolStripMenuItem(SR.MenuItem_SelectAll);
            selectAllMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.SelectAll];
            selectAllMenuItem.Click += selectAll_Click;
            ContentContextMenuStrip.Items.Add(new ToolStripSeparator());
            ContentContextMenuStrip.Items.Add(selectAllMenuItem);
        }

        /// <summary>
        /// Builds the same menu as the campaign variant: cut is registered but left out of the
        /// context menu.
        /// </summary>
        protected void BuildMenuItemNotCut()
        {
            copyMenuItem = new ToolStripMenuItem(SR.MenuItem_Copy);
            copyMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Copy];
            commandService.AddUICommand(copyMenuItem, StandardCommands.Copy);

            cutMenuItem = new ToolStripMenuItem(SR.MenuItem_Cut);
            cutMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Cut];
            commandService.AddUICommand(cutMenuItem, StandardCommands.Cut);

            pasteMenuItem = new ToolStripMenuItem(SR.MenuItem_Paste);
            pasteMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Paste];
            commandService.AddUICommand(pasteMenuItem, StandardCommands.Paste);

            ContentContextMenuStrip.Items.Add(new ToolStripSeparator());
            ContentContextMenuStrip.Items.Add(copyMenuItem);
            ContentContextMenuStrip.Items.Add(pasteMenuItem);

            selectAllMenuItem = new ToolStripMenuItem(SR.MenuItem_SelectAll);
            selectAllMenuItem.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.SelectAll];
            selectAllMenuItem.Click += selectAll_Click;
            ContentContextMenuStrip.Items.Add(new ToolStripSeparator());
            ContentContextMenuStrip.Items.Add(selectAllMenuItem);
        }

        /// <summary>
        /// Copying needs at least one selected object. Null or empty selections return false.
        /// </summary>
        public virtual bool CanCopy()
        {
            if (selectedObject == null || selectedObject.SEMObjects == null || selectedObject.SEMObjects.Count <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletion needs a non-empty selection in which no object is already deleted on the server
        /// and at least one object is not yet locally deleted. For example, three selected rows
        /// with two locally deleted still allow delete, but three of three do not.
        /// </summary>
        public virtual bool CanDelete()
        {
            if (selectedObject == null || selectedObject.SEMObjects == null || selectedObject.SEMObjects.Count <= 0)
            {
                return false;
            }
            if (selectedObject.SEMObjects.Exists(obj => obj.ServerStatus == SEMObjectServerStatus.Deleted))
            {
                return false;
            }

            if (GetSelectedLocalDeletedCount() == selectedObject.SEMObjects.Count)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Revert is allowed when any selected object has a local status other than None, meaning
        /// it has at least one local change.
        /// </summary>
        public virtual bool CanRevert()
        {
            if (selectedObject == null || selectedObject.SEMObjects == null || selectedObject.SEMObjects.Count <= 0) return false;
            if (selectedObject.SEMObjects.Exists(semObject => semObject.LocalStatus != SEMObjectStatus.None)) return true;
            return false;
        }

        public virtual bool CanValidate()
        {
            if (selectedObject == null || selectedObject.SEMObjects == null || selectedObject.SEMObjects.Count <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Relies on the declared order of SEMObjectType. Cut is allowed only for types ordered
        /// after Campaign, and Folder is excluded even if it is ordered after.
        /// </summary>
        public virtual bool CanCut()
        {
            if (selectedObject == null || selectedObject.SEMObjects == null || selectedObject.SEMObjects.Count <= 0)
            {
                return false;
            }

            if (ObjectType > SEMObjectType.Campaign && ObjectType != SEMObjectType.Folder)
            {
                return true;
            }
            return false;
        }

        public virtual bool CanAddToMonitor()
        {
            if (selectedObject == null || selectedObject.SEMObjects == null || selectedObject.SEMObjects.Count <= 0)
            {
                return false;
            }

            return true;
        }

        private void cutMenuItem_Click(object sender, EventArgs e)
        {
            SetClipboardObjects(ClipboardType.Cut);//copy to clipboard context if copy selected any item (selected prior)
        }

        private void copyMenuItem_Click(object sender, EventArgs e)
        {
            SetClipboardObjects(ClipboardType.Copy);
        }
        /// <summary>
        /// 复制系统ClipboardObject(quickEditor) => windowClipboard
        /// </summary>
        /// <param name="type"></param>
        public void SetClipboardObjects(ClipboardType type)//复制文本到执行进程
        {
            // Fills the shared clipboard singleton with the current selection, its detail and
            // object type, the copy or cut mode, deep copy and the object IDs. It then also writes
            // the visible rows as text to the Windows clipboard. An empty selection leaves both
            // clipboards unchanged.
            if (selectedObject == null || 0 >= selectedObject.SEMObjects.Count)
            {
                return;
            }

            // ClipboardObject is one shared instance, so a copy from any grid replaces what
            // another grid put there. PasteSelectObjects later reads it.
            var copyObject = ClipboardObject.SingletonInstance;
            copyObject.CopiedObjects = selectedObject;
            copyObject.CampaignLevel = false;
            copyObject.ClipboardType = type;
            copyObject.ObjectDetailType = this.ObjectDetailType;
            copyObject.ObjectType = SEMObjectDesignUtils.GetObjectType(this.ObjectDetailType);
            copyObject.DeepCopy = true;

            if (copyObject.CopiedObjects.SEMObjects != null && 0 <= copyObject.CopiedObjects.SEMObjects.Count)
            {
                copyObject.Ids = new List<long>(copyObject.CopiedObjects.SEMObjects.Select(obj => obj.ID));
            }
            else
            {
                copyObject.Ids = null;
            }

            // The system clipboard gets a text copy of the selected rows, which other applications
            // can paste.
            CopyToSystemClipboard();
        }

        private void CopyToSystemClipboard()//将当前网格的数据复制至window 剪贴板
        {
            // Writes selected rows as tab-separated text with a header line. The grid's copy mode
            // is switched on only for the duration of this method and set back to Disable in
            // finally.
            if (this.dataGridView == null)
            {
                return;
            }

            try
            {
                GridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;

                var selectedRows = dataGridView.SelectedRows;

                if (selectedRows == null || 0 >= selectedRows.Count)
                {
                    return;
                }
                string seperator = "\t";
                var sb = new StringBuilder();
                var columns = dataGridView.Columns;
                if (columns != null)
                {
                    // Columns 0 and 1 are left out, and output starts at column 2. For example,
                    // with five columns the headers of 2 and 3 are each followed by a tab and
                    // column 4 ends the line. With two or fewer columns no header line is written.
                    int columnCount = 2;
                    for (; columnCount < columns.Count - 1; columnCount++)
                    {
                        sb.Append(columns[columnCount].HeaderText).Append(seperator);
                    }

                    if (columnCount == columns.Count - 1)
                    {
                        sb.Append(columns[columnCount].HeaderText);
                        sb.Append(Environment.NewLine);
                    }

                    // Each row uses the same column range as the header. Null cell values become
                    // empty text, so the columns stay aligned.
                    foreach (DataGridViewRow row in selectedRows)
                    {
                        columnCount = 2;
                        var cells = row.Cells;
                        object cellValue = null;

                        if (cells != null)
                        {
                            for (; columnCount < cells.Count - 1; columnCount++)
                            {
                                cellValue = cells[columnCount].Value;
                                sb.Append((cellValue == null ? string.Empty : cellValue.ToString())).Append(seperator);
                            }

                            if (columnCount == cells.Count - 1)
                            {
                                cellValue = cells[columnCount].Value;
                                sb.Append((cellValue == null ? string.Empty : cellValue.ToString()));
                                sb.Append(Environment.NewLine);
                            }
                        }
                    }

                    if (sb != null && 0 < sb.Length)
                    {
                        // Written as Unicode text only when something was produced.
                        Clipboard.SetText(sb.ToString(), TextDataFormat.UnicodeText);
                    }
                }
            }
            catch (Exception ex)
            {
                // Clipboard writes fail when another window holds the clipboard open. That
                // window's title is looked up through user32 and logged when non-empty, the
                // exception is logged and a message box is shown.
                StringBuilder str = new StringBuilder(MAX_SHOW_PROCESS);
                var handle = GetOpenClipboardWindow();                 //调用中操作Clipboard的窗口
                GetWindowText(handle, str, MAX_SHOW_PROCESS);        //获取该窗口的标题
                if (!string.IsNullOrEmpty(str.ToString()))
                {
                    LogUtil.Error("Clipboard is locked by " + str.ToString());
                }
                ExceptionHandler.LogError(ex);
                SageMessageBox.Show(this, SR.NeedMoreMemory);
            }
            finally
            {
                GridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            }
        }

        protected void validationSEMObjectMenu_Click(object sender, EventArgs e)
        {
            // Validation runs as a TaskRunner action and only when at least one row is selected.
            if (this.SelectedCount != 0)
            {
                TaskRunner.TaskRunnerInstance.RunAction(new Action(ValidateSemObjects), true, true, true);
            }
        }

        /// <summary>
        /// Monitor对象本身只是一个弱关联对象（FolderId,MonitorId）
        /// </summary>
        /// <param name="updateObjects"></param>
        /// <returns></returns>
        public static SelectedObject GetLinkedMonitorObjects(SelectedObject updateObjects)
        {
            // Turns a selection of monitors into a selection of the objects they watch. Monitors
            // without a watched object are dropped, and the parent, active index and select mode
            // are copied. Null input returns null, and a null object list stays null.
            if (null == updateObjects)
            {
                return null;
            }

            List<SEMObjectBase> objects = null;
            if (updateObjects.SEMObjects != null)
            {
                objects = new List<SEMObjectBase>();
                PhoenixMonitor monitor;
                foreach (var semObj in updateObjects.SEMObjects)
                {
                    monitor = semObj as PhoenixMonitor;
                    if (monitor.MonitorObject != null)
                    {
                        objects.Add(monitor.MonitorObject);
                    }
                }
            }
            var selectedObj = new SelectedObject(updateObjects.SEMObjectParent, objects);
            selectedObj.ActiveIndex = updateObjects.ActiveIndex;
            //有效监视对象
            var temp = updateObjects.ActiveObject as PhoenixMonitor;
            // When the active object is a monitor, its watched object becomes active. Otherwise
            // the active object is kept as is.
            if (temp != null)
            {
                selectedObj.ActiveObject = temp.MonitorObject;
            }
            else
            {
                selectedObj.ActiveObject = updateObjects.ActiveObject;
            }
            //选择模式
            selectedObj.SelectMode = updateObjects.SelectMode;
            return selectedObj;
        }

        private void ValidateSemObjects()//验证(服务关联SelectedObject)
        {
            // Runs on a TaskRunner worker, so it copies the application culture onto the thread
            // first. The progress task spans the validation call.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = CultureChanger.CurrentCultureInfo;
            TaskRunner.TaskRunnerInstance.ReportMessage(this, SR.TaskRunner_BeginValidate);
            TaskRunner.TaskRunnerInstance.BeginAllProgressTasks();
            TaskRunner.TaskRunnerInstance.BeginNewLevelProgressTask();
            var taskbeginValidate = TaskRunner.TaskRunnerInstance.AddProgressTask(1.0);

            SelectedObject selectedMonitors;
            // If the first selected object is a monitor, the whole selection is treated as
            // monitors and their watched objects are validated instead.
            if (selectedObject.SEMObjects != null && selectedObject.SEMObjects.Count > 0 && selectedObject.SEMObjects.First() is PhoenixMonitor)
            {
                selectedMonitors = GetLinkedMonitorObjects(this.selectedObject);
                SEMObjectDesignUtils.FullValidateBatchObjects(selectedMonitors.SEMObjects);
            }
            else
            {
                SEMObjectDesignUtils.FullValidateBatchObjects(selectedObject.SEMObjects);
            }

            TaskRunner.TaskRunnerInstance.EndProgressTask(taskbeginValidate);

            TaskRunner.TaskRunnerInstance.EndNewLevelProgressTask();
            TaskRunner.TaskRunnerInstance.EndAllProgressTasks();

            // RefreshGrid marshals to the UI thread itself, so it can be called from this worker.
            RefreshGrid();
        }

        private void selectAll_Click(object sender, EventArgs e)
        {
            GridView.SelectAll();
            SelectedCompleted = true;
        }

        public void DeleteObjects()
        {
            // The delete flow: check CanDelete, commit the current cell edit with its initial
            // value restored, ask for confirmation with a type-specific warning, then run the
            // deletion as a background task. The wait cursor covers the checks and the dialog.
            using (var wait = new WaitCursor(this))
            {

                if (!CanDelete())
                {
                    return;
                }
                GridView.EndEdit(DataGridViewDataErrorContexts.InitialValueRestoration);

                if (selectedObject.SEMObjects != null && selectedObject.SEMObjects.Count > 0)
                {
                    string objTypeName = SEMObjectUtils.GetObjectTypeText(ObjectType);
                    string str = string.Empty;
                    // Folders and monitors get their own warning texts. Other types use a general
                    // warning naming the lower-cased type.
                    switch (ObjectType)
                    {
                        case SEMObjectType.Folder:
                            str = SR.MessageBox_DeleteFolderWarning("\n");
                            break;
                        case SEMObjectType.Monitor:
                            str = SR.MessageBox_DeleteMonitorWarning("\n");
                            break;
                        default:
                            str = SR.MessageBox_DeleteWarning(objTypeName.ToLower());
                            break;
                    }

                    if (DialogResult.Yes != SageMessageBox.Show(str
                               , SR.MessageBox_Caption_DeleteQuestion(objTypeName), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // On No, nothing is deleted, but the selection is rebuilt so that state
                        // changed by the edit above is reflected.
                        SelectedCompleted = true;
                        return;
                    }

                    Action callback = null;
                    // Progress is split 0.1 for the start and 0.9 for the actual deletion within a
                    // new progress level. The levels opened here are closed in reverse order.
                    callback = new Action(() =>
                    {
                        TaskRunner.TaskRunnerInstance.BeginAllProgressTasks();
                        TaskRunner.TaskRunnerInstance.BeginNewLevelProgressTask();
                        TaskRunner.TaskRunnerInstance.ReportMessage(this, SR.TaskRunner_DeletingObjects);
                        TaskRunner.TaskRunnerInstance.EndProgressTask(TaskRunner.TaskRunnerInstance.AddProgressTask(0.1));
                        ProgressTask progressDeleteSelectObjs = TaskRunner.TaskRunnerInstance.AddProgressTask(0.9);

                        DeleteSelectObjects();

                        TaskRunner.TaskRunnerInstance.EndProgressTask(progressDeleteSelectObjs);

                        TaskRunner.TaskRunnerInstance.EndNewLevelProgressTask();
                        TaskRunner.TaskRunnerInstance.EndAllProgressTasks();
                    });
                    TaskRunner.TaskRunnerInstance.RunAction2(callback, false, true, SR.TaskRunner_DeletingObjects, 0, true);
                }
            }
        }

        private void DeleteSelectObjects()
        {
            // Worker-side delete. Every selected object is marked locally Deleted through the
            // manager. New objects, monitor folders and monitors are collected first, their
            // monitors are deleted, and only those collected objects are then removed from the
            // grid. Other objects stay visible with Deleted status.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = CultureChanger.CurrentCultureInfo;
            TaskRunner.TaskRunnerInstance.BeginNewLevelProgressTask();

            var taskProgress70 = TaskRunner.TaskRunnerInstance.AddProgressTask(0.7);
            // The list is taken before the status update, because afterwards the new objects would
            // no longer show LocalStatus New.
            List<SEMObjectBase> localAdded = new List<SEMObjectBase>(selectedObject.SEMObjects.Where(
                                                     obj => obj.LocalStatus == SEMObjectStatus.New
                                                     || obj.ObjectDetailType == SEMObjectDetailType.MonitorFolder
                                                     || obj.ObjectDetailType == SEMObjectDetailType.Monitor));

            List<SEMObjectBase> semObjects = selectedObject.SEMObjects;
            if (semObjects != null && semObjects.Count > 0)
            {
                // The status update and the monitor cleanup make up the 0.7 share of this level.
                // Removing rows is the remaining 0.3.
                SEMObjectManagementManager.Manager.UpdateObjects(semObjects, "LocalStatus", SEMObjectStatus.Deleted);
                SEMObjectManagementManager.Manager.DeleteMonitorsForObjects(localAdded);
            }
            TaskRunner.TaskRunnerInstance.EndProgressTask(taskProgress70);
            
            var taskProcess30 = TaskRunner.TaskRunnerInstance.AddProgressTask(0.3);
            //need this.invoke ,because datagridview control can not do it
            this.Invoke(new Action<List<SEMObjectBase>>(DeleteNewObjects), localAdded);
            TaskRunner.TaskRunnerInstance.EndProgressTask(taskProcess30);

            TaskRunner.TaskRunnerInstance.EndNewLevelProgressTask();
        }

        /// <summary>
        /// Same delete as the selection-based one but for a given set, used after a cut-and-paste.
        /// Null or empty input returns at once. Only locally new objects are removed from the grid.
        /// Existing ones are kept and shown as deleted.
        /// </summary>
        private void DeleteObjects(IEnumerable<SEMObjectBase> semObjects)//object delete => set LocalStatus = Delete,Second  update
        {
            if (null == semObjects || 0 >= semObjects.Count())
            {
                return;
            }

            TaskRunner.TaskRunnerInstance.BeginNewLevelProgressTask();

            List<SEMObjectBase> localNew = new List<SEMObjectBase>(semObjects.Where(obj => obj.LocalStatus == SEMObjectStatus.New));//获取新关键字
            List<SEMObjectBase> semObjectList = semObjects.ToList();

            var taskProgress70 = TaskRunner.TaskRunnerInstance.AddProgressTask(0.7);
            if (semObjectList != null && semObjectList.Count > 0)//activeobject is excluded  status delete 
            {
                SEMObjectManagementManager.Manager.UpdateObjects(semObjectList, "LocalStatus", SEMObjectStatus.Deleted);
                SEMObjectManagementManager.Manager.DeleteMonitorsForObjects(localNew);//更新状态并监控、
            }
            TaskRunner.TaskRunnerInstance.EndProgressTask(taskProgress70);
            var taskProcess30 = TaskRunner.TaskRunnerInstance.AddProgressTask(0.3);
            //need this.invoke ,because datagridview control can not do it
            this.Invoke(new Action<List<SEMObjectBase>>(DeleteNewObjects), localNew);
            TaskRunner.TaskRunnerInstance.EndProgressTask(taskProcess30);
            TaskRunner.TaskRunnerInstance.EndNewLevelProgressTask();
        }

        private void DeleteNewObjects(IEnumerable<SEMObjectBase> newObjects)
        {
            // Removes the given objects from the collection. If rows were actually lost, the grid
            // rows are cleared before the row count is reset, so virtual rows do not point past
            // the end. The grid is then refreshed and the selection rebuilt.
            HashSet<SEMObjectBase> hashSet = new HashSet<SEMObjectBase>(newObjects); ;
            if (this.SEMObjectCollection != null)
            {
                this.SEMObjectCollection.Remove(hashSet);
                if (this.TotalCount > this.SEMObjectCollection.Count)
                {
                    this.GridView.Rows.Clear();
                }
                this.TotalCount = this.SEMObjectCollection.Count;
                // The grid row count is set to the new total so virtual mode only asks for
                // existing indexes.
                this.GridView.SetRowCount(this.TotalCount);
                //if state == deleted not cleared allow to retain the focus
                if (newObjects.Count() > 0)
                {
                    GridView.ClearSelection();
                }
                this.GridRefresh();
                // Rebuilding the selection here updates selectedObject after rows have
                // disappeared.
                SelectedCompleted = true;
            }
        }

        private bool HaveRevert()
        {
            // Revert is offered unless nothing is selected, or a single object is selected that
            // cannot be reverted. For multiple selections the per-object check happens later in
            // RevertSelectObjects.
            if (this.selectedObject.SelectMode == SourceMode.None
                  || (this.selectedObject.SelectMode == SourceMode.Single
                  && !this.selectedObject.ActiveObject.CanRevert))
            {
                return false;
            }
            return true;
        }

        private bool QuestionRevert()
        {

            // Confirmation dialog. Only a Yes answer lets the revert run.
            return (DialogResult.Yes == SageMessageBox.Show(SR.MessageBox_RevertWarning(SEMObjectUtils.GetObjectTypeText(ObjectType).ToLower())
                    , SR.MessageBox_Caption_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning));
        }

        public void RevertObjects()
        {
            // ShowExceptionMessage is attached to RunWorkerCompleted only around this revert, so a
            // ParentLockedException raised while reverting is shown to the user. It is detached
            // again afterwards so that later tasks do not trigger it.
            if (HaveRevert() && QuestionRevert())
            {
                TaskRunner.TaskRunnerInstance.RunWorkerCompleted += ShowExceptionMessage; //after revert end will raised exceptionmessage (error code 1)
                TaskRunner.TaskRunnerInstance.BeginAllProgressTasks();
                TaskRunner.TaskRunnerInstance.BeginNewLevelProgressTask();
                TaskRunner.TaskRunnerInstance.EndProgressTask(TaskRunner.TaskRunnerInstance.AddProgressTask(0.1));
                ProgressTask progressRevertSelObjs = TaskRunner.TaskRunnerInstance.AddProgressTask(0.9);

                // Progress is split 0.1 at the start and 0.9 around the revert action, inside a
                // new progress level.
                TaskRunner.TaskRunnerInstance.RunAction(new Action(this.RevertSelectObjects), false, true, true);

                TaskRunner.TaskRunnerInstance.EndProgressTask(progressRevertSelObjs);
                TaskRunner.TaskRunnerInstance.EndNewLevelProgressTask();
                TaskRunner.TaskRunnerInstance.EndAllProgressTasks();

                TaskRunner.TaskRunnerInstance.RunWorkerCompleted -= ShowExceptionMessage;
            }
        }
        /// <summary>
        /// 启动 object(s)
        /// </summary>
        public void ActiveObjects()
        {
            // Activates the selected objects as a TaskRunner action with the same progress layout
            // and the same temporary error handler as RevertObjects.
            TaskRunner.TaskRunnerInstance.RunWorkerCompleted += ShowExceptionMessage;
            TaskRunner.TaskRunnerInstance.BeginAllProgressTasks();
            TaskRunner.TaskRunnerInstance.BeginNewLevelProgressTask();
            TaskRunner.TaskRunnerInstance.EndProgressTask(TaskRunner.TaskRunnerInstance.AddProgressTask(0.1));
            ProgressTask progressRevertSelObjs = TaskRunner.TaskRunnerInstance.AddProgressTask(0.9);
            TaskRunner.TaskRunnerInstance.RunAction(new Action(this.ActiveSelectObjects), false, true, true);
            TaskRunner.TaskRunnerInstance.EndProgressTask(progressRevertSelObjs);
            TaskRunner.TaskRunnerInstance.EndNewLevelProgressTask();
            TaskRunner.TaskRunnerInstance.EndAllProgressTasks();
            TaskRunner.TaskRunnerInstance.RunWorkerCompleted -= ShowExceptionMessage;
        }
        /// <summary>
        /// 启动被选对象
        /// </summary>
        private void ActiveSelectObjects()
        {
            // Runs on a worker. Selected monitors are replaced by their watched objects, detected
            // from the first object's detail type. A failed activation shows a generic message
            // instead of propagating. The grid is refreshed in all cases.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = CultureChanger.CurrentCultureInfo;
            TaskRunner.TaskRunnerInstance.ReportMessage(this, SR.TaskRunner_Activing);

            IEnumerable<SEMObjectBase> semObjects;
            if (null != selectedObject.SEMObjects)
            {
                semObjects = selectedObject.SEMObjects;
                if (semObjects != null && (semObjects.FirstOrDefault().ObjectDetailType == SEMObjectDetailType.Monitor))
                {
                    semObjects = SEMObjectManagementManager.Manager.GetMonitorObjects(semObjects.Cast<PhoenixMonitor>());
                }
                try
                {
                    SEMObjectManagementManager.Manager.ActiveObjects(semObjects);
                }
                catch (Exception)
                {
                    SageMessageBox.Show(this, SR.MessageBox_Active_Failed, SR.MessageBox_Caption_Error);
                }
            }

            RefreshGrid();
        }

        protected virtual void RevertSelectObjects()
        {
            // Reverts only the selected objects that report CanRevert. Progress shares are 0.1
            // start, 0.3 picking, 0.4 reverting and 0.2 removing rows.
            if (null != selectedObject.SEMObjects)
            {
                TaskRunner.TaskRunnerInstance.BeginNewLevelProgressTask();
                TaskRunner.TaskRunnerInstance.ReportMessage(this, SR.TaskRunner_Reverting);

                TaskRunner.TaskRunnerInstance.EndProgressTask(TaskRunner.TaskRunnerInstance.AddProgressTask(0.1));
                IEnumerable<SEMObjectBase> semObjects;//retrieve canRevert status list
                ProgressTask progressPickObjs = TaskRunner.TaskRunnerInstance.AddProgressTask(0.3);
                // This is a deferred query, so it is evaluated again each time it is counted or
                // enumerated.
                semObjects = selectedObject.SEMObjects.Where(semObject => semObject.CanRevert);
                TaskRunner.TaskRunnerInstance.EndProgressTask(progressPickObjs);

                // With no revertible object, only the progress level is closed and nothing
                // changes.
                if (0 < semObjects.Count())
                {
                    ProgressTask progressRevert = TaskRunner.TaskRunnerInstance.AddProgressTask(0.4);
                    TaskRunner.TaskRunnerInstance.ReportMessage(this, SR.TaskRunner_Reverting);
                    //recheck selected object is old
                    var pre = selectedObject;

                    // Monitors are handled in two steps. First, monitors whose watched object is
                    // locally new are reverted. Then the objects watched by the selected monitors
                    // are reverted as well.
                    if (semObjects != null && (semObjects.FirstOrDefault().ObjectDetailType == SEMObjectDetailType.Monitor))
                    {
                        var monitorOfnew = SEMObjectManagementManager.Manager.GetMonitorObjects(semObjects.Cast<PhoenixMonitor>());
                        //代替Condition
                        var monitorOfupdate = selectedObject.SEMObjects.Where(semObject =>
                        {
                            return ((PhoenixMonitor)semObject).MonitorObject != null
                            && (((PhoenixMonitor)semObject).MonitorObject).LocalStatus == SEMObjectStatus.New;
                        });
                        //预先否决
                        if (monitorOfupdate.Count() > 0)
                        {
                            SEMObjectManagementManager.Manager.RevertObjects(monitorOfupdate);
                        }
                        //处理或否决
                        if (monitorOfnew.Count() > 0)
                        {
                            SEMObjectManagementManager.Manager.RevertObjects(monitorOfnew);//Monitor kind LocalStatus indepenedent (new in the server)                        
                        }
                    }
                    else
                    {
                        SEMObjectManagementManager.Manager.RevertObjects(semObjects);
                    }                      

                    TaskRunner.TaskRunnerInstance.EndProgressTask(progressRevert);
                    // Rows are removed only if the selection is still the one captured before
                    // reverting. If the user selected something else meanwhile, the grid is left
                    // alone.
                    if (pre == selectedObject)//说明过程中用户没有发生切换动作
                    {
                        var progressObjDelete = TaskRunner.TaskRunnerInstance.AddProgressTask(0.2);
                        //need this.invoke ,because datagridview control can not do it
                        this.Invoke(new Action<IEnumerable<SEMObjectBase>>(DeleteNewObjects), semObjects);
                        TaskRunner.TaskRunnerInstance.EndProgressTask(progressObjDelete);
                    }
                }
                TaskRunner.TaskRunnerInstance.EndNewLevelProgressTask();
            }
        }
        /// <summary>
        /// 粘贴(根据不同的类型处理粘贴)
        /// </summary>
        public void PasteObjects()
        {
            // Paste runs as a TaskRunner action. The copy or cut mode stored in the shared
            // clipboard decides what happens.
            TaskRunner.TaskRunnerInstance.RunAction(new Action(PasteSelectObjects), false, true, true);
        }

        private void PasteSelectObjects()
        {
            // Worker-side paste. The culture is set first because TaskRunner threads do not carry
            // it.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = CultureChanger.CurrentCultureInfo;
            ProgressTask progressPstSelObjs;
            ProgressTask progressEnd;
            List<SEMObjectBase> allChildren;
            IEnumerable<IEnumerable<SEMObjectBase>> allChildrenCollections;
            List<SEMObjectBase> cutObjects;
            ProgressTask progressRefreshTree;
            switch (ClipboardObject.SingletonInstance.ClipboardType)
            {
                // Copy: the clipboard objects are pasted under the grid's parent (0.95 of
                // progress), and the grid is then reloaded on the UI thread (0.05) so the pasted
                // objects appear.
                case ClipboardType.Copy:
                    TaskRunner.TaskRunnerInstance.ReportMessage(this, SR.TaskRunner_PastingObjects);//message center update message

                    TaskRunner.TaskRunnerInstance.BeginAllProgressTasks();
                    TaskRunner.TaskRunnerInstance.BeginNewLevelProgressTask();
                    progressPstSelObjs = TaskRunner.TaskRunnerInstance.AddProgressTask(0.95);


                    ClipboardEngine.DoPasteObjects(SEMObjectParent);//left data(add DB) in memory 

                    TaskRunner.TaskRunnerInstance.EndProgressTask(progressPstSelObjs);
                    progressEnd = TaskRunner.TaskRunnerInstance.AddProgressTask(0.05);
                    this.Invoke(new Action<QuickEditorSourceObject>(ShowSEMObjects), SourceObject);
                    TaskRunner.TaskRunnerInstance.EndProgressTask(progressEnd);

                    TaskRunner.TaskRunnerInstance.EndNewLevelProgressTask();
                    TaskRunner.TaskRunnerInstance.EndAllProgressTasks();
                    break;
                // Cut: paste first (0.6). Then the originals are deleted (0.35), and the grid is
                // reloaded (0.05).
                case ClipboardType.Cut:
                    TaskRunner.TaskRunnerInstance.ReportMessage(this, SR.TaskRunner_PastingObjects);

                    TaskRunner.TaskRunnerInstance.BeginAllProgressTasks();
                    TaskRunner.TaskRunnerInstance.BeginNewLevelProgressTask();
                    progressPstSelObjs = TaskRunner.TaskRunnerInstance.AddProgressTask(0.6);

                    ClipboardEngine.DoPasteObjects(SEMObjectParent);
                    TaskRunner.TaskRunnerInstance.EndProgressTask(progressPstSelObjs);
                    progressRefreshTree = TaskRunner.TaskRunnerInstance.AddProgressTask(0.35);
                    allChildren = new List<SEMObjectBase>();
                    allChildrenCollections = null;
                    if (null != SEMObjectParent)
                    {
                        // All descendants of the parent are gathered so that originals which
                        // already lie under the paste target are not deleted as part of the cut.
                        allChildrenCollections = SEMObjectParent.GetAllChildrenCollections();
                    }
                    if (allChildrenCollections != null)
                    {
                        foreach (IEnumerable<SEMObjectBase> children in allChildrenCollections)
                        {
                            allChildren.AddRange(children);
                        }
                    }
                    // Objects deleted as the cut part are the copied ones not found among the
                    // parent's descendants. For example, cutting A and B and pasting where B
                    // already lives deletes only A.
                    cutObjects = ClipboardObject.SingletonInstance.CopiedObjects.SEMObjects
                                    .Except(allChildren).ToList();//realtime duplicate
                    DeleteObjects(cutObjects);                   
                    // After a cut the clipboard switches to copy mode, so pasting the same content
                    // again duplicates it instead of deleting the originals a second time.
                    ClipboardObject.SingletonInstance.ClipboardType = ClipboardType.Copy;//paste from black different from monitor cut paste
                    TaskRunner.TaskRunnerInstance.EndProgressTask(progressRefreshTree);
                    progressEnd = TaskRunner.TaskRunnerInstance.AddProgressTask(0.05);
                    this.Invoke(new Action<QuickEditorSourceObject>(ShowSEMObjects), SourceObject);
                    TaskRunner.TaskRunnerInstance.EndProgressTask(progressEnd);

                    TaskRunner.TaskRunnerInstance.EndNewLevelProgressTask();
                    TaskRunner.TaskRunnerInstance.EndAllProgressTasks();
                    break;
                // Any clipboard type other than copy or cut is logged as fatal and throws
                // NotImplementedException.
                default:
                    LogUtil.Fatal("Other operation than copy & paste");
                    throw new NotImplementedException("Fatal error! Please add log here");
            }
        }

        /// <summary>
        /// Overrides the base with no body, so this grid does not change menu item states here.
        /// </summary>
        protected override void SetMenuItemStatus()
        {
        }

        protected void DisplayInUIThread(Action callback)
        {
            // Runs the callback on the UI thread. From a worker the call blocks until the callback
            // has finished, because Invoke is synchronous.
            if (this.InvokeRequired)
            {
                this.Invoke(callback);
            }
            else
            {
                callback();
            }
        }

        public override void DisposeCollection()//未处理巨量数据Collection
        {
            // The lock on syncRoot keeps disposal from overlapping other code that locks the same
            // object. The field is set to null, so later code sees that no collection is loaded.
            lock (syncRoot)
            {
                if (this.SEMObjectCollection != null)
                {
                    this.SEMObjectCollection.Dispose();
                    this.SEMObjectCollection = null;
                }
            }
        }
        /// <summary>
        /// 联合添加Filter
        /// </summary>
        /// <returns></returns>
        protected Expression<Func<SEMObjectBase, bool>> MergeFilterPredict()
        {
            // Starts from an always-true predicate and ANDs in the default filter's predicate and
            // the source object's filter predicate, when present. SourceObject must be set, since
            // its Filter is read without a null check.
            Expression<Func<SEMObjectBase, bool>> filterPredict = PredicateExtensions.True<SEMObjectBase>();
            if (this.defaultFilter != null)
            {
                filterPredict = filterPredict.And(AddFilterSubPredicts(this.defaultFilter));
            }
            if (this.SourceObject.Filter != null)
            {
                filterPredict = filterPredict.And(AddFilterSubPredicts(this.SourceObject.Filter));
            }
            return filterPredict;
        }
        /// <summary>
        /// 将Filter层级附加(浏览分享+SourceObject.Filter)
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        protected Expression<Func<SEMObjectBase, bool>> AddFilterSubPredicts(FilterExpression filter)
        {
            // Turns a FilterExpression into one predicate. The expression's own predicate and its
            // direct sub-expressions' predicates are combined using the parent's logical operator.
            // Only one level of sub-expressions is visited, and predicates nested deeper are not
            // read. A null filter returns null.
            if (filter == null)
            {
                return null;
            }
            Expression<Func<SEMObjectBase, bool>> searchPredicate = PredicateExtensions.True<SEMObjectBase>();

            if (filter.SearchPredicate != null)
            {
                if (filter.LogicalOperator == FilterLogicalOperator.And)
                {
                    searchPredicate = searchPredicate.And(filter.SearchPredicate);
                }
                else
                {
                    searchPredicate = searchPredicate.Or(filter.SearchPredicate);
                }
            }

            if (filter.SubExpressions != null)
            {
                foreach (FilterExpression subExpressions in filter.SubExpressions)
                {
                    if (subExpressions.SearchPredicate != null)
                    {
                        if (filter.LogicalOperator == FilterLogicalOperator.And)
                        {
                            searchPredicate = searchPredicate.And(subExpressions.SearchPredicate);
                        }
                        else
                        {
                            searchPredicate = searchPredicate.Or(subExpressions.SearchPredicate);
                        }
                    }
                }
            }

            return searchPredicate;
        }


        private PhoenixFolder CreateFolder(SEMObjectBase parent)
        {
            // Factory handed to the parent picker for creating a new folder. It returns an unsaved
            // folder with an empty name.
            PhoenixFolder folder = new PhoenixFolder();
            folder.Name = string.Empty;
            return folder;
        }

        public void AddObjectToMonitor()
        {
            // Adds the selection to a monitor folder. The user picks or creates a folder in a
            // dialog, and cancelling ends the call. The add is refused when it would push the
            // account past 1000 monitors.
            var acctOject = SEMObjectManagementManager.Manager.CurrentAccount;
            if (this.selectedObject == null || this.selectedObject.SEMObjects == null || this.selectedObject.SEMObjects.Count <= 0)
            {
                return;
            }

            SEMObjectBase folder = null;
            using (ParentLocalizerForm parentForm = new ParentLocalizerForm(acctOject, SEMObjectType.Monitor,
                new ParentCreateMapping(new ParentCreateItem(SEMObjectType.Folder, CreateFolder)),
                false, SEMViewMode.MODE_MONITOR, 30))//auto close and return monitor editor
            {
                if (parentForm.ShowDialog() == DialogResult.OK)
                {
                    folder = parentForm.FindParent;
                }
                else
                    return;
            }
            // Existing monitors across all folders, minus selected objects already monitored in
            // the chosen folder, decide the limit. For example, 990 existing, 20 selected and 5
            // already in that folder gives 1005, which is over 1000, so the warning reports room
            // for 10.
            var count = GetMonitorsInFolders(acctOject.Folders.Cast<PhoenixFolder>());
            var intersectCount = GetInterSectMonitorsCountInFolder(this.selectedObject.SEMObjects, folder as PhoenixFolder);
            if (count + this.selectedObject.SEMObjects.Count - intersectCount > 1000)
            {
                SageMessageBox.Show(SR.AccountMonitors_BatchCount_Warning(this.selectedObject.SEMObjects.Count, 1000 - count),
                    SR.MessageBox_Caption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The detail type of the first selected object is passed for the whole batch.
            SEMObjectManagementManager.Manager.AddObjectsToMonitor(folder, this.selectedObject.SEMObjectParent,
              this.selectedObject.SEMObjects.First().ObjectDetailType, this.selectedObject.SEMObjects);
        }

        public static long GetMonitorsInFolders(IEnumerable<PhoenixFolder> folders)
        {
            // Sums MonitorCount over the folders. A null sequence gives 0.
            long count = 0;
            if (folders == null)
            {
                return count;
            }
            foreach (PhoenixFolder folder in folders)
            {
                count += folder.MonitorCount;
            }
            return count;
        }

        public static long GetInterSectMonitorsCountInFolder(IEnumerable<SEMObjectBase> monitors, PhoenixFolder folder)
        {
            // Any null folder, null folder children or null monitor list gives 0.
            if (null == folder && null == monitors)
                return 0;
            if (null == folder || null == folder.Children)
                return 0;
            if (null == monitors && null != folder.Children)
                return 0;
            HashSet<SEMObjectBase> hash = new HashSet<SEMObjectBase>(monitors);
            // Counts children of the folder that are not deleted locally or on the server and
            // whose watched object is in the given set. Every child is cast to PhoenixMonitor, so
            // the folder is expected to hold only monitors.
            IEnumerable<SEMObjectBase> mt = folder.Children.Where(
                el => el.LocalStatus != SEMObjectStatus.Deleted
                && el.ServerStatus != SEMObjectServerStatus.Deleted
                && hash.Contains(((PhoenixMonitor)el).MonitorObject));
            return mt.Count();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The culture-change event holds a delegate to this control, so the handler is removed
            // here to stop that reference from keeping a disposed control alive and receiving
            // events.
            this.UnsubscribeCultureChangedEvent();

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
