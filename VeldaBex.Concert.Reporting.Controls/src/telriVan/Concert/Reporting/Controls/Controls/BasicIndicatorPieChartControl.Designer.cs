namespace telriVan.Concert.Reporting.Controls.Controls
{
    partial class BasicIndicatorPieChartControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.SideBySideBarSeriesLabel barSeriesLabel = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.ChartTitle chartTitle = new DevExpress.XtraCharts.ChartTitle();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nameLabelControl = new System.Windows.Forms.Label();
            this.legendGridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Color = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Value = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Percent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColorIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pieChart = new DevExpress.XtraCharts.ChartControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.legendGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pieChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barSeriesLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(112)))), ((int)(((byte)(174)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(486, 1);
            this.label1.TabIndex = 57;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(175)))), ((int)(((byte)(218)))));
            this.panel1.Controls.Add(this.nameLabelControl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(486, 27);
            this.panel1.TabIndex = 58;
            // 
            // nameLabelControl
            // 
            this.nameLabelControl.AutoSize = true;
            this.nameLabelControl.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.nameLabelControl.ForeColor = System.Drawing.Color.White;
            this.nameLabelControl.Location = new System.Drawing.Point(6, 3);
            this.nameLabelControl.Name = "nameLabelControl";
            this.nameLabelControl.Size = new System.Drawing.Size(34, 17);
            this.nameLabelControl.TabIndex = 0;
            this.nameLabelControl.Text = "Item";
            // 
            // legendGridControl
            // 
            this.legendGridControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.legendGridControl.Font = new System.Drawing.Font("Tahoma", 9F);
            this.legendGridControl.Location = new System.Drawing.Point(0, 28);
            this.legendGridControl.MainView = this.gridView1;
            this.legendGridControl.Name = "legendGridControl";
            this.legendGridControl.Size = new System.Drawing.Size(486, 100);
            this.legendGridControl.TabIndex = 59;
            this.legendGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.Empty.Options.UseBackColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Color,
            this.Item,
            this.Value,
            this.Percent,
            this.ColorIndex});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView1.GridControl = this.legendGridControl;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowVertLines = false;
            // 
            // Color
            // 
            this.Color.AppearanceCell.Options.UseTextOptions = true;
            this.Color.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Color.Caption = "Color";
            this.Color.FieldName = "Color";
            this.Color.Name = "Color";
            this.Color.OptionsColumn.AllowEdit = false;
            this.Color.OptionsColumn.AllowFocus = false;
            this.Color.OptionsColumn.AllowMove = false;
            this.Color.OptionsColumn.AllowSize = false;
            this.Color.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Color.OptionsColumn.FixedWidth = true;
            this.Color.OptionsColumn.ReadOnly = true;
            this.Color.OptionsColumn.ShowCaption = false;
            this.Color.Visible = true;
            this.Color.VisibleIndex = 0;
            this.Color.Width = 20;
            // 
            // Item
            // 
            this.Item.AppearanceCell.Options.UseTextOptions = true;
            this.Item.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.Item.AppearanceHeader.Options.UseTextOptions = true;
            this.Item.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.Item.FieldName = "Item";
            this.Item.Name = "Item";
            this.Item.OptionsColumn.AllowEdit = false;
            this.Item.OptionsColumn.AllowMove = false;
            this.Item.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.Item.Visible = true;
            this.Item.VisibleIndex = 1;
            this.Item.Width = 130;
            // 
            // Value
            // 
            this.Value.AppearanceCell.Options.UseTextOptions = true;
            this.Value.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Value.AppearanceHeader.Options.UseTextOptions = true;
            this.Value.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Value.DisplayFormat.FormatString = "{0:N0}";
            this.Value.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.Value.FieldName = "Value";
            this.Value.Name = "Value";
            this.Value.OptionsColumn.AllowEdit = false;
            this.Value.OptionsColumn.AllowMove = false;
            this.Value.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.Value.OptionsColumn.ReadOnly = true;
            this.Value.Visible = true;
            this.Value.VisibleIndex = 2;
            this.Value.Width = 130;
            // 
            // Percent
            // 
            this.Percent.AppearanceCell.Options.UseTextOptions = true;
            this.Percent.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Percent.AppearanceHeader.Options.UseTextOptions = true;
            this.Percent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Percent.DisplayFormat.FormatString = "{0:P2}";
            this.Percent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.Percent.FieldName = "Percent";
            this.Percent.Name = "Percent";
            this.Percent.OptionsColumn.AllowEdit = false;
            this.Percent.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.Percent.OptionsColumn.ReadOnly = true;
            this.Percent.Visible = true;
            this.Percent.VisibleIndex = 3;
            this.Percent.Width = 135;
            // 
            // ColorIndex
            // 
            this.ColorIndex.Caption = "ColorIndex";
            this.ColorIndex.FieldName = "ColorIndex";
            this.ColorIndex.Name = "ColorIndex";
            this.ColorIndex.OptionsColumn.AllowEdit = false;
            this.ColorIndex.OptionsColumn.AllowFocus = false;
            this.ColorIndex.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ColorIndex.OptionsColumn.AllowMove = false;
            this.ColorIndex.OptionsColumn.AllowShowHide = false;
            this.ColorIndex.OptionsColumn.AllowSize = false;
            this.ColorIndex.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ColorIndex.OptionsColumn.FixedWidth = true;
            this.ColorIndex.OptionsColumn.ReadOnly = true;
            this.ColorIndex.OptionsColumn.ShowCaption = false;
            this.ColorIndex.OptionsColumn.TabStop = false;
            this.ColorIndex.Width = 20;
            // 
            // pieChart
            // 
            this.pieChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pieChart.Location = new System.Drawing.Point(0, 128);
            this.pieChart.Name = "pieChart";
            this.pieChart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            barSeriesLabel.LineVisible = false;
            barSeriesLabel.Visible = false;
            this.pieChart.SeriesTemplate.Label = barSeriesLabel;
            this.pieChart.Size = new System.Drawing.Size(486, 196);
            this.pieChart.TabIndex = 60;
            chartTitle.Dock = DevExpress.XtraCharts.ChartTitleDockStyle.Left;
            chartTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartTitle.Text = "";
            this.pieChart.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle});
            // 
            // BasicIndicatorPieChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pieChart);
            this.Controls.Add(this.legendGridControl);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MinimumSize = new System.Drawing.Size(0, 200);
            this.Name = "BasicIndicatorPieChartControl";
            this.Size = new System.Drawing.Size(486, 324);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.legendGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barSeriesLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pieChart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label nameLabelControl;
        protected DevExpress.XtraGrid.GridControl legendGridControl;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn Color;
        private DevExpress.XtraGrid.Columns.GridColumn Item;
        private DevExpress.XtraGrid.Columns.GridColumn Value;
        private DevExpress.XtraGrid.Columns.GridColumn Percent;
        private DevExpress.XtraGrid.Columns.GridColumn ColorIndex;
        protected DevExpress.XtraCharts.ChartControl pieChart;
    }
}
