/*
 * Shows an account's balance and lets the user edit its daily budget, excluded IP list and region
 * target, writing each edit back through the base class's SetObjectProperty under a
 * FenvitorAccountProperty name. UpdateData fills the controls from SelectedObject.ActiveObject, or
 * blanks them when that object is not a FenvitorAccount. PerformLayoutEx arranges six label/value
 * pairs on a three-column, two-row grid and runs again on every resize. The trend helpers compare
 * the provider's total cost for yesterday with that of the day before and pick an up or down icon.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using VeldaBex.Concert.Fenvitor.Handlers;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Controls;

using FenvitorAccountProperty = VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAccountProperty;
using VeldaBex.Concert.StringManagement.Fenvitor;
using DevExpress.Utils;


namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors
{
    /// <summary>
    /// 账户属性编辑控件
    /// </summary>
    public partial class FenvitorAccountEditor : ObjectEditorBase
    {
        #region 构造函数

        /// <summary>
        /// 初始化<see cref="FenvitorAccountEditor"/>的新实例。
        /// </summary>
        public FenvitorAccountEditor()
        {
            // The designer must create the controls before the handler below and the layout pass
            // can use them.
            this.InitializeComponent();
            this.txtBalance.TextChanged += (sender, e) => this.txtBalance.PerformLayout();
            this.InitializeControl();
            PerformLayoutEx();
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The budget editor is set up again here, and its ValueChanged handler is attached
            // only from OnLoad, so budget edits reach SetObjectProperty only once the control has
            // loaded.
            InitializeControl();
            RegisteEvents();
        }

        private void InitializeControl()
        {
            // Configures the budget editor with Unlimited mode, its localized display texts, and
            // the property's name and numeric enum value.
            this.txtDailyBudget.SetControlBaseValue(EditorMode.Unlimited, SR.GetString("Unlimited"), SR.GetString("Editor_Various"), FenvitorAccountProperty.Budget.ToString(), (int)FenvitorAccountProperty.Budget);
        }

        private void RegisteEvents()
        {
            txtDailyBudget.ValueChanged += txtDailyBudget_ValueChanged;
        }

        #region 更新数据

        public override void UpdateData()
        {
            // The "as" cast yields null for any other object type, which sends control to the
            // clearing branch.
            FenvitorAccount account = this.SelectedObject.ActiveObject as FenvitorAccount;
            if (account != null)
            {
                // "N2" gives two decimals with group separators, so 1234.5 shows as "1,234.50"
                // under an en-US culture.
                this.txtBalance.Text = account.Balance.ToString("N2");
                var yesterday = DateTime.Now.Date;
                yesterday = yesterday.AddDays(-1);
                this.txtDailyBudget.Text = account.Budget.ToString();
                this.edtExclusiveIp.Value = account.ExcludeIpList;
                this.txtDailyBudget.SetSource(this.SelectedObject);
            }
            else
            {
                // Blanks balance and cost and resets the trend to the "— —" placeholder with no
                // icon.
                this.txtBalance.Text = txtCost.Text = string.Empty;
                SetTrendImage(null);
                this.txtTrend.Text = "— —";
                this.txtDailyBudget.Text = string.Empty;
                this.edtExclusiveIp.Value = null;
            }
        }

        private void txtTrend_Resize(object sender, EventArgs e)
        {
            Point pt = this.txtTrend.Location;
            Point right = new Point(pt.X, this.lblTrend.Location.Y);
            right.Y += (this.txtTrend.Height - this.lblTrend.Height) / 2;
        }

        private void UpdateTrendLabel(long accountId, System.Globalization.CultureInfo culture)
        {
            // Yesterday's total minus the day before. Zero shows the placeholder. Otherwise the
            // sign picks the icon and the magnitude is shown as currency, with values under 0.01
            // shown as "<" plus 0.01: -3.456 gives TrendDown and 3.46 in the culture's currency
            // format.
            var upgrade = GetAccountCostIncrease(accountId);
            if (upgrade == 0)
            {
                SetTrendImage(null);
                this.txtTrend.Text = "— —"; ;
            }
            else
            {
                SetTrendImage(upgrade > 0 ? "TrendUp" : "TrendDown");
                upgrade = Math.Abs(upgrade);
                if (upgrade < 0.01)
                {
                    this.txtTrend.Text = "<" + (0.01).ToString("C");
                }
                else
                {
                    this.txtTrend.Text = upgrade.ToString("C", culture);
                }
            }
        }

        /// <summary>
        /// 加载趋势图标
        /// </summary>
        /// <param name="key"></param>
        private void SetTrendImage(string key)
        {
            // A null key builds a name ending "Resources..png", which is not found. The stream is
            // then null, so the bitmap stays null and the icon is removed.
            Stream stream = typeof(FenvitorAccountEditor).Assembly.GetManifestResourceStream(
                "VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Resources." + key + ".png");
            Bitmap bitmap = null;
            if (stream != null)
            {
                bitmap = new Bitmap(stream);
            }
            // The image currently on lblTrend is captured before the new bitmap is set, and is
            // disposed afterwards.
            Image img = this.lblTrend.Image;
            this.txtTrend.Appearance.Image = bitmap;
            if (img != null) img.Dispose();
        }

        private double GetAccountCostIncrease(long accountId)
        {
            // Two single-day queries based on the local date: run on the 10th, this returns the
            // cost of the 9th minus the cost of the 8th.
            var yesterday = DateTime.Now.Date;
            yesterday = yesterday.AddDays(-1);
            var cost1 = GetTotalCostInDateRange(accountId, yesterday, yesterday);
            yesterday = yesterday.AddDays(-1);
            var cost2 = GetTotalCostInDateRange(accountId, yesterday, yesterday);
            return cost1 - cost2;
        }

        private double GetTotalCostInDateRange(long accountId, DateTime startDate, DateTime endDate)
        {
            // Sums every daily value the provider returns for the range; an empty dictionary gives
            // 0.
            IDictionary<DateTime, double> costList = FenvitorObjectHandlerService.Instance.SEMObjectsProvider.GetAccountTotalCost(
                accountId, startDate, endDate);
            double total = 0;
            foreach (var c in costList.Values)
            {
                total += c;
            }
            return total;
        }

        #endregion

        #region 设置属性

        /// <summary>
        /// Passes the enum member's name as the property key to the base method.
        /// </summary>
        protected void SetObjectProperty(FenvitorAccountProperty property, object value)
        {
            base.SetObjectProperty(property.ToString(), value);
        }
        #endregion

        private void txtDailyBudget_ValueChanged(object arg1, string arg2, object arg3)
        {
            // Trimmed empty text is stored as null. Other text is parsed and rounded down to a
            // whole number, so "120.9" stores 120.
            this.SetObjectProperty(FenvitorAccountProperty.Budget,
                            !string.IsNullOrEmpty(this.txtDailyBudget.Text.Trim())
                                ? (double?)Math.Floor(double.Parse(this.txtDailyBudget.Text.Trim()))
                                : (double?)null);
        }

        private void edtExclusiveIp_ValueChanged(object sender, EventArgs e)
        {
            SetObjectProperty(FenvitorAccountProperty.ExcludeIpList, this.edtExclusiveIp.Value);
        }

        private void edtRegionTarget_ValueChanged(object sender, EventArgs e)
        {
            SetObjectProperty(FenvitorAccountProperty.RegionTarget, this.edtRegionTarget.Value);
        }

        private void PerformLayoutEx(object sender, EventArgs e)
        {
            PerformLayoutEx();
        }

        private void PerformLayoutEx()
        {
            // Every label and every value control is sized to the widest of its kind, so each
            // column lines up.
            int labelWidth = FenvitorObjectEditingUtils.Max(this.lblBalance.Width, this.lblBudget.Width, this.lblCost.Width, this.lblExclusiveIp.Width, this.lblRegionTarget.Width, this.lblTrend.Width);
            int valueWidth = FenvitorObjectEditingUtils.Max(this.txtBalance.Width, this.txtDailyBudget.Width, this.txtCost.Width, this.edtExclusiveIp.Width, this.edtRegionTarget.Width, this.txtTrend.Width);
            int colWidth = labelWidth + valueWidth;
            // The space left after three columns is split into two gaps. With width 633,
            // horizontal padding 24, labelWidth 67 and valueWidth 128, colWidth is 195, so (633 -
            // 24 - 585) / 2 = 12.
            int padding = (this.Width - this.Padding.Horizontal - colWidth * 3) / 2;
            // With height 86 and vertical padding 12, each row is 74 / 2 = 37 pixels.
            int rowHeight = (this.Height - this.Padding.Vertical) / 2;
            var topLeft = new Point(this.Padding.Left, this.Padding.Top);
            Point loc = topLeft;
            this.PerformLabelValuePairControls(this.lblBalance, this.txtBalance, loc, rowHeight, labelWidth);
            loc.Offset(colWidth + padding, 0);
            this.PerformLabelValuePairControls(this.lblCost, this.txtCost, loc, rowHeight, labelWidth);
            loc.Offset(colWidth + padding, 0);
            this.PerformLabelValuePairControls(this.lblTrend, this.txtTrend, loc, rowHeight, labelWidth);
            // The second row starts again at the left edge, one row lower.
            loc = topLeft;
            loc.Offset(0, rowHeight);
            this.PerformLabelValuePairControls(this.lblBudget, this.txtDailyBudget, loc, rowHeight, labelWidth);
            loc.Offset(colWidth + padding, 0);
            this.PerformLabelValuePairControls(this.lblExclusiveIp, this.edtExclusiveIp, loc, rowHeight, labelWidth);
            loc.Offset(colWidth + padding, 0);
            this.PerformLabelValuePairControls(this.lblRegionTarget, this.edtRegionTarget, loc, rowHeight, labelWidth);
        }

        private void PerformLabelValuePairControls(Control labelControl, Control valueControl, Point loc, int rowHeight, int labelWidth)
        {
            // Centres each control vertically within its row using integer division: a 14-high
            // label in a 37-high row sits 11 pixels down.
            labelControl.Location = new Point(loc.X, loc.Y + (rowHeight - labelControl.Height) / 2);
            valueControl.Location = new Point(loc.X + labelWidth, loc.Y + (rowHeight - valueControl.Height) / 2 );
        }
    }
}
