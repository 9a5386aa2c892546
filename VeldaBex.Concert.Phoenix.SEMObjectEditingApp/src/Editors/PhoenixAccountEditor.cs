/*
 * Shows a Phoenix account's balance, yesterday's spend and how that spend changed from the day
 * before, and lets the user edit the budget type, the budget amount, the excluded IPs and the
 * region targets. UpdateData reads the selection's active object into the controls, and each
 * control's change handler writes its value back through SetObjectProperty, keyed by the
 * PhoenixAccountProperty member name. Spend figures come from the provider's per-day totals,
 * summed over a one-day range. Controls are placed by hand in two rows by PerformLayoutEx, which
 * runs at construction and on every Resize. While UpdateData sets the budget type, the budget-type
 * handler is detached, so showing an account does not write to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Phoenix.Handlers;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Phoenix;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Editors
{
    /// <summary>
    /// 推全账户编辑器
    /// </summary>
    public class PhoenixAccountEditor : ObjectEditorBase
    {
        #region Events

        #endregion

        #region Fields
        /// <summary>
        /// Only released in Dispose, and InitializeComponent does not assign it.
        /// </summary>
        private IContainer components;
        private Label lblBalance;
        private Label lblCost;
        private Label lblTrend;
        private Label lblBudget;
        private Label lblExclusiveIp;
        private Label lblRegionTarget;
        /// <summary>
        /// A plain Label holds the balance value, so it is set through Text rather than edited.
        /// </summary>
        private Label txtBalance;
        private Label txtCost;
        private ExclusiveIpEdit edtExclusiveIp;
        private RegionTargetEdit edtRegionTarget;
        private GenericSEMObjectInputTypeEditor txtDailyBudget;
        /// <summary>
        /// A DevExpress LabelControl, so the trend arrow image can sit to the left of the amount
        /// (ImageAlignToText is LeftCenter).
        /// </summary>
        private DevExpress.XtraEditors.LabelControl txtTrend;
        private SEMObjectComboBox cboBudgetType;
        private Label lblAccountBudget;

        #endregion

        #region Constructor
        public PhoenixAccountEditor()
        {
            // Must run first: the handler, InitializeControl and the layout below all use the
            // controls it creates.
            InitializeComponent();
            // txtBalance is not AutoSize, so a new balance text triggers its own layout.
            this.txtBalance.TextChanged += (sender, e) => { this.txtBalance.PerformLayout(); };
            // Also run again in OnLoad, and both calls set the same values.
            this.InitializeControl();
            // Places the controls from their designer sizes before any Resize event has fired.
            this.PerformLayoutEx();
            // The list is bound before the handler is attached, so filling the combo box does not
            // write a budget type back to the account.
            this.cboBudgetType.DataSource = new BindingSource { DataSource = PhoenixAccountEditingUtils.AccountBudgetTypes };
            // Each AccountBudgetTypes entry shows its Value, and SelectedValue yields its Key,
            // which is what cboBudgetType_SelectedIndexChanged stores.
            this.cboBudgetType.DisplayMember = "Value";
            this.cboBudgetType.ValueMember = "Key";
            this.cboBudgetType.SelectedIndexChanged += cboBudgetType_SelectedIndexChanged;
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Re-applies the budget box and IP editor settings once the control is loaded.
            this.InitializeControl();
        }

        #region Private Methods
        private void InitializeControl()
        {
            // Each interpolated argument is just a string, and the last is the enum member name
            // DailyBudgetValue.
            this.txtDailyBudget.SetControlBaseValue(EditorMode.InheritMultiple,
                $"{string.Empty}",
                $"{SR.GetString("Editor_Various")}",
                $"{PhoenixAccountProperty.DailyBudgetValue}");
            // Replaces the null the designer sets, giving the IP editor the type name
            // "PhoenixAccount".
            this.edtExclusiveIp.OperatedSemobject = typeof(PhoenixAccount).Name;
        }

        private void cboBudgetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and then nothing is written.
            if (this.cboBudgetType.SelectedIndex != -1)
            {
                // The stored value is the selected entry's Key, not its display text.
                this.SetObjectProperty(PhoenixAccountProperty.BudgetType, this.cboBudgetType.SelectedValue);
                // A new budget type clears the stored amount, so an amount entered for one period
                // is not kept under another.
                this.SetObjectProperty(PhoenixAccountProperty.DailyBudgetValue, null);
            }
        }

        /// <summary>
        /// 当选中的对象发生变化后，需要编辑器更新显示
        /// </summary>
        public override void UpdateData()
        {
            // This is null when no object is active or the active object is not a PhoenixAccount,
            // and in that case every field is reset.
            var instance = this.SelectedObject.ActiveObject as PhoenixAccount;
            if (instance != null)
            {
                // A null balance is shown as 0. The "N2" format uses the current culture and two
                // decimals, e.g. 1234.5 gives "1,234.50" under en-US.
                this.txtBalance.Text = SR.GetString("Format_Currency_RMB", (instance.Balance ?? 0).ToString("N2"));
                // Yesterday is the previous calendar day on the local clock.
                var yesterday = DateTime.Now.Date;
                yesterday = yesterday.AddDays(-1);
                // Start and end are the same date, so this is the total for that single day.
                var yesterdayCost = this.GetTotalCostInDateRange(instance.ID, yesterday, yesterday);
                this.txtCost.Text = SR.GetString("Format_Currency_RMB", yesterdayCost.ToString("N2"));

                // The account's currency picks the culture used for the trend amount only; balance
                // and spend use the current culture.
                this.UpdateTrendLabel(instance.ID, SEMObjectCurrencyEngine.GetCultureInfoByCurrency(instance.Currency));

                // The box is filled from Budget, while edits to it are written to
                // DailyBudgetValue.
                this.txtDailyBudget.Text = instance.Budget.ToString();
                this.edtExclusiveIp.Value = instance.ExcludeIp;
                this.edtRegionTarget.Value = instance.RegionTarget;
                this.txtDailyBudget.SetSource(this.SelectedObject);
                // Without detaching, setting SelectedValue would fire the handler, rewrite the
                // budget type and clear the stored amount for an account that was only being
                // shown.
                this.cboBudgetType.SelectedIndexChanged -= cboBudgetType_SelectedIndexChanged;
                this.cboBudgetType.SelectedValue = instance.BudgetType;
                this.cboBudgetType.SelectedIndexChanged += cboBudgetType_SelectedIndexChanged;
                // Hides or relabels the budget box to match the loaded type.
                this.SetControlVisibleByBudgetType(instance.BudgetType);
            }
            else
            {
                // The budget-type selection and the budget box visibility are left as they were
                // for the previous account.
                this.txtBalance.Text = this.txtCost.Text = string.Empty;
                this.SetTrendImage(null);
                this.txtTrend.Text = "— —";

                this.txtDailyBudget.Text = string.Empty;
                this.edtExclusiveIp.Value = null;
                // The region editor is given a one-element array, not null as the IP editor is.
                this.edtRegionTarget.Value = new[] { 9999999 };
            }
        }

        private void SetControlVisibleByBudgetType(int? budgetType)
        {
            // A null type changes nothing.
            if (budgetType != null)
            {
                // A value outside the enum falls to default, leaving the label and budget box as
                // they were.
                var type = (BudgetType)budgetType;
                switch (type)
                {
                    case BudgetType.InActive:
                        lblBudget.Visible = false;
                        txtDailyBudget.Visible = false;
                        break;
                    case BudgetType.Day:
                        lblBudget.Visible = true;
                        txtDailyBudget.Visible = true;
                        lblBudget.Text = @" 日预算:";
                        break;
                    case BudgetType.Week:
                        lblBudget.Visible = true;
                        txtDailyBudget.Visible = true;
                        lblBudget.Text = @" 周预算:";
                        break;
                    default:
                        break;
                }
            }

        }
        /// <summary>
        /// Wired to lblTrend's Resize event in InitializeComponent.
        /// </summary>
        private void txtTrend_Resize(object sender, EventArgs e)
        {
            // formula: label.Y = txtTrend.Y + (txtTrend.Height - label.Height) / 2

            Point label = new Point();
            Point txt = this.txtTrend.Location;
            label.X = txt.X;
            label.Y = this.lblTrend.Location.Y;

            label.Y += (this.txtTrend.Height - this.lblTrend.Height) / 2;
        }
        private void UpdateTrendLabel(long accountId, CultureInfo culture)
        {
            // E.g. yesterday 120 and the day before 150 gives -30.
            var costIncrease = this.GetAccountCostIncrease(accountId);
            // Both an unchanged spend and the error result come back as exactly zero, and both
            // show dashes with no arrow.
            if (costIncrease == default(double))
            {
                this.SetTrendImage(null);
                this.txtTrend.Text = "— —";
                return;
            }

            // The sign chooses the resource: a rise uses "TrendUp", a fall uses "TrendDown".
            this.SetTrendImage(costIncrease > default(double)
                ? "TrendUp"
                : "TrendDown");
            // The arrow already shows the direction, so the amount is shown without a sign, e.g.
            // -30 shows as ¥30.00 under zh-CN.
            var costIncreaseValue = Math.Abs(costIncrease);
            // A nonzero change under one cent would format as zero, so it is shown as "<" followed
            // by 0.01 in currency format, e.g. a change of 0.004.
            if (costIncreaseValue < 0.01)
            {
                this.txtTrend.Text = "<" + 0.01.ToString("C");
                return;
            }
            // Formatted as currency in the account's culture.
            this.txtTrend.Text = costIncreaseValue.ToString("C", culture);
        }

        private void SetTrendImage(string key)
        {
            // A null key builds a name ending in "..png", which matches no resource, so the stream
            // is null and the image is cleared.
            var stream = typeof(PhoenixAccountEditor).Assembly
                .GetManifestResourceStream("VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Resources." + key + ".png");
            Bitmap bitmap = null;
            if (stream != null)
            {
                // The stream is kept open and not disposed here, because GDI+ needs a Bitmap's
                // source stream for the bitmap's whole lifetime.
                bitmap = new Bitmap(stream);
            }
            // The old image is disposed only after the label holds the new one, so the label never
            // shows a disposed bitmap.
            var image = this.txtTrend.Appearance.Image;
            // Assigning null (no resource found) removes the arrow.
            this.txtTrend.Appearance.Image = bitmap;
            if (image != null)
            {
                image.Dispose();
            }
        }
        /// <summary>
        /// 获取昨日消费相比再前一日消费的增长值，可能为负数
        /// </summary>
        /// <returns>昨日消费相比前日增幅。如果错误则返回default(double)</returns>
        private double GetAccountCostIncrease(long accountId)
        {
            DateTime date;
            var today = DateTime.Now;
            // Dates come from the local clock, so the two days roll over at local midnight.
            date = today.Date.AddDays(-1);
            // This is the same day range as the spend shown in UpdateData, so both figures agree.
            double yesterdayCost = this.GetTotalCostInDateRange(accountId, date, date);
            date = date.AddDays(-1);
            // One day earlier, again as a single-day range, so each query is one provider call.
            double dayBeforeYesterdayCost = this.GetTotalCostInDateRange(accountId, date, date);
            return yesterdayCost - dayBeforeYesterdayCost;
        }

        /// <summary>
        /// Sums every value the provider returns for the range, and an empty result gives 0.
        /// </summary>
        private double GetTotalCostInDateRange(long accountId, DateTime startDate, DateTime endDate)
        {
            // Each element of Values is added to the total, whatever keys the result carries.
            var accountCost = PhoenixObjectHandlerService.Instance.SEMObjectsProvider.GetAccountTotalCost(accountId, startDate, endDate);

            var cost = default(double);
            foreach (var singleCost in accountCost.Values)
            {
                cost += singleCost;
            }
            return cost;
        }

        /// <summary>
        /// The event arguments are ignored, and the value is read from the box's Text.
        /// </summary>
        private void txtDailyBudget_ValueChanged(object arg1, string arg2, object arg3)
        {
            var property = PhoenixAccountProperty.DailyBudgetValue;

            // Blank or whitespace text stores null. Otherwise the value is rounded to two places
            // away from zero, e.g. 0.125 becomes 0.13. Text that is not a number in the current
            // culture makes Double.Parse throw.
            double? value = !string.IsNullOrEmpty(this.txtDailyBudget.Text.Trim())
                ? Math.Round(Double.Parse(this.txtDailyBudget.Text.Trim()), 2, MidpointRounding.AwayFromZero)
                : (double?)null;
            // Written on every change, including null for a cleared box.
            this.SetObjectProperty(property, value);
        }

        private void edtExclusiveIp_ValueChanged(object sender, EventArgs e)
        {
            // Writes the editor's current array as the excluded IP list.
            this.SetObjectProperty(PhoenixAccountProperty.ExcludeIp, this.edtExclusiveIp.Value);
        }

        #endregion

        private void edtRegionTarget_ValueChanged(object sender, EventArgs e)
        {
            // Writes the editor's current region array as the account's region target.
            this.SetObjectProperty(PhoenixAccountProperty.RegionTarget, this.edtRegionTarget.Value);
        }
        /// <summary>
        /// Resize handler, attached in InitializeComponent, that reruns the full layout.
        /// </summary>
        private void PerformLayoutEx(object sender, EventArgs e)
        {
            this.PerformLayoutEx();
        }
        private void PerformLayoutEx()
        {
            int labelWidth, valueWidth;
            // Only the balance pair uses this shared label column.
            labelWidth = PhoenixObjectEditingUtils.Max(lblBalance.Width, lblBudget.Width, lblCost.Width, lblExclusiveIp.Width, lblRegionTarget.Width, lblTrend.Width);
            valueWidth = PhoenixObjectEditingUtils.Max(txtBalance.Width, txtDailyBudget.Width, txtCost.Width, edtExclusiveIp.Width, edtRegionTarget.Width, txtTrend.Width);

            // Total width = width(lblAccountBudget) + width(cboBudgetType) + width(lblBudget) + width(txtDailyBudget) + width(lblExclusiveIp) + width(edtExclusiveIp) + width(lblRegionTarget)+width(edtRegionTarget)
            //             + 2 * space
            int controlsWidth =
                lblAccountBudget.Width + cboBudgetType.Width +
                lblBudget.Width + txtDailyBudget.Width;
            // The IP label plus its editor, used as the column step in both rows.
            int exclusiveIpWidth = lblExclusiveIp.Width + edtExclusiveIp.Width;
            // The leftover width is split into three gaps. With the designer sizes this is (665 -
            // 24 - 280 - 157 - 187) / 3 = 5. Integer division truncates, and the result goes
            // negative when the panel is narrower than the controls.
            int space = (this.Width - this.Padding.Horizontal - controlsWidth - exclusiveIpWidth - this.lblRegionTarget.Width - this.edtRegionTarget.Width) / 3;
            // The panel always has two rows. With the designer height this is (54 - 12) / 2 = 21.
            int rowHeight = (this.Height - this.Padding.Vertical) / 2;

            // Top-left corner inside the padding, (12, 6) with the designer padding.
            var loc = new Point(this.Padding.Left, this.Padding.Top);

            var location = loc;
            PerformLabelValuePairControls(this.lblBalance, this.txtBalance, location, rowHeight, labelWidth);
            // The cost column starts after the second row's budget controls and two gaps: 12 + 280
            // + 10 = 302 with designer sizes.
            location.Offset(controlsWidth + 2 * space, 0);
            PerformLabelValuePairControls(this.lblCost, this.txtCost, location, rowHeight);
            // The trend column starts one IP-column width and one gap later: 302 + 157 + 5 = 464.
            location.Offset(exclusiveIpWidth + space, 0);
            PerformLabelValuePairControls(this.lblTrend, this.txtTrend, location, rowHeight);

            ///第二行
            location = loc;
            // Second row starts one row down, at y = 6 + 21 = 27.
            location.Offset(0, rowHeight);
            PerformLabelValuePairControls(this.lblAccountBudget, this.cboBudgetType, location, rowHeight);

            // The budget pair follows the budget-type pair directly, with no gap.
            location.Offset(this.lblAccountBudget.Width + this.cboBudgetType.Width, 0);
            PerformLabelValuePairControls(this.lblBudget, this.txtDailyBudget, location, rowHeight);

            // Offset from the budget-type pair's end: 70 + 63 + 5 + 5 + 10 = 153, so x = 12 + 137
            // + 153 = 302, the cost column. The two rows agree only while cboBudgetType width plus
            // 10 equals txtDailyBudget width (70 + 10 = 80).
            location.Offset(this.cboBudgetType.Width + this.lblBudget.Width + space + space + 10, 0);
            PerformLabelValuePairControls(this.lblExclusiveIp, this.edtExclusiveIp, location, rowHeight);
            location.Offset(exclusiveIpWidth + space, 0);
            // At 302 + 157 + 5 = 464, under the trend column.
            PerformLabelValuePairControls(this.lblRegionTarget, this.edtRegionTarget, location, rowHeight);
        }

        /// <summary>
        /// The value starts right after this label's own width.
        /// </summary>
        private void PerformLabelValuePairControls(Control labelControl, Control valueControl, Point loc, int rowHeight)
        {
            // Label and value are each centred vertically within the row height.
            labelControl.Location =
                new Point(loc.X, loc.Y + (rowHeight - labelControl.Height) / 2);
            // Integer division truncates toward zero, so a control taller than the row, like the
            // 22-pixel budget box in a 21-pixel row, gives (21 - 22) / 2 = 0 and sits at the row
            // top.
            valueControl.Location =
                new Point(loc.X + labelControl.Width, loc.Y + (rowHeight - valueControl.Height) / 2);
        }
        /// <summary>
        /// The value is placed at a shared labelWidth column instead of after this label's own
        /// width.
        /// </summary>
        private void PerformLabelValuePairControls(Control labelControl, Control valueControl, Point loc, int rowHeight, int labelWidth)
        {
            labelControl.Location =
                new Point(loc.X, loc.Y + (rowHeight - labelControl.Height) / 2);
            // With the designer sizes labelWidth is 67, so txtBalance goes to x = 12 + 67 = 79.
            valueControl.Location =
                new Point(loc.X + labelWidth, loc.Y + (rowHeight - valueControl.Height) / 2);
        }
        #region Code Automatic Generated By VS Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Child controls in Controls are disposed by base.Dispose, not here.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblCost = new System.Windows.Forms.Label();
            this.lblTrend = new System.Windows.Forms.Label();
            this.lblBudget = new System.Windows.Forms.Label();
            this.lblExclusiveIp = new System.Windows.Forms.Label();
            this.lblRegionTarget = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.Label();
            this.txtCost = new System.Windows.Forms.Label();
            this.edtRegionTarget = new VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls.RegionTargetEdit();
            this.edtExclusiveIp = new VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls.ExclusiveIpEdit();
            this.txtDailyBudget = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.txtTrend = new DevExpress.XtraEditors.LabelControl();
            this.cboBudgetType = new VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls.SEMObjectComboBox();
            this.lblAccountBudget = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new System.Drawing.Point(4, 8);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(67, 14);
            this.lblBalance.TabIndex = 7;
            this.lblBalance.Text = "账户余额：";
            // 
            // lblCost
            // 
            this.lblCost.AutoSize = true;
            this.lblCost.Location = new System.Drawing.Point(303, 8);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(67, 14);
            this.lblCost.TabIndex = 8;
            this.lblCost.Text = "昨日消费：";
            // 
            // lblTrend
            // 
            this.lblTrend.AutoSize = true;
            this.lblTrend.Location = new System.Drawing.Point(465, 8);
            this.lblTrend.Name = "lblTrend";
            this.lblTrend.Size = new System.Drawing.Size(67, 14);
            this.lblTrend.TabIndex = 9;
            this.lblTrend.Text = "消费升降：";
            this.lblTrend.Resize += new System.EventHandler(this.txtTrend_Resize);
            // 
            // lblBudget
            // 
            this.lblBudget.AutoSize = true;
            this.lblBudget.Location = new System.Drawing.Point(145, 31);
            this.lblBudget.Name = "lblBudget";
            this.lblBudget.Size = new System.Drawing.Size(63, 14);
            this.lblBudget.TabIndex = 10;
            this.lblBudget.Text = " 每日预算:";
            // 
            // lblExclusiveIp
            // 
            this.lblExclusiveIp.Location = new System.Drawing.Point(303, 31);
            this.lblExclusiveIp.Name = "lblExclusiveIp";
            this.lblExclusiveIp.Size = new System.Drawing.Size(67, 14);
            this.lblExclusiveIp.TabIndex = 11;
            this.lblExclusiveIp.Text = "IP排除：";
            // 
            // lblRegionTarget
            // 
            this.lblRegionTarget.AutoSize = true;
            this.lblRegionTarget.Location = new System.Drawing.Point(465, 31);
            this.lblRegionTarget.Name = "lblRegionTarget";
            this.lblRegionTarget.Size = new System.Drawing.Size(67, 14);
            this.lblRegionTarget.TabIndex = 12;
            this.lblRegionTarget.Text = "推广地域：";
            // 
            // txtBalance
            // 
            this.txtBalance.Location = new System.Drawing.Point(69, 8);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new System.Drawing.Size(80, 14);
            this.txtBalance.TabIndex = 13;
            this.txtBalance.Text = "￥0.00";
            // 
            // txtCost
            // 
            this.txtCost.AutoSize = true;
            this.txtCost.Location = new System.Drawing.Point(376, 8);
            this.txtCost.Name = "txtCost";
            this.txtCost.Size = new System.Drawing.Size(44, 14);
            this.txtCost.TabIndex = 14;
            this.txtCost.Text = "￥0.00";
            // 
            // edtRegionTarget
            // 
            this.edtRegionTarget.Location = new System.Drawing.Point(540, 31);
            this.edtRegionTarget.Name = "edtRegionTarget";
            this.edtRegionTarget.Size = new System.Drawing.Size(120, 14);
            this.edtRegionTarget.TabIndex = 18;
            this.edtRegionTarget.TabStop = true;
            this.edtRegionTarget.ValueChanged += new System.EventHandler(this.edtRegionTarget_ValueChanged);
            // 
            // edtExclusiveIp
            // 
            this.edtExclusiveIp.Location = new System.Drawing.Point(376, 31);
            this.edtExclusiveIp.MaxIpCount = 30;
            this.edtExclusiveIp.Name = "edtExclusiveIp";
            this.edtExclusiveIp.OperatedSemobject = null;
            this.edtExclusiveIp.Size = new System.Drawing.Size(90, 14);
            this.edtExclusiveIp.TabIndex = 17;
            this.edtExclusiveIp.Tag = "";
            this.edtExclusiveIp.Value = new string[0];
            this.edtExclusiveIp.ValueChanged += new System.EventHandler(this.edtExclusiveIp_ValueChanged);
            // 
            // txtDailyBudget
            // 
            this.txtDailyBudget.AllowNullValue = false;
            this.txtDailyBudget.DefaultMultiDisplayText = null;
            this.txtDailyBudget.DefaultSingleDisplayText = null;
            this.txtDailyBudget.ForeColor = System.Drawing.Color.Black;
            this.txtDailyBudget.Location = new System.Drawing.Point(210, 28);
            this.txtDailyBudget.MaxByteLength = 0;
            this.txtDailyBudget.Name = "txtDailyBudget";
            this.txtDailyBudget.Size = new System.Drawing.Size(80, 22);
            this.txtDailyBudget.TabIndex = 19;
            this.txtDailyBudget.ValueChanged += new System.Action<object, string, object>(this.txtDailyBudget_ValueChanged);
            // 
            // txtTrend
            // 
            this.txtTrend.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.txtTrend.Location = new System.Drawing.Point(543, 8);
            this.txtTrend.Name = "txtTrend";
            this.txtTrend.Size = new System.Drawing.Size(26, 14);
            this.txtTrend.TabIndex = 20;
            this.txtTrend.Text = "— —";
            // 
            // cboBudgetType
            // 
            this.cboBudgetType.DifferentValueDisplayText = "";
            this.cboBudgetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBudgetType.FormattingEnabled = true;
            this.cboBudgetType.Location = new System.Drawing.Point(65, 28);
            this.cboBudgetType.Name = "cboBudgetType";
            this.cboBudgetType.Size = new System.Drawing.Size(70, 22);
            this.cboBudgetType.TabIndex = 22;
            // 
            // lblAccountBudget
            // 
            this.lblAccountBudget.AutoSize = true;
            this.lblAccountBudget.Location = new System.Drawing.Point(4, 31);
            this.lblAccountBudget.Name = "lblAccountBudget";
            this.lblAccountBudget.Size = new System.Drawing.Size(67, 14);
            this.lblAccountBudget.TabIndex = 21;
            this.lblAccountBudget.Text = "账户预算：";
            // 
            // PhoenixAccountEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cboBudgetType);
            this.Controls.Add(this.lblAccountBudget);
            this.Controls.Add(this.txtTrend);
            this.Controls.Add(this.txtDailyBudget);
            this.Controls.Add(this.edtRegionTarget);
            this.Controls.Add(this.edtExclusiveIp);
            this.Controls.Add(this.txtCost);
            this.Controls.Add(this.txtBalance);
            this.Controls.Add(this.lblRegionTarget);
            this.Controls.Add(this.lblExclusiveIp);
            this.Controls.Add(this.lblBudget);
            this.Controls.Add(this.lblTrend);
            this.Controls.Add(this.lblCost);
            this.Controls.Add(this.lblBalance);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MaximumSize = new System.Drawing.Size(2000, 86);
            this.MinimumSize = new System.Drawing.Size(633, 54);
            this.Name = "PhoenixAccountEditor";
            this.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            this.Size = new System.Drawing.Size(665, 54);
            this.Resize += new System.EventHandler(this.PerformLayoutEx);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Passes the enum member's name as the property key to the base editor.
        /// </summary>
        protected void SetObjectProperty(PhoenixAccountProperty property, object value)
        {
            base.SetObjectProperty(property.ToString(), value);
        }
    }
}
