/*
 * Edits a grid column's filter on quality score through eleven check boxes, each paired with a
 * clickable star image. When a column is attached, its existing filter criteria are parsed back
 * into a set of score values, and the matching boxes are checked. Accept turns the checked boxes
 * into an Equal test, or an Or-group of Equal tests, on the filtered field and sets it on the
 * column. Accept clears the filter instead when none or all eleven boxes are checked, a choice
 * made from a running count kept by the CheckedChanged handler. The two dictionaries built in the
 * constructor translate between filter values and boxes in both directions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using DevExpress.XtraEditors;
using System.Drawing.Drawing2D;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public class CustomColumnFilterQualityScoreEditingControl : CustomColumnFilterEditingControl
    {
        /// <summary>
        /// Number of score boxes; a filter covering this many values is treated the same as no
        /// filter.
        /// </summary>
        const int TotalCount = 11;
        /// <summary>
        /// Filter value to box, used to check boxes when parsing a filter and as the full value set
        /// for NotEqual.
        /// </summary>
        Dictionary<int, CheckEdit> valueEditMapping;
        /// <summary>
        /// Reverse of valueEditMapping, used to read the checked boxes back as filter values.
        /// </summary>
        Dictionary<CheckEdit, int> editValueMapping;

        /// <summary>
        /// Adjusted by CheckEdit_CheckedChanged on each change rather than recounted; btnAccept
        /// relies on it.
        /// </summary>
        private int _checkedCount;

        public CustomColumnFilterQualityScoreEditingControl()
        {
            InitializeComponent();
            valueEditMapping = new Dictionary<int, CheckEdit>();
            // Keys come from GetQualityScoreFilteringValue for scores 0 to 10; Add throws if two
            // scores yield the same filtering value.
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(0), chk0);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(1), chk1);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(2), chk2);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(3), chk3);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(4), chk4);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(5), chk5);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(6), chk6);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(7), chk7);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(8), chk8);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(9), chk9);
            valueEditMapping.Add(ObjectExtensionUtils.GetQualityScoreFilteringValue(10), chk10);

            editValueMapping = valueEditMapping.ToDictionary(p => p.Value, p => p.Key);
        }

        protected override void OnFilteringColumnChanged(EventArgs e)
        {
            base.OnFilteringColumnChanged(e);
            var column = FilteringColumn;
            if (column != null)
            {
                try
                {
                    // Any parse failure lands in the empty catch and leaves the boxes as they are,
                    // including a column with no filter, whose null criteria fails both type
                    // tests.
                    var condition = GetCondition(column.FilterInfo.FilterCriteria).Distinct().ToArray();
                    // Eleven or more distinct values check nothing, mirroring btnAccept, which
                    // clears the filter when all eleven are checked; values with no box are
                    // skipped.
                    if (condition.Length < TotalCount)
                    {
                        CheckEdit checkEdit;
                        foreach (var c in condition)
                        {
                            // Changing Checked here raises CheckedChanged, so _checkedCount
                            // follows.
                            if (valueEditMapping.TryGetValue(c, out checkEdit))
                                checkEdit.Checked = true;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        public string Caption
        {
            get { return gboBody.Text; }
            set { gboBody.Text = value; }
        }

        private void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;
            if (checkEdit.Checked)
                _checkedCount++;
            else
                _checkedCount--;
        }

        /// <summary>
        /// Only group and binary operators are understood; any other criteria type, or null, is
        /// rejected with InvalidFilterConditionException.
        /// </summary>
        private Int32[] GetCondition(CriteriaOperator filter)
        {
            if (filter is GroupOperator)
                return GetCondition(filter as GroupOperator);
            if (filter is BinaryOperator)
                return GetCondition(filter as BinaryOperator);

            throw new InvalidFilterConditionException();
        }

        private Int32[] GetCondition(GroupOperator filter)
        {
            if (filter.Operands.Count > 0)
            {
                // Folds operands left to right, And by intersection and Or by union; e.g. (F = 1
                // Or F = 3) And F <> 3 gives {1, 3} intersected with every mapped value but 3,
                // leaving {1} when 1 is mapped.
                IEnumerable<Int32> condition = GetCondition(filter.Operands[0]);
                for (var i = 1; i < filter.Operands.Count; i++)
                {
                    if (filter.OperatorType == GroupOperatorType.And)
                        condition = condition.Intersect(GetCondition(filter.Operands[i]));
                    else
                        condition = condition.Union(GetCondition(filter.Operands[i]));
                }
                return condition.ToArray();
            }
            // A group with no operands matches no value.
            return new Int32[0];
        }

        private Int32[] GetCondition(BinaryOperator filter)
        {
            try
            {
                // The casts need a property on the left and a constant holding a boxed Int32 on
                // the right; a mismatch raises InvalidCastException, reported below as an invalid
                // condition.
                var leftPrope = (OperandProperty)filter.LeftOperand;
                // A test on any other property is rejected; the name match ignores case.
                if (string.Equals(leftPrope.PropertyName, FilteringFieldName, StringComparison.InvariantCultureIgnoreCase))
                {
                    var value = (Int32)((ConstantValue)filter.RightOperand).Value;
                    switch (filter.OperatorType)
                    {
                        case BinaryOperatorType.Equal:
                            return new Int32[] { value };
                        case BinaryOperatorType.NotEqual:
                            // NotEqual expands to every mapped value except the given one, so it
                            // can combine with Intersect and Union.
                            return valueEditMapping.Keys.Except(new Int32[] { value }).ToArray();
                    }
                    // Other comparison operators on the field yield no values.
                    return new Int32[0];
                }
                throw new InvalidFilterConditionException();
            }
            catch (InvalidCastException)
            {
                throw new InvalidFilterConditionException();
            }
        }

        /// <summary>
        /// Collects the filter value of each checked box through editValueMapping.
        /// </summary>
        private Int32[] GetCheckedValues()
        {
            var list = new List<Int32>();
            foreach (var edit in editValueMapping.Keys)
            {
                if (edit.Checked)
                {
                    list.Add(editValueMapping[edit]);
                }
            }
            return list.ToArray();
        }

        private CriteriaOperator CreateCondition()
        {
            var checkedValues = GetCheckedValues();
            if (checkedValues.Length > 0)
            {
                // Several values become an Or of Equal tests; e.g. checked values 2 and 5 give F =
                // 2 Or F = 5, which GetCondition parses back to {2, 5}.
                if (checkedValues.Length > 1)
                {
                    var filter = new GroupOperator();
                    filter.OperatorType = GroupOperatorType.Or;
                    foreach (var value in checkedValues)
                        filter.Operands.Add(FilterHelper.CreateBinaryOperator(BinaryOperatorType.Equal, FilteringFieldName, value));
                    return filter;
                }
                return FilterHelper.CreateBinaryOperator(BinaryOperatorType.Equal, FilteringFieldName, checkedValues[0]);
            }
            // With nothing checked, the result is an IsNull test on the field.
            return FilterHelper.CreateUnaryOperator(UnaryOperatorType.IsNull, new OperandProperty(FilteringFieldName));
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            CriteriaOperator criterion = null;
            // A criterion is built only for 1 to 10 checked boxes; none or all eleven leave it
            // null, which clears the column filter.
            if (_checkedCount > 0 && _checkedCount < TotalCount)
                criterion = CreateCondition();

            if (object.ReferenceEquals(criterion, null))
                FilteringColumn.ClearFilter();
            else
                FilteringColumn.FilterInfo = new ColumnFilterInfo(criterion);
            // Raised after the filter is applied or cleared.
            OnCompleted(EventArgs.Empty);
        }


        private void btnReset_Click(object sender, EventArgs e)
        {
            // Unchecking lowers _checkedCount through the handler; the column filter changes only
            // on Accept.
            foreach (var key in editValueMapping.Keys)
            {
                key.Checked = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching the column filter.
            OnCompleted(EventArgs.Empty);
        }

        private void qsv_Click(object sender, EventArgs e)
        {
            var qsv = sender as QualityScoreView;
            // Each star view's Tag holds its paired box, set in InitializeComponent, so clicking
            // the stars toggles that box.
            var chk = qsv.Tag as CheckEdit;
            chk.Checked = !chk.Checked;
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl gboBody;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.CheckEdit chk10;
        private DevExpress.XtraEditors.CheckEdit chk9;
        private DevExpress.XtraEditors.CheckEdit chk8;
        private DevExpress.XtraEditors.CheckEdit chk7;
        private DevExpress.XtraEditors.CheckEdit chk6;
        private DevExpress.XtraEditors.CheckEdit chk5;
        private DevExpress.XtraEditors.CheckEdit chk4;
        private DevExpress.XtraEditors.CheckEdit chk3;
        private DevExpress.XtraEditors.CheckEdit chk2;
        private DevExpress.XtraEditors.CheckEdit chk1;
        private DevExpress.XtraEditors.CheckEdit chk0;
        private QualityScoreView qsv0;
        private QualityScoreView qsv1;
        private QualityScoreView qsv2;
        private QualityScoreView qsv3;
        private QualityScoreView qsv4;
        private QualityScoreView qsv5;
        private QualityScoreView qsv6;
        private QualityScoreView qsv7;
        private QualityScoreView qsv8;
        private QualityScoreView qsv9;
        private QualityScoreView qsv10;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out eleven boxes down the left at 25-pixel steps from y = 25, each with a star view
        /// two pixels lower at x = 31 whose Tag is that box and whose QualityScore is its index;
        /// every box's CheckedChanged goes to CheckEdit_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.gboBody = new DevExpress.XtraEditors.GroupControl();
            this.chk5 = new DevExpress.XtraEditors.CheckEdit();
            this.chk4 = new DevExpress.XtraEditors.CheckEdit();
            this.chk3 = new DevExpress.XtraEditors.CheckEdit();
            this.chk2 = new DevExpress.XtraEditors.CheckEdit();
            this.chk1 = new DevExpress.XtraEditors.CheckEdit();
            this.chk0 = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.chk10 = new DevExpress.XtraEditors.CheckEdit();
            this.chk9 = new DevExpress.XtraEditors.CheckEdit();
            this.chk8 = new DevExpress.XtraEditors.CheckEdit();
            this.chk7 = new DevExpress.XtraEditors.CheckEdit();
            this.chk6 = new DevExpress.XtraEditors.CheckEdit();
            this.qsv0 = new QualityScoreView();
            this.qsv1 = new QualityScoreView();
            this.qsv2 = new QualityScoreView();
            this.qsv3 = new QualityScoreView();
            this.qsv4 = new QualityScoreView();
            this.qsv5 = new QualityScoreView();
            this.qsv6 = new QualityScoreView();
            this.qsv7 = new QualityScoreView();
            this.qsv8 = new QualityScoreView();
            this.qsv9 = new QualityScoreView();
            this.qsv10 = new QualityScoreView();
            ((System.ComponentModel.ISupportInitialize)(this.gboBody)).BeginInit();
            this.gboBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk6.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gboBody
            // 
            this.gboBody.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gboBody.AppearanceCaption.Options.UseFont = true;
            this.gboBody.Controls.Add(this.chk10);
            this.gboBody.Controls.Add(this.chk9);
            this.gboBody.Controls.Add(this.chk8);
            this.gboBody.Controls.Add(this.chk7);
            this.gboBody.Controls.Add(this.chk6);
            this.gboBody.Controls.Add(this.chk5);
            this.gboBody.Controls.Add(this.chk4);
            this.gboBody.Controls.Add(this.chk3);
            this.gboBody.Controls.Add(this.chk2);
            this.gboBody.Controls.Add(this.chk1);
            this.gboBody.Controls.Add(this.chk0);
            this.gboBody.Controls.Add(this.btnCancel);
            this.gboBody.Controls.Add(this.btnAccept);
            this.gboBody.Controls.Add(this.qsv0);
            this.gboBody.Controls.Add(this.qsv1);
            this.gboBody.Controls.Add(this.qsv2);
            this.gboBody.Controls.Add(this.qsv3);
            this.gboBody.Controls.Add(this.qsv4);
            this.gboBody.Controls.Add(this.qsv5);
            this.gboBody.Controls.Add(this.qsv6);
            this.gboBody.Controls.Add(this.qsv7);
            this.gboBody.Controls.Add(this.qsv8);
            this.gboBody.Controls.Add(this.qsv9);
            this.gboBody.Controls.Add(this.qsv10);
            this.gboBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gboBody.Location = new System.Drawing.Point(0, 0);
            this.gboBody.Name = "gboBody";
            this.gboBody.Size = new System.Drawing.Size(150, 350);
            this.gboBody.TabIndex = 1;
            // 
            // chk10
            // 
            this.chk10.Location = new System.Drawing.Point(5, 275);
            this.chk10.Name = "chk10";
            this.chk10.Properties.Caption = "三星词";
            this.chk10.Size = new System.Drawing.Size(20, 19);
            this.chk10.TabIndex = 10;
            this.chk10.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk9
            // 
            this.chk9.Location = new System.Drawing.Point(5, 250);
            this.chk9.Name = "chk9";
            this.chk9.Properties.Caption = "三星词";
            this.chk9.Size = new System.Drawing.Size(20, 19);
            this.chk9.TabIndex = 10;
            this.chk9.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk8
            // 
            this.chk8.Location = new System.Drawing.Point(5, 225);
            this.chk8.Name = "chk8";
            this.chk8.Properties.Caption = "三星词";
            this.chk8.Size = new System.Drawing.Size(20, 19);
            this.chk8.TabIndex = 10;
            this.chk8.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk7
            // 
            this.chk7.Location = new System.Drawing.Point(5, 200);
            this.chk7.Name = "chk7";
            this.chk7.Properties.Caption = "三星词";
            this.chk7.Size = new System.Drawing.Size(20, 19);
            this.chk7.TabIndex = 10;
            this.chk7.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk6
            // 
            this.chk6.Location = new System.Drawing.Point(5, 175);
            this.chk6.Name = "chk6";
            this.chk6.Properties.Caption = "三星词";
            this.chk6.Size = new System.Drawing.Size(20, 19);
            this.chk6.TabIndex = 10;
            this.chk6.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk5
            // 
            this.chk5.Location = new System.Drawing.Point(5, 150);
            this.chk5.Name = "chk5";
            this.chk5.Properties.Caption = "三星词";
            this.chk5.Size = new System.Drawing.Size(20, 19);
            this.chk5.TabIndex = 10;
            this.chk5.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk4
            // 
            this.chk4.Location = new System.Drawing.Point(5, 125);
            this.chk4.Name = "chk4";
            this.chk4.Properties.Caption = "二星易优化";
            this.chk4.Size = new System.Drawing.Size(20, 19);
            this.chk4.TabIndex = 9;
            this.chk4.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk3
            // 
            this.chk3.Location = new System.Drawing.Point(5, 100);
            this.chk3.Name = "chk3";
            this.chk3.Properties.Caption = "二星难优化";
            this.chk3.Size = new System.Drawing.Size(20, 19);
            this.chk3.TabIndex = 8;
            this.chk3.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk2
            // 
            this.chk2.Location = new System.Drawing.Point(5, 75);
            this.chk2.Name = "chk2";
            this.chk2.Properties.Caption = "一星易优化";
            this.chk2.Size = new System.Drawing.Size(20, 19);
            this.chk2.TabIndex = 7;
            this.chk2.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk1
            // 
            this.chk1.Location = new System.Drawing.Point(5, 50);
            this.chk1.Name = "chk1";
            this.chk1.Properties.Caption = "一星普通难度";
            this.chk1.Size = new System.Drawing.Size(20, 19);
            this.chk1.TabIndex = 6;
            this.chk1.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // chk0
            // 
            this.chk0.Location = new System.Drawing.Point(5, 25);
            this.chk0.Name = "chk0";
            this.chk0.Properties.Caption = "一星难优化";
            this.chk0.Size = new System.Drawing.Size(20, 19);
            this.chk0.TabIndex = 5;
            this.chk0.CheckedChanged += new System.EventHandler(this.CheckEdit_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(90, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(40, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.Location = new System.Drawing.Point(44, 322);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(40, 23);
            this.btnAccept.TabIndex = 3;
            this.btnAccept.Text = "确定";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // qsv0
            // 
            this.qsv0.Location = new System.Drawing.Point(31, 27);
            this.qsv0.Name = "qsv0";
            this.qsv0.QualityScore = 0;
            this.qsv0.Size = new System.Drawing.Size(48, 16);
            this.qsv0.TabIndex = 11;
            this.qsv0.Tag = this.chk0;
            this.qsv0.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv1
            // 
            this.qsv1.Location = new System.Drawing.Point(31, 52);
            this.qsv1.Name = "qsv1";
            this.qsv1.QualityScore = 1;
            this.qsv1.Size = new System.Drawing.Size(48, 16);
            this.qsv1.TabIndex = 11;
            this.qsv1.Tag = this.chk1;
            this.qsv1.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv2
            // 
            this.qsv2.Location = new System.Drawing.Point(31, 77);
            this.qsv2.Name = "qsv2";
            this.qsv2.QualityScore = 2;
            this.qsv2.Size = new System.Drawing.Size(48, 16);
            this.qsv2.TabIndex = 12;
            this.qsv2.Tag = this.chk2;
            this.qsv2.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv3
            // 
            this.qsv3.Location = new System.Drawing.Point(31, 102);
            this.qsv3.Name = "qsv3";
            this.qsv3.QualityScore = 3;
            this.qsv3.Size = new System.Drawing.Size(48, 16);
            this.qsv3.TabIndex = 13;
            this.qsv3.Tag = this.chk3;
            this.qsv3.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv4
            // 
            this.qsv4.Location = new System.Drawing.Point(31, 127);
            this.qsv4.Name = "qsv4";
            this.qsv4.QualityScore = 4;
            this.qsv4.Size = new System.Drawing.Size(48, 16);
            this.qsv4.TabIndex = 14;
            this.qsv4.Tag = this.chk4;
            this.qsv4.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv5
            // 
            this.qsv5.Location = new System.Drawing.Point(31, 152);
            this.qsv5.Name = "qsv5";
            this.qsv5.QualityScore = 5;
            this.qsv5.Size = new System.Drawing.Size(48, 16);
            this.qsv5.TabIndex = 15;
            this.qsv5.Tag = this.chk5;
            this.qsv5.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv6
            // 
            this.qsv6.Location = new System.Drawing.Point(31, 177);
            this.qsv6.Name = "qsv6";
            this.qsv6.QualityScore = 6;
            this.qsv6.Size = new System.Drawing.Size(48, 16);
            this.qsv6.TabIndex = 16;
            this.qsv6.Tag = this.chk6;
            this.qsv6.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv7
            // 
            this.qsv7.Location = new System.Drawing.Point(31, 202);
            this.qsv7.Name = "qsv7";
            this.qsv7.QualityScore = 7;
            this.qsv7.Size = new System.Drawing.Size(48, 16);
            this.qsv7.TabIndex = 13;
            this.qsv7.Tag = this.chk7;
            this.qsv7.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv8
            // 
            this.qsv8.Location = new System.Drawing.Point(31, 227);
            this.qsv8.Name = "qsv8";
            this.qsv8.QualityScore = 8;
            this.qsv8.Size = new System.Drawing.Size(48, 16);
            this.qsv8.TabIndex = 14;
            this.qsv8.Tag = this.chk8;
            this.qsv8.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv9
            // 
            this.qsv9.Location = new System.Drawing.Point(31, 252);
            this.qsv9.Name = "qsv9";
            this.qsv9.QualityScore = 9;
            this.qsv9.Size = new System.Drawing.Size(48, 16);
            this.qsv9.TabIndex = 15;
            this.qsv9.Tag = this.chk9;
            this.qsv9.Click += new System.EventHandler(this.qsv_Click);
            // 
            // qsv10
            // 
            this.qsv10.Location = new System.Drawing.Point(31, 277);
            this.qsv10.Name = "qsv10";
            this.qsv10.QualityScore = 10;
            this.qsv10.Size = new System.Drawing.Size(48, 16);
            this.qsv10.TabIndex = 16;
            this.qsv10.Tag = this.chk10;
            this.qsv10.Click += new System.EventHandler(this.qsv_Click);
            // 
            // CustomColumnFilterQualityScoreEditingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gboBody);
            this.Name = "CustomColumnFilterQualityScoreEditingControl";
            this.Size = new System.Drawing.Size(140, 350);
            ((System.ComponentModel.ISupportInitialize)(this.gboBody)).EndInit();
            this.gboBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chk5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk6.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows, as its background, the image ObjectExtensionUtils returns for the current score.
        /// </summary>
        public class QualityScoreView : Control
        {
            const int StarWidth = 16;
            const int StarHeight = 16;
            int? _qualityScore;

            public QualityScoreView()
            {
                // Starts three stars wide, 3 × 16 = 48 pixels, with the image for no score.
                Size = new Size(StarWidth * 3, StarHeight);
                this.BackgroundImage = ObjectExtensionUtils.GetQualityScoreImage(null);
            }

            public int? QualityScore
            {
                get
                {
                    return _qualityScore;
                }
                set
                {
                    // The image is fetched again only when the score actually changes.
                    if (_qualityScore != value)
                    {
                        _qualityScore = value;
                        this.BackgroundImage = ObjectExtensionUtils.GetQualityScoreImage(_qualityScore);
                    }
                }
            }

            protected override void OnSizeChanged(EventArgs e)
            {
                // Any size change is replaced by five stars wide, 5 × 16 = 80 by 16 pixels.
                Size = new Size(StarWidth * 5, StarHeight);
            }
        }


    }
}
