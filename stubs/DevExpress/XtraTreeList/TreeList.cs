// Stand-in for DevExpress XtraTreeList (commercial, not available): TreeList over a WinForms TreeView with check boxes, bound or filled by code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList : Control, ISupportInitialize
    {
        private readonly TreeView view;
        private object dataSource;
        private IList list;
        private PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);
        private TreeListNode focusedNode;
        private int nextId, updateCount;
        private bool syncing, rebuildPending;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            NodesIterator = new TreeListNodesIterator(this);
            RepositoryItems = new RepositoryItemCollection();
            FormatConditions = new StyleFormatConditionCollection();
            OptionsView = new TreeListOptionsView();
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsMenu = new TreeListOptionsMenu();
            OptionsPrint = new TreeListOptionsPrint();
            OptionsSelection = new TreeListOptionsSelection();
            Appearance = new TreeListAppearanceCollection();
            RootValue = 0;
            KeyFieldName = "ID";
            ParentFieldName = "ParentID";
            ImageIndexFieldName = "ImageIndex";
            TreeLevelWidth = 18;
            view = new TreeView { Dock = DockStyle.Fill, HideSelection = false, BorderStyle = System.Windows.Forms.BorderStyle.None, FullRowSelect = true };
            view.BeforeSelect += OnViewBeforeSelect;
            view.AfterSelect += OnViewAfterSelect;
            view.BeforeCheck += OnViewBeforeCheck;
            view.AfterCheck += OnViewAfterCheck;
            view.AfterExpand += (s, e) => { TreeListNode n = e.Node.Tag as TreeListNode; if (n != null && !syncing) n.Expanded = true; };
            view.AfterCollapse += (s, e) => { TreeListNode n = e.Node.Tag as TreeListNode; if (n != null && !syncing) n.Expanded = false; };
            view.BeforeLabelEdit += OnViewBeforeLabelEdit;
            view.AfterLabelEdit += OnViewAfterLabelEdit;
            view.MouseDown += (s, e) => OnMouseDown(ToOwner(e));
            view.MouseUp += (s, e) => OnMouseUp(ToOwner(e));
            view.MouseMove += (s, e) => OnMouseMove(ToOwner(e));
            view.MouseClick += (s, e) => OnMouseClick(ToOwner(e));
            view.MouseDoubleClick += (s, e) => OnMouseDoubleClick(ToOwner(e));
            view.Click += (s, e) => OnClick(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            view.KeyDown += (s, e) => OnKeyDown(e);
            view.KeyUp += (s, e) => OnKeyUp(e);
            view.KeyPress += (s, e) => OnKeyPress(e);
            Controls.Add(view);
            Size = new Size(200, 200);
        }

        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListNodesIterator NodesIterator { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public StyleFormatConditionCollection FormatConditions { get; private set; }
        public TreeListOptionsView OptionsView { get; private set; }
        public TreeListOptionsBehavior OptionsBehavior { get; private set; }
        public TreeListOptionsMenu OptionsMenu { get; private set; }
        public TreeListOptionsPrint OptionsPrint { get; private set; }
        public TreeListOptionsSelection OptionsSelection { get; private set; }
        public TreeListAppearanceCollection Appearance { get; private set; }
        public BorderStyles BorderStyle { get; set; }
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public string PreviewFieldName { get; set; }
        public string ImageIndexFieldName { get; set; }
        public object RootValue { get; set; }
        public int RowHeight { get; set; }
        public int TreeLevelWidth { get; set; }
        public bool UseDisabledStatePainter { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public object MenuManager { get; set; }
        private TreeListColumn focusedColumn;
        public TreeListColumn FocusedColumn { get { return focusedColumn ?? VisibleColumnsInOrder().FirstOrDefault(); } set { focusedColumn = value; } }
        public BaseEdit ActiveEditor { get { return null; } }
        public TreeListNode Selection { get { return focusedNode; } }

        private object selectImageList;
        public object SelectImageList
        {
            get { return selectImageList; }
            set { selectImageList = value; view.ImageList = ToImageList(value); }
        }

        private static ImageList ToImageList(object images)
        {
            ImageList list = images as ImageList;
            if (list != null || images == null) return list;
            ImageCollection collection = images as ImageCollection;
            if (collection == null) return null;
            list = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = collection.ImageSize.IsEmpty ? new Size(16, 16) : collection.ImageSize };
            foreach (Image image in collection.Images) list.Images.Add(image);
            return list;
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event NodeEventHandler AfterFocusNode;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event NodeEventHandler AfterCheckNode;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event EventHandler DataSourceChanged;

        #region Data

        [DefaultValue(null)]
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshDataSource(); if (DataSourceChanged != null) DataSourceChanged(this, EventArgs.Empty); }
        }

        public void RefreshDataSource()
        {
            if (dataSource == null) { list = null; return; }
            object resolved = ListBindingHelper.GetList(dataSource);
            list = resolved as IList ?? (resolved is IEnumerable ? ((IEnumerable)resolved).Cast<object>().ToList() : null);
            props = list == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(list);
            if (Columns.Count == 0)
                foreach (PropertyDescriptor p in props)
                    if (p.IsBrowsable && p.Name != KeyFieldName && p.Name != ParentFieldName && p.Name != ImageIndexFieldName) Columns.Add(new TreeListColumn { FieldName = p.Name, Caption = p.DisplayName, Name = "col" + p.Name, Visible = true });
            TreeListNode oldFocus = focusedNode;
            object focusedKey = oldFocus == null ? null : GetRecordKey(oldFocus.record);
            var states = new Dictionary<object, TreeListNode>();
            foreach (TreeListNode n in AllNodes(Nodes)) { object k = GetRecordKey(n.record); if (k != null && !states.ContainsKey(k)) states[k] = n; }
            BeginUpdate();
            try
            {
                Nodes.ClearCore();
                focusedNode = null;
                if (list == null) return;
                PropertyDescriptor key = FindProperty(KeyFieldName), parent = FindProperty(ParentFieldName);
                var byKey = new Dictionary<object, TreeListNode>();
                var created = new List<TreeListNode>();
                foreach (object record in list)
                {
                    var node = new TreeListNode(nextId++, Nodes) { record = record };
                    if (key != null) { object k = key.GetValue(record); if (k != null && !byKey.ContainsKey(k)) byKey[k] = node; }
                    TreeListNode old;
                    object rk = GetRecordKey(record);
                    if (rk != null && states.TryGetValue(rk, out old)) { node.Expanded = old.Expanded; node.CheckStateCore = old.CheckState; }
                    created.Add(node);
                }
                foreach (TreeListNode node in created)
                {
                    TreeListNode parentNode = null;
                    if (key != null && parent != null)
                    {
                        object pv = parent.GetValue(node.record);
                        if (pv != null && !Equals(Convert.ToString(pv, CultureInfo.InvariantCulture), Convert.ToString(RootValue, CultureInfo.InvariantCulture))) byKey.TryGetValue(pv, out parentNode);
                    }
                    node.MoveTo(parentNode == null ? Nodes : parentNode.Nodes);
                }
                if (focusedKey != null) { TreeListNode f; if (byKey.TryGetValue(focusedKey, out f)) focusedNode = f; }
                if (focusedNode == null && Nodes.Count > 0) focusedNode = Nodes[0];
            }
            finally { EndUpdate(); }
            if (focusedNode != oldFocus) RaiseFocusedNodeChanged(oldFocus, focusedNode);
        }

        private object GetRecordKey(object record)
        {
            if (record == null) return null;
            PropertyDescriptor key = FindProperty(KeyFieldName);
            return key == null ? record : key.GetValue(record);
        }

        private PropertyDescriptor FindProperty(string name) { return string.IsNullOrEmpty(name) ? null : props.Find(name, false) ?? props.Find(name, true); }

        public object GetDataRecordByNode(TreeListNode node) { return node == null ? null : node.record; }

        internal object GetNodeValue(TreeListNode node, TreeListColumn column)
        {
            if (node == null || column == null) return null;
            object value;
            // A data field of the column's name is read even for an unbound column.
            PropertyDescriptor p = node.record == null ? null : FindProperty(column.FieldName);
            return p == null ? (node.values.TryGetValue(column, out value) ? value : null) : p.GetValue(node.record);
        }

        internal object GetNodeValue(TreeListNode node, string fieldName)
        {
            TreeListColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null) return GetNodeValue(node, column);
            PropertyDescriptor p = node.record == null ? null : FindProperty(fieldName);
            return p == null ? null : p.GetValue(node.record);
        }

        internal void SetNodeValue(TreeListNode node, TreeListColumn column, object value)
        {
            if (column == null) return;
            PropertyDescriptor p = node.record != null ? FindProperty(column.FieldName) : null;
            if (p != null && !p.IsReadOnly) p.SetValue(node.record, value);
            else node.values[column] = value;
            UpdateViewNode(node);
        }

        internal string GetNodeDisplayText(TreeListNode node, TreeListColumn column)
        {
            object value = GetNodeValue(node, column);
            if (value == null || value == DBNull.Value) return string.Empty;
            if (column.Format.FormatType != FormatType.None) return column.Format.GetDisplayText(value);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public TreeListNode FindNodeByKeyID(object keyID)
        {
            PropertyDescriptor key = FindProperty(KeyFieldName);
            if (key == null) return null;
            return AllNodes(Nodes).FirstOrDefault(n => n.record != null && CriteriaOperator.Compare(key.GetValue(n.record), keyID) == 0);
        }

        public TreeListNode FindNodeByFieldValue(string fieldName, object cellValue)
        {
            return AllNodes(Nodes).FirstOrDefault(n => CriteriaOperator.Compare(GetNodeValue(n, fieldName), cellValue) == 0);
        }

        public TreeListNode FindNodeByID(int nodeID) { return AllNodes(Nodes).FirstOrDefault(n => n.Id == nodeID); }

        internal static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes.Items.ToArray())
            {
                yield return n;
                foreach (TreeListNode c in AllNodes(n.Nodes)) yield return c;
            }
        }

        #endregion

        #region Unbound nodes

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return AppendNode(nodeData, parentNode, CheckState.Unchecked, null); }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, FindNodeByID(parentNodeId), CheckState.Unchecked, null); }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag) { return AppendNode(nodeData, parentNode, CheckState.Unchecked, tag); }
        public TreeListNode AppendNode(object nodeData, int parentNodeId, CheckState checkState) { return AppendNode(nodeData, FindNodeByID(parentNodeId), checkState, null); }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, CheckState checkState) { return AppendNode(nodeData, parentNode, checkState, null); }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, CheckState checkState, object tag)
        {
            TreeListNodes owner = parentNode == null ? Nodes : parentNode.Nodes;
            var node = new TreeListNode(nextId++, owner) { Tag = tag };
            node.CheckStateCore = checkState;
            object[] data = nodeData as object[];
            if (data != null)
                for (int i = 0; i < data.Length && i < Columns.Count; i++) node.values[Columns[i]] = data[i];
            else if (nodeData != null && Columns.Count > 0) node.values[Columns[0]] = nodeData;
            owner.AddCore(node);
            if (focusedNode == null && updateCount == 0) focusedNode = node;
            RefreshView();
            if (OptionsBehavior.AutoFocusNewNode) FocusedNode = node;
            return node;
        }

        public void DeleteNode(TreeListNode node)
        {
            if (node == null || !node.Owner.RemoveCore(node)) return;
            if (focusedNode == node || (focusedNode != null && focusedNode.HasAsParent(node))) { TreeListNode old = focusedNode; focusedNode = null; RaiseFocusedNodeChanged(old, null); }
            RefreshView();
        }

        public void ClearNodes()
        {
            Nodes.ClearCore();
            TreeListNode old = focusedNode;
            focusedNode = null;
            RefreshView();
            if (old != null) RaiseFocusedNodeChanged(old, null);
        }

        #endregion

        #region Focus and checks

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set { SetFocusedNode(value); }
        }

        public void SetFocusedNode(TreeListNode node)
        {
            if (node == focusedNode) return;
            if (BeforeFocusNode != null)
            {
                var e = new BeforeFocusNodeEventArgs(focusedNode, node);
                BeforeFocusNode(this, e);
                if (!e.CanFocus) return;
            }
            TreeListNode old = focusedNode;
            focusedNode = node;
            syncing = true;
            try { view.SelectedNode = node == null ? null : node.viewNode; }
            finally { syncing = false; }
            RaiseFocusedNodeChanged(old, node);
        }

        private void RaiseFocusedNodeChanged(TreeListNode old, TreeListNode node)
        {
            if (FocusedNodeChanged != null) FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(old, node));
            if (AfterFocusNode != null) AfterFocusNode(this, new NodeEventArgs(node));
        }

        private void OnViewBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (syncing || BeforeFocusNode == null) return;
            var args = new BeforeFocusNodeEventArgs(focusedNode, e.Node == null ? null : e.Node.Tag as TreeListNode);
            BeforeFocusNode(this, args);
            e.Cancel = !args.CanFocus;
        }

        private void OnViewAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (syncing) return;
            TreeListNode node = e.Node == null ? null : e.Node.Tag as TreeListNode;
            if (node == focusedNode) return;
            TreeListNode old = focusedNode;
            focusedNode = node;
            RaiseFocusedNodeChanged(old, node);
        }

        private void OnViewBeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            TreeListNode node = e.Node.Tag as TreeListNode;
            if (syncing || node == null || BeforeCheckNode == null) return;
            CheckState next = node.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            var args = new CheckNodeEventArgs(node, node.CheckState, next);
            BeforeCheckNode(this, args);
            e.Cancel = !args.CanCheck;
            pendingState = args.State;
        }

        private CheckState? pendingState;

        private void OnViewAfterCheck(object sender, TreeViewEventArgs e)
        {
            TreeListNode node = e.Node.Tag as TreeListNode;
            if (syncing || node == null) return;
            node.CheckStateCore = pendingState ?? (e.Node.Checked ? CheckState.Checked : CheckState.Unchecked);
            pendingState = null;
            UpdateNodeCheck(node);
            if (AfterCheckNode != null) AfterCheckNode(this, new NodeEventArgs(node));
        }

        internal void UpdateNodeCheck(TreeListNode node)
        {
            if (node.viewNode == null) return;
            bool check = node.CheckState == CheckState.Checked;
            if (node.viewNode.Checked == check) return;
            syncing = true;
            try { node.viewNode.Checked = check; }
            finally { syncing = false; }
        }

        #endregion

        #region Editing

        public void ShowEditor()
        {
            if (focusedNode == null || focusedNode.viewNode == null || !OptionsBehavior.Editable) return;
            TreeListColumn column = FocusedColumn ?? VisibleColumnsInOrder().FirstOrDefault();
            if (column == null || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return;
            editingColumn = column;
            view.LabelEdit = true;
            focusedNode.viewNode.BeginEdit();
        }

        public void CloseEditor() { if (focusedNode != null && focusedNode.viewNode != null && focusedNode.viewNode.IsEditing) focusedNode.viewNode.EndEdit(false); }
        public void HideEditor() { if (focusedNode != null && focusedNode.viewNode != null && focusedNode.viewNode.IsEditing) focusedNode.viewNode.EndEdit(true); }

        private TreeListColumn editingColumn;

        private void OnViewBeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (editingColumn == null) { e.CancelEdit = true; return; }
            e.Node.Text = GetNodeDisplayText((TreeListNode)e.Node.Tag, editingColumn);
        }

        private void OnViewAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeListNode node = (TreeListNode)e.Node.Tag;
            TreeListColumn column = editingColumn;
            editingColumn = null;
            view.LabelEdit = false;
            e.CancelEdit = true;
            if (e.Label == null || column == null) { UpdateViewNode(node); return; }
            object value = e.Label;
            if (ValidatingEditor != null)
            {
                var args = new BaseContainerValidateEditorEventArgs(value);
                ValidatingEditor(this, args);
                if (!args.Valid)
                {
                    var ex = new InvalidValueExceptionEventArgs(args.ErrorText, null, value);
                    if (InvalidValueException != null) InvalidValueException(this, ex);
                    if (ex.ExceptionMode == ExceptionMode.DisplayError) MessageBox.Show(ex.ErrorText ?? "Invalid value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UpdateViewNode(node);
                    return;
                }
                value = args.Value;
            }
            SetNodeValue(node, column, value);
        }

        #endregion

        #region View

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            Point p = view.PointToClient(PointToScreen(pt));
            TreeViewHitTestInfo hit = view.HitTest(p);
            var info = new TreeListHitInfo { MousePoint = pt, Node = hit.Node == null ? null : hit.Node.Tag as TreeListNode };
            info.Column = info.Node == null ? null : VisibleColumnsInOrder().FirstOrDefault();
            switch (hit.Location)
            {
                case TreeViewHitTestLocations.Label: case TreeViewHitTestLocations.Image: case TreeViewHitTestLocations.RightOfLabel: info.HitInfoType = HitInfoType.Cell; break;
                case TreeViewHitTestLocations.PlusMinus: info.HitInfoType = HitInfoType.Button; break;
                case TreeViewHitTestLocations.StateImage: info.HitInfoType = HitInfoType.StateImage; break;
                default: info.HitInfoType = info.Node == null ? HitInfoType.Empty : HitInfoType.Row; break;
            }
            return info;
        }

        public void ExpandAll() { BeginUpdate(); foreach (TreeListNode n in Nodes) n.ExpandAll(); EndUpdate(); }
        public void CollapseAll() { BeginUpdate(); foreach (TreeListNode n in Nodes) n.CollapseAll(); EndUpdate(); }
        public void BeginUpdate() { updateCount++; view.BeginUpdate(); }
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) { RebuildView(); } view.EndUpdate(); }
        public void RefreshNode(TreeListNode node) { if (node != null) UpdateViewNode(node); }
        public void BeginInit() { }
        public void EndInit() { RebuildView(); }

        internal void OnColumnsChanged() { RefreshView(); }
        internal void RefreshView() { if (updateCount > 0) rebuildPending = true; else RebuildView(); }

        private List<TreeListColumn> VisibleColumnsInOrder()
        {
            return Columns.Cast<TreeListColumn>().Where(c => c.visibleIndex >= 0).OrderBy(c => c.visibleIndex).ThenBy(c => c.AbsoluteIndex).ToList();
        }

        private void RebuildView()
        {
            rebuildPending = false;
            syncing = true;
            try
            {
                view.CheckBoxes = OptionsView.ShowCheckBoxes;
                view.ShowRootLines = OptionsView.ShowRoot;
                view.Indent = Math.Max(TreeLevelWidth, 8);
                if (RowHeight > 0) view.ItemHeight = RowHeight;
                if (!Appearance.Empty.BackColor.IsEmpty) view.BackColor = Appearance.Empty.BackColor;
                view.BeginUpdate();
                view.Nodes.Clear();
                List<TreeListColumn> columns = VisibleColumnsInOrder();
                AddViewNodes(view.Nodes, Nodes, columns);
                view.SelectedNode = focusedNode == null ? null : focusedNode.viewNode;
                view.EndUpdate();
            }
            finally { syncing = false; }
        }

        private void AddViewNodes(TreeNodeCollection target, TreeListNodes nodes, List<TreeListColumn> columns)
        {
            IEnumerable<TreeListNode> ordered = nodes.Items;
            TreeListColumn sortColumn = Columns.Cast<TreeListColumn>().FirstOrDefault(c => c.SortOrder != SortOrder.None);
            if (sortColumn != null)
                ordered = sortColumn.SortOrder == SortOrder.Ascending ? ordered.OrderBy(n => GetNodeValue(n, sortColumn), CriteriaComparer.Instance) : ordered.OrderByDescending(n => GetNodeValue(n, sortColumn), CriteriaComparer.Instance);
            foreach (TreeListNode node in ordered)
            {
                node.viewNode = null;
                if (!node.Visible) continue;
                var tn = new TreeNode { Tag = node };
                node.viewNode = tn;
                ApplyNodeLook(node, tn, columns);
                target.Add(tn);
                AddViewNodes(tn.Nodes, node.Nodes, columns);
                if (node.Expanded) tn.Expand();
            }
        }

        private void UpdateViewNode(TreeListNode node)
        {
            if (node.viewNode == null) return;
            syncing = true;
            try { ApplyNodeLook(node, node.viewNode, VisibleColumnsInOrder()); }
            finally { syncing = false; }
        }

        private void ApplyNodeLook(TreeListNode node, TreeNode tn, List<TreeListColumn> columns)
        {
            tn.Text = string.Join("    ", columns.Select(c => GetNodeDisplayText(node, c)).Where(t => t.Length > 0));
            tn.Checked = node.CheckState == CheckState.Checked;
            int imageIndex = node.ImageIndex;
            PropertyDescriptor imageProp = node.record == null ? null : FindProperty(ImageIndexFieldName);
            if (imageProp != null) { object v = imageProp.GetValue(node.record); if (v is int) imageIndex = (int)v; }
            if (view.ImageList != null) { tn.ImageIndex = imageIndex; tn.SelectedImageIndex = imageIndex; }
            var app = new AppearanceObject();
            foreach (StyleFormatCondition condition in FormatConditions)
                if (condition.Condition == FormatConditionEnum.Equal && condition.Column != null && CriteriaOperator.Compare(GetNodeValue(node, condition.Column), condition.Value1) == 0)
                    app.ForeColor = condition.Appearance.ForeColor;
            if (CustomDrawNodeCell != null)
            {
                var args = new CustomDrawNodeCellEventArgs(node, columns.FirstOrDefault(), app, tn.Text);
                CustomDrawNodeCell(this, args);
                tn.Text = args.CellText ?? tn.Text;
            }
            tn.ForeColor = app.ForeColor;
            if (!app.BackColor.IsEmpty) tn.BackColor = app.BackColor;
        }

        private MouseEventArgs ToOwner(MouseEventArgs e)
        {
            Point p = PointToClient(view.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        private sealed partial class CriteriaComparer : IComparer<object>
        {
            public static readonly CriteriaComparer Instance = new CriteriaComparer();
            public int Compare(object x, object y) { return CriteriaOperator.Compare(x, y); }
        }

        #endregion
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        internal CheckState CheckStateCore { set { checkState = value; } }
        internal void MoveTo(TreeListNodes owner) { Owner = owner; owner.AddCore(this); }
    }
}
