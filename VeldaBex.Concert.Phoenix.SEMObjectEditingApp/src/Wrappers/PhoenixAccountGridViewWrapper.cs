/*
 * Builds the read-only, unfilterable columns of an account grid and hands them to the base wrapper
 * in two groups. The constructor creates every column and editor up front. The two column
 * overrides then append the account columns after whatever the base returns. Performance columns
 * take their display format and editor from a shared utility keyed by property name. On a culture
 * change, the cost column's format follows the new culture before the base handler runs.
 */
using System;
using System.Linq;
using System.Text;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.StringManagement.Phoenix;
using DevExpress.XtraEditors.Repository;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjectEditing.Controls;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Wrappers
{
    public class PhoenixAccountGridViewWrapper : PhoenixGridViewWrapperBase<PhoenixAccount>
    {
        /// <summary>
        /// Calc editors with two-decimal precision, used for the balance and quota cells.
        /// </summary>
        private RepositoryItemCalcEdit calBalance;
        private RepositoryItemCalcEdit calQuota;

        private GridColumn colAccountName;
        private GridColumn colBalance;
        private GridColumn colQuota;
        private GridColumn colClicks;
        private GridColumn colImpressions;
        private GridColumn colConversions;
        private GridColumn colTotalCost;
        private GridColumn colCTR;

        public PhoenixAccountGridViewWrapper(GridView gridView)
            : base(gridView)
        {
            InitializeComponent();
            // Hiding the new-item row applies only to a DevGridView; any other GridView keeps
            // whatever NewItemRowPosition it already has.
            if (gridView is DevGridView)
            {
                gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            }
        }

        /// <summary>
        /// The counter starts at 3, so the name column gets VisibleIndex 3, balance 4, quota 5, and
        /// CTR ends at 10. The conversions column binds to its own field name but takes its format
        /// from the Conversions key.
        /// </summary>
        private void InitializeComponent()
        {
            calBalance = new RepositoryItemCalcEdit();
            calBalance.Precision = 2;

            calQuota = new RepositoryItemCalcEdit();
            calQuota.Precision = 2;

            int i = 3;

            colAccountName = new GridColumn();
            colAccountName.Caption = SR.GetString("AccountColumn_Name");
            colAccountName.ToolTip = colAccountName.Caption;
            colAccountName.FieldName = PhoenixAccountProperty.Name.ToString();
            colAccountName.Width = 250;
            colAccountName.VisibleIndex = i++;
            colAccountName.OptionsColumn.AllowEdit = false;
            colAccountName.Visible = true;
            colAccountName.OptionsFilter.AllowFilter = false;

            colBalance = new GridColumn();
            colBalance.Caption = SR.GetString("AccountColumn_Balance");
            colBalance.ToolTip = colBalance.Caption;
            colBalance.FieldName = PhoenixAccountProperty.Balance.ToString();
            colBalance.ColumnEdit = calBalance;
            colBalance.Width = 120;
            colBalance.VisibleIndex = i++;
            colBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colBalance.DisplayFormat.FormatString = "N2";
            colBalance.Visible = true;
            colBalance.OptionsColumn.AllowEdit = false;
            colBalance.OptionsFilter.AllowFilter = false;
            ImeOffColumns.Add(colBalance);

            colQuota = new GridColumn();
            colQuota.Caption = SR.GetString("AccountColumn_Quota");
            colQuota.ToolTip = colQuota.Caption;
            colQuota.FieldName = PhoenixAccountProperty.Quota.ToString();
            colQuota.ColumnEdit = calQuota;
            colQuota.Width = 120;
            colQuota.VisibleIndex = i++;
            colQuota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colQuota.DisplayFormat.FormatString = "N0";
            colQuota.Visible = true;
            colQuota.OptionsColumn.AllowEdit = false;
            colQuota.OptionsFilter.AllowFilter = false;

            colClicks = new GridColumn();
            colClicks.Caption = SR.GetString("PerformanceColumn_Clicks");
            colClicks.ToolTip = colClicks.Caption;
            colClicks.FieldName = PhoenixAccountProperty.Clicks.ToString();
            colClicks.Width = 80;
            colClicks.VisibleIndex = i++;
            colClicks.OptionsColumn.AllowEdit = false;
            colClicks.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colClicks.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAccountProperty.Clicks.ToString());
            colClicks.Visible = true;
            colClicks.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixAccountProperty.Clicks.ToString());
            colClicks.OptionsFilter.AllowFilter = false;

            colImpressions = new GridColumn();
            colImpressions.Caption = SR.GetString("PerformanceColumn_Impressions");
            colImpressions.ToolTip = colImpressions.Caption;
            colImpressions.FieldName = PhoenixAccountProperty.Impressions.ToString();
            colImpressions.Width = 80;
            colImpressions.VisibleIndex = i++;
            colImpressions.OptionsColumn.AllowEdit = false;
            colImpressions.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colImpressions.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat( PhoenixAccountProperty.Impressions.ToString());
            colImpressions.Visible = true;
            colImpressions.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository( PhoenixAccountProperty.Impressions.ToString());
            colImpressions.OptionsFilter.AllowFilter = false;

            colConversions = new GridColumn();
            colConversions.Caption = SR.GetString("PerformanceColumn_Conversions");
            colConversions.ToolTip = colConversions.Caption;
            colConversions.FieldName = "TrackingConversionsExtension";
            colConversions.Width = 80;
            colConversions.VisibleIndex = i++;
            colConversions.OptionsColumn.AllowEdit = false;
            colConversions.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colConversions.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAccountProperty.Conversions.ToString());
            colConversions.Visible = true;
            colConversions.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository(PhoenixAccountProperty.Conversions.ToString());
            colConversions.OptionsFilter.AllowFilter = false;

            colTotalCost = new GridColumn();
            colTotalCost.Caption = SR.GetString("PerformanceColumn_TotalCost");
            colTotalCost.ToolTip = colTotalCost.Caption;
            colTotalCost.FieldName = PhoenixAccountProperty.Cost.ToString();
            colTotalCost.Width = 80;
            colTotalCost.VisibleIndex = i++;
            colTotalCost.OptionsColumn.AllowEdit = false;
            colTotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colTotalCost.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAccountProperty.Cost.ToString());
            colTotalCost.Visible = true;
            colTotalCost.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository( PhoenixAccountProperty.Cost.ToString());
            colTotalCost.OptionsFilter.AllowFilter = false;

            colCTR = new GridColumn();
            colCTR.Caption = SR.GetString("PerformanceColumn_CTR");
            colCTR.ToolTip = colCTR.Caption;
            colCTR.FieldName = PhoenixAccountProperty.Ctr.ToString();
            colCTR.Width = 100;
            colCTR.VisibleIndex = i++;
            colCTR.OptionsColumn.AllowEdit = false;
            colCTR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colCTR.DisplayFormat.FormatString = PhoenixObjectEditingUtils.GetPerformanceFormat(PhoenixAccountProperty.Ctr.ToString());
            colCTR.Visible = true;
            colCTR.ColumnEdit = PhoenixObjectEditingUtils.CreatePerformanceEditRepository( PhoenixAccountProperty.Ctr.ToString());
            colCTR.OptionsFilter.AllowFilter = false;
        }

        protected override GridColumn[] GetObjectColumns()
        {
            GridColumn[] phoenixCols = new GridColumn[]{
                colAccountName, colBalance, colQuota
            };
            // Union also drops duplicates, so a column the base already lists keeps its base
            // position and is not added twice; Union uses reference equality for GridColumn.
            return base.GetObjectColumns().Union(phoenixCols).ToArray();
        }

        protected override GridColumn[] GetPerformanceColumns()
        {
            GridColumn[] phoenixCols = new GridColumn[]{
                colClicks, colImpressions, colConversions,colTotalCost, colCTR
            };
            // Performance columns follow the base's columns, in the order listed above.
            return base.GetPerformanceColumns().Union(phoenixCols).ToArray();
        }

        /// <summary>
        /// Returns the name column even though its AllowEdit is false.
        /// </summary>
        protected override GridColumn DefaultAddNewRowColumn
        {
            get { return colAccountName; }
        }
        protected override void OnCultureChanged(EventArgs e)
        {
            // Only the cost column gets the culture's number format; the other columns keep the
            // format they were given at setup.
            colTotalCost.DisplayFormat.Format = Culture;
            // The cost column's format is set first, so the base handler runs with it already
            // updated.
            base.OnCultureChanged(e);
        }
    }
}
