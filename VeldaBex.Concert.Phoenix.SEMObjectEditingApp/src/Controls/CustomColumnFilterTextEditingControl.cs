/*
 * Provides a text filter panel for a grid column: the user picks one of six match kinds and types
 * one value per line, and the control turns those lines into a DevExpress criteria tree on the
 * column being filtered. When the base class reports a new filtering column, its current criteria
 * are parsed back through the GetConditions overloads into a match kind and a list of lines. Any
 * shape they cannot represent falls back to Contains with an empty box. On accept, lines are
 * trimmed, blank ones dropped, and CreateCondition builds one node per line through FilterHelper,
 * joined by And or Or. A shape added to CreateCondition needs a matching case in GetConditions, or
 * such filters reopen as empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;

using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.StringManagement.Phoenix;

using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// 自定义列筛选的文本编辑控件。
    /// </summary>
    /// <remarks>
    /// 调用方可以通过提供的已经绑定的列筛选管理器进行文本的筛选。
    /// </remarks>
    public class CustomColumnFilterTextEditingControl : CustomColumnFilterEditingControl
    {
        /// <summary>
        /// 描述列筛选查询操作符的枚举类型。
        /// </summary>
        public enum OperatorType
        {
            /// <summary>
            /// 表示包含。
            /// </summary>
            Contains,

            /// <summary>
            /// 表示不包含。
            /// </summary>
            NotContains,

            /// <summary>
            /// 表示等于。
            /// </summary>
            Equal,

            /// <summary>
            /// 表示不等于。
            /// </summary>
            Unequal,

            /// <summary>
            /// 表示开头为。
            /// </summary>
            StartsWith,

            /// <summary>
            /// 表示结尾为。
            /// </summary>
            EndsWith
        }

        #region Constants

        private const OperatorType DefaultOperatorType = OperatorType.Contains;

        /// <summary>
        /// 最多允许的文本行数，缺省是1000行。
        /// </summary>
        private const int MaxTextLines = 1000;

        #endregion

        #region Fields

        /// <summary>
        /// Maps each OperatorType, as an int, to its localized label; filled once by the static
        /// constructor and turned into the operator combo items by every instance.
        /// </summary>
        private static readonly Dictionary<int, string> OperatorMapping;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ImageComboBoxEdit cboOpr;
        private DevExpress.XtraEditors.MemoEdit txtValue;
        private DevExpress.XtraEditors.LabelControl lblPromptValue;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.GroupControl gboBody;
        private DevExpress.XtraEditors.SimpleButton btnReset;

        #endregion

        #region Constructor

        static CustomColumnFilterTextEditingControl()
        {
            // Keys are stored as int rather than OperatorType so that the combo item values are
            // boxed ints, which is what the (int) unboxing in btnAccept_Click requires.
            OperatorMapping = new Dictionary<int, string>();
            OperatorMapping.Add((int)OperatorType.Contains, SR.GetString("CustomColumnFilter_Contains"));
            OperatorMapping.Add((int)OperatorType.NotContains, SR.GetString("CustomColumnFilter_NotContains"));
            OperatorMapping.Add((int)OperatorType.Equal, SR.GetString("CustomColumnFilter_Equal"));
            OperatorMapping.Add((int)OperatorType.Unequal, SR.GetString("CustomColumnFilter_Unequal"));
            OperatorMapping.Add((int)OperatorType.StartsWith, SR.GetString("CustomColumnFilter_StartsWith"));
            OperatorMapping.Add((int)OperatorType.EndsWith, SR.GetString("CustomColumnFilter_EndsWith"));
        }

        /// <summary>
        /// 初始化 <see cref="CustomColumnFilterTextEditingControl"/> 的新实例。
        /// </summary>
        public CustomColumnFilterTextEditingControl()
            : base() 
        {
            InitializeComponent();
            // The designer gives the prompt label a red fore color; turning UseForeColor off shows
            // the default color until txtValue_TextChanged switches it on for an over-limit entry.
            this.lblPromptValue.Appearance.Options.UseForeColor = false;
            // Each item shows the localized label and carries the int key as its value, so
            // EditValue reads back as a boxed int.
            cboOpr.Properties.Items.AddRange(OperatorMapping.Select(p =>
                {
                    var item = new ImageComboBoxItem();
                    item.Description = p.Value;
                    item.Value = p.Key;
                    return item;
                }).ToArray());
        }

        #endregion

        #region Properties

        /// <summary>
        /// 获取或设置筛选条件窗体的标题。
        /// </summary>
        public string Caption
        {
            get { return this.gboBody.Text; }
            set { this.gboBody.Text = value; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs when the base class switches the column being edited and loads that column's
        /// existing filter into the editor so the user can see and amend it; with no column the
        /// editor keeps what it last showed.
        /// </summary>
        protected override void OnFilteringColumnChanged(EventArgs e)
        {
            base.OnFilteringColumnChanged(e);
            GridColumn column = FilteringColumn;
            if (column != null)
            {
                OperatorType oprType;
                string[] values;
                try
                {
                    // GetConditions either returns the lines with their shared match kind or
                    // throws InvalidFilterConditionException; a null criteria matches none of its
                    // type tests and takes the throw path too.
                    values = GetConditions(column.FilterInfo.FilterCriteria, out oprType);
                }
                catch (InvalidFilterConditionException)
                {
                    // A filter this editor cannot represent, such as one on another field or with
                    // a non-string constant, is shown as an empty Contains filter instead of
                    // surfacing an error.
                    oprType = OperatorType.Contains;
                    values = new string[0];
                }
                // Stored as int to match the combo item values set up in the constructor.
                this.cboOpr.EditValue = (int)oprType;
                // One value per line, the same layout GetValues reads back when the user accepts.
                this.txtValue.Text = String.Join(Environment.NewLine, values);
            }
        }

        /// <summary>
        /// 获取当前列的筛选条件。
        /// </summary>
        private string[] GetConditions(CriteriaOperator filter, out OperatorType opr)
        {
            // Dispatches on the runtime node type to the matching typed overload; any other node
            // kind, or null, throws InvalidFilterConditionException.
            if (filter is GroupOperator)
            {
                return GetConditions((GroupOperator)filter, out opr);
            }
            if (filter is FunctionOperator)
            {
                return GetConditions((FunctionOperator)filter, out opr);
            }
            if (filter is UnaryOperator)
            {
                return GetConditions((UnaryOperator)filter, out opr);
            }
            if (filter is BinaryOperator)
            {
                return GetConditions((BinaryOperator)filter, out opr);
            }
            throw new InvalidFilterConditionException();
        }

        /// <summary>
        /// 获取组操作符的查询条件。
        /// </summary>
        /// <remarks>
        /// 可以接受所有的值都来自同一列的表达式，不接受其它表达式。
        /// 该方法内部不会进行属性名称的正确性检查。
        /// </remarks>
        private string[] GetConditions(GroupOperator group, out OperatorType opr)
        {
            // A null or empty group is accepted and yields Contains with no lines.
            if (!Object.ReferenceEquals(group, null) && group.Operands.Count > 0)
            {
                if (group.Operands.Count > 1)
                {
                    // 多个条件用And或Or连接，应与类型完全匹配。
                    List<String> result = new List<String>(GetConditions(group.Operands[0], out opr));
                    for (int i = 1; i < group.Operands.Count; i++)
                    {
                        OperatorType opr2;
                        result.AddRange(GetConditions(group.Operands[i], out opr2));
                        // Every operand, nested groups included, must parse to the same match kind
                        // as the first; for example Contains 'a' mixed with StartsWith 'b' throws.
                        if (opr2 != opr)
                        {
                            throw new InvalidFilterConditionException();
                        }
                    }
                    // The join must be the one CreateCondition uses: And for the negative kinds,
                    // since each line must be excluded, and Or for the positive kinds. For example
                    // Equal 'a' Or Equal 'b' yields Equal with lines a and b, while the same pair
                    // joined by And throws.
                    if ((opr == OperatorType.Unequal || opr == OperatorType.NotContains)
                        ? group.OperatorType == GroupOperatorType.And : group.OperatorType == GroupOperatorType.Or)
                    {
                        return result.ToArray();
                    }
                    throw new InvalidFilterConditionException();
                }
                else
                {
                    // 单个条件无需检查。
                    return GetConditions(group.Operands[0], out opr);
                }
            }
            // Reached only for a null or empty group.
            opr = OperatorType.Contains;
            return new String[0];
        }

        /// <summary>
        /// 获取函数操作符的查询条件。
        /// </summary>
        /// <remarks>
        /// 可以接受第一个参数属性名为当前区域的属性的表达式，不接受其它表达式。
        /// </remarks>
        private string[] GetConditions(FunctionOperator func, out OperatorType opr)
        {
            try
            {
                // Accepts only the two-operand form, property then constant, that
                // FilterHelper.CreateFunctionOperator builds; the casts throw InvalidCastException
                // for other operand kinds, which the catch below converts.
                if (func.Operands.Count == 2)
                {
                    OperandProperty property = (OperandProperty)func.Operands[0];
                    ConstantValue constant = (ConstantValue)func.Operands[1];
                    // The field name is compared ignoring case with the invariant culture, so
                    // 'Name' and 'NAME' both match this column.
                    if (String.Equals(property.PropertyName, FilteringFieldName,
                            StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Only string constants are accepted; a numeric or null constant falls
                        // through to the throw.
                        string value = constant.Value as String;
                        if (value != null)
                        {
                            // Contains, StartsWith and EndsWith map to their OperatorType; any
                            // other function kind throws from GetOperatorType.
                            opr = GetOperatorType(func.OperatorType);
                            return new String[] { value };
                        }
                    }
                }
                throw new InvalidFilterConditionException();
            }
            catch (InvalidCastException)
            {
                // Converts a failed cast into the single exception type that
                // OnFilteringColumnChanged catches.
                throw new InvalidFilterConditionException();
            }
        }

        /// <summary>
        /// 获取一元操作符的查询条件。
        /// </summary>
        /// <remarks>
        /// 可以接受 Not 操作运算数为字符串函数操作运算，且满足后者第一个运算数为当前列属性第二个运算数为
        /// 字符串常量并使用 Contains 函数运算的表达式，不接受其它表达式。
        /// </remarks>
        private string[] GetConditions(UnaryOperator unary, out OperatorType opr)
        {
            // Only Not over a two-operand Contains function is recognized, which is exactly what
            // CreateCondition emits for NotContains.
            if (unary.OperatorType == UnaryOperatorType.Not)
            {
                FunctionOperator func = unary.Operand as FunctionOperator;
                if (!Object.ReferenceEquals(func, null)
                    && func.OperatorType == FunctionOperatorType.Contains)
                {
                    if (func.Operands.Count == 2)
                    {
                        // A wrong operand type here is rejected with InvalidFilterConditionException
                        // like any other unsupported shape.
                        OperandProperty property = func.Operands[0] as OperandProperty;
                        ConstantValue constant = func.Operands[1] as ConstantValue;
                        if (!Object.ReferenceEquals(property, null) && !Object.ReferenceEquals(constant, null)
                            && String.Equals(property.PropertyName, FilteringFieldName,
                                StringComparison.InvariantCultureIgnoreCase))
                        {
                            string value = constant.Value as String;
                            if (value != null)
                            {
                                // The match kind is set directly because it comes from the
                                // combination of Not and the inner Contains, not from either
                                // operator alone.
                                opr = OperatorType.NotContains;
                                return new String[] { value };
                            }
                        }
                    }
                    throw new InvalidFilterConditionException();
                }
            }
            throw new InvalidFilterConditionException();
        }

        /// <summary>
        /// 获取二元操作符的查询条件。
        /// </summary>
        /// <remarks>
        /// 可以接受左运算数为当前列属性、右运算数为
        /// 字符串常量并使用等于或不等于运算的表达式，不接受其它表达式。
        /// </remarks>
        private string[] GetConditions(BinaryOperator binary, out OperatorType opr)
        {
            try
            {
                // The property must be the left operand and the constant the right, as
                // FilterHelper.CreateBinaryOperator builds them; a reversed comparison fails the
                // cast and is rejected.
                OperandProperty property = (OperandProperty)binary.LeftOperand;
                ConstantValue constant = (ConstantValue)binary.RightOperand;
                if (String.Equals(property.PropertyName, FilteringFieldName,
                        StringComparison.InvariantCultureIgnoreCase))
                {
                    string value = constant.Value as String;
                    if (value != null)
                    {
                        // Only Equal and NotEqual map; other comparisons such as Greater throw
                        // from GetOperatorType.
                        opr = GetOperatorType(binary.OperatorType);
                        return new String[] { value };
                    }
                }
                throw new InvalidFilterConditionException();
            }
            catch (InvalidCastException)
            {
                throw new InvalidFilterConditionException();
            }
        }

        /// <summary>
        /// 获取运算符对应的操作符。
        /// </summary>
        OperatorType GetOperatorType(FunctionOperatorType oprType)
        {
            // Inverse of the function cases in CreateCondition: each DevExpress function kind maps
            // back to the match kind that produced it.
            switch (oprType)
            {
                case FunctionOperatorType.Contains:
                    return OperatorType.Contains;
                case FunctionOperatorType.StartsWith:
                    return OperatorType.StartsWith;
                case FunctionOperatorType.EndsWith:
                    return OperatorType.EndsWith;
                default:
                    throw new InvalidFilterConditionException();
            }
        }

        /// <summary>
        /// 获取运算符对应的操作符。
        /// </summary>
        OperatorType GetOperatorType(UnaryOperatorType oprType)
        {
            switch (oprType)
            {
                case UnaryOperatorType.Not:
                    return OperatorType.NotContains;
                default:
                    throw new InvalidFilterConditionException();
            }
        }

        /// <summary>
        /// 获取运算符对应的操作符。
        /// </summary>
        OperatorType GetOperatorType(BinaryOperatorType oprType)
        {
            // Inverse of the Equal and Unequal cases in CreateCondition.
            switch (oprType)
            {
                case BinaryOperatorType.Equal:
                    return OperatorType.Equal;
                case BinaryOperatorType.NotEqual:
                    return OperatorType.Unequal;
                default:
                    throw new InvalidFilterConditionException();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Applies the typed lines as the column filter, or clears the filter when no non-blank
        /// line remains, then calls OnCompleted; an over-limit entry shows a message instead and
        /// does not call OnCompleted.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            // EditValue holds a boxed int from the combo items, so it is unboxed as int before the
            // cast to OperatorType.
            OperatorType oprType = (OperatorType)(int)this.cboOpr.EditValue;
            string[] values = this.GetValues();
            if (values.Length > 0)
            {
                // The same limit txtValue_TextChanged enforces by disabling this button, checked
                // again here at click time.
                if (values.Length <= MaxTextLines)
                {
                    // For example lines 'a' and 'b' with StartsWith become StartsWith(field, 'a')
                    // Or StartsWith(field, 'b').
                    FilteringColumn.FilterInfo = new ColumnFilterInfo(
                        CreateCondition(oprType, values));
                    OnCompleted(EventArgs.Empty);
                }
                else
                {
                    SimpleMessageBox.Show("您输入了超过1000个问题。",
                        SR.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // All-blank input removes the column's filter rather than storing an empty
                // criteria.
                FilteringColumn.ClearFilter();
                OnCompleted(EventArgs.Empty);
            }
        }

        /// <summary>
        /// 获取当前值文本框中的文本行信息。
        /// </summary>
        private string[] GetValues()
        {
            string[] values = this.txtValue.Lines;
            // Trims each line and drops empty ones, so '  abc ', '', ' def' becomes 'abc', 'def';
            // null lines count as empty.
            values = (from p in values select (p ?? String.Empty).Trim() into q
                      where !String.Empty.Equals(q) select q).ToArray();
            return values;
        }

        /// <summary>
        /// Calls OnCompleted without changing the column filter.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            OnCompleted(EventArgs.Empty);
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            // 0 is OperatorType.Contains, the first enum member, stored as int like the combo item
            // values; the column filter itself stays unchanged until Accept.
            this.cboOpr.EditValue = 0;
            this.txtValue.Text  = String.Empty;
        }
        #endregion

        #region Methods

        /// <summary>
        /// 根据指定的运算类型和一组文本条件创建查询子表达式。
        /// </summary>
        /// <returns>当给定的文本条件小于一个时返回 null。</returns>
        private CriteriaOperator CreateCondition(OperatorType oprType, string[] values)
        {
            // Returns null for an empty array; btnAccept_Click only calls this with at least one
            // line.
            if (values.Length > 0)
            {
                // Applies the same trimming and blank filtering as GetValues, so values passed in
                // are normalized here as well.
                values = (from p in values select (p ?? String.Empty).Trim() into q
                          where !String.Empty.Equals(q) select q).ToArray();
                if (values.Length > 1)
                {
                    GroupOperator group = new GroupOperator();
                    // Negative kinds are joined with And so a row must avoid every line; positive
                    // kinds use Or so a row may match any line. The GroupOperator overload of
                    // GetConditions checks for this same pairing when reading the filter back.
                    if (oprType == OperatorType.NotContains || oprType == OperatorType.Unequal)
                    {
                        group.OperatorType = GroupOperatorType.And;
                    }
                    else
                    {
                        group.OperatorType = GroupOperatorType.Or;
                    }
                    foreach (string text in values)
                    {
                        group.Operands.Add(CreateCondition(oprType, text));
                    }
                    return group;
                }
                else
                {
                    // A single line gets a bare node with no group around it.
                    return CreateCondition(oprType, values[0]);
                }
            }
            return null;
        }

        /// <summary>
        /// 根据指定的运算类型和操作数创建查询子表达式。
        /// </summary>
        private CriteriaOperator CreateCondition(OperatorType oprType, string value)
        {
            // Each case builds a shape that one of the GetConditions overloads accepts, with the
            // property first and the string constant second.
            switch (oprType)
            {
                case OperatorType.Contains:
                    return FilterHelper.CreateFunctionOperator(
                        FunctionOperatorType.Contains, FilteringFieldName, value);
                case OperatorType.NotContains:
                    // NotContains has no function of its own: it is a Contains function wrapped in
                    // Not, which the UnaryOperator overload of GetConditions recognizes.
                    FunctionOperator func = FilterHelper.CreateFunctionOperator(
                        FunctionOperatorType.Contains, FilteringFieldName, value);
                    return FilterHelper.CreateUnaryOperator(UnaryOperatorType.Not, func);
                case OperatorType.Equal:
                    return FilterHelper.CreateBinaryOperator(BinaryOperatorType.Equal,
                        FilteringFieldName, value);
                case OperatorType.Unequal:
                    return FilterHelper.CreateBinaryOperator(BinaryOperatorType.NotEqual,
                        FilteringFieldName, value);
                case OperatorType.StartsWith:
                    return FilterHelper.CreateFunctionOperator(
                        FunctionOperatorType.StartsWith, FilteringFieldName, value);
                case OperatorType.EndsWith:
                    return FilterHelper.CreateFunctionOperator(
                        FunctionOperatorType.EndsWith, FilteringFieldName, value);
                default:
                    // Reached only for a value outside the six defined members, such as an
                    // arbitrary int cast to OperatorType.
                    throw new InvalidEnumArgumentException(
                        "oprType", (int)oprType, typeof(OperatorType));
            }
        }

        /// <summary>
        /// Revalidates on every edit: past 1000 non-blank lines the prompt uses its red color,
        /// shows the too-many message and Accept is disabled; otherwise the normal prompt returns.
        /// Blank lines do not count, since GetValues drops them.
        /// </summary>
        private void txtValue_TextChanged(object sender, EventArgs e)
        {
             string[] values = GetValues();
             if (values.Length > MaxTextLines)
             {
                 this.lblPromptValue.Appearance.Options.UseForeColor = true;
                 this.btnAccept.Enabled = false;
                 this.lblPromptValue.Text = SR.GetString("CustomColumnFilter_TooManyTexts", MaxTextLines);
             }
             else
             {
                 this.lblPromptValue.Appearance.Options.UseForeColor = false;
                 this.btnAccept.Enabled = true;
                 this.lblPromptValue.Text = SR.GetString("CustomColumnFilter_MaxTextPrompt", MaxTextLines);
             }
        }

        #endregion

        #region Control Generated Code

        #region Dispose

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboOpr = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txtValue = new DevExpress.XtraEditors.MemoEdit();
            this.lblPromptValue = new DevExpress.XtraEditors.LabelControl();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gboBody = new DevExpress.XtraEditors.GroupControl();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboOpr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gboBody)).BeginInit();
            this.gboBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboOpr
            // 
            this.cboOpr.Location = new System.Drawing.Point(5, 25);
            this.cboOpr.Name = "cboOpr";
            this.cboOpr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboOpr.Size = new System.Drawing.Size(100, 21);
            this.cboOpr.TabIndex = 1;
            
            
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Location = new System.Drawing.Point(5, 52);
            this.txtValue.Name = "txtValue";
            this.txtValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtValue.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.txtValue.Properties.ScrollBars = ScrollBars.Both;
            this.txtValue.Properties.WordWrap = false;            
            this.txtValue.Size = new System.Drawing.Size(198, 131);
            this.txtValue.TabIndex = 2;
            this.txtValue.TextChanged += new EventHandler(txtValue_TextChanged);

            // 
            // lblPromptValue
            // 
            this.lblPromptValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPromptValue.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblPromptValue.Location = new System.Drawing.Point(5, 189);
            this.lblPromptValue.Name = "lblPromptValue";
            this.lblPromptValue.Size = new System.Drawing.Size(191, 14);
            this.lblPromptValue.TabIndex = 3;
            this.lblPromptValue.Text = "最多同时搜1000个文本（每行1个）";
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.Location = new System.Drawing.Point(71, 209);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(40, 23);
            this.btnAccept.TabIndex = 4;
            this.btnAccept.Text = "确定";
            this.btnAccept.Click += new EventHandler(btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(163, 209);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(40, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // gboBody
            // 
            this.gboBody.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gboBody.AppearanceCaption.Options.UseFont = true;
            this.gboBody.Controls.Add(this.btnReset);
            this.gboBody.Controls.Add(this.btnCancel);
            this.gboBody.Controls.Add(this.cboOpr);
            this.gboBody.Controls.Add(this.btnAccept);
            this.gboBody.Controls.Add(this.txtValue);
            this.gboBody.Controls.Add(this.lblPromptValue);
            this.gboBody.Dock = DockStyle.Fill;
            this.gboBody.Location = new System.Drawing.Point(0, 0);
            this.gboBody.Name = "gboBody";
            this.gboBody.Size = new System.Drawing.Size(208, 237);
            this.gboBody.TabIndex = 6;
            this.gboBody.Text = "标题";
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.Location = new System.Drawing.Point(117, 209);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(40, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "重置";
            this.btnReset.Click +=new EventHandler(btnReset_Click);
            
            // 
            // CustomColumnFilterTextEditingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gboBody);
            this.Name = "CustomColumnFilterTextEditingControl";
            this.Size = new System.Drawing.Size(208, 237);
            ((System.ComponentModel.ISupportInitialize)(this.cboOpr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gboBody)).EndInit();
            this.gboBody.ResumeLayout(false);
            this.gboBody.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }

    /// <summary>
    /// Thrown by the parsing methods for any criteria shape the editor cannot show;
    /// OnFilteringColumnChanged catches it and falls back to an empty Contains filter.
    /// </summary>
    public class InvalidFilterConditionException : InvalidOperationException
    {
    }
}
