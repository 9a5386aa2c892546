// Stand-in for DevExpress.XtraEditors.FilterControl (commercial, not available): rows of column / clause / value editors joined by And or Or, read and written as a criteria string.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;

namespace DevExpress.XtraEditors
{
    public partial class FilterControl : Panel
    {
        private static readonly ClauseType[] clauses =
        {
            ClauseType.Equals, ClauseType.DoesNotEqual, ClauseType.Greater, ClauseType.GreaterOrEqual, ClauseType.Less, ClauseType.LessOrEqual,
            ClauseType.Between, ClauseType.NotBetween, ClauseType.Contains, ClauseType.DoesNotContain, ClauseType.BeginsWith, ClauseType.EndsWith,
            ClauseType.Like, ClauseType.NotLike, ClauseType.IsNull, ClauseType.IsNotNull, ClauseType.AnyOf, ClauseType.NoneOf
        };

        private readonly GroupNode root = new GroupNode();
        private readonly FlowLayoutPanel rowsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        private readonly Button groupButton = new Button { AutoSize = true };
        private readonly Button addButton = new Button { Text = "+", Width = 24 };
        private FilterColumnCollection filterColumns = new FilterColumnCollection();
        private CriteriaOperator loadedCriteria;

        public FilterControl()
        {
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            top.Controls.Add(groupButton);
            top.Controls.Add(addButton);
            groupButton.Click += (s, e) => { root.NodeType = root.NodeType == GroupOperatorType.And ? GroupOperatorType.Or : GroupOperatorType.And; RefreshRows(); OnFilterChanged(FilterChangedAction.OperationChange, null); };
            addButton.Click += (s, e) => AddCondition();
            Controls.Add(rowsPanel);
            Controls.Add(top);
            RefreshRows();
        }

        public bool ShowGroupCommandsIcon { get; set; }
        public FilterColumnCollection FilterColumns { get { return filterColumns; } }

        public event FilterChangedEventHandler FilterChanged;
        public event EventHandler FilterStringChanged;
        public event ShowValueEditorEventHandler BeforeShowValueEditor;
        public event Filtering.PopupMenuShowingEventHandler PopupMenuShowing;

        public void SetFilterColumnsCollection(FilterColumnCollection columns)
        {
            CriteriaOperator current = BuildCriteria() ?? loadedCriteria;
            filterColumns = columns ?? new FilterColumnCollection();
            LoadCriteria(current);
            RefreshRows();
        }

        public string FilterString
        {
            get { return CriteriaOperator.ToString(BuildCriteria()); }
            set { loadedCriteria = CriteriaOperator.Parse(value); LoadCriteria(loadedCriteria); RefreshRows(); OnFilterChanged(FilterChangedAction.RebuildWholeTree, null); }
        }


        protected virtual void RaisePopupMenuShowing(Filtering.PopupMenuShowingEventArgs e) { var h = PopupMenuShowing; if (h != null) h(this, e); }
        protected virtual void RaiseBeforeShowValueEditor(ShowValueEditorEventArgs e) { var h = BeforeShowValueEditor; if (h != null) h(this, e); }

        private void OnFilterChanged(FilterChangedAction action, ClauseNode node)
        {
            var h = FilterChanged;
            if (h != null) h(this, new FilterChangedEventArgs(action, node));
            var s = FilterStringChanged;
            if (s != null) s(this, EventArgs.Empty);
        }

        private void AddCondition()
        {
            FilterColumn column = filterColumns.FirstOrDefault();
            if (column == null) return;
            var node = new ClauseNode(column, ClauseType.Equals) { ParentNode = root };
            node.Normalize();
            root.SubNodes.Add(node);
            OnFilterChanged(FilterChangedAction.AddNode, node);
            RefreshRows();
        }

        private void RefreshRows()
        {
            groupButton.Text = Localizer.Active.GetLocalizedString(root.NodeType == GroupOperatorType.And ? StringId.FilterGroupAnd : StringId.FilterGroupOr);
            rowsPanel.SuspendLayout();
            foreach (Control c in rowsPanel.Controls.Cast<Control>().ToArray()) c.Dispose();
            foreach (ClauseNode node in root.SubNodes.OfType<ClauseNode>()) rowsPanel.Controls.Add(CreateRow(node));
            rowsPanel.ResumeLayout();
        }

        private Control CreateRow(ClauseNode node)
        {
            var row = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(16, 2, 2, 2) };
            var remove = new Button { Text = "x", Width = 24 };
            remove.Click += (s, e) => { root.SubNodes.Remove(node); OnFilterChanged(FilterChangedAction.RemoveNode, node); RefreshRows(); };
            row.Controls.Add(remove);

            var column = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
            column.Items.AddRange(filterColumns.ToArray());
            column.SelectedItem = node.Column;
            column.SelectedIndexChanged += (s, e) => { node.Column = (FilterColumn)column.SelectedItem; node.AdditionalOperands.Clear(); node.Normalize(); OnFilterChanged(FilterChangedAction.FieldNameChange, node); RefreshRows(); };
            row.Controls.Add(column);

            var clause = new Button { AutoSize = true, Text = ClauseCaption(node.Operation) };
            clause.Click += (s, e) => ShowClauseMenu(node, clause);
            row.Controls.Add(clause);

            for (int i = 0; i < node.AdditionalOperands.Count; i++) row.Controls.Add(CreateValueEditor(node, i));
            return row;
        }

        private Control CreateValueEditor(ClauseNode node, int index)
        {
            BaseEdit editor = node.Column != null && node.Column.ColumnEditor != null ? node.Column.ColumnEditor.CreateEditor() : new TextEdit();
            editor.EditValue = node.AdditionalOperands[index];
            var args = new ShowValueEditorEventArgs(editor, node);
            RaiseBeforeShowValueEditor(args);
            if (args.CustomRepositoryItem != null)
            {
                bool enabled = editor.Enabled;
                object value = editor.EditValue;
                editor = args.CustomRepositoryItem.CreateEditor();
                editor.EditValue = value;
                editor.Enabled = enabled;
            }
            editor.Width = 120;
            editor.EditValueChanged += (s, e) => { node.AdditionalOperands[index] = ToColumnType(node.Column, ((BaseEdit)s).EditValue); OnFilterChanged(FilterChangedAction.ValueChanged, node); };
            return editor;
        }

        private static object ToColumnType(FilterColumn column, object value)
        {
            Type type = column == null || column.ColumnType == null ? null : Nullable.GetUnderlyingType(column.ColumnType) ?? column.ColumnType;
            if (type == null || value == null || type.IsInstanceOfType(value) || type.IsEnum || !(value is IConvertible)) return value;
            try { return Convert.ChangeType(value, type, System.Globalization.CultureInfo.CurrentCulture); }
            catch (FormatException) { return value; }
            catch (InvalidCastException) { return value; }
            catch (OverflowException) { return value; }
        }

        private string ClauseCaption(ClauseType type)
        {
            StringId id;
            return Enum.TryParse("FilterClause" + type, out id) ? Localizer.Active.GetLocalizedString(id) : type.ToString();
        }

        private void ShowClauseMenu(ClauseNode node, Control owner)
        {
            var menu = new DXPopupMenu();
            foreach (ClauseType type in clauses)
            {
                ClauseType selected = type;
                var item = new DXMenuItem(ClauseCaption(type)) { Tag = type };
                item.Click += (s, e) => { node.Operation = selected; node.Normalize(); OnFilterChanged(FilterChangedAction.OperationChange, node); RefreshRows(); };
                menu.Items.Add(item);
            }
            var args = new Filtering.PopupMenuShowingEventArgs(menu, node, FilterControlMenuType.Node);
            RaisePopupMenuShowing(args);
            if (!args.Cancel) menu.ShowPopup(owner, new Point(0, owner.Height));
        }

        private CriteriaOperator BuildCriteria()
        {
            var operands = root.SubNodes.OfType<ClauseNode>().Select(BuildClause).Where(c => !ReferenceEquals(c, null)).ToArray();
            if (operands.Length == 0) return null;
            return operands.Length == 1 ? operands[0] : new GroupOperator(root.NodeType, operands);
        }

        private static CriteriaOperator BuildClause(ClauseNode node)
        {
            if (node.Column == null) return null;
            var property = new OperandProperty(node.Column.FieldName);
            var values = node.AdditionalOperands.Select(v => (CriteriaOperator)new OperandValue(v)).ToArray();
            switch (node.Operation)
            {
                case ClauseType.Equals: return new BinaryOperator(property, values[0], BinaryOperatorType.Equal);
                case ClauseType.DoesNotEqual: return new BinaryOperator(property, values[0], BinaryOperatorType.NotEqual);
                case ClauseType.Greater: return new BinaryOperator(property, values[0], BinaryOperatorType.Greater);
                case ClauseType.GreaterOrEqual: return new BinaryOperator(property, values[0], BinaryOperatorType.GreaterOrEqual);
                case ClauseType.Less: return new BinaryOperator(property, values[0], BinaryOperatorType.Less);
                case ClauseType.LessOrEqual: return new BinaryOperator(property, values[0], BinaryOperatorType.LessOrEqual);
                case ClauseType.Like: return new BinaryOperator(property, values[0], BinaryOperatorType.Like);
                case ClauseType.NotLike: return new UnaryOperator(UnaryOperatorType.Not, new BinaryOperator(property, values[0], BinaryOperatorType.Like));
                case ClauseType.Between: return new BetweenOperator(property, values[0], values[1]);
                case ClauseType.NotBetween: return new UnaryOperator(UnaryOperatorType.Not, new BetweenOperator(property, values[0], values[1]));
                case ClauseType.Contains: return new FunctionOperator(FunctionOperatorType.Contains, property, values[0]);
                case ClauseType.DoesNotContain: return new UnaryOperator(UnaryOperatorType.Not, new FunctionOperator(FunctionOperatorType.Contains, property, values[0]));
                case ClauseType.BeginsWith: return new FunctionOperator(FunctionOperatorType.StartsWith, property, values[0]);
                case ClauseType.EndsWith: return new FunctionOperator(FunctionOperatorType.EndsWith, property, values[0]);
                case ClauseType.IsNull: return new UnaryOperator(UnaryOperatorType.IsNull, property);
                case ClauseType.IsNotNull: return new UnaryOperator(UnaryOperatorType.Not, new UnaryOperator(UnaryOperatorType.IsNull, property));
                case ClauseType.AnyOf: return new InOperator(property, values);
                case ClauseType.NoneOf: return new UnaryOperator(UnaryOperatorType.Not, new InOperator(property, values));
                default: return null;
            }
        }

        private void LoadCriteria(CriteriaOperator criteria)
        {
            root.SubNodes.Clear();
            root.NodeType = GroupOperatorType.And;
            if (ReferenceEquals(criteria, null)) return;
            var group = criteria as GroupOperator;
            IEnumerable<CriteriaOperator> parts = new[] { criteria };
            if (group != null) { root.NodeType = group.OperatorType; parts = group.Operands; }
            foreach (CriteriaOperator part in parts)
            {
                ClauseNode node = ReadClause(part);
                if (node == null) continue;
                node.ParentNode = root;
                root.SubNodes.Add(node);
            }
        }

        private ClauseNode ReadClause(CriteriaOperator op)
        {
            bool not = false;
            var unary = op as UnaryOperator;
            if (unary != null && unary.OperatorType == UnaryOperatorType.Not) { not = true; op = unary.Operand; unary = op as UnaryOperator; }
            string field = null;
            ClauseType type;
            var values = new List<object>();
            var binary = op as BinaryOperator;
            var function = op as FunctionOperator;
            var between = op as BetweenOperator;
            var inOperator = op as InOperator;
            if (binary != null && binary.LeftOperand is OperandProperty && binary.RightOperand is OperandValue)
            {
                field = ((OperandProperty)binary.LeftOperand).PropertyName;
                values.Add(((OperandValue)binary.RightOperand).Value);
                switch (binary.OperatorType)
                {
                    case BinaryOperatorType.Equal: type = ClauseType.Equals; break;
                    case BinaryOperatorType.NotEqual: type = ClauseType.DoesNotEqual; break;
                    case BinaryOperatorType.Greater: type = ClauseType.Greater; break;
                    case BinaryOperatorType.GreaterOrEqual: type = ClauseType.GreaterOrEqual; break;
                    case BinaryOperatorType.Less: type = ClauseType.Less; break;
                    case BinaryOperatorType.LessOrEqual: type = ClauseType.LessOrEqual; break;
                    case BinaryOperatorType.Like: type = not ? ClauseType.NotLike : ClauseType.Like; break;
                    default: return null;
                }
            }
            else if (function != null && function.Operands.Count == 2 && function.Operands[0] is OperandProperty && function.Operands[1] is OperandValue)
            {
                field = ((OperandProperty)function.Operands[0]).PropertyName;
                values.Add(((OperandValue)function.Operands[1]).Value);
                if (function.OperatorType == FunctionOperatorType.Contains) type = not ? ClauseType.DoesNotContain : ClauseType.Contains;
                else if (function.OperatorType == FunctionOperatorType.StartsWith) type = ClauseType.BeginsWith;
                else if (function.OperatorType == FunctionOperatorType.EndsWith) type = ClauseType.EndsWith;
                else return null;
            }
            else if (between != null && between.TestExpression is OperandProperty)
            {
                field = ((OperandProperty)between.TestExpression).PropertyName;
                values.Add(between.BeginExpression is OperandValue ? ((OperandValue)between.BeginExpression).Value : null);
                values.Add(between.EndExpression is OperandValue ? ((OperandValue)between.EndExpression).Value : null);
                type = not ? ClauseType.NotBetween : ClauseType.Between;
            }
            else if (inOperator != null && inOperator.LeftOperand is OperandProperty)
            {
                field = ((OperandProperty)inOperator.LeftOperand).PropertyName;
                values.AddRange(inOperator.Operands.OfType<OperandValue>().Select(v => v.Value));
                type = not ? ClauseType.NoneOf : ClauseType.AnyOf;
            }
            else if (unary != null && unary.OperatorType == UnaryOperatorType.IsNull && unary.Operand is OperandProperty)
            {
                field = ((OperandProperty)unary.Operand).PropertyName;
                type = not ? ClauseType.IsNotNull : ClauseType.IsNull;
            }
            else return null;
            if (not && (type == ClauseType.Equals || type == ClauseType.Greater || type == ClauseType.Less || type == ClauseType.BeginsWith || type == ClauseType.EndsWith)) return null;
            FilterColumn column = filterColumns[field];
            if (column == null) return null;
            var node = new ClauseNode(column, type);
            node.AdditionalOperands.AddRange(values);
            node.Normalize();
            return node;
        }
    }
}
