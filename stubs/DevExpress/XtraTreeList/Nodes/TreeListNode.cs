// Stand-in for DevExpress XtraTreeList nodes (commercial, not available): tree list nodes with values, check state and navigation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        internal readonly Dictionary<TreeListColumn, object> values = new Dictionary<TreeListColumn, object>();
        internal object record;
        internal TreeNode viewNode;
        private CheckState checkState;
        private bool expanded, visible = true;

        internal TreeListNode(int id, TreeListNodes owner)
        {
            Id = id;
            Owner = owner;
            Nodes = new TreeListNodes(owner.TreeList, this);
        }

        public int Id { get; private set; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; }
        public int SelectImageIndex { get; set; }
        public int StateImageIndex { get; set; }
        public TreeListNodes Owner { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListNode ParentNode { get { return Owner.ParentNode; } }
        public TreeList TreeList { get { return Owner.TreeList; } }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public int Level { get { int level = 0; for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) level++; return level; } }
        public bool Focused { get { return TreeList.FocusedNode == this; } }
        public bool Selected { get { return Focused; } }

        public bool Visible
        {
            get { return visible; }
            set { if (visible == value) return; visible = value; TreeList.RefreshView(); }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                if (viewNode != null) { if (value) viewNode.Expand(); else viewNode.Collapse(); }
            }
        }

        public CheckState CheckState
        {
            get { return checkState; }
            set { checkState = value; TreeList.UpdateNodeCheck(this); }
        }

        public bool Checked
        {
            get { return checkState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public int Index { get { return Owner.IndexOf(this); } }
        public TreeListNode FirstNode { get { return Nodes.FirstNode; } }
        public TreeListNode LastNode { get { return Nodes.LastNode; } }
        public TreeListNode NextNode { get { int i = Index; return i + 1 < Owner.Count ? Owner[i + 1] : null; } }
        public TreeListNode PrevNode { get { int i = Index; return i > 0 ? Owner[i - 1] : null; } }

        public TreeListNode NextVisibleNode
        {
            get
            {
                if (expanded && Nodes.Count > 0) return Nodes[0];
                for (TreeListNode n = this; n != null; n = n.ParentNode) if (n.NextNode != null) return n.NextNode;
                return null;
            }
        }

        public TreeListNode PrevVisibleNode
        {
            get
            {
                TreeListNode prev = PrevNode;
                if (prev == null) return ParentNode;
                while (prev.expanded && prev.Nodes.Count > 0) prev = prev.Nodes.LastNode;
                return prev;
            }
        }

        public object this[object columnID]
        {
            get { return GetValue(ColumnOf(columnID)); }
            set { SetValue(ColumnOf(columnID), value); }
        }

        private TreeListColumn ColumnOf(object columnID)
        {
            if (columnID is TreeListColumn) return (TreeListColumn)columnID;
            if (columnID is int) return TreeList.Columns[(int)columnID];
            return TreeList.Columns[System.Convert.ToString(columnID)];
        }

        public object GetValue(TreeListColumn column) { return TreeList.GetNodeValue(this, column); }
        public object GetValue(string fieldName) { return TreeList.GetNodeValue(this, fieldName); }
        public object GetValue(int columnIndex) { return GetValue(TreeList.Columns[columnIndex]); }
        public void SetValue(TreeListColumn column, object value) { TreeList.SetNodeValue(this, column, value); }
        public void SetValue(string fieldName, object value) { SetValue(TreeList.Columns[fieldName], value); }
        public void SetValue(int columnIndex, object value) { SetValue(TreeList.Columns[columnIndex], value); }
        public string GetDisplayText(TreeListColumn column) { return TreeList.GetNodeDisplayText(this, column); }
        public string GetDisplayText(string fieldName) { return GetDisplayText(TreeList.Columns[fieldName]); }
        public string GetDisplayText(int columnIndex) { return GetDisplayText(TreeList.Columns[columnIndex]); }

        public void ExpandAll() { Expanded = true; foreach (TreeListNode n in Nodes) n.ExpandAll(); }
        public void CollapseAll() { Expanded = false; foreach (TreeListNode n in Nodes) n.CollapseAll(); }
        public bool HasAsParent(TreeListNode node) { for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) if (p == node) return true; return false; }
    }

    public partial class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> items = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList, TreeListNode parentNode) { TreeList = treeList; ParentNode = parentNode; }

        public TreeList TreeList { get; private set; }
        public TreeListNode ParentNode { get; private set; }
        public int Count { get { return items.Count; } }
        public TreeListNode this[int index] { get { return items[index]; } }
        public TreeListNode FirstNode { get { return items.Count > 0 ? items[0] : null; } }
        public TreeListNode LastNode { get { return items.Count > 0 ? items[items.Count - 1] : null; } }
        public int IndexOf(TreeListNode node) { return items.IndexOf(node); }
        public bool Contains(TreeListNode node) { return items.Contains(node); }
        public TreeListNode Add(object nodeData) { return TreeList.AppendNode(nodeData, ParentNode); }
        public void Remove(TreeListNode node) { TreeList.DeleteNode(node); }
        public void Clear() { if (ParentNode == null) TreeList.ClearNodes(); else { items.Clear(); TreeList.RefreshView(); } }
        internal void AddCore(TreeListNode node) { items.Add(node); }
        internal bool RemoveCore(TreeListNode node) { return items.Remove(node); }
        internal void ClearCore() { items.Clear(); }
        internal List<TreeListNode> Items { get { return items; } }
        public IEnumerator<TreeListNode> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }
}
