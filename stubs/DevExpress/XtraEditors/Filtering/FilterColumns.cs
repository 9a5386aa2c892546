// Stand-in for DevExpress.XtraEditors.Filtering columns, nodes and event data (commercial, not available): the model behind the filter editor.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Filtering
{
    public enum ElementType { None, Property, Operation, Value, Group, NodeAction }
    public enum FilterControlMenuType { Group, Node, Column, Clause }

    public abstract partial class FilterColumn
    {
        public abstract string ColumnCaption { get; }
        public abstract string FieldName { get; }
        public abstract Type ColumnType { get; }
        public abstract RepositoryItem ColumnEditor { get; }
        public virtual FilterColumnClauseClass ClauseClass { get { return FilterColumnClauseClass.Generic; } }
        public override string ToString() { return ColumnCaption; }
    }

    public partial class UnboundFilterColumn : FilterColumn
    {
        private readonly string caption;
        private readonly string fieldName;
        private readonly Type columnType;
        private readonly RepositoryItem editor;
        private readonly FilterColumnClauseClass clauseClass;

        public UnboundFilterColumn(string caption, string fieldName, Type columnType, RepositoryItem editor, FilterColumnClauseClass clauseClass)
        {
            this.caption = caption; this.fieldName = fieldName; this.columnType = columnType; this.editor = editor; this.clauseClass = clauseClass;
        }

        public override string ColumnCaption { get { return caption; } }
        public override string FieldName { get { return fieldName; } }
        public override Type ColumnType { get { return columnType; } }
        public override RepositoryItem ColumnEditor { get { return editor; } }
        public override FilterColumnClauseClass ClauseClass { get { return clauseClass; } }
    }

    public partial class FilterColumnCollection : List<FilterColumn>
    {
        public FilterColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName); } }
    }

    public partial class NodeEditableElement
    {
        public NodeEditableElement(ElementType elementType, int index) { ElementType = elementType; Index = index; }
        public ElementType ElementType { get; private set; }
        public int Index { get; private set; }
    }

    public partial class Node
    {
        internal GroupNode ParentNode { get; set; }
    }

    public partial class GroupNode : Node
    {
        public GroupNode() { SubNodes = new List<Node>(); }
        internal Data.Filtering.GroupOperatorType NodeType { get; set; }
        internal List<Node> SubNodes { get; private set; }
    }

    public partial class ClauseNode : Node
    {
        public ClauseNode(FilterColumn column, ClauseType operation) { Column = column; Operation = operation; AdditionalOperands = new List<object>(); }
        public FilterColumn Column { get; internal set; }
        public ClauseType Operation { get; internal set; }
        internal List<object> AdditionalOperands { get; private set; }
        internal event EventHandler Changed;

        internal static int OperandCount(ClauseType operation)
        {
            switch (operation)
            {
                case ClauseType.IsNull:
                case ClauseType.IsNotNull: return 0;
                case ClauseType.Between:
                case ClauseType.NotBetween: return 2;
                default: return 1;
            }
        }

        internal void Normalize()
        {
            int count = OperandCount(Operation);
            if (Operation == ClauseType.AnyOf || Operation == ClauseType.NoneOf) count = Math.Max(1, AdditionalOperands.Count);
            while (AdditionalOperands.Count < count) AdditionalOperands.Add(null);
            while (AdditionalOperands.Count > count) AdditionalOperands.RemoveAt(AdditionalOperands.Count - 1);
        }

        public List<NodeEditableElement> Elements
        {
            get
            {
                var list = new List<NodeEditableElement> { new NodeEditableElement(ElementType.Property, 0), new NodeEditableElement(ElementType.Operation, 0) };
                for (int i = 0; i < AdditionalOperands.Count; i++) list.Add(new NodeEditableElement(ElementType.Value, i));
                return list;
            }
        }

        public void ChangeElement(int index, object value)
        {
            if (index < 0 || index >= AdditionalOperands.Count) return;
            AdditionalOperands[index] = value;
            var h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public partial class ShowValueEditorEventArgs : EventArgs
    {
        public ShowValueEditorEventArgs(BaseEdit editor, ClauseNode currentNode) { Editor = editor; CurrentNode = currentNode; }
        public BaseEdit Editor { get; private set; }
        public ClauseNode CurrentNode { get; private set; }
        public RepositoryItem CustomRepositoryItem { get; set; }
    }
    public delegate void ShowValueEditorEventHandler(object sender, ShowValueEditorEventArgs e);

    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(DXPopupMenu menu, Node currentNode, FilterControlMenuType menuType) { Menu = menu; CurrentNode = currentNode; MenuType = menuType; }
        public DXPopupMenu Menu { get; private set; }
        public Node CurrentNode { get; private set; }
        public FilterControlMenuType MenuType { get; private set; }
        public bool Cancel { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}

namespace DevExpress.XtraEditors
{
    public enum FilterChangedAction { RebuildWholeTree, AddNode, RemoveNode, FieldNameChange, OperationChange, ValueChanged, ClearAll }

    public partial class FilterChangedEventArgs : EventArgs
    {
        public FilterChangedEventArgs(FilterChangedAction action, Filtering.ClauseNode currentNode) { Action = action; CurrentNode = currentNode; }
        public FilterChangedAction Action { get; private set; }
        public Filtering.ClauseNode CurrentNode { get; private set; }
    }
    public delegate void FilterChangedEventHandler(object sender, FilterChangedEventArgs e);
}
