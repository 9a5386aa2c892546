/*
 * Combines a search box with a DevExpress tree list of AdvertiserInfoData records, filters the
 * tree by text, and tracks one selected record. SubmitSearchText is handed to the search box as
 * its Submit callback and walks every root through SearchNode and MatchNodeBySearch. Those two
 * queue non-matching nodes in WaitingToHideNodes and remember the first match, and
 * SetVisibleByWaitingNodes then applies the hide decisions. Focus changes raise the cancelable
 * BeforeSelectedNodeChanged and then AfterSelectedNodeChanged, and CurrentData holds the record
 * last selected. IsUserClick is cleared while the control moves focus itself, so the focus
 * handlers stay silent and that code raises the events directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using VeldaBex.Concert.PermissionManagement.SEMUserManagement;


namespace veldaBex.Search.Permission.AccountManagement {

    /// <summary>
    /// AdvertiserSearchTreeList
    /// </summary>
    public partial class AdvertiserSearchTreeList : UserControl {

        public AdvertiserSearchTreeList() {
            // InitializeComponent must run first because InitData configures searchTextEdit, which
            // it creates.
            InitializeComponent();
            InitData();
        }

        /// <param name="searchFileds"></param>
        public AdvertiserSearchTreeList(string[] searchFileds)
            : this() {
            // Replaces the default DisplayName search field; a null or empty array makes
            // SubmitSearchText skip filtering while still recording the text as searched.
            this.SearchFileds = searchFileds;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void InitData() {
            // Placeholder that searchTextEdit_CustomDisplayText shows while the box is empty and
            // unfocused; the grey matches what searchTextEdit_EditValueChanged uses for empty
            // text.
            this.SearchInfoText = "搜索";
            this.searchTextEdit.ForeColor = Color.Gray;
            this.CurrentData = null;
            // Starts with an empty list so CreateNode and DeleteCurrentNode never meet a null
            // list.
            this.dataSource = new List<AdvertiserInfoData>();
            this.searchTextEdit.Submit = this.SubmitSearchText;
        }

        /// <summary>
        /// Appends the record and rebuilds the nodes from the list; the current selection is not
        /// changed here.
        /// </summary>
        public void CreateNode(AdvertiserInfoData newData) {
            this.dataSource.Add(newData);
            mainTreeList.RefreshDataSource();
        }

        /// <summary>
        /// Removes CurrentData from the list and moves the selection to a neighbour, raising
        /// AfterSelectedNodeChanged but not BeforeSelectedNodeChanged. IsUserClick is cleared for
        /// the whole update so SetFocusedNode below does not re-enter the focus handlers.
        /// </summary>
        public void DeleteCurrentNode(AdvertiserInfoData deleteData) {
            IsUserClick = false;
            mainTreeList.BeginUpdate();

            if (CurrentTreeNode != null) {
                WaitingToSelectNode = null;
                // The replacement is chosen in order: the next visible node, then the previous
                // visible node, then the first visible root that is not the current one. Example:
                // with visible leaf siblings A, B, C, deleting B selects C and deleting C selects
                // B.
                if (CurrentTreeNode.NextVisibleNode != null) {
                    WaitingToSelectNode = CurrentTreeNode.NextVisibleNode;
                }
                else if (CurrentTreeNode.PrevVisibleNode != null) {
                    WaitingToSelectNode = CurrentTreeNode.PrevVisibleNode;
                }
                else {
                    foreach (TreeListNode node in mainTreeList.Nodes) {
                        if (node.Visible && node != CurrentTreeNode) {
                            WaitingToSelectNode = node;
                            break;
                        }
                    }
                }

                CancelEventArgs cancelEvent = new CancelEventArgs(false);
                if (CurrentTreeNode != WaitingToSelectNode) {
                    // Stays null only when no other visible node exists, which leads to the branch
                    // that hides every root.
                    var refreshData = (WaitingToSelectNode == null) ? null : (AdvertiserInfoData)mainTreeList.GetDataRecordByNode(WaitingToSelectNode);
                    if (!cancelEvent.Cancel) {
                        dataSource.Remove(CurrentData);
                        if (refreshData != null) {
                            // The old node object may no longer point at the same record, so the
                            // replacement is found again by ID. Nodes at every level are searched
                            // here.
                            var refreshNode = GetCurrentTreeNode(mainTreeList.Nodes, refreshData);
                            if (refreshNode != null) {
                                this.mainTreeList.SetFocusedNode(refreshNode);
                            }
                        }
                        else {
                            // Reached when no visible node other than the current one exists;
                            // every visible root is hidden.
                            foreach (TreeListNode tempnode in mainTreeList.Nodes) {
                                if (tempnode.Visible) {
                                    tempnode.Visible = false;
                                }
                            }
                        }
                        mainTreeList.RefreshDataSource();
                        // CurrentData becomes null when no replacement was found, which also skips
                        // the search reset below.
                        CurrentData = refreshData;

                        if (AfterSelectedNodeChanged != null) {
                            AfterSelectedNodeChanged(new AdvertiserEventArgs(refreshData));
                        }
                    }
                }
            }

            mainTreeList.EndUpdate();
            IsUserClick = true;

            //刷新搜索页面
            if (CurrentData != null) {
                // Focusing first keeps searchTextEdit_CustomDisplayText from putting the
                // placeholder over the cleared text. The empty resubmit then shows every node
                // again, unless the last search text was already empty.
                this.searchTextEdit.Focus();
                this.searchTextEdit.Text = string.Empty;
                this.SubmitSearchText();
            }
        }

        /// <summary>
        /// Only rebuilds the nodes from the list, so edits made to records in place show up; it
        /// neither re-runs the search nor changes CurrentData.
        /// </summary>
        public void EditNode() {
            mainTreeList.RefreshDataSource();
        }

        #region "事件处理方法"
        /// <summary>
        /// 节点的选择之前触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainTreeList_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e) {
            // Skipped while the control moves focus itself. Otherwise the target node's record
            // goes to BeforeSelectedNodeChanged, and a handler that sets Cancel keeps the old node
            // focused.
            if (IsUserClick) {
                var resultData = (AdvertiserInfoData)mainTreeList.GetDataRecordByNode(e.Node);
                var eArgs = new AdvertiserCancelEventArgs(resultData, false);

                if (BeforeSelectedNodeChanged != null) {
                    BeforeSelectedNodeChanged(eArgs);
                }

                e.CanFocus = !eArgs.Cancel;
            }
        }

        /// <summary>
        /// 选择节点之后触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainTreeList_AfterFocusNode(object sender, NodeEventArgs e) {
            // Updates CurrentData before raising AfterSelectedNodeChanged, so handlers that read
            // CurrentData see the new record.
            if (IsUserClick) {
                var resultData = (AdvertiserInfoData)mainTreeList.GetDataRecordByNode(e.Node);

                CurrentData = resultData;
                if (AfterSelectedNodeChanged != null) {
                    AfterSelectedNodeChanged(new AdvertiserEventArgs(resultData));
                }
            }
        }

        #endregion

        #region "方法"
        /// <summary>
        /// 设置节点显示与否
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="isVisible"></param>
        private void SetNodeVisible(TreeListNode parentNode, bool isVisible) {
            // Sets the node and all its descendants to one visibility, assigning only where the
            // value differs.
            if (parentNode != null) {
                if (parentNode.Visible != isVisible) {
                    parentNode.Visible = isVisible;
                }

                foreach (TreeListNode node in parentNode.Nodes) {
                    SetNodeVisible(node, isVisible);
                }
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="searchWord"></param>
        /// <returns></returns>
        private bool SearchNode(TreeListNode parentNode, string searchWord) {
            if (parentNode == null)
                return false;
            if (parentNode.Nodes.Count > 0) {
                bool IsFindInChildren = false;
                bool IsFind;
                foreach (TreeListNode childNode in parentNode.Nodes) {
                    IsFind = SearchNode(childNode, searchWord);
                    // The recursive call runs before the OR, so every child is searched and gets
                    // its own hide decision even after an earlier child matched.
                    IsFindInChildren = IsFindInChildren ? true : IsFind;
                }
                if (IsFindInChildren) {
                    // A parent with a matching descendant is expanded so the match can be seen.
                    parentNode.ExpandAll();
                }

                // Short-circuit: when a child matched, the parent is not tested, so it is never
                // queued for hiding and stays visible as the path to the match. Children are
                // searched first, so FirstMatchedNode is the first match in bottom-up order.
                // Example: root Acme over Alpha and Beta, searching "al": Alpha matches and
                // becomes FirstMatchedNode, Beta is queued, and Acme is expanded and kept.
                return IsFindInChildren || MatchNodeBySearch(parentNode, searchWord);
            }
            else {
                return MatchNodeBySearch(parentNode, searchWord);
            }
        }

        /// <summary>
        /// 根据查询条件匹配相关节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="searchWord"></param>
        /// <returns></returns>
        private bool MatchNodeBySearch(TreeListNode node, string searchWord) {
            bool IsFind = false;
            foreach (string fileldName in SearchFileds) {
                var displayText = node.GetDisplayText(fileldName);
                // Case-insensitive substring test over each configured field; the first matching
                // field ends the loop. SubmitSearchText never calls this with an empty word.
                if (displayText.ToLowerInvariant().Contains(searchWord.ToLowerInvariant())) {
                    IsFind = true;
                    break;
                }
            }

            // Non-matching nodes are only queued here; visibility changes later in
            // SetVisibleByWaitingNodes, and only if the selection change is not cancelled.
            if (!IsFind) {
                WaitingToHideNodes.Add(node);
            }
            else if (this.FirstMatchedNode == null) {
                FirstMatchedNode = node;
            }
            return IsFind;
        }
        #endregion

        /// <summary>
        /// 搜索框中内容改变的时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchTextEdit_EditValueChanged(object sender, EventArgs e) {
            var editor = searchTextEdit.Text;
            // Empty text is drawn grey to match the placeholder; typed text is black.
            if (string.IsNullOrEmpty(editor)) {
                this.searchTextEdit.ForeColor = Color.Gray;
            }
            else {
                this.searchTextEdit.ForeColor = Color.Black;
            }
        }

        private void searchTextEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
            // Only the display text is replaced, so Text stays empty; with focus the placeholder
            // is not shown, and typing starts from a blank box.
            if (string.IsNullOrEmpty(e.DisplayText) && !searchTextEdit.Focused) {
                e.DisplayText = SearchInfoText;
            }
        }

        /// <summary>
        /// 提交搜索文本
        /// </summary>
        /// <returns></returns>
        private bool SubmitSearchText() {
            // Normalised before comparing, so "  Acme " and "acme" count as the same search and a
            // second submit returns false without doing anything.
            string tempSearchText = this.searchTextEdit.Text.ToLowerInvariant().Trim();

            // Returns true whenever the text differs from the last search, even when the check
            // below skips filtering.
            if (!tempSearchText.Equals(LastSearchText)) {
                LastSearchText = tempSearchText;

                // LastSearchText is already updated, so a submit skipped here for an empty tree is
                // not redone for the same text until the DataSource setter resets it.
                if (SearchFileds != null && SearchFileds.Any() && mainTreeList.Nodes.Count > 0) {
                    try {
                        BeforeSearch();
                        if (string.IsNullOrEmpty(tempSearchText)) {
                            foreach (TreeListNode childNode in mainTreeList.Nodes) {
                                SetNodeVisible(childNode, true);
                            }
                        }
                        else {
                            foreach (TreeListNode node in mainTreeList.Nodes) {
                                SearchNode(node, tempSearchText);
                            }
                        }

                        //搜索后重新选中原来选中的节点
                        if (string.IsNullOrEmpty(tempSearchText)) {
                            // Clearing the search keeps the focused node; a non-empty search moves
                            // to the first match, or to nothing if no node matched.
                            this.WaitingToSelectNode = this.mainTreeList.FocusedNode;
                        }
                        else {
                            this.WaitingToSelectNode = FirstMatchedNode;
                        }

                        // When both are null, no selection events are raised and
                        // SetVisibleByWaitingNodes is not run.
                        if (CurrentTreeNode != null || WaitingToSelectNode != null) {
                            var data = (WaitingToSelectNode == null) ? null : (AdvertiserInfoData)mainTreeList.GetDataRecordByNode(WaitingToSelectNode);

                            var cancelEvent = new AdvertiserCancelEventArgs(data, false);
                            if (BeforeSelectedNodeChanged != null) {
                                BeforeSelectedNodeChanged(cancelEvent);
                            }
                            // A cancelled change leaves CurrentData and the queued hides
                            // unapplied; AfterSearch then refocuses the node of the unchanged
                            // CurrentData. An empty search has already shown every node above.
                            if (!cancelEvent.Cancel) {
                                foreach (TreeListNode childNode in mainTreeList.Nodes) {
                                    SetVisibleByWaitingNodes(childNode);
                                }

                                if (WaitingToSelectNode != null) {
                                    mainTreeList.SetFocusedNode(WaitingToSelectNode);
                                }
                                // Data is null when nothing matched, so the selection is cleared
                                // and handlers receive null.
                                CurrentData = data;

                                if (AfterSelectedNodeChanged != null) {
                                    AfterSelectedNodeChanged(new AdvertiserEventArgs(data));
                                }
                            }
                        }
                    }
                    finally {
                        // Runs even if a handler throws, so EndUpdate stays paired with
                        // BeginUpdate and IsUserClick is restored.
                        AfterSearch();
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 搜索之前的操作
        /// </summary>
        private void BeforeSearch() {
            WaitingToHideNodes.Clear();
            WaitingToSelectNode = null;
            // Silences the focus handlers until AfterSearch, because SubmitSearchText raises the
            // selection events itself.
            IsUserClick = false;
            FirstMatchedNode = null;

            mainTreeList.BeginUpdate();
        }

        /// <summary>
        /// 搜索之后的操作
        /// </summary>
        private void AfterSearch() {
            mainTreeList.EndUpdate();

            //重设选中的节点
            if (CurrentData != null) {
                // Refocuses CurrentData's node by ID after the update ends, with IsUserClick still
                // false so no events fire.
                var node = GetCurrentTreeNode(mainTreeList.Nodes, CurrentData);
                mainTreeList.SetFocusedNode(node);
            }

            IsUserClick = true;
            WaitingToHideNodes.Clear();
            WaitingToSelectNode = null;
        }

        /// <summary>
        /// 根据搜索后生成的待隐藏列表中的节点，设置节点当前的显示状态
        /// </summary>
        /// <param name="parentNode"></param>
        private void SetVisibleByWaitingNodes(TreeListNode parentNode) {
            if (parentNode == null)
                return;
            if (parentNode.Nodes.Count > 0) {
                foreach (TreeListNode childNode in parentNode.Nodes) {
                    SetVisibleByWaitingNodes(childNode);
                }
            }
            // Children are handled first; a node is visible exactly when it is not queued, so with
            // nothing queued every node is shown.
            var visibleVal = !this.WaitingToHideNodes.Contains(parentNode);
            if (parentNode.Visible != visibleVal) {
                parentNode.Visible = visibleVal;
            }
        }

        /// <summary>
        /// Uses the FocusedNode setter while IsUserClick is true, so the focus handlers run and
        /// BeforeSelectedNodeChanged can veto the change. An unknown id does nothing.
        /// </summary>
        public void SelectNode(long id) {
            var node = GetNodeById(mainTreeList.Nodes, id);
            if (node != null) {
                mainTreeList.FocusedNode = node;
            }
        }

        /// <summary>
        /// Depth-first, checking each node before its children and covering hidden and collapsed
        /// nodes alike; returns the first node whose record has the given ID.
        /// </summary>
        private TreeListNode GetNodeById(TreeListNodes nodes, long id) {
            TreeListNode resultNode = null;
            foreach (TreeListNode node in nodes) {
                var record = mainTreeList.GetDataRecordByNode(node);
                var nodeData = record as AdvertiserInfoData;
                if (nodeData != null && nodeData.ID == id) {
                    resultNode = node;
                    break;
                }
                if ((resultNode = GetNodeById(node.Nodes, id)) != null) {
                    break;
                }
            }
            return resultNode;
        }

        /// <summary>
        /// 搜索框文本
        /// </summary>
        public string SearchInfoText {
            get;
            set;
        }

        /// <summary>
        /// 选择节点发生改变前触发的事件
        /// </summary>
        public event Action<AdvertiserCancelEventArgs> BeforeSelectedNodeChanged;

        /// <summary>
        /// Raised with the new record, or with null when the selection was cleared; unlike
        /// BeforeSelectedNodeChanged it has no Cancel.
        /// </summary>
        public event Action<AdvertiserEventArgs> AfterSelectedNodeChanged;

        /// <summary>
        /// 当前显示的广告主
        /// </summary>
        private TreeListNode CurrentTreeNode {
            get {
                // Recomputed on every read by searching the tree for CurrentData's ID, so it
                // follows the nodes rebuilt by a refresh.
                if (this.CurrentData == null || mainTreeList.Nodes.Count == 0)
                    return null;
                return GetCurrentTreeNode(mainTreeList.Nodes, CurrentData);
            }
        }

        /// <summary>
        /// Searches children before the node itself and matches by ID rather than by reference.
        /// Every caller passes non-null data, since data.ID is read without a check.
        /// </summary>
        private TreeListNode GetCurrentTreeNode(TreeListNodes nodes, AdvertiserInfoData data) {
            if (nodes == null || nodes.Count == 0) {
                return null;
            }

            foreach (TreeListNode node in nodes) {
                var resultNode = GetCurrentTreeNode(node.Nodes, data);
                if (resultNode != null) {
                    return resultNode;
                }

                var nodeData = mainTreeList.GetDataRecordByNode(node) as AdvertiserInfoData;
                if (nodeData != null && data.ID == nodeData.ID) {
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// 当前选择的广告主
        /// </summary>
        public AdvertiserInfoData CurrentData {
            get;
            // Set only by this control, through focus changes, searches and deletes.
            private set;
        }

        /// <summary>
        /// 待选择节点
        /// </summary>
        private TreeListNode WaitingToSelectNode = null;
        /// <summary>
        /// 广告主列表
        /// </summary>
        private List<AdvertiserInfoData> dataSource;
        /// <summary>
        /// 数据源
        /// </summary>
        public List<AdvertiserInfoData> DataSource {
            set {
                // A null list becomes an empty one; resetting LastSearchText makes the next submit
                // filter the new nodes even if the text is unchanged.
                dataSource = value ?? new List<AdvertiserInfoData>();
                this.mainTreeList.DataSource = dataSource;
                LastSearchText = string.Empty;
            }
        }

        /// <summary>
        /// Forwards to the tree list, as do the field-name properties and Columns below.
        /// </summary>
        public object SelectImageList {
            get {
                return this.mainTreeList.SelectImageList;
            }
            set {
                this.mainTreeList.SelectImageList = value;
            }
        }

        public string ParentFieldName {
            get {
                return mainTreeList.ParentFieldName;
            }
            set {
                mainTreeList.ParentFieldName = value;
            }
        }

        public string KeyFieldName {
            get {
                return mainTreeList.KeyFieldName;
            }
            set {
                mainTreeList.KeyFieldName = value;
            }
        }

        public string ImageIndexFieldName {
            get {
                return mainTreeList.ImageIndexFieldName;
            }
            set {
                mainTreeList.ImageIndexFieldName = value;
            }
        }

        public TreeListColumnCollection Columns {
            get {
                return mainTreeList.Columns;
            }
        }

        /// <summary>
        /// Appends to the existing columns, which already include the designer's DisplayName
        /// column.
        /// </summary>
        public void AddColumns(TreeListColumn[] columns) {
            mainTreeList.Columns.AddRange(columns);
        }

        /// <summary>
        /// Field names whose display text is searched; the default matches the designer column's
        /// FieldName.
        /// </summary>
        private string[] SearchFileds = new string[] { "DisplayName" };
        /// <summary>
        /// Starts empty, so submitting an empty box before any search returns false and does
        /// nothing.
        /// </summary>
        private string LastSearchText = string.Empty;
        private TreeListNode FirstMatchedNode = null;
        /// <summary>
        /// Filled by MatchNodeBySearch and cleared by BeforeSearch and AfterSearch, so it holds
        /// entries only during one search.
        /// </summary>
        private List<TreeListNode> WaitingToHideNodes = new List<TreeListNode>();
        /// <summary>
        /// False while the control moves focus itself; the focus handlers do nothing then.
        /// </summary>
        private bool IsUserClick = true;
    }
}
