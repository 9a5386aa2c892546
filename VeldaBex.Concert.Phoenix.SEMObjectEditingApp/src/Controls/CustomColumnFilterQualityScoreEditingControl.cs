/*
 * Lets the user restrict a grid column's quality-score filter through seven check boxes, each
 * paired with a clickable QualityScoreView that toggles it. When the filtering column changes, the
 * column's existing criteria are parsed into a set of filtering values and the matching boxes are
 * checked. Accept turns the checked boxes back into one Equal criterion or an Or group of them, or
 * clears the filter when none or all are checked. A running count kept by the CheckedChanged
 * handler decides between clearing and building. Both mappings use values from
 * GetQualityScoreFilteringValue, so parsed and generated criteria speak the same numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public partial class CustomColumnFilterQualityScoreEditingControl : CustomColumnFilterEditingControl
    {
        /// <summary>
        /// Equals the number of check boxes; a parsed set or checked count this large means nothing
        /// is excluded.
        /// </summary>
        private const int TotalCount = 7;

        /// <summary>
        /// Keys are filtering values; Add throws if two scores map to the same filtering value.
        /// </summary>
        private Dictionary<int, CheckEdit> valueEditMapping;
        /// <summary>
        /// Reverse lookup used when reading the boxes back into values.
        /// </summary>
        private Dictionary<CheckEdit, int> editValueMapping;
        /// <summary>
        /// Stays correct only because every box starts unchecked and has its CheckedChanged wired
        /// to CheckEdit_CheckedChanged.
        /// </summary>
        private int _checkedCount = 0;

        public CustomColumnFilterQualityScoreEditingControl()
            : base()
        {
            // Must run first, since the mappings below reference the check boxes it creates.
            InitializeComponent();

            valueEditMapping = new Dictionary<int, CheckEdit>();
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(11), chk11);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(12), chk12);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(13), chk13);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(21), chk21);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(22), chk22);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(3), chk3);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(null),chkNull);

            editValueMapping = valueEditMapping.ToDictionary(p => p.Value, p => p.Key);
        }

        /// <summary>
        /// Boxes are only ever set to checked here; boxes that are already checked stay checked.
        /// </summary>
        protected override void OnFilteringColumnChanged(EventArgs e)
        {
            base.OnFilteringColumnChanged(e);
            GridColumn column = this.FilteringColumn;
            if (column != null)
            {
                // Criteria that cannot be parsed, including a null criteria (neither group nor
                // binary), throw and are swallowed, leaving the boxes untouched.
                try
                {
                    // For example, [field] = a Or [field] = b yields {a, b}, which checks two
                    // boxes.
                    int[] condition = GetCondition(column.FilterInfo.FilterCriteria).Distinct().ToArray();
                    // A set holding all seven values excludes nothing, so no box is checked.
                    if (condition.Length < TotalCount)
                    {
                        CheckEdit ce;
                        foreach (int value in condition)
                        {
                            if (valueEditMapping.TryGetValue(value, out ce))
                            {
                                ce.Checked = true;
                            }
                        }
                    }
                }
                catch { }
            }
        }

        public string Caption
        {
            get
            {
                return gboBody.Text;
            }
            set
            {
                gboBody.Text = value;
            }
        }

        /// <summary>
        /// Also fires for changes made in code, such as in OnFilteringColumnChanged and qsv_Click,
        /// so the count follows every toggle.
        /// </summary>
        private void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit ce = sender as CheckEdit;
            if (ce.Checked)
            {
                ++_checkedCount;
            }
            else
            {
                --_checkedCount;
            }
        }

        /// <summary>
        /// Any operator other than a group or a binary comparison makes the whole parse fail.
        /// </summary>
        private int[] GetCondition(CriteriaOperator filter)
        {
            if (filter is GroupOperator)
            {
                return GetCondition((GroupOperator)filter);
            }
            else if (filter is BinaryOperator)
            {
                return GetCondition((BinaryOperator)filter);
            }
            else
            {
                throw new InvalidFilterConditionException();
            }
        }

        /// <summary>
        /// Folds the operands left to right, intersecting for And and unioning otherwise. Example:
        /// ([f]=a Or [f]=b) And [f]&lt;&gt;b gives {a,b} ∩ (all keys except b) = {a}. An empty
        /// group yields an empty set.
        /// </summary>
        private int[] GetCondition(GroupOperator filter)
        {
            if (filter.Operands.Count > 0)
            {
                IEnumerable<int> condition = GetCondition(filter.Operands[0]);
                for (int i = 1; i < filter.Operands.Count; i++)
                {
                    if (filter.OperatorType == GroupOperatorType.And)
                    {
                        condition = condition.Intersect(GetCondition(filter.Operands[i]));
                    }
                    else
                    {
                        condition = condition.Union(GetCondition(filter.Operands[i]));
                    }
                }
                return condition.ToArray();
            }
            else
            {
                return new int[0];
            }
        }
        private int[] GetCondition(BinaryOperator filter)
        {
            try
            {
                // A non-property left side, or a right side that is not a constant int, raises
                // InvalidCastException, rethrown below as InvalidFilterConditionException.
                OperandProperty op = (OperandProperty)filter.LeftOperand;
                if (string.Equals(op.PropertyName, FilteringFieldName, StringComparison.InvariantCultureIgnoreCase))
                {
                    int value = (int)((OperandValue)(ConstantValue)filter.RightOperand).Value;
                    int? qualityScore = value;
                    // Equal yields its value, NotEqual yields the six other mapped values, and any
                    // other comparison yields nothing.
                    if (filter.OperatorType == BinaryOperatorType.Equal)
                        return new[] { qualityScore.Value };
                    else if (filter.OperatorType == BinaryOperatorType.NotEqual)
                        return this.valueEditMapping.Keys.Except(new[] { qualityScore.Value }).ToArray();
                    else
                        return new int[0];
                }
                else
                {
                    throw new InvalidFilterConditionException();
                }
            }
            catch (InvalidCastException)
            {
                throw new InvalidFilterConditionException();
            }
        }

        /// <summary>
        /// Returns the values of checked boxes in the enumeration order of editValueMapping.
        /// </summary>
        private int[] GetCheckedValues()
        {
            List<int> values = new List<int>();
            foreach (CheckEdit ce in this.editValueMapping.Keys)
            {
                if (ce.Checked)
                {
                    values.Add(this.editValueMapping[ce]);
                }
            }
            return values.ToArray();
        }

        /// <summary>
        /// One checked value gives a single Equal; several give an Or group of Equals on
        /// FilteringFieldName.
        /// </summary>
        private CriteriaOperator CreateCondition()
        {
            int[] values = GetCheckedValues();
            if (values.Length > 0)
            {
                if (values.Length > 1)
                {
                    GroupOperator filter = new GroupOperator();
                    filter.OperatorType = GroupOperatorType.Or;
                    foreach (int value in values)
                    {
                        filter.Operands.Add(FilterHelper.CreateBinaryOperator(BinaryOperatorType.Equal, FilteringFieldName, value));
                    }
                    return filter;
                }
                else
                {
                    return FilterHelper.CreateBinaryOperator(BinaryOperatorType.Equal, FilteringFieldName, values[0]);
                }
            }
            else
            {
                return FilterHelper.CreateUnaryOperator(UnaryOperatorType.IsNull, new OperandProperty(FilteringFieldName));
            }
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            CriteriaOperator filter = null;
            // Zero or all seven checked both mean no restriction, so the filter stays null and is
            // cleared.
            if ((_checkedCount > 0) && (_checkedCount < TotalCount))
            {
                filter = CreateCondition();
            }
            //Apply filter
            if (object.ReferenceEquals(filter, null))
            {
                FilteringColumn.ClearFilter();
            }
            else
            {
                FilteringColumn.FilterInfo = new ColumnFilterInfo(filter);
            }
            // Raised after either clearing or setting, so the host is notified the same way in
            // both cases.
            this.OnCompleted(EventArgs.Empty);
        }

        /// <summary>
        /// Each unchecking raises CheckedChanged, so _checkedCount falls with it.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            foreach (CheckEdit ce in this.editValueMapping.Keys)
            {
                ce.Checked = false;
            }
        }

        /// <summary>
        /// Closes without changing the column's filter.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.OnCompleted(EventArgs.Empty);
        }

        /// <summary>
        /// The designer sets each view's Tag to its check box, so clicking the image toggles that
        /// box.
        /// </summary>
        private void qsv_Click(object sender, EventArgs e)
        {
            var qsv = sender as QualityScoreView;
            var ce = qsv.Tag as CheckEdit;
            ce.Checked = !ce.Checked;
        }
    }
}
