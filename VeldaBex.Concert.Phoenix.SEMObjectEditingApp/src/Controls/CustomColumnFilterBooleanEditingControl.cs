using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Custom column filter popup for yes/no columns: all rows, the true rows or the false rows.
    /// </summary>
    public class CustomColumnFilterBooleanEditingControl : CustomColumnFilterEditingControl
    {
        private readonly GroupBox gboBody = new GroupBox();
        private readonly RadioButton rdoAll = new RadioButton();
        private readonly RadioButton rdoTrue = new RadioButton();
        private readonly RadioButton rdoFalse = new RadioButton();
        private readonly Button btnAccept = new Button();
        private readonly Button btnCancel = new Button();

        public CustomColumnFilterBooleanEditingControl()
        {
            rdoAll.Checked = true;
            rdoAll.SetBounds(10, 20, 180, 20);
            rdoTrue.SetBounds(10, 42, 180, 20);
            rdoFalse.SetBounds(10, 64, 180, 20);
            btnAccept.Text = "确定";
            btnAccept.SetBounds(60, 92, 60, 23);
            btnCancel.Text = "取消";
            btnCancel.SetBounds(126, 92, 60, 23);
            btnAccept.Click += btnAccept_Click;
            btnCancel.Click += (s, e) => OnCompleted(EventArgs.Empty);
            gboBody.Dock = DockStyle.Fill;
            gboBody.Controls.AddRange(new Control[] { rdoAll, rdoTrue, rdoFalse, btnAccept, btnCancel });
            Controls.Add(gboBody);
            Size = new Size(200, 125);
        }

        public string Caption
        {
            get { return gboBody.Text; }
            set { gboBody.Text = value; }
        }

        public string ItemDescriptionAll
        {
            get { return rdoAll.Text; }
            set { rdoAll.Text = value; }
        }

        public string ItemDescriptionTrue
        {
            get { return rdoTrue.Text; }
            set { rdoTrue.Text = value; }
        }

        public string ItemDescriptionFalse
        {
            get { return rdoFalse.Text; }
            set { rdoFalse.Text = value; }
        }

        protected override void OnFilteringColumnChanged(EventArgs e)
        {
            base.OnFilteringColumnChanged(e);
            GridColumn column = FilteringColumn;
            BinaryOperator op = column == null ? null : column.FilterInfo.FilterCriteria as BinaryOperator;
            OperandValue value = ReferenceEquals(op, null) ? null : op.RightOperand as OperandValue;
            if (value != null && value.Value is bool)
            {
                ((bool)value.Value ? rdoTrue : rdoFalse).Checked = true;
            }
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (rdoAll.Checked)
            {
                FilteringColumn.ClearFilter();
            }
            else
            {
                FilteringColumn.FilterInfo = new ColumnFilterInfo(
                    new BinaryOperator(FilteringFieldName, rdoTrue.Checked, BinaryOperatorType.Equal));
            }
            OnCompleted(EventArgs.Empty);
        }
    }
}
