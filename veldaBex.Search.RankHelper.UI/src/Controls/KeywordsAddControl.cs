/*
 * Lets the user pick keywords for the current task in five ways, one per tab: checking campaigns
 * or ad groups in an account tree, searching typed words within a checked campaign scope, checking
 * monitor folders, importing a CSV file, and typing words by hand. Each path fetches KeywordEntity
 * objects through RankHelperBusiness and hands them to ParentControl.AddKeywords, while unchecking
 * a node in the account or folder tree asks ParentControl to remove the matching keywords.
 * ChangeTask must run first: it sets _task and _accountId, which the queries read, and reloads the
 * trees when the account changes. Data is fetched on ThreadWorker threads or under the task mask,
 * and RunMethod moves UI updates onto the control's thread. Switching tabs reloads that tab's
 * tree, and the add paths refuse to run while the task is running or synchronizing.
 */
#region Using Directives

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using VeldaBex.Concert.RankHelper.Management;
using VeldaBex.Concert.SEMObjects;
using veldaBex.Search.RankHelper.Business;
using veldaBex.Search.RankHelper.Entity;
using veldaBex.Search.RankHelper.UI.Comm;
using VeldaBex.Threading;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.AutoPosition.UI.Common;

#endregion


namespace veldaBex.Search.RankHelper.UI.Controls
{
    /// <summary>
    /// 添加关键词控件
    /// </summary>
    public partial class KeywordsAddControl : UserControl
    {
        #region Fields

        /// <summary>
        /// 输入关键词最大数量
        /// </summary>
        private const int InputedKeywordsMaxCount = 5000;

        /// <summary>
        /// Held on the control's thread while the account tree's data source is swapped, refreshed
        /// and its first node focused, so those three steps from two refreshes never interleave.
        /// </summary>
        private readonly object refreshTreeLocker = new object();

        /// <summary>
        /// 刷新基本设置树的锁
        /// </summary>
        private readonly object refreshFolderTreeLocker = new object();

        /// <summary>
        /// Account whose campaigns, ad groups, folders and keywords the queries below ask for.
        /// ChangeTask copies it from the task, or sets -1 for a task with ID 0; comparing it with
        /// the incoming task's AccountID decides whether the trees and the import grid are
        /// reloaded.
        /// </summary>
        private long _accountId;

        /// <summary>
        /// Last task with a non-zero ID passed to ChangeTask. It is read only by
        /// CheckCurTaskIsRunningOrSynchronizing, and a task with ID 0 leaves it as it was.
        /// </summary>
        private TaskEntity _task;

        /// <summary>
        /// Icons for the search scope tree: index 0 is an active campaign and index 1 a paused one,
        /// matching SearchScopeTreeModel.ImageIndex; the "全部" row asks for -1.
        /// </summary>
        private ImageCollection _searchScopeTreeIcons;

        /// <summary>
        /// Icons for the account tree in the order AccountTreeNodeModel.ImageIndex expects: 0
        /// account, 1 campaign, 2 paused campaign, 3 ad group, 4 paused ad group. Reordering the
        /// AddImage calls in InitAccountTree changes which icon each node shows.
        /// </summary>
        private ImageCollection _icTreeIcon;

        /// <summary>
        /// Worker most recently started by RefreshAndResetNodes. A new refresh cancels it while it
        /// is still running, and a cancelled worker's completion skips ResetNodeCheckState so its
        /// check states are not applied.
        /// </summary>
        private ThreadWorker refreshAccountTreeThread;

        /// <summary>
        /// Check state a node had before the user clicked it, written by the BeforeCheckNode
        /// handlers of both the account tree and the search scope tree.
        /// treeListAccounts_AfterCheckNode puts it back when adding the node's keywords fails.
        /// </summary>
        private CheckState previousCheckState;

        /// <summary>
        /// Holds one folder icon; MonitorFolderBindData.ImageIndex returns 0 for every folder.
        /// </summary>
        private ImageCollection _icMonitorFolderIcon;

        /// <summary>
        /// Worker most recently started by RefreshAndResetFolderNodes; cancelled the same way as
        /// refreshAccountTreeThread when a new folder refresh starts while it runs.
        /// </summary>
        private ThreadWorker refreshMonitorFolder;

        /// <summary>
        /// Folder node's state before the click, restored by treeListMonitorFolder_AfterCheckNode
        /// when AddKeywordsFromFolderTree returns false.
        /// </summary>
        private CheckState monitorFolderPrevState;

        #endregion

        #region Constructors

        /// <summary>
        /// 构造函数
        /// </summary>
        public KeywordsAddControl()
        {
            // Only builds the designer controls; image lists, sorting, search box events and the
            // help tooltip are set up later in OnLoad.
            InitializeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns true, and optionally warns, when a task is set and its RunStatus is Running or
        /// Synchronizing; with no task it returns false. Callers abort on true. The AfterCheckNode
        /// handlers pass false because their BeforeCheckNode handlers have already shown the
        /// warning for the same click and kept the old state.
        /// </summary>
        private bool CheckCurTaskIsRunningOrSynchronizing(bool isShowMessageBox = true)
        {
            bool hasWarning = false;
            if (_task != null)
            {
                if (_task.RunStatus == TaskRunStatus.Running || _task.RunStatus == TaskRunStatus.Synchronizing)
                {
                    hasWarning = true;
                }
            }
            if (hasWarning)
            {
                if (isShowMessageBox)
                {
                    // Picks the wording for the warning from the two blocking states; hasWarning
                    // is true for no other state.
                    var taskRun = _task.RunStatus == TaskRunStatus.Running ? "运行" : "同步数据";
                    var message = string.Format("任务【{0}】{1}中...请稍后再试", _task.TaskName, taskRun);
                    SimpleMessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            return hasWarning;
        }

        /// <summary>
        ///     搜索添加
        /// </summary>
        /// <param name="sender">
        /// </param>
        /// <param name="e">
        /// </param>
        private void btnSearchAdd_Click(object sender, EventArgs e)
        {
            // Bail out before reading the scope tree so nothing is added to a task that is busy.
            if (CheckCurTaskIsRunningOrSynchronizing(true)) return;
            // The first node is the "全部" row and the campaign rows hang under it, so its state
            // sums up the scope: Checked means search the whole account with no campaign filter,
            // Indeterminate means only the checked campaigns, Unchecked means there is nothing to
            // search.
            switch (treeListSearchScope.Nodes.FirstNode.CheckState)
            {
                case CheckState.Checked:
                    // The search reads txtKeywords and shows dialogs, so the work inside the
                    // mask's action goes through RunMethod, which runs it on the control's thread.
                    TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "处理中...";
                    TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
                    {
                        RunMethod(() => AddKeywordsBySearch(), this);
                        Thread.Sleep(200);
                    });
                    break;
                case CheckState.Unchecked:
                    SimpleMessageBox.Show(this, "请至少选择一个推广计划!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case CheckState.Indeterminate:
                    TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "处理中...";
                    TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
                    {
                        RunMethod(() =>
                        {
                            // Collected on the control's thread inside RunMethod, since it walks
                            // treeListSearchScope.
                            var ids = GetCheckCampaignIds();
                            AddKeywordsBySearch(ids);
                        }, this);
                        Thread.Sleep(200);
                    });
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Searches the account's keywords for the non-blank lines of txtKeywords, limited to
        /// campaignIds when given, asks the user to confirm the number found, adds them to the
        /// task, and then leaves in the text box only the lines that matched nothing. A line
        /// written as [text] matches any found keyword containing text, ignoring case; other lines
        /// match whole keywords, ignoring case. Example: lines Shoes, [red], hat with results shoes
        /// and red dress leave only hat.
        /// </summary>
        private void AddKeywordsBySearch(IEnumerable<long> campaignIds = null)
        {
            //获取输入的关键词
            var lines = from item in txtKeywords.Lines where !string.IsNullOrEmpty(item.Trim()) select item.Trim();
            // The limit is checked on trimmed non-blank lines before duplicates are removed, so
            // 5001 copies of one word are refused even though only one would be searched.
            if (lines.Count() > InputedKeywordsMaxCount)
            {
                SimpleMessageBox.Show(this, SR.KeywordSelection_Search_KeywordsCountInvalid,
                    SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //获取不重复的关键词
            var searchKeyword = lines.Distinct(StringIgnoreCaseCamparer.Instance);

            // Materialise the de-duplicated list once, so Any, the query and the later Where do
            // not re-run Distinct over the text box lines.
            var searchKeywordArray = searchKeyword as string[] ?? searchKeyword.ToArray();
            // All-blank input ends here without a message.
            if (!searchKeywordArray.Any()) return;

            IEnumerable<KeywordEntity> keywords = null;
            var helper = new RankHelperBusiness();
            // Null campaignIds means the "全部" row was fully checked, so the account-wide overload
            // is used; otherwise the search is limited to the checked campaigns.
            if (campaignIds == null)
            {
                keywords = helper.GetAfsKeywords(_accountId, searchKeywordArray, false,
                                                                 false);
            }
            else
            {
                keywords = helper.GetAfsKeywords(_accountId, campaignIds.ToList(),
                                                                 searchKeywordArray, false,
                                                                 false);
            }

            // The count is shown even when it is 0, and the add still goes ahead on OK.
            if (SimpleMessageBox.Show(this, string.Format("共查询到{0}个关键词,是否继续添加?", keywords.Count().ToString()),
                        "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                       DialogResult.OK)
            {
                // The text box is trimmed only when ParentControl reports the keywords were added;
                // on false the user's input stays as typed.
                if (AddKeywordsToData(keywords))
                {
                    // Distinct keyword texts of the results, used to decide which input lines were
                    // found.
                    var resultKeywordTexts =
                        keywords.Select(item => item.Keyword).Distinct().ToArray();
                    //只保留未查询到的词
                    var searchedKeywords = searchKeywordArray.Where(item => resultKeywordTexts.Any(text =>
                    {
                        // Bracketed line: strip the brackets and test for a case-insensitive
                        // substring, e.g. [RED] matches "Red Dress".
                        if (item.StartsWith("[") && item.EndsWith("]"))
                        {
                            var searchText = text.ToLower();
                            var searchKeywordText = item.TrimStart('[');
                            return searchText.Contains(searchKeywordText.TrimEnd(']').ToLower());
                        }

                        // Plain line: the whole keyword must match, ignoring case.
                        return string.Compare(item, text, StringComparison.OrdinalIgnoreCase) ==
                                        0;
                    }));
                    // Except is set-based, so the remaining lines stay distinct; an input line
                    // survives only when no result matched it.
                    txtKeywords.Lines = searchKeywordArray.Except(searchedKeywords).ToArray();
                }
            }
        }

        /// <summary>
        /// Keeps the counter label and the add button in step with each edit of the search input.
        /// </summary>
        private void txtKeywords_EditValueChanged(object sender, EventArgs e)
        {
            RefreshCount();
        }

        /// <summary>
        /// Counts lines that are not blank after trimming and enables the search button only when
        /// there is at least one. Duplicates are counted, so "a", "  " and "A" show 2 even though
        /// the search later drops the case-insensitive duplicate. An empty box clears the label
        /// instead of showing 0.
        /// </summary>
        private void RefreshCount()
        {
            var lines = txtKeywords.Lines;
            if (lines == null || !lines.Any())
            {
                lblInputKeywordsCount.Text = string.Empty;
                btnSearchAdd.Enabled = false;
                return;
            }

            var lineCount = lines.Count(item => !string.IsNullOrEmpty(item.Trim()));
            lblInputKeywordsCount.Text = string.Format(SR.KeywordSelection_Search_KeywordsCount, lineCount);
            btnSearchAdd.Enabled = lineCount > 0;
        }

        /// <summary>
        /// 刷新搜索范围树
        /// </summary>
        public void RefreshSearchScopeTree()
        {
            // Rebuilds the scope tree: a "全部" row plus one row per campaign of the account,
            // fetched on the calling thread, then bound, fully checked and expanded on the
            // control's thread. A refresh therefore resets any narrower scope the user had chosen.
            // Errors during binding are swallowed, and EndUpdate runs in every case.
            var searchScopeTreeModels = new List<SearchScopeTreeModel>();
            var helper = new RankHelperBusiness();

            // The row built from null has ID 0 and ParentID -1; campaign rows have ParentID 0,
            // which puts them under it.
            searchScopeTreeModels.Add(new SearchScopeTreeModel(null));
            // Campaigns of the account; a null or empty result leaves only the "全部" row.
            var campaigns = helper.GetPhoenixChildrenObjects(_accountId, new[] { _accountId }, SEMObjectDetailType.PhoenixCampaign, SEMObjectDetailType.PhoenixAdGroup);
            if (campaigns != null && campaigns.Any())
            {
                searchScopeTreeModels.AddRange(campaigns.Select(item => new SearchScopeTreeModel(item as PhoenixCampaign)));
            }
            RunMethod(() =>
            {
                try
                {
                    treeListSearchScope.BeginUpdate();
                    treeListSearchScope.DataSource = searchScopeTreeModels;
                    treeListSearchScope.RefreshDataSource();
                    // Checks every node after binding, so each refresh starts from "search the
                    // whole account".
                    var operatar = new TreeListOperationCheckAll();
                    treeListSearchScope.NodesIterator.DoOperation(operatar);
                    treeListSearchScope.ExpandAll();
                }
                catch (Exception)
                {
                }
                finally
                {
                    treeListSearchScope.EndUpdate();
                }
            }, this);
        }

        /// <summary>
        /// 初始化搜索范围树
        /// </summary>
        private void InitializeSearchScopeTree()
        {
            // The tree picks each row's icon from this list by the row's ImageIndex, and rows are
            // kept sorted by name.
            _searchScopeTreeIcons = new ImageCollection();
            _searchScopeTreeIcons.AddImage(Resource.Campaign_16);
            _searchScopeTreeIcons.AddImage(Resource.Phoenix_Campaign_Paused_16);
            treeListSearchScope.SelectImageList = _searchScopeTreeIcons;
            scopeTreeListColumnName.SortOrder = SortOrder.Ascending;
        }

        /// <summary>
        /// Used through NodesIterator, which calls Execute for each node in the tree, children
        /// included.
        /// </summary>
        private class TreeListOperationCheckAll : TreeListOperation
        {
            public override void Execute(TreeListNode node)
            {
                node.CheckState = CheckState.Checked;
            }
        }

        /// <summary>
        /// 搜索范围树模型
        /// </summary>
        private class SearchScopeTreeModel
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="campaign"></param>
            public SearchScopeTreeModel(PhoenixCampaign campaign)
            {
                // Campaign is null for the "全部" row.
                Campaign = campaign;
                CheckState = CheckState.Checked;
            }

            /// <summary>
            /// 节点ID
            /// </summary>
            public long ID
            {
                get
                {
                    // The "全部" row takes 0, which is the ParentID every campaign row carries.
                    if (Campaign == null) return 0;
                    return Campaign.ID;
                }
            }

            /// <summary>
            /// 父级节点ID
            /// </summary>
            public long ParentID
            {
                // -1 for the "全部" row and 0 for campaigns, giving a two-level tree.
                get { return Campaign == null ? -1 : 0; }
            }

            /// <summary>
            /// 节点对应的对象
            /// </summary>
            private PhoenixCampaign Campaign { get; set; }

            /// <summary>
            /// 节点Icon
            /// </summary>
            public int ImageIndex
            {
                get
                {
                    if (Campaign == null) return -1;
                    // Paused only when Pause holds true; a null Pause counts as active, e.g. Pause
                    // null gives icon 0.
                    return Campaign.Pause.GetValueOrDefault() && Campaign.Pause.HasValue ? 1 : 0;
                }
            }

            /// <summary>
            /// 节点的名称
            /// </summary>
            public string Name
            {
                get
                {
                    // Label of the top row that stands for the whole account.
                    return Campaign == null ? "全部" : Campaign.Name;
                }
            }

            /// <summary>
            /// 是否选中
            /// </summary>
            public CheckState CheckState { get; set; }
        }

        /// <summary>
        /// 选中搜索范围操作
        /// </summary>
        private class TreeListOperationFindCheckScope : TreeListOperation
        {
            /// <summary>
            /// IDs gathered while the iterator walks the tree, in visit order.
            /// </summary>
            private readonly IList<long> _checkedCampaignIds = new List<long>();

            public TreeListOperationFindCheckScope(TreeList tree)
            {
                // Kept to map each visited node back to its SearchScopeTreeModel.
                Tree = tree;
            }

            /// <summary>
            /// 树节点
            /// </summary>
            private TreeList Tree { get; set; }

            /// <summary>
            /// 选中的campaignid;
            /// </summary>
            public IEnumerable<long> CheckedCampaignIds
            {
                get { return _checkedCampaignIds; }
            }

            public override void Execute(TreeListNode node)
            {
                var keyword = Tree.GetDataRecordByNode(node) as SearchScopeTreeModel;
                // Level 0 is the "全部" row, whose ID 0 is not a campaign, so only campaign rows
                // contribute IDs.
                if (node.Checked && node.Level != 0)
                {
                    _checkedCampaignIds.Add(keyword.ID);
                }
            }
        }

        /// <summary>
        /// 选中账户树操作
        /// </summary>
        private class TreeListOperationFindCheck : TreeListOperation
        {
            /// <summary>
            /// 绑定的数据节点
            /// </summary>
            public IDictionary<long, int> Groups { get; set; }

            /// <summary>
            /// 树节点
            /// </summary>
            public TreeList Tree { get; set; }

            /// <summary>
            /// 经过操作选中的所有节点
            /// </summary>
            public IEnumerable<TreeListNode> TotalCheckedNodes
            {
                get { return totalCheckedNodes; }
            }

            /// <summary>
            /// Sets a node's state from how many of its keywords the task already holds. Groups
            /// maps node ID to that count; a node found there becomes Checked when the count
            /// reaches ValidKeywordsCount, otherwise Indeterminate, and is recorded; a node not
            /// found is unchecked. Example: a group with ValidKeywordsCount 10 and count 4 is
            /// Indeterminate, with count 10 Checked. Campaign rows keep ValidKeywordsCount 0, so
            /// any entry for a campaign ID makes it Checked.
            /// </summary>
            public override void Execute(TreeListNode node)
            {
                // The cast expects the account tree to be bound to AccountTreeNodeModel rows.
                var keyword = Tree.GetDataRecordByNode(node) as AccountTreeNodeModel;
                int count;
                if (Groups.TryGetValue(keyword.ID, out count))
                {
                    if (count >= keyword.ValidKeywordsCount)
                        node.CheckState = CheckState.Checked;
                    else
                        node.CheckState = CheckState.Indeterminate;
                    totalCheckedNodes.Add(node);
                }
                else
                {
                    node.Checked = false;
                }
            }

            /// <summary>
            /// Nodes this operation set to Checked or Indeterminate; ResetNodeCheckState groups
            /// them by parent.
            /// </summary>
            private readonly List<TreeListNode> totalCheckedNodes = new List<TreeListNode>();
        }

        /// <summary>
        /// 获取选中的推广计划的id集合
        /// </summary>
        /// <returns></returns>
        private IEnumerable<long> GetCheckCampaignIds()
        {
            // Walks the whole scope tree and returns the IDs of the checked campaign rows.
            var operatar = new TreeListOperationFindCheckScope(treeListSearchScope);
            treeListSearchScope.NodesIterator.DoOperation(operatar);
            return operatar.CheckedCampaignIds;
        }

        /// <summary>
        /// 搜索范围选中之前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeListSearchScope_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            // Toggles only between Checked and Unchecked: a click on an Indeterminate node gives
            // Checked, so the third state appears only through SetCheckedParentNodes.
            previousCheckState = e.PrevState;
            e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
        }

        /// <summary>
        /// 搜索范围选中之后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeListSearchScope_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // Children are set first, then ancestors are recomputed, so the "全部" row ends up
            // Indeterminate when only some campaigns are checked, which btnSearchAdd_Click reads
            // as a campaign filter.
            SetCheckedChildNodes(e.Node, e.Node.CheckState);
            SetCheckedParentNodes(e.Node, e.Node.CheckState);
        }

        /// <summary>
        /// 导入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Lets the user pick one CSV file, reads it on a worker thread, and on completion
            // checks it has the campaign, ad group and keyword columns and at least one row, drops
            // rows whose keyword is blank, binds the table to the grid and enables the add button.
            // If reading throws, a message is shown, resultTable stays null and the completion
            // only hides the loading circle.
            using (var file = new OpenFileDialog())
            {
                file.AddExtension = true;
                file.Multiselect = false;
                file.CheckFileExists = true;
                file.Filter = SR.Wizard_KeywordSelection_Import_FileFilter;
                if (file.ShowDialog() == DialogResult.OK)
                {
                    string fileName = file.FileName;

                    var circleDriver = LoadingCircleDriver.GetLoadingCircle(xtpImport);
                    circleDriver.SetLoadingText("数据导入中……");
                    circleDriver.ShowLoading();

                    DataTable resultTable = null;
                    ThreadWorker.Start(() =>
                    {
                        try
                        {
                            resultTable = RankHelperUIHelper.ReadCSVFile(fileName);
                        }
                        catch (IOException ioException)
                        {
                            SimpleMessageBox.Show(this, ioException.Message, SR.MessageBox_ImportKeywords_CSVFileError_Title,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch (Exception exception)
                        {
                            SimpleMessageBox.Show(this, exception.Message, SR.MessageBox_ImportKeywords_CSVFileError_Title,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch
                        {
                            SimpleMessageBox.Show(this, SR.MessageBox_ImportKeywords_ReadFileError,
                                SR.MessageBox_ImportKeywords_CSVFileError_Title, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    }, args =>
                    {
                        if (resultTable != null)
                        {
                            // Column names are compared exactly; a file missing any of the three
                            // columns is refused.
                            if (!CheckDataColumns(resultTable))
                            {
                                SimpleMessageBox.Show(this, SR.MessageBox_ImportKeywords_CSVFileError,
                                    SR.MessageBox_ImportKeywords_CSVFileError_Title, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                            else if (resultTable.Rows.Count <= 0)
                            {
                                // A file with the required headers but no rows.
                                SimpleMessageBox.Show(this, "当前导入的文件无关键词数据",
                                    SR.MessageBox_ImportKeywords_CSVFileError_Title, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                            else
                            {
                                // Blank keyword cells, including DBNull ones whose ToString gives
                                // an empty string, are collected so they can be removed before
                                // matching.
                                var error = resultTable.AsEnumerable().ToList().FindAll(dr =>
                                {
                                    return
                                        String.IsNullOrEmpty(
                                            dr[SR.Wizard_KeywordSelection_Import_ColumnName_Keyword].ToString().Trim());
                                });

                                if (error != null && error.Count > 0)
                                {
                                    // The blank-keyword rows are deleted from the table and the
                                    // user is told how many.
                                    error.ForEach(r => r.Delete());
                                    SimpleMessageBox.Show(this,
                                        string.Format("{0}条数据因关键词名称为空未添加成功", error.Count()),
                                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }

                                // The grid columns bind by the field names 关键词名称, 推广计划名称 and
                                // 推广单元名称, so they show data only when the file's headers carry
                                // those names.
                                gridKeywords.DataSource = resultTable;
                                gridKeywords.RefreshDataSource();
                                // The add button stays disabled until a file passes these checks.
                                btnFileAdd.Enabled = true;
                            }
                        }
                        circleDriver.HideLoading();
                    });
                }
            }
        }

        /// <summary>
        /// 导入关键词匹配
        /// </summary>
        /// <returns></returns>
        private IEnumerable<KeywordEntity> CheckKeywords(DataTable sourceData)
        {
            //                                     campaign       adGroup    keyword
            var dictionary = new Dictionary<string, IDictionary<string, IList<string>>>();

            // Rows are folded into campaign name, then ad group name, then keyword texts, dropping
            // repeats of a keyword within the same ad group, before one CheckImportedKeywords
            // call. Example: rows (C1,G1,k1), (C1,G1,k1), (C1,G2,k2) give {C1: {G1: [k1], G2:
            // [k2]}}.
            IDictionary<string, IList<string>> adGroupDictionary;
            IList<string> words;
            string resultKeyword;
            string adgroup;
            string campaign;
            foreach (DataRow dr in sourceData.Rows)
            {
                // A DBNull cell becomes an empty string through ToString.
                resultKeyword = dr[SR.Wizard_KeywordSelection_Import_ColumnName_Keyword] == null
                    ? string.Empty
                    : dr[SR.Wizard_KeywordSelection_Import_ColumnName_Keyword].ToString();
                adgroup = dr[SR.Wizard_KeywordSelection_Import_ColumnName_AdGroup] == null
                    ? string.Empty
                    : dr[SR.Wizard_KeywordSelection_Import_ColumnName_AdGroup].ToString();
                campaign = dr[SR.Wizard_KeywordSelection_Import_ColumnName_Campaign] == null
                    ? string.Empty
                    : dr[SR.Wizard_KeywordSelection_Import_ColumnName_Campaign].ToString();

                if (dictionary.TryGetValue(campaign, out adGroupDictionary))
                {
                    if (adGroupDictionary.TryGetValue(adgroup, out words))
                    {
                        // Case-sensitive: "Shoes" and "shoes" in one ad group are both kept.
                        if (!words.Contains(resultKeyword))
                            words.Add(resultKeyword);
                    }
                    else
                    {
                        words = new List<string>();
                        words.Add(resultKeyword);
                        adGroupDictionary.Add(adgroup, words);
                    }
                }
                else
                {
                    // First row of a new campaign: its ad group list starts with this keyword, so
                    // no duplicate check is needed.
                    adGroupDictionary = new Dictionary<string, IList<string>>();
                    adGroupDictionary.Add(adgroup, new List<string>());
                    adGroupDictionary[adgroup].Add(resultKeyword);
                    dictionary.Add(campaign, adGroupDictionary);
                }
            }

            var rankHelperBusiness = new RankHelperBusiness();
            // AddKeywordsFromFile splits the returned entities by ID: positive IDs already exist
            // locally, the others are new.
            return rankHelperBusiness.CheckImportedKeywords(_accountId, dictionary);
        }

        /// <summary>
        ///     将文件中的关键词加入列表
        /// </summary>
        private void AddKeywordsFromFile()
        {
            // Matches the grid's imported table on a worker thread, then asks the user whether to
            // add the result and adds it under the task mask. The grid is cleared and the add
            // button disabled afterwards whether the user confirms or cancels, or when nothing
            // matched, so a new import is needed to try again. A null grid source does nothing.
            if (gridKeywords.DataSource != null)
            {
                var circleDriver = LoadingCircleDriver.GetLoadingCircle(xtpImport);
                circleDriver.SetLoadingText("正在查询关键词匹配……");
                circleDriver.ShowLoading();

                IEnumerable<KeywordEntity> succeededKeywords = null;
                // The table bound by btnImport_Click.
                var data = gridKeywords.DataSource as DataTable;
                ThreadWorker.Start(() =>
                {
                    succeededKeywords = CheckKeywords(data);
                }, args =>
                {
                    int newKeywordCount = 0;
                    int keywordsCount = 0;

                    if (succeededKeywords != null && succeededKeywords.Any())
                    {
                        // Example: IDs 5, 8 and 0 give 2 matched keywords and 1 new one.
                        keywordsCount =
                            succeededKeywords.Count(k => k.ID > 0);
                        newKeywordCount =
                            succeededKeywords.Count(k => k.ID <= 0);
                    }

                    circleDriver.HideLoading();

                    if (succeededKeywords != null && succeededKeywords.Any())
                    {
                        if (
                            SimpleMessageBox.Show(this,
                                                  string.Format("本地数据库共匹配到{0}个关键词,{1}个新关键词,是否继续添加?", keywordsCount.ToString(),
                                                                newKeywordCount.ToString()), "提示",
                                                  MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                            DialogResult.OK)
                        {
                            TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "处理中...";
                            TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
                            {
                                RunMethod(() =>
                                {
                                    AddKeywordsToData(succeededKeywords);
                                }, this);
                                Thread.Sleep(200);
                            });
                        }

                        RunMethod(() =>
                                      {
                                          gridKeywords.DataSource = null;
                                          gridKeywords.RefreshDataSource();
                                          btnFileAdd.Enabled = false;
                                      }, this);
                    }
                    else
                    {
                        // Nothing matched, so newKeywordCount is still 0 when formatted here.
                        SimpleMessageBox.Show(this,
                                              string.Format(SR.AddKeywords_Output_FileMatchKeywordsCount_MatchFailed,
                                                            newKeywordCount.ToString()),
                                              "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        RunMethod(() =>
                        {
                            gridKeywords.DataSource = null;
                            gridKeywords.RefreshDataSource();
                            btnFileAdd.Enabled = false;
                        }, this);
                    }
                });
            }
        }

        /// <summary>
        /// 检查数据列
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private bool CheckDataColumns(DataTable dt)
        {
            // A null table fails the check just like a table missing any required column.
            return dt != null
                   && dt.Columns.Contains(SR.Wizard_KeywordSelection_Import_ColumnName_Campaign)
                   && dt.Columns.Contains(SR.Wizard_KeywordSelection_Import_ColumnName_AdGroup)
                   && dt.Columns.Contains(SR.Wizard_KeywordSelection_Import_ColumnName_Keyword);
        }

        /// <summary>
        ///     文件导入关键词添加事件
        /// </summary>
        /// <param name="sender">
        /// </param>
        /// <param name="e">
        /// </param>
        private void btnFileAdd_Click(object sender, EventArgs e)
        {
            // Refuse to match and add while the task is running or synchronizing.
            if (CheckCurTaskIsRunningOrSynchronizing(true)) return;
            AddKeywordsFromFile();
        }

        /// <summary>
        ///     初始化提示框
        /// </summary>
        private void InitTooltip()
        {
            // Shows an info icon next to the browse button whose tooltip allows HTML text.
            picHelp.Image = Resource.Information_16;
            var toolTip = new SuperToolTip();
            var setupArgs = new SuperToolTipSetupArgs();
            setupArgs.Contents.Text = SR.MessageBox_ImportKeywords_ToolTip;
            setupArgs.AllowHtmlText = DefaultBoolean.True;
            toolTip.Setup(setupArgs);
            picHelp.SuperTip = toolTip;
        }
        #endregion

        #region 账户选择区域
        /// <summary>
        /// Shared by the account tab's and the search tab's refresh buttons: rebuilds the scope
        /// tree on the control's thread, then forces a reload of the account tree in the
        /// background.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshSearchScopeTree();
            RefreshAndResetNodes(true);
        }

        /// <summary>
        /// 刷新并且刷新选中状态
        /// </summary>
        public void RefreshAndResetNodes(bool refresh = false)
        {
            // Shows a loading circle over the account tree, cancels a refresh still running, and
            // starts a worker that reloads the tree when it has no data yet or refresh is true;
            // otherwise the worker does nothing and the completion just recomputes check states.
            // Example: returning to the account tab calls this with refresh false, so loaded data
            // is kept and only the checks are redone.
            var circleDriver = LoadingCircleDriver.GetLoadingCircle(treeListAccounts);
            circleDriver.SetLoadingText("账户加载中……");
            circleDriver.ShowLoading();
            if (refreshAccountTreeThread != null && refreshAccountTreeThread.Status == ThreadWorkerStatus.Running)
            {
                refreshAccountTreeThread.Cancel();
            }
            refreshAccountTreeThread = ThreadWorker.Start(() =>
            {
                // A null DataSource also covers the case where ChangeTask ran while another tab
                // was showing and RefreshAccountTree bound null, so the first visit loads the
                // tree.
                if (treeListAccounts.DataSource == null || refresh) RefreshAccountTree(_accountId);
            }, args =>
            {
                // The loading circle is hidden even for a cancelled worker.
                if (!args.IsCancelled) ResetNodeCheckState();
                circleDriver.HideLoading();
            });
        }


        /// <summary>
        /// 初始化账户树
        /// </summary>
        private void InitAccountTree()
        {
            // Sets up icons, name sorting and the search box; searching and clearing mark rows
            // through the FitFindText column rather than filtering them.
            _icTreeIcon = new ImageCollection();
            _icTreeIcon.AddImage(Resource.AccountManagement_16);
            _icTreeIcon.AddImage(Resource.Campaign_16);
            _icTreeIcon.AddImage(Resource.Phoenix_Campaign_Paused_16);
            _icTreeIcon.AddImage(Resource.AdGroup_16);
            _icTreeIcon.AddImage(Resource.Phoenix_AdGroup_Paused_16);

            treeListAccounts.SelectImageList = _icTreeIcon;
            treeColumnName.SortOrder = SortOrder.Ascending;

            searchTextBox.SetDefaultText("搜索整个账户");
            searchTextBox.UseClearButton = true;
            searchTextBox.SearchButtonClicked += SearchTreeNode;
            searchTextBox.ClearButtonClicked += ClearSearch;
        }

        /// <summary>
        /// 刷新账户树
        /// </summary>
        private void RefreshAccountTree(long accountId)
        {
            // Reached from ChangeTask on the control's thread and from RefreshAndResetNodes'
            // worker; the search text is cleared because freshly built models carry no match
            // marks.
            RunMethod(() => searchTextBox.ClearText(), this);

            //如果当前面板已经被选中,则进行加载
            List<AccountTreeNodeModel> accountModels = null;
            // When another tab is showing, accountModels stays null, so the tree is emptied and
            // its null DataSource makes the next RefreshAndResetNodes load it.
            if (tabMainControl.SelectedTabPage == xtpObjectTree)
            {
                accountModels = GetAccountTreeModels(accountId);
            }
            // RefreshAccountTree is reached both from worker threads and from ChangeTask, so the
            // data-source swap is serialised. The lock is taken on the control's thread, so a
            // worker waiting in Invoke never holds it while ChangeTask waits for it.
            RunMethod(() =>
                          {
                              lock (refreshTreeLocker)
                              {
                                  treeListAccounts.DataSource = accountModels;
                                  treeListAccounts.RefreshDataSource();
                                  // Focus the first root node when the new data has any rows.
                                  if (treeListAccounts.Nodes.Count > 0)
                                  {
                                      treeListAccounts.SetFocusedNode(treeListAccounts.Nodes[0]);
                                  }
                              }
                          }, this);
        }

        /// <summary>
        /// 获取账户树数据
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        private List<AccountTreeNodeModel> GetAccountTreeModels(long accountId)
        {
            // Builds a flat list the tree links by ID and ParentID: campaigns at the top with
            // ParentID 0, ad groups under their campaign with ValidKeywordsCount from
            // GetKeywordsCountWithinGroups. If the account lookup returns nothing the list is
            // empty; if there are no campaigns or ad groups, a single account row with ID 1 is
            // added. Example: campaign 100 with ad groups 201 (7 keywords counted) and 202 (absent
            // from the counts) gives rows 100, 201 with count 7 and 202 with count 0.
            var allModels = new List<AccountTreeNodeModel>();
            var helper = new RankHelperBusiness();
            var accounts = helper.GetPhoenixChildrenObjects(accountId, new[] { accountId }, SEMObjectDetailType.PhoenixAccount, SEMObjectDetailType.PhoenixCampaign);
            var sampleAccount = accounts == null ? null : accounts.FirstOrDefault();
            if (sampleAccount != null)
            {
                var campaigns = helper.GetPhoenixChildrenObjects(accountId, new[] { accountId }, SEMObjectDetailType.PhoenixCampaign, SEMObjectDetailType.PhoenixAdGroup).ToArray();
                allModels.AddRange(campaigns.Select(campaign => new AccountTreeNodeModel(campaign, campaign.ID, 0)));

                var adgroups = helper.GetPhoenixChildrenObjects(accountId, campaigns.Select(campaign => campaign.ID), SEMObjectDetailType.PhoenixAdGroup, SEMObjectDetailType.PhoenixKeyword).ToArray();

                //计算各组中可用关键词的数量
                var keywordCountWithinGroups = helper.GetKeywordsCountWithinGroups(accountId);
                int count = 0;
                // count is written by TryGetValue for each group; a group missing from the counts
                // gets 0.
                allModels.AddRange(adgroups.Select(@group => new AccountTreeNodeModel(@group, @group.ID, @group.ParentID) { ValidKeywordsCount = keywordCountWithinGroups.TryGetValue(@group.ID, out count) ? count : 0 }));
                if (!allModels.Any())
                {
                    // Lets the tree show the account itself when it has nothing beneath it.
                    allModels.Add(new AccountTreeNodeModel(sampleAccount, 1, 0));
                }
            }
            return allModels;
        }

        /// <summary>
        /// 节点选中之后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeListAccounts_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // Runs after BeforeCheckNode has set the node to Checked or Unchecked. Unchecking
            // removes the node's keywords; checking adds them, and only a successful add spreads
            // the state to children and ancestors, while a failed one puts back
            // previousCheckState. The busy check is silent because the BeforeCheckNode handler
            // already warned and kept the state.
            if (CheckCurTaskIsRunningOrSynchronizing(false)) return;
            TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "处理中...";
            TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
            {
                RunMethod(() =>
                {
                    var result = true;
                    if (e.Node.CheckState == CheckState.Unchecked)
                        RemoveKeywordsByAccountTree(e.Node);
                    else
                        result = AddKeywordsFromAccountTree(e.Node);
                    if (result)
                    {
                        SetCheckedChildNodes(e.Node, e.Node.CheckState);
                        SetCheckedParentNodes(e.Node, e.Node.CheckState);
                    }
                    else
                    {
                        e.Node.CheckState = previousCheckState;
                    }
                }, this);
                Thread.Sleep(200);
            });
        }

        private void treeListAccounts_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            // A busy task keeps the node's state; otherwise the click toggles between Checked and
            // Unchecked, so Indeterminate becomes Checked.
            if (CheckCurTaskIsRunningOrSynchronizing(true))
            {
                e.State = e.PrevState;
                return;
            }
            previousCheckState = e.PrevState;
            e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
        }

        private bool AddKeywordsFromAccountTree(TreeListNode node)
        {
            // Looks up keywords under the node's campaign or ad group by its object ID and detail
            // type. An empty result shows a message and returns false, which makes
            // treeListAccounts_AfterCheckNode restore the earlier check state.
            var keywords =
                new RankHelperBusiness().GetAfsKeywords(_accountId,
                                                new[] { (node.TreeList.GetDataRecordByNode(node) as AccountTreeNodeModel).Object.ID }, ((node.TreeList.GetDataRecordByNode(node) as AccountTreeNodeModel).Object.ObjectDetailType));
            if (keywords != null && keywords.Any())
            {

                return AddKeywordsToData(keywords);
            }
            SimpleMessageBox.Show(this, "未找到关键词", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

        private void RemoveKeywordsByAccountTree(TreeListNode node)
        {
            var treeModel = node.TreeList.GetDataRecordByNode(node) as AccountTreeNodeModel;
            // Removal is delegated by object ID and detail type and reports no result, so the
            // caller treats it as done.
            ParentControl.RemoveKeywords(treeModel.Object.ID, treeModel.Object.ObjectDetailType);
        }

        /// <summary>
        /// 修改子节点checkstate
        /// </summary>
        /// <param name="node"></param>
        /// <param name="check"></param>
        private void SetCheckedChildNodes(TreeListNode node, CheckState check)
        {
            // Recurses only into children whose state changed; a child already in the target state
            // is left with its subtree as is. Example: checking a campaign sets each unchecked ad
            // group under it to Checked.
            for (var i = 0; i < node.Nodes.Count; i++)
            {
                if (node.Nodes[i].CheckState != check)
                {
                    node.Nodes[i].CheckState = check;
                    SetCheckedChildNodes(node.Nodes[i], check);
                }
            }
        }

        /// <summary>
        /// 修改父节点chechstate
        /// </summary>
        /// <param name="node"></param>
        /// <param name="check"></param>
        private void SetCheckedParentNodes(TreeListNode node, CheckState check)
        {
            // Sets the parent to check when every child of the parent has that state, else
            // Indeterminate, then repeats one level up with the same check value. Example: ad
            // group A Checked and ad group B just checked make their campaign Checked; if A were
            // Unchecked the campaign would be Indeterminate.
            if (node.ParentNode != null)
            {
                var hasDifferentSibling = false;
                for (var i = 0; i < node.ParentNode.Nodes.Count; i++)
                {
                    var state = node.ParentNode.Nodes[i].CheckState;
                    if (!check.Equals(state))
                    {
                        // The loop breaks right after the flip, so hasDifferentSibling only goes from false
                        // to true, meaning a differing sibling was found.
                        hasDifferentSibling = !hasDifferentSibling;
                        break;
                    }
                }
                node.ParentNode.CheckState = hasDifferentSibling ? CheckState.Indeterminate : check;
                SetCheckedParentNodes(node.ParentNode, check);
            }
        }

        /// <summary>
        /// 树tabpage选中之后的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabMainControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Each tree loads when its tab is shown: folders without forcing a sync, the scope
            // tree rebuilt, the account tree loaded if needed and its checks recomputed. The
            // import and manual input tabs need nothing here.
            if (e.Page == xtpMonitorFolder)
            {
                RefreshAndResetFolderNodes(false);
            }
            else if (e.Page == xtpSearch)
            {
                RefreshSearchScopeTree();
            }
            else if (e.Page == xtpObjectTree)
            {
                RefreshAndResetNodes();
            }
        }

        /// <summary>
        /// 重新设置树的checkstate
        /// </summary>
        public void ResetNodeCheckState()
        {
            // Recomputes account tree checks from the keywords the task already holds, and only
            // while the account tab is showing. The per-group counts come from ParentControl on
            // the calling thread; the tree is then updated on the control's thread. Any exception
            // ends the reset silently.
            if (tabMainControl.SelectedTabPage == xtpObjectTree)
            {
                try
                {
                    var groups = ParentControl.GetKeywordsCountForGroups();
                    var operater = new TreeListOperationFindCheck();
                    RunMethod(() =>
                    {
                        try
                        {
                            treeListAccounts.BeginUpdate();
                            operater.Groups = groups;
                            operater.Tree = treeListAccounts;
                            treeListAccounts.NodesIterator.DoOperation(operater);
                            // Ancestors are recomputed only for parents of nodes the operation
                            // marked; other parents keep the state the operation gave them.
                            var parentNodes = from node in operater.TotalCheckedNodes
                                              group node by node.ParentNode
                                                  into g
                                                  select g;
                            foreach (var item in parentNodes)
                            {
                                var node = item.Key;
                                // A parent is Checked only when its number of children equals the
                                // number of its marked children that are Checked. Example: a
                                // campaign with three ad groups, two Checked and one
                                // Indeterminate, becomes Indeterminate.
                                node.CheckState = node.Nodes.Count == item.Count(node1 => node1.CheckState == CheckState.Checked) ? CheckState.Checked : CheckState.Indeterminate;
                            }
                        }
                        finally
                        {
                            treeListAccounts.EndUpdate();
                        }
                    }, this);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="text"></param>
        private void SearchTreeNode(string text)
        {
            // Collapses the tree, marks rows whose name contains the text ignoring case, and
            // expands the parent of each match; the tree's format condition paints marked rows
            // red. Rows are marked, not hidden.
            treeListAccounts.CollapseAll();
            var oper = new TreeListOperationFindNodeByText(treeColumnName, text);
            treeListAccounts.NodesIterator.DoOperation(oper);
            if (treeListAccounts.Nodes.Count > 0)
            {
                treeListAccounts.Nodes[0].Expanded = true;
            }
        }

        /// <summary>
        /// 清除搜索
        /// </summary>
        private void ClearSearch()
        {
            // Clears each mark and collapses the tree back to its first root.
            treeListAccounts.CollapseAll();
            var oper = new TreeListOperationClearFind();
            treeListAccounts.NodesIterator.DoOperation(oper);
            if (treeListAccounts.Nodes.Count > 0)
            {
                treeListAccounts.Nodes[0].Expanded = true;
            }
        }

        /// <summary>
        /// 查找nodecolumn包含某个字串的操作
        /// </summary>
        private class TreeListOperationFindNodeByText : TreeListOperation
        {
            /// <summary>
            /// Column whose display value is searched; the mark itself is written to column index
            /// 1, which in treeListAccounts is treeColumnIsFitFindText.
            /// </summary>
            private readonly TreeListColumn column;

            private string substr;

            public TreeListOperationFindNodeByText(TreeListColumn column, string substr)
            {
                this.column = column;
                // Lowercased once here so Execute compares lowercase text on both sides.
                this.substr = substr.ToLower();
            }

            public override void Execute(TreeListNode node)
            {
                var s = node[column].ToString().ToLower();
                if (s.Contains(substr))
                {
                    if (node.ParentNode != null)
                    {
                        // Only the direct parent is expanded; with campaigns at the top this is
                        // enough to show a matching ad group.
                        node.ParentNode.Expanded = true;
                    }
                    node[1] = true;
                }
                else
                {
                    node[1] = false;
                }
            }
        }

        /// <summary>
        /// 操作,解除查找
        /// </summary>
        private class TreeListOperationClearFind : TreeListOperation
        {
            public override void Execute(TreeListNode node)
            {
                // Resets the FitFindText value held in column index 1.
                node[1] = false;
            }
        }

        /// <summary>
        /// 账户树model
        /// </summary>
        public class AccountTreeNodeModel
        {
            /// <summary>
            /// ID and ParentID are passed in rather than taken from the object, which lets
            /// GetAccountTreeModels give the account fallback row ID 1.
            /// </summary>
            public AccountTreeNodeModel(SEMObjectBase semObject, long nodeId, long parentId)
            {
                Object = semObject;
                ID = nodeId;
                ParentID = parentId;
            }

            /// <summary>
            /// 节点ID
            /// </summary>
            public long ID { get; set; }

            /// <summary>
            /// 父级节点ID
            /// </summary>
            public long ParentID { get; set; }

            /// <summary>
            /// 节点对应的对象
            /// </summary>
            public SEMObjectBase Object
            { get; private set; }


            /// <summary>
            /// 节点对应的 Object 的 ObjectType
            /// </summary>
            public SEMObjectType NodeObjectType
            {
                get { return Object.ObjectType; }
            }



            /// <summary>
            /// 节点Icon
            /// </summary>
            public int ImageIndex
            {
                get
                {
                    // Maps the object type to its index in _icTreeIcon; a paused campaign or ad
                    // group takes the next index. Example: a paused ad group gives 4, an active
                    // one 3.
                    switch (NodeObjectType)
                    {
                        case SEMObjectType.Account:
                            return 0;
                        case SEMObjectType.Campaign:
                            var campaign = Object as PhoenixCampaign;
                            // Pause must hold true; null counts as active.
                            return campaign.Pause.GetValueOrDefault() && campaign.Pause.HasValue ? 2 : 1;
                        case SEMObjectType.AdGroup:
                            var group = Object as PhoenixAdGroup;
                            return group.Pause.GetValueOrDefault() && group.Pause.HasValue ? 4 : 3;
                        default:
                            return 0;
                    }
                }
            }

            /// <summary>
            /// 节点的名称
            /// </summary>
            public string Name
            {
                // Shown by treeColumnName and searched by SearchTreeNode.
                get { return Object.Name; }
            }

            /// <summary>
            /// 是否符合搜索
            /// </summary>
            public bool FitFindText { get; set; }

            /// <summary>
            /// 当前组含有的可用关键词数量
            /// </summary>
            public int ValidKeywordsCount { get; set; }
        }

        #endregion

        #region Monitor Folder Area
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // One-time setup that needs the designer controls: icons, sort order, search box
            // handlers and the help tooltip.
            base.OnLoad(e);

            InitAccountTree();
            InitMonitorFolder();
            InitializeSearchScopeTree();
            InitTooltip();

        }

        /// <summary>
        ///     更改当前任务方法
        /// </summary>
        /// <param name="task">
        ///     任务
        /// </param>
        public void ChangeTask(TaskEntity task)
        {

            // Manual input is cleared on each task change, including a change to the same task.
            txtManualKeywords.ResetText();
            RefreshManualKeywordCount();
            // A task with ID 0 empties the trees and the import grid and sets _accountId to -1, so
            // the comparison below treats the next task's account as new unless its AccountID is
            // also -1.
            if (task.ID == 0)
            {
                _accountId = -1;
                treeListAccounts.DataSource = null;
                treeListAccounts.RefreshDataSource();
                treeListSearchScope.DataSource = null;
                treeListSearchScope.RefreshDataSource();
                gridKeywords.DataSource = null;
                gridKeywords.RefreshDataSource();
                btnFileAdd.Enabled = false;
                // The folder tree gets an empty list rather than null, and the no-folder label is
                // shown.
                treeListMonitorFolder.DataSource = new List<MonitorFolderBindData>();
                treeListMonitorFolder.RefreshDataSource();
                labelNoFolder.Visible = true;
            }
            else
            {
                _task = task;
                // Only an account change reloads the trees and clears the import grid; the same
                // account keeps loaded data.
                if (task.AccountID != _accountId)
                {
                    // Takes the account as a parameter, so it can run before _accountId is
                    // updated.
                    RefreshAccountTree(task.AccountID);
                    // Must be set before RefreshSearchScopeTree and RefreshMonitorFolder, which
                    // read _accountId.
                    _accountId = task.AccountID;
                    RefreshSearchScopeTree();
                    RefreshMonitorFolder(_accountId, false);
                    gridKeywords.DataSource = null;
                    gridKeywords.RefreshDataSource();
                    btnFileAdd.Enabled = false;
                }
                // For each task change the account tree reloads only if it has no data and the
                // folder tree reloads if its tab is showing; both then recompute checks from the
                // new task's keywords, the account tree only while its tab is showing.
                RefreshAndResetNodes();
                RefreshAndResetFolderNodes();
            }
        }

        /// <summary>
        /// 添加关键词
        /// </summary>
        /// <param name="keywords"></param>
        /// <returns></returns>
        private bool AddKeywordsToData(IEnumerable<KeywordEntity> keywords)
        {
            // True means ParentControl accepted the keywords; callers trim their input or keep a
            // node checked only on true.
            return ParentControl.AddKeywords(keywords);
        }
        #endregion
        #region Properties

        /// <summary>
        /// 当前控件的父级控件
        /// </summary>
        public TaskMainControl ParentControl
        {
            // Must be set by the owner before any add, remove or check reset; the reset methods
            // swallow the exception a null value causes.
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Runs action on the control's thread: directly when already there, through a blocking
        /// Invoke otherwise. Before the handle exists it does nothing, and any exception from the
        /// action is caught and dropped here.
        /// </summary>
        private void RunMethod(Action action, Control contol)
        {
            if (this.IsHandleCreated)
            {
                try
                {
                    if (this.InvokeRequired)
                    {
                        contol.Invoke(action);
                    }
                    else
                    {
                        action();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #region 输入区
        private void txtManualKeywords_EditValueChanged(object sender, EventArgs e)
        {
            RefreshManualKeywordCount();
        }

        /// <summary>
        /// Same counting rule as RefreshCount, applied to the manual input tab.
        /// </summary>
        private void RefreshManualKeywordCount()
        {
            var lines = txtManualKeywords.Lines;
            if (lines == null || !lines.Any())
            {
                lblManualKeywordsCount.Text = string.Empty;
                btnManualAdd.Enabled = false;
                return;
            }

            var lineCount = lines.Count(item => !string.IsNullOrEmpty(item.Trim()));
            lblManualKeywordsCount.Text = string.Format(SR.KeywordSelection_Search_KeywordsCount, lineCount);
            btnManualAdd.Enabled = lineCount > 0;
        }

        /// <summary>
        /// Validates and de-duplicates the typed lines like AddKeywordsBySearch, checks them
        /// against the account on a worker thread, and on completion shows how many exist locally
        /// and how many are new. After confirmation the keywords are added under the task mask, and
        /// on success the lines that matched are removed from the box, with the same [text]
        /// substring rule. When nothing matches, the loading circle is hidden and no message is
        /// shown.
        /// </summary>
        private void btnManualAdd_Click(object sender, EventArgs e)
        {
            if (CheckCurTaskIsRunningOrSynchronizing(true)) return;
            //获取输入的关键词
            var lines = from item in txtManualKeywords.Lines where !string.IsNullOrEmpty(item.Trim()) select item.Trim();
            // Example: 5001 non-blank lines are refused even if they are all the same word.
            if (lines.Count() > InputedKeywordsMaxCount)
            {
                SimpleMessageBox.Show(this, SR.KeywordSelection_Search_KeywordsCountInvalid,
                    SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //获取不重复的关键词
            var searchKeyword = lines.Distinct(StringIgnoreCaseCamparer.Instance);
            var keywordsToSearch = searchKeyword as string[] ?? searchKeyword.ToArray();
            if (!keywordsToSearch.Any()) return;

            IEnumerable<KeywordEntity> succeededKeywords = null;

            var circleDriver = LoadingCircleDriver.GetLoadingCircle(xtpObjectManualInput);
            circleDriver.SetLoadingText("正在查询关键词匹配……");
            circleDriver.ShowLoading();

            ThreadWorker.Start(() =>
            {
                // Runs off the control's thread; keywordsToSearch is a finished array, so the
                // worker does not touch the text box.
                succeededKeywords = RankHelperBusiness.Default.CheckManualImportedKeywords(_accountId, keywordsToSearch);
            }, args =>
            {
                int newKeywordCount = 0;
                int keywordsCount = 0;

                if (succeededKeywords != null && succeededKeywords.Any())
                {
                    // Positive IDs exist locally, zero or less are new, as in AddKeywordsFromFile.
                    keywordsCount =
                        succeededKeywords.Count(k => k.ID > 0);
                    newKeywordCount =
                        succeededKeywords.Count(k => k.ID <= 0);
                }

                circleDriver.HideLoading();
                if (succeededKeywords != null && succeededKeywords.Any())
                {
                    if (SimpleMessageBox.Show(this,
                                          string.Format("本地数据库共匹配到{0}个关键词,{1}个新关键词,是否继续添加?", keywordsCount.ToString(), newKeywordCount.ToString()), "提示",
                                          MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "处理中...";
                        TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
                        {
                            RunMethod(() => { if (AddKeywordsToData(succeededKeywords))
                            {
                                var resultKeywordTexts = succeededKeywords.Select(item => item.Keyword).Distinct().ToArray();
                                var searchedKeywords = keywordsToSearch.Where(item => resultKeywordTexts.Any(text =>
                                {
                                    // Bracketed line: substring match without the brackets,
                                    // ignoring case.
                                    if (item.StartsWith("[") && item.EndsWith("]"))
                                    {
                                        var searchText = text.ToLower();
                                        var searchKeywordText = item.TrimStart('[');
                                        return searchText.Contains(searchKeywordText.TrimEnd(']').ToLower());
                                    }
                                    return string.Compare(item, text, StringComparison.OrdinalIgnoreCase) == 0;
                                }));
                                   // Leaves only the lines no result matched.
                                   txtManualKeywords.Lines =
                                   keywordsToSearch.Except(searchedKeywords)
                                                                .ToArray();
                            } }, this);
                        });
                        Thread.Sleep(200);
                    }
                }
            });
        }

        #endregion
        /// <summary>
        /// Reached from ChangeTask on the control's thread and from RefreshAndResetFolderNodes'
        /// worker. Folder data is fetched only while the folder tab is showing; otherwise
        /// HasValidCookie stays false and the bound data is left as it was. The no-folder label
        /// then follows whether the tree has any nodes.
        /// </summary>
        private void RefreshMonitorFolder(long accountId, bool isForceSync)
        {
            RunMethod(() => searchTextBoxFolder.ClearText(), this);

            //如果当前面板已经被选中,则进行加载
            List<MonitorFolderBindData> monitorFolderData = null;
            bool HasValidCookie = false;
            if (tabMainControl.SelectedTabPage == xtpMonitorFolder)
            {
                monitorFolderData = GetMonitorFolderModels(accountId, isForceSync, out HasValidCookie);
            }
            RunMethod(() =>
            {
                lock (refreshFolderTreeLocker)
                {
                    // False when nothing was fetched or a forced sync had no valid session, which
                    // keeps the previous folders instead of emptying the tree.
                    if (HasValidCookie)
                    {
                        treeListMonitorFolder.DataSource = monitorFolderData;
                        treeListMonitorFolder.RefreshDataSource();
                    }

                    if (treeListMonitorFolder.Nodes.Count > 0)
                    {
                        labelNoFolder.Visible = false;
                        treeListMonitorFolder.SetFocusedNode(treeListMonitorFolder.Nodes[0]);
                    }
                    else
                    {
                        labelNoFolder.Visible = true;
                    }
                }
            }, this);
        }

        /// <summary>
        /// Without isForceSync, folders are read through GetMonitorFolder and the flag is set even
        /// when none come back. With isForceSync a session cookie is needed; when there is one the
        /// flag is set and folders come from SyncMonitorFolder, otherwise the list is empty and the
        /// flag stays false.
        /// </summary>
        private List<MonitorFolderBindData> GetMonitorFolderModels(long accountId, bool isForceSync, out bool HasValidCookie)
        {
            HasValidCookie = false;
            var allModels = new List<MonitorFolderBindData>();
            MonitorFolderProperty[] resultFolders = null;
            if (!isForceSync)
            {
                resultFolders = RankHelperBusiness.Default.GetMonitorFolder(accountId);
                if (resultFolders != null && resultFolders.Any())
                {
                    foreach (var item in resultFolders)
                    {
                        allModels.Add(new MonitorFolderBindData(item));
                    }
                }
                HasValidCookie = true;
            }
            else
            {
                // Null when the account's cookie is not valid or the lookup was interrupted.
                var sessionID = GetCurrentAccountCookie();
                if (!string.IsNullOrEmpty(sessionID))
                {
                    HasValidCookie = true;
                    resultFolders = RankHelperBusiness.Default.SyncMonitorFolder(_accountId, sessionID);
                    if (resultFolders != null)
                    {
                        foreach (var item in resultFolders)
                        {
                            allModels.Add(new MonitorFolderBindData(item));
                        }
                    }
                }
            }
            return allModels;
        }

        /// <summary>
        /// Returns the cookie string only when the account's cookie passes validation and a cookie
        /// object exists; otherwise null. An interrupted thread ends the lookup early and yields
        /// null.
        /// </summary>
        private string GetCurrentAccountCookie()
        {
            PhoenixAccountCookie Cookie = null;
            bool isValiableCookie = false;
            try
            {
                isValiableCookie = AccountManagement.ValidCurAccountCookie(_accountId);
                Cookie = PhoenixAccountCookie.GetCookie(_accountId);
            }
            catch (ThreadInterruptedException)
            {
            }
            if (isValiableCookie && Cookie != null)
            {
                return Cookie.Cookie;
            }
            return null;
        }
        /// <summary>
        /// A manual refresh forces a sync with the account's session instead of reading stored
        /// folders.
        /// </summary>
        private void btnRefreshFolder_Click(object sender, EventArgs e)
        {
            RefreshAndResetFolderNodes(true);
        }


        /// <summary>
        /// 初始化监控目录树
        /// </summary>
        private void InitMonitorFolder()
        {
            // Folders are sorted by name and searched through the box above the tree.
            _icMonitorFolderIcon = new ImageCollection();
            _icMonitorFolderIcon.AddImage(Resource.PhoenixMonitorFolder_16);
            treeListMonitorFolder.SelectImageList = _icMonitorFolderIcon;

            treeColumnFolderName.SortOrder = SortOrder.Ascending;

            searchTextBoxFolder.SetDefaultText("搜索监控文件夹");
            searchTextBoxFolder.UseClearButton = true;
            searchTextBoxFolder.SearchButtonClicked += SearchFolderTreeNode;
            searchTextBoxFolder.ClearButtonClicked += ClearFolderSearch;
        }

        /// <summary>
        /// 刷新并且刷新选中状态
        /// </summary>
        private void RefreshAndResetFolderNodes(bool refresh = false)
        {
            // Cancels a folder refresh still running, shows the loading circle and reloads folders
            // on a worker. Check states are recomputed only when the worker was neither cancelled
            // nor failed.
            if (refreshMonitorFolder != null && refreshMonitorFolder.Status == ThreadWorkerStatus.Running)
            {
                refreshMonitorFolder.Cancel();
            }
            var circleDriver = LoadingCircleDriver.GetLoadingCircle(treeListMonitorFolder);
            circleDriver.SetLoadingText("监控文件夹加载中……");
            circleDriver.ShowLoading();
            refreshMonitorFolder = ThreadWorker.Start(() =>
            {
                RefreshMonitorFolder(_accountId, refresh);
            }, args =>
            {
                if (!args.IsCancelled && args.Error == null)
                    ResetFolderNodeCheckState();
                circleDriver.HideLoading();
            });
        }

        /// <summary>
        /// Marks each folder by how many of its keyword IDs the task already holds: all of them
        /// Checked, some Indeterminate, none unchecked. Folders with no keyword IDs keep their
        /// state while the task has keywords; when it has none, every folder is unchecked. Example:
        /// folder {1,2,3} with task keywords {2,3} is Indeterminate, with {1,2,3,9} Checked.
        /// Exceptions end the reset silently.
        /// </summary>
        public void ResetFolderNodeCheckState()
        {
            try
            {
                var currentKeywordEntities = ParentControl.GetSortedKeywords();
                IEnumerable<long> currentKeywordsIds = null;
                if (currentKeywordEntities != null)
                    currentKeywordsIds = currentKeywordEntities.Select(s => s.KeywordId);

                RunMethod(() =>
                {
                    try
                    {
                        treeListMonitorFolder.BeginUpdate();
                        // Only top-level nodes are visited; folder rows all have ParentID 0, so
                        // the tree is flat.
                        foreach (TreeListNode node in treeListMonitorFolder.Nodes)
                        {
                            if (currentKeywordsIds != null && currentKeywordsIds.Any())
                            {
                                var model = treeListMonitorFolder.GetDataRecordByNode(node) as MonitorFolderBindData;
                                if (model != null && model.KeywordIds != null && model.KeywordIds.Any())
                                {
                                    if (model.KeywordIds.Any(keywordId => currentKeywordsIds.Any(ck => ck == keywordId)))
                                    {
                                        if (model.KeywordIds.Any(keywordId => !currentKeywordsIds.Any(ck => ck == keywordId)))
                                        {
                                            node.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                                        }
                                        else
                                        {
                                            node.CheckState = System.Windows.Forms.CheckState.Checked;
                                            //如果不加，会出现checkstate已经是选中了，但是复选框没选中的情况
                                            node.Checked = true;
                                        }
                                    }
                                    else
                                    {
                                        node.Checked = false;
                                    }
                                }
                            }
                            else
                            {
                                node.Checked = false;
                            }
                        }
                    }
                    finally
                    {
                        treeListMonitorFolder.EndUpdate();
                    }
                }, this);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="text"></param>
        private void SearchFolderTreeNode(string text)
        {
            // Unlike the account tree, marks are written to the bound models' FitFindText and the
            // tree is refreshed; the format condition on treeColumnFitFindText paints matches red.
            // Names of empty folders carry the (空) suffix, so a search for 空 matches them.
            if (treeListMonitorFolder.Nodes.Count > 0)
            {
                var models = treeListMonitorFolder.DataSource as IList<MonitorFolderBindData>;
                foreach (var item in models)
                {
                    if (item.Name.ToLower().Contains(text.ToLower()))
                    {
                        item.FitFindText = true;
                    }
                    else
                    {
                        item.FitFindText = false;
                    }
                }
                treeListMonitorFolder.RefreshDataSource();
            }
        }

        /// <summary>
        /// 清除搜索
        /// </summary>
        private void ClearFolderSearch()
        {
            // Clears each model's mark; an empty tree is left alone.
            if (treeListMonitorFolder.Nodes.Count > 0)
            {
                var models = treeListMonitorFolder.DataSource as IList<MonitorFolderBindData>;
                foreach (var item in models)
                {
                    item.FitFindText = false;
                }
                treeListMonitorFolder.RefreshDataSource();
            }
        }

        /// <summary>
        /// 具体的一行中的格子的渲染
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeListMonitorFolder_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Folders without keyword IDs are drawn gray; BeforeCheckNode also refuses to check
            // them.
            var model = treeListMonitorFolder.GetDataRecordByNode(e.Node) as MonitorFolderBindData;
            if (model == null || model.KeywordIds == null || !model.KeywordIds.Any())
            {
                e.Appearance.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// 选中状态修改之前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeListMonitorFolder_BeforeCheckNode(object sender, CheckNodeEventArgs e)
        {
            // Unlike the account tree, the new state is not forced here; AfterCheckNode turns an
            // Indeterminate result into Checked.
            if (CheckCurTaskIsRunningOrSynchronizing(true))
            {
                e.State = e.PrevState;
                return;
            }
            var model = treeListMonitorFolder.GetDataRecordByNode(e.Node) as MonitorFolderBindData;
            if (model == null || model.KeywordIds == null || !model.KeywordIds.Any())
            {
                // Empty folders cannot be checked.
                e.CanCheck = false;
                return;
            }
            // Saved only for clicks that may go on to add keywords.
            monitorFolderPrevState = e.PrevState;
        }

        /// <summary>
        /// 选中状态修改之后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeListMonitorFolder_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // Silent busy check, since BeforeCheckNode already warned and kept the state.
            // Unchecking removes the folder's keywords; checking adds them, and a false result
            // restores monitorFolderPrevState. No state is spread to other nodes because folders
            // have no children.
            if (CheckCurTaskIsRunningOrSynchronizing(false)) return;
            if (e.Node.CheckState == CheckState.Indeterminate)
            {
                // A partly held folder becomes fully checked, so all its keywords are added below.
                e.Node.Checked = true;
            }
            if (e.Node.CheckState == CheckState.Unchecked)
            {
                RemoveKeywordsByFolderTree(e.Node);
            }
            else
            {
                var result = AddKeywordsFromFolderTree(e.Node);
                if (!result)
                {
                    e.Node.CheckState = monitorFolderPrevState;
                }
            }
        }


        /// <summary>
        /// 从监控目录树添加
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private bool AddKeywordsFromFolderTree(TreeListNode node)
        {
            // Fetches the folder's keyword entities for the current account. It returns true after
            // its no-valid-keyword message, so the node stays checked, and false only when the
            // folder has no keyword IDs.
            var model = node.TreeList.GetDataRecordByNode(node) as MonitorFolderBindData;
            if (model.KeywordIds != null && model.KeywordIds.Any())
            {
                // The query takes account ID mapped to that account's keyword IDs.
                Dictionary<long, IList<long>> keywordsDictionary = new Dictionary<long, IList<long>>();
                keywordsDictionary.Add(_accountId, model.KeywordIds.ToList());
                var keywords = RankHelperBusiness.Default.GetAfsKeywords(keywordsDictionary);
                if (keywords != null && keywords.Any())
                {
                    return AddKeywordsToData(keywords);
                }
                SimpleMessageBox.Show(this, "没有查询到有效关键词", SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 从当前树中删除
        /// </summary>
        /// <param name="node"></param>
        private void RemoveKeywordsByFolderTree(TreeListNode node)
        {
            // Removal goes by keyword ID; an empty folder removes nothing.
            var model = node.TreeList.GetDataRecordByNode(node) as MonitorFolderBindData;
            if (model.KeywordIds != null && model.KeywordIds.Any())
            {
                ParentControl.RemoveKeywords(model.KeywordIds);
            }
        }






        /// <summary>
        /// Row model for the flat folder tree, reading through to the wrapped folder. ParentID is 0
        /// for every folder and ImageIndex picks the single folder icon.
        /// </summary>
        public class MonitorFolderBindData
        {
            private VeldaBex.Concert.Phoenix.OnlineProvider.MonitorFolderProperty _folder;

            public MonitorFolderBindData(MonitorFolderProperty folderProperty)
            {
                _folder = folderProperty;
            }

            /// <summary>
            /// 节点ID
            /// </summary>
            public long ID
            { get { return _folder.Id; } }

            /// <summary>
            /// 父级节点ID
            /// </summary>
            public long ParentID { get { return 0; } }

            /// <summary>
            /// 节点Icon
            /// </summary>
            public int ImageIndex
            {
                get
                {
                    return 0;
                }
            }

            /// <summary>
            /// 节点的名称
            /// </summary>
            public string Name
            {
                // Example: a folder named Brand with no keyword IDs shows as Brand(空), marking it
                // as empty in the tree.
                get { return (KeywordIds != null && KeywordIds.Any()) ? _folder.Name : _folder.Name + "(空)"; }
            }

            /// <summary>
            /// 是否符合搜索
            /// </summary>
            public bool FitFindText { get; set; }

            /// <summary>
            /// 当前组含有的可用关键词数量
            /// </summary>
            public int ValidKeywordsCount { get; set; }

            public IEnumerable<long> KeywordIds
            {
                // May be null; the code above checks for null and for an empty sequence before
                // using it.
                get { return _folder.KeywordIds; }
            }
        }
    }
}
