namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    partial class LogSummaryPreviewForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.gridKeywords = new DevExpress.XtraGrid.GridControl();
            this.grvKeywords = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcEndTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAscBid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDescBid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcChangedBid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOriginalBid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCurrentBid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPositionAscCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPositionDescCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPositionUnChnagedCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcBidAscCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDescCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUnchangedCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTotalCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFinishedCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFailedCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTotalTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPerKeywordTime = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvKeywords)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(12, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(711, 466);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gridKeywords
            // 
            this.gridKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridKeywords.Location = new System.Drawing.Point(12, 32);
            this.gridKeywords.MainView = this.grvKeywords;
            this.gridKeywords.Name = "gridKeywords";
            this.gridKeywords.Size = new System.Drawing.Size(774, 428);
            this.gridKeywords.TabIndex = 3;
            this.gridKeywords.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvKeywords});
            // 
            // grvKeywords
            // 
            this.grvKeywords.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcStartTime,
            this.gcEndTime,
            this.gcAscBid,
            this.gcDescBid,
            this.gcChangedBid,
            this.gcOriginalBid,
            this.gcCurrentBid,
            this.gcPositionAscCount,
            this.gcPositionDescCount,
            this.gcPositionUnChnagedCount,
            this.gcBidAscCount,
            this.gcDescCount,
            this.gcUnchangedCount,
            this.gcTotalCount,
            this.gcFinishedCount,
            this.gcFailedCount,
            this.gcTotalTime,
            this.gcPerKeywordTime});
            this.grvKeywords.GridControl = this.gridKeywords;
            this.grvKeywords.Name = "grvKeywords";
            this.grvKeywords.OptionsBehavior.Editable = false;
            this.grvKeywords.OptionsBehavior.ReadOnly = true;
            this.grvKeywords.OptionsCustomization.AllowFilter = false;
            this.grvKeywords.OptionsMenu.EnableColumnMenu = false;
            this.grvKeywords.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvKeywords.OptionsSelection.MultiSelect = true;
            this.grvKeywords.OptionsView.ColumnAutoWidth = false;
            this.grvKeywords.OptionsView.ShowGroupPanel = false;
            this.grvKeywords.OptionsView.ShowIndicator = false;
            this.grvKeywords.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grvKeywords_CustomColumnDisplayText);
            // 
            // gcStartTime
            // 
            this.gcStartTime.Caption = "开始时间";
            this.gcStartTime.DisplayFormat.FormatString = "G";
            this.gcStartTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcStartTime.FieldName = "StartTime";
            this.gcStartTime.Name = "gcStartTime";
            this.gcStartTime.Visible = true;
            this.gcStartTime.VisibleIndex = 0;
            this.gcStartTime.Width = 150;
            // 
            // gcEndTime
            // 
            this.gcEndTime.Caption = "结束时间";
            this.gcEndTime.DisplayFormat.FormatString = "G";
            this.gcEndTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcEndTime.FieldName = "EndTime";
            this.gcEndTime.Name = "gcEndTime";
            this.gcEndTime.Visible = true;
            this.gcEndTime.VisibleIndex = 1;
            this.gcEndTime.Width = 150;
            // 
            // gcAscBid
            // 
            this.gcAscBid.Caption = "上调总价";
            this.gcAscBid.DisplayFormat.FormatString = "0.00";
            this.gcAscBid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcAscBid.FieldName = "AscendBid";
            this.gcAscBid.Name = "gcAscBid";
            this.gcAscBid.Visible = true;
            this.gcAscBid.VisibleIndex = 2;
            // 
            // gcDescBid
            // 
            this.gcDescBid.Caption = "下降总价";
            this.gcDescBid.DisplayFormat.FormatString = "0.00";
            this.gcDescBid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcDescBid.FieldName = "DescendBid";
            this.gcDescBid.Name = "gcDescBid";
            this.gcDescBid.Visible = true;
            this.gcDescBid.VisibleIndex = 3;
            // 
            // gcChangedBid
            // 
            this.gcChangedBid.Caption = "变化总价";
            this.gcChangedBid.DisplayFormat.FormatString = "0.00";
            this.gcChangedBid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcChangedBid.FieldName = "ChangedBid";
            this.gcChangedBid.Name = "gcChangedBid";
            this.gcChangedBid.Visible = true;
            this.gcChangedBid.VisibleIndex = 4;
            // 
            // gcOriginalBid
            // 
            this.gcOriginalBid.Caption = "原始总价";
            this.gcOriginalBid.DisplayFormat.FormatString = "0.00";
            this.gcOriginalBid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcOriginalBid.FieldName = "OriginalBid";
            this.gcOriginalBid.Name = "gcOriginalBid";
            this.gcOriginalBid.Visible = true;
            this.gcOriginalBid.VisibleIndex = 5;
            // 
            // gcCurrentBid
            // 
            this.gcCurrentBid.Caption = "最近总价";
            this.gcCurrentBid.DisplayFormat.FormatString = "0.00";
            this.gcCurrentBid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcCurrentBid.FieldName = "CurrentBid";
            this.gcCurrentBid.Name = "gcCurrentBid";
            this.gcCurrentBid.Visible = true;
            this.gcCurrentBid.VisibleIndex = 6;
            // 
            // gcPositionAscCount
            // 
            this.gcPositionAscCount.Caption = "排名上调词数";
            this.gcPositionAscCount.FieldName = "Count_PositionAscend";
            this.gcPositionAscCount.Name = "gcPositionAscCount";
            this.gcPositionAscCount.Visible = true;
            this.gcPositionAscCount.VisibleIndex = 7;
            // 
            // gcPositionDescCount
            // 
            this.gcPositionDescCount.Caption = "排名下降词数";
            this.gcPositionDescCount.FieldName = "Count_PositionDescend";
            this.gcPositionDescCount.Name = "gcPositionDescCount";
            this.gcPositionDescCount.Visible = true;
            this.gcPositionDescCount.VisibleIndex = 8;
            // 
            // gcPositionUnChnagedCount
            // 
            this.gcPositionUnChnagedCount.Caption = "排名不变词数";
            this.gcPositionUnChnagedCount.FieldName = "Count_PositionUnchanged";
            this.gcPositionUnChnagedCount.Name = "gcPositionUnChnagedCount";
            this.gcPositionUnChnagedCount.Visible = true;
            this.gcPositionUnChnagedCount.VisibleIndex = 9;
            // 
            // gcBidAscCount
            // 
            this.gcBidAscCount.Caption = "价格上调词数";
            this.gcBidAscCount.FieldName = "Count_BidAscend";
            this.gcBidAscCount.Name = "gcBidAscCount";
            this.gcBidAscCount.Visible = true;
            this.gcBidAscCount.VisibleIndex = 10;
            // 
            // gcDescCount
            // 
            this.gcDescCount.Caption = "价格下降词数";
            this.gcDescCount.FieldName = "Count_BidDescend";
            this.gcDescCount.Name = "gcDescCount";
            this.gcDescCount.Visible = true;
            this.gcDescCount.VisibleIndex = 11;
            // 
            // gcUnchangedCount
            // 
            this.gcUnchangedCount.Caption = "价格不变词数";
            this.gcUnchangedCount.FieldName = "Count_BidUnchanged";
            this.gcUnchangedCount.Name = "gcUnchangedCount";
            this.gcUnchangedCount.Visible = true;
            this.gcUnchangedCount.VisibleIndex = 12;
            // 
            // gcTotalCount
            // 
            this.gcTotalCount.Caption = "总词数";
            this.gcTotalCount.FieldName = "KeywordsCount";
            this.gcTotalCount.Name = "gcTotalCount";
            this.gcTotalCount.Visible = true;
            this.gcTotalCount.VisibleIndex = 13;
            // 
            // gcFinishedCount
            // 
            this.gcFinishedCount.Caption = "完成词数";
            this.gcFinishedCount.FieldName = "SucceededCount";
            this.gcFinishedCount.Name = "gcFinishedCount";
            this.gcFinishedCount.Visible = true;
            this.gcFinishedCount.VisibleIndex = 14;
            // 
            // gcFailedCount
            // 
            this.gcFailedCount.Caption = "失败词数";
            this.gcFailedCount.FieldName = "FailedCount";
            this.gcFailedCount.Name = "gcFailedCount";
            this.gcFailedCount.Visible = true;
            this.gcFailedCount.VisibleIndex = 15;
            // 
            // gcTotalTime
            // 
            this.gcTotalTime.Caption = "调词用时";
            this.gcTotalTime.FieldName = "ElapsedTime";
            this.gcTotalTime.Name = "gcTotalTime";
            this.gcTotalTime.Visible = true;
            this.gcTotalTime.VisibleIndex = 16;
            // 
            // gcPerKeywordTime
            // 
            this.gcPerKeywordTime.Caption = "平均每词用时";
            this.gcPerKeywordTime.FieldName = "AverageTime";
            this.gcPerKeywordTime.Name = "gcPerKeywordTime";
            this.gcPerKeywordTime.Visible = true;
            this.gcPerKeywordTime.VisibleIndex = 17;
            // 
            // LogSummaryPreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(798, 499);
            this.Controls.Add(this.gridKeywords);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(634, 474);
            this.Name = "LogSummaryPreviewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "调词记录";
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvKeywords)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl gridKeywords;
        private DevExpress.XtraGrid.Views.Grid.GridView grvKeywords;
        private DevExpress.XtraGrid.Columns.GridColumn gcStartTime;
        private DevExpress.XtraGrid.Columns.GridColumn gcEndTime;
        private DevExpress.XtraGrid.Columns.GridColumn gcAscBid;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescBid;
        private DevExpress.XtraGrid.Columns.GridColumn gcOriginalBid;
        private DevExpress.XtraGrid.Columns.GridColumn gcCurrentBid;
        private DevExpress.XtraGrid.Columns.GridColumn gcPositionAscCount;
        private DevExpress.XtraGrid.Columns.GridColumn gcPositionDescCount;
        private DevExpress.XtraGrid.Columns.GridColumn gcPositionUnChnagedCount;
        private DevExpress.XtraGrid.Columns.GridColumn gcBidAscCount;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescCount;
        private DevExpress.XtraGrid.Columns.GridColumn gcUnchangedCount;
        private DevExpress.XtraGrid.Columns.GridColumn gcTotalCount;
        private DevExpress.XtraGrid.Columns.GridColumn gcChangedBid;
        private DevExpress.XtraGrid.Columns.GridColumn gcFinishedCount;
        private DevExpress.XtraGrid.Columns.GridColumn gcFailedCount;
        private DevExpress.XtraGrid.Columns.GridColumn gcTotalTime;
        private DevExpress.XtraGrid.Columns.GridColumn gcPerKeywordTime;
    }
}
