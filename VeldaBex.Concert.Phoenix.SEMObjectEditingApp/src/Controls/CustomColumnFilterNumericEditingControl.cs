using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Custom column filter popup for numeric columns: one comparison and one number. Percent
    /// columns take the number as a percentage.
    /// </summary>
    public class CustomColumnFilterNumericEditingControl : CustomColumnFilterEditingControl
    {
        public enum NumericEditType
        {
            Normal,
            Integer,
            Currency,
            Percent
        }

        private static readonly BinaryOperatorType[] Operators =
        {
            BinaryOperatorType.Equal, BinaryOperatorType.Greater, BinaryOperatorType.GreaterOrEqual,
            BinaryOperatorType.Less, BinaryOperatorType.LessOrEqual
        };

        private static readonly string[] OperatorTexts = { "=", ">", ">=", "<", "<=" };

        private readonly GroupBox gboBody = new GroupBox();
        private readonly ComboBox cboOpr = new ComboBox();
        private readonly TextBox txtValue = new TextBox();
        private readonly Button btnAccept = new Button();
        private readonly Button btnCancel = new Button();
        private readonly Button btnReset = new Button();

        public CustomColumnFilterNumericEditingControl(int precision)
            : this(NumericEditType.Normal, precision)
        {
        }

        public CustomColumnFilterNumericEditingControl(NumericEditType editType, int precision)
        {
            EditType = editType;
            Precision = precision;

            cboOpr.DropDownStyle = ComboBoxStyle.DropDownList;
            cboOpr.Items.AddRange(OperatorTexts);
            cboOpr.SelectedIndex = 0;
            cboOpr.SetBounds(10, 20, 60, 21);
            txtValue.SetBounds(76, 20, 120, 21);
            btnReset.Text = "重置";
            btnReset.SetBounds(10, 50, 60, 23);
            btnAccept.Text = "确定";
            btnAccept.SetBounds(76, 50, 60, 23);
            btnCancel.Text = "取消";
            btnCancel.SetBounds(140, 50, 60, 23);
            btnAccept.Click += btnAccept_Click;
            btnCancel.Click += (s, e) => OnCompleted(EventArgs.Empty);
            btnReset.Click += (s, e) => { cboOpr.SelectedIndex = 0; txtValue.Text = string.Empty; };
            gboBody.Dock = DockStyle.Fill;
            gboBody.Controls.AddRange(new Control[] { cboOpr, txtValue, btnReset, btnAccept, btnCancel });
            Controls.Add(gboBody);
            Size = new Size(210, 85);
        }

        public NumericEditType EditType { get; private set; }

        public int Precision { get; private set; }

        public string Caption
        {
            get { return gboBody.Text; }
            set { gboBody.Text = value; }
        }

        /// <summary>
        /// Shows the column's current comparison, when it is one this popup writes.
        /// </summary>
        protected override void OnFilteringColumnChanged(EventArgs e)
        {
            base.OnFilteringColumnChanged(e);
            GridColumn column = FilteringColumn;
            BinaryOperator op = column == null ? null : column.FilterInfo.FilterCriteria as BinaryOperator;
            OperandValue value = ReferenceEquals(op, null) ? null : op.RightOperand as OperandValue;
            int index = ReferenceEquals(op, null) ? -1 : Array.IndexOf(Operators, op.OperatorType);
            if (index >= 0 && value != null && value.Value != null)
            {
                decimal number = Convert.ToDecimal(value.Value, CultureInfo.InvariantCulture);
                if (EditType == NumericEditType.Percent)
                {
                    number *= 100;
                }
                cboOpr.SelectedIndex = index;
                txtValue.Text = number.ToString(CultureInfo.CurrentCulture);
            }
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            string text = txtValue.Text.Trim();
            if (text.Length == 0)
            {
                FilteringColumn.ClearFilter();
                OnCompleted(EventArgs.Empty);
                return;
            }

            decimal number;
            if (!decimal.TryParse(text.TrimEnd('%'), NumberStyles.Number, CultureInfo.CurrentCulture, out number))
            {
                txtValue.Focus();
                txtValue.SelectAll();
                return;
            }

            number = Math.Round(number, EditType == NumericEditType.Integer ? 0 : Precision);
            if (EditType == NumericEditType.Percent)
            {
                number /= 100;
            }

            FilteringColumn.FilterInfo = new ColumnFilterInfo(
                new BinaryOperator(FilteringFieldName, number, Operators[cboOpr.SelectedIndex]));
            OnCompleted(EventArgs.Empty);
        }
    }
}
