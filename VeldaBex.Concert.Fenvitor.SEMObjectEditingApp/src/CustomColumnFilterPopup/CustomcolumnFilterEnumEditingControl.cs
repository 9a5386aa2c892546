using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.CustomColumnFilterPopup
{
    /// <summary>
    /// Custom column filter popup for enum columns: one check box with icon per value; the
    /// column keeps the rows whose value is checked.
    /// </summary>
    public class CustomcolumnFilterEnumEditingControl : CustomColumnFilterEditingControl
    {
        private readonly GroupBox gboBody = new GroupBox();
        private readonly List<ImageCheckEdit> checks = new List<ImageCheckEdit>();
        private readonly List<CustomColumnFilterObject> items;
        private readonly Button btnAccept = new Button();
        private readonly Button btnCancel = new Button();

        public CustomcolumnFilterEnumEditingControl(IEnumerable<CustomColumnFilterObject> items)
        {
            this.items = items.ToList();
            int top = 20;
            foreach (CustomColumnFilterObject item in this.items)
            {
                ImageCheckEdit check = new ImageCheckEdit();
                check.Text = item.DisplayText;
                check.Image = item.Image ?? ImageCheckEdit.EmptyImage16;
                check.SetBounds(10, top, 200, 22);
                checks.Add(check);
                gboBody.Controls.Add(check);
                top += 24;
            }
            btnAccept.Text = "确定";
            btnAccept.SetBounds(80, top + 6, 60, 23);
            btnCancel.Text = "取消";
            btnCancel.SetBounds(146, top + 6, 60, 23);
            btnAccept.Click += btnAccept_Click;
            btnCancel.Click += (s, e) => OnCompleted(EventArgs.Empty);
            gboBody.Dock = DockStyle.Fill;
            gboBody.Controls.Add(btnAccept);
            gboBody.Controls.Add(btnCancel);
            Controls.Add(gboBody);
            Size = new Size(220, top + 40);
        }

        public string Title
        {
            get { return gboBody.Text; }
            set { gboBody.Text = value; }
        }

        /// <summary>
        /// Checks the values the column's current filter keeps.
        /// </summary>
        protected override void OnFilteringColumnChanged(EventArgs e)
        {
            base.OnFilteringColumnChanged(e);
            GridColumn column = FilteringColumn;
            CriteriaOperator criteria = column == null ? null : column.FilterInfo.FilterCriteria;
            List<object> values = new List<object>();
            InOperator inOperator = criteria as InOperator;
            BinaryOperator binary = criteria as BinaryOperator;
            if (!ReferenceEquals(inOperator, null))
            {
                values.AddRange(inOperator.Operands.OfType<OperandValue>().Select(p => p.Value));
            }
            else if (!ReferenceEquals(binary, null) && binary.RightOperand is OperandValue)
            {
                values.Add(((OperandValue)binary.RightOperand).Value);
            }
            for (int i = 0; i < items.Count; i++)
            {
                checks[i].Checked = values.Contains(items[i].Value);
            }
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            object[] values = items.Where((p, i) => checks[i].Checked).Select(p => p.Value).ToArray();
            if (values.Length == 0 || values.Length == items.Count)
            {
                FilteringColumn.ClearFilter();
            }
            else
            {
                FilteringColumn.FilterInfo = new ColumnFilterInfo(new InOperator(FilteringFieldName, values));
            }
            OnCompleted(EventArgs.Empty);
        }
    }
}
