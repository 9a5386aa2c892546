using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjectManagement;
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using VeldaBex.Concert.StringManagement.Fenvitor;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Wrappers
{
    /// <summary>
    /// Wrapper for an VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAccount grid.
    /// </summary>
    public class FenvitorAccountGridViewWrapper : FenvitorGridViewWrapperBase<FenvitorAccount>
    {
        private RepositoryItemCalcEdit calBalance;
        private GridColumn colAccountName;
        private GridColumn colBalance;

        public FenvitorAccountGridViewWrapper(DevExpress.XtraGrid.Views.Grid.GridView gridView)
            : base(gridView)
        {
            InitializeComponent();

            var grid = (gridView as DevGridView);
            if (grid != null)
            {
                grid.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
            }
        }

        /// <summary>
        /// Initialize Ui
        /// </summary>
        private void InitializeComponent()
        {
            this.calBalance = new RepositoryItemCalcEdit();
            calBalance.Precision = 2;

            int index = 3;

            this.colAccountName = new GridColumn();
            this.colAccountName.Caption = SR.GetString("AccountColumn_Name");
            this.colAccountName.ToolTip = this.colAccountName.Caption;
            this.colAccountName.FieldName = FenvitorAccountProperty.Name.ToString();
            this.colAccountName.Width = 250;
            this.colAccountName.VisibleIndex = index++;
            this.colAccountName.OptionsColumn.AllowEdit = false;
            this.colAccountName.Visible = true;
            this.colAccountName.OptionsFilter.AllowFilter = false;

            this.colBalance = new GridColumn();
            this.colBalance.Caption = SR.GetString("AccountColumn_Balance");
            this.colBalance.ToolTip = this.colBalance.Caption;
            this.colBalance.FieldName = FenvitorAccountProperty.Balance.ToString();
            this.colBalance.ColumnEdit = this.calBalance;

            this.colBalance.Width = 120;
            this.colBalance.VisibleIndex = index++;
            this.colBalance.DisplayFormat.FormatType = FormatType.Custom;
            this.colBalance.DisplayFormat.FormatString = "N2";
            this.colBalance.Visible = true;
            this.colBalance.OptionsColumn.AllowEdit = false;
            this.colBalance.OptionsFilter.AllowFilter = false;

            this.colClicks = new GridColumn();
            this.colClicks.Caption = SR.GetString("PerformanceColumn_Clicks");
            this.colClicks.ToolTip = this.colClicks.Caption;
            this.colClicks.FieldName = FenvitorAccountProperty.Clicks.ToString();
            this.colClicks.Width = 80;
            this.colClicks.VisibleIndex = index++;
            this.colClicks.OptionsColumn.AllowEdit = false;
            this.colClicks.DisplayFormat.FormatType = FormatType.Custom;
            this.colClicks.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAccountProperty.Clicks.ToString());
            this.colClicks.Visible = true;
            this.colClicks.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAccountProperty.Clicks.ToString());
            this.colClicks.OptionsFilter.AllowFilter = false;

            this.colImpressions = new GridColumn();
            this.colImpressions.Caption = SR.GetString("PerformanceColumn_Impressions");
            this.colImpressions.ToolTip = this.colImpressions.Caption;
            this.colImpressions.FieldName = FenvitorAccountProperty.Impressions.ToString();
            this.colImpressions.Width = 80;
            this.colImpressions.VisibleIndex = index++;
            this.colImpressions.OptionsColumn.AllowEdit = false;
            this.colImpressions.DisplayFormat.FormatType = FormatType.Custom;
            this.colImpressions.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAccountProperty.Impressions.ToString());
            this.colImpressions.Visible = true;
            this.colImpressions.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAccountProperty.Impressions.ToString());
            this.colImpressions.OptionsFilter.AllowFilter = false;

            this.colTotalCost = new GridColumn();
            this.colTotalCost.Caption = SR.GetString("PerformanceColumn_TotalCost");
            this.colTotalCost.ToolTip = this.colTotalCost.Caption;
            this.colTotalCost.FieldName = FenvitorAccountProperty.Cost.ToString();
            this.colTotalCost.Width = 80;
            this.colTotalCost.VisibleIndex = index++;
            this.colTotalCost.OptionsColumn.AllowEdit = false;
            this.colTotalCost.DisplayFormat.FormatType = FormatType.Custom;
            this.colTotalCost.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAccountProperty.Cost.ToString());
            this.colTotalCost.Visible = true;
            this.colTotalCost.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAccountProperty.Cost.ToString());
            this.colTotalCost.OptionsFilter.AllowFilter = false;

            this.colCTR = new GridColumn();
            this.colCTR.Caption = SR.GetString("PerformanceColumn_CTR");
            this.colCTR.ToolTip = this.colCTR.Caption;
            this.colCTR.FieldName = FenvitorAccountProperty.Ctr.ToString();
            this.colCTR.Width = 100;
            this.colCTR.VisibleIndex = index++;
            this.colCTR.OptionsColumn.AllowEdit = false;
            this.colCTR.DisplayFormat.FormatType = FormatType.Custom;
            this.colCTR.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAccountProperty.Ctr.ToString());
            this.colCTR.Visible = true;
            this.colCTR.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAccountProperty.Ctr.ToString());
            this.colCTR.OptionsFilter.AllowFilter = false;

            this.colCPC = new GridColumn();
            this.colCPC.Caption = SR.GetString("PerformanceColumn_CPC");
            this.colCPC.ToolTip = this.colCPC.Caption;
            this.colCPC.FieldName = FenvitorAccountProperty.Cpc.ToString();
            this.colCPC.VisibleIndex = index++;
            this.colCPC.OptionsColumn.AllowEdit = false;
            this.colCPC.Visible = true;
            this.colCPC.DisplayFormat.FormatType = FormatType.Custom;
            this.colCPC.DisplayFormat.FormatString = FenvitorObjectEditingUtils.GetPerformanceFormat(FenvitorAccountProperty.Cpc.ToString());
            this.colCPC.ColumnEdit = FenvitorObjectEditingUtils.CreatePerformanceEditRepository(FenvitorAccountProperty.Cpc.ToString());
            this.colCPC.OptionsFilter.AllowFilter = false;

            ImeOffColumns.Add(colBalance);

            EditingStatusColumn.OptionsFilter.AllowFilter = false;
            ValidationStatusColumn.OptionsFilter.AllowFilter = false;
        }

        protected override GridColumn[] GetObjectColumns()
        {
            GridColumn[] columns = new GridColumn[]
            {
                this.colAccountName, 
                this.colBalance,
            };

            return base.GetObjectColumns().Union(columns).ToArray();
        }

        protected override GridColumn[] GetPerformanceColumns()
        {
            GridColumn[] columns = new GridColumn[]
            {
                this.colClicks,
                this.colImpressions,
                this.colTotalCost,
                this.colCTR,
                this.colCPC
            };

            return base.GetPerformanceColumns().Union(columns).ToArray();
        }

        protected override GridColumn GetDefaultAddNewRowColumn()
        {
            return null;
        }

        protected override GridColumn DefaultAddNewRowColumn
        {
            get
            {
                return this.colAccountName;
            }
        }

        protected override void OnCultureChanged(EventArgs e)
        {
            base.OnCultureChanged(e);
        }
    }
}
