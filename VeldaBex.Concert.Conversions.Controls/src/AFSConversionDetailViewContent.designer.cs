namespace VeldaBex.Concert.Conversions.Controls
{
    partial class AFSConversionDetailViewContent
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblConversionName;
        private DevExpress.XtraEditors.TextEdit txtConversionName;
        private DevExpress.XtraEditors.LabelControl lblVerifyStatus;
        private DevExpress.XtraEditors.TextEdit txtVerifyStatus;
        private DevExpress.XtraEditors.LabelControl lblMonitorType;
        private DevExpress.XtraEditors.TextEdit txtMonitorType;
        private DevExpress.XtraEditors.LabelControl lblCookieValidity;
        private DevExpress.XtraEditors.TextEdit txtCookieValidity;
        private DevExpress.XtraEditors.LabelControl lblDataSourceType;
        private DevExpress.XtraEditors.TextEdit txtDataSourceType;
        private DevExpress.XtraEditors.LabelControl lblTrackingUrl;
        private DevExpress.XtraGrid.GridControl gdcTrackingUrl;
        private DevExpress.XtraGrid.Views.Grid.GridView gdvTrackingUrl;
        private DevExpress.XtraGrid.Columns.GridColumn colTrackingUrl;
        private System.Windows.Forms.TableLayoutPanel tblLayout;
        private DevExpress.XtraEditors.TextEdit txtClickId;
        private DevExpress.XtraEditors.LabelControl lblClickId;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblConversionName = new DevExpress.XtraEditors.LabelControl();
            this.txtConversionName = new DevExpress.XtraEditors.TextEdit();
            this.lblVerifyStatus = new DevExpress.XtraEditors.LabelControl();
            this.txtVerifyStatus = new DevExpress.XtraEditors.TextEdit();
            this.lblMonitorType = new DevExpress.XtraEditors.LabelControl();
            this.txtMonitorType = new DevExpress.XtraEditors.TextEdit();
            this.lblCookieValidity = new DevExpress.XtraEditors.LabelControl();
            this.txtCookieValidity = new DevExpress.XtraEditors.TextEdit();
            this.lblDataSourceType = new DevExpress.XtraEditors.LabelControl();
            this.txtDataSourceType = new DevExpress.XtraEditors.TextEdit();
            this.lblTrackingUrl = new DevExpress.XtraEditors.LabelControl();
            this.gdcTrackingUrl = new DevExpress.XtraGrid.GridControl();
            this.gdvTrackingUrl = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTrackingUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tblLayout = new System.Windows.Forms.TableLayoutPanel();
            this.txtClickId = new DevExpress.XtraEditors.TextEdit();
            this.lblClickId = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtConversionName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerifyStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonitorType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCookieValidity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataSourceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcTrackingUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvTrackingUrl)).BeginInit();
            this.tblLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClickId.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConversionName
            // 
            this.lblConversionName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblConversionName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblConversionName.Location = new System.Drawing.Point(6, 3);
            this.lblConversionName.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.lblConversionName.Name = "lblConversionName";
            this.lblConversionName.Size = new System.Drawing.Size(60, 14);
            this.lblConversionName.TabIndex = 0;
            this.lblConversionName.Text = "转化名称：";
            // 
            // txtConversionName
            // 
            this.tblLayout.SetColumnSpan(this.txtConversionName, 5);
            this.txtConversionName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConversionName.Location = new System.Drawing.Point(69, 0);
            this.txtConversionName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.txtConversionName.Name = "txtConversionName";
            this.txtConversionName.Properties.ReadOnly = true;
            this.txtConversionName.Size = new System.Drawing.Size(315, 21);
            this.txtConversionName.TabIndex = 1;
            // 
            // lblVerifyStatus
            // 
            this.lblVerifyStatus.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblVerifyStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVerifyStatus.Location = new System.Drawing.Point(390, 3);
            this.lblVerifyStatus.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.lblVerifyStatus.Name = "lblVerifyStatus";
            this.lblVerifyStatus.Size = new System.Drawing.Size(60, 14);
            this.lblVerifyStatus.TabIndex = 2;
            this.lblVerifyStatus.Text = "审核状态：";
            // 
            // txtVerifyStatus
            // 
            this.txtVerifyStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVerifyStatus.Location = new System.Drawing.Point(477, 0);
            this.txtVerifyStatus.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.txtVerifyStatus.Name = "txtVerifyStatus";
            this.txtVerifyStatus.Properties.ReadOnly = true;
            this.txtVerifyStatus.Size = new System.Drawing.Size(107, 21);
            this.txtVerifyStatus.TabIndex = 3;
            // 
            // lblMonitorType
            // 
            this.lblMonitorType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblMonitorType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMonitorType.Location = new System.Drawing.Point(6, 34);
            this.lblMonitorType.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.lblMonitorType.Name = "lblMonitorType";
            this.lblMonitorType.Size = new System.Drawing.Size(60, 14);
            this.lblMonitorType.TabIndex = 4;
            this.lblMonitorType.Text = "监控类型：";
            // 
            // txtMonitorType
            // 
            this.txtMonitorType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMonitorType.Location = new System.Drawing.Point(69, 31);
            this.txtMonitorType.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.txtMonitorType.Name = "txtMonitorType";
            this.txtMonitorType.Properties.ReadOnly = true;
            this.txtMonitorType.Size = new System.Drawing.Size(83, 21);
            this.txtMonitorType.TabIndex = 5;
            // 
            // lblCookieValidity
            // 
            this.lblCookieValidity.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblCookieValidity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCookieValidity.Location = new System.Drawing.Point(158, 34);
            this.lblCookieValidity.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.lblCookieValidity.Name = "lblCookieValidity";
            this.lblCookieValidity.Size = new System.Drawing.Size(84, 14);
            this.lblCookieValidity.TabIndex = 6;
            this.lblCookieValidity.Text = "Cookie有效期：";
            // 
            // txtCookieValidity
            // 
            this.txtCookieValidity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCookieValidity.Location = new System.Drawing.Point(245, 31);
            this.txtCookieValidity.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.txtCookieValidity.Name = "txtCookieValidity";
            this.txtCookieValidity.Properties.ReadOnly = true;
            this.txtCookieValidity.Size = new System.Drawing.Size(41, 21);
            this.txtCookieValidity.TabIndex = 7;
            // 
            // lblDataSourceType
            // 
            this.lblDataSourceType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblDataSourceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDataSourceType.Location = new System.Drawing.Point(390, 34);
            this.lblDataSourceType.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.lblDataSourceType.Name = "lblDataSourceType";
            this.lblDataSourceType.Size = new System.Drawing.Size(84, 14);
            this.lblDataSourceType.TabIndex = 8;
            this.lblDataSourceType.Text = "转化数据来源：";
            // 
            // txtDataSourceType
            // 
            this.txtDataSourceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDataSourceType.Location = new System.Drawing.Point(477, 31);
            this.txtDataSourceType.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.txtDataSourceType.Name = "txtDataSourceType";
            this.txtDataSourceType.Properties.ReadOnly = true;
            this.txtDataSourceType.Size = new System.Drawing.Size(107, 21);
            this.txtDataSourceType.TabIndex = 9;
            // 
            // lblTrackingUrl
            // 
            this.lblTrackingUrl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTrackingUrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTrackingUrl.Location = new System.Drawing.Point(6, 65);
            this.lblTrackingUrl.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.lblTrackingUrl.Name = "lblTrackingUrl";
            this.lblTrackingUrl.Size = new System.Drawing.Size(60, 14);
            this.lblTrackingUrl.TabIndex = 10;
            this.lblTrackingUrl.Text = "跟踪网址：";
            // 
            // gdcTrackingUrl
            // 
            this.gdcTrackingUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.tblLayout.SetColumnSpan(this.gdcTrackingUrl, 7);
            this.gdcTrackingUrl.Location = new System.Drawing.Point(72, 65);
            this.gdcTrackingUrl.MainView = this.gdvTrackingUrl;
            this.gdcTrackingUrl.Name = "gdcTrackingUrl";
            this.tblLayout.SetRowSpan(this.gdcTrackingUrl, 2);
            this.gdcTrackingUrl.Size = new System.Drawing.Size(509, 219);
            this.gdcTrackingUrl.TabIndex = 12;
            this.gdcTrackingUrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvTrackingUrl});
            // 
            // gdvTrackingUrl
            // 
            this.gdvTrackingUrl.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTrackingUrl});
            this.gdvTrackingUrl.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gdvTrackingUrl.GridControl = this.gdcTrackingUrl;
            this.gdvTrackingUrl.Name = "gdvTrackingUrl";
            this.gdvTrackingUrl.OptionsBehavior.Editable = false;
            this.gdvTrackingUrl.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gdvTrackingUrl.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gdvTrackingUrl.OptionsView.EnableAppearanceEvenRow = true;
            this.gdvTrackingUrl.OptionsView.ShowColumnHeaders = false;
            this.gdvTrackingUrl.OptionsView.ShowGroupPanel = false;
            this.gdvTrackingUrl.OptionsView.ShowHorzLines = false;
            this.gdvTrackingUrl.OptionsView.ShowIndicator = false;
            this.gdvTrackingUrl.OptionsView.ShowVertLines = false;
            // 
            // colTrackingUrl
            // 
            this.colTrackingUrl.Caption = "跟踪网址";
            this.colTrackingUrl.FieldName = "TrackingUrl";
            this.colTrackingUrl.Name = "colTrackingUrl";
            this.colTrackingUrl.Visible = true;
            this.colTrackingUrl.VisibleIndex = 0;
            // 
            // tblLayout
            // 
            this.tblLayout.ColumnCount = 8;
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.76923F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.38461F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.38461F));
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.46155F));
            this.tblLayout.Controls.Add(this.txtClickId, 5, 1);
            this.tblLayout.Controls.Add(this.lblClickId, 4, 1);
            this.tblLayout.Controls.Add(this.lblConversionName, 0, 0);
            this.tblLayout.Controls.Add(this.gdcTrackingUrl, 1, 2);
            this.tblLayout.Controls.Add(this.txtConversionName, 1, 0);
            this.tblLayout.Controls.Add(this.lblTrackingUrl, 0, 2);
            this.tblLayout.Controls.Add(this.lblVerifyStatus, 6, 0);
            this.tblLayout.Controls.Add(this.txtDataSourceType, 7, 1);
            this.tblLayout.Controls.Add(this.txtVerifyStatus, 7, 0);
            this.tblLayout.Controls.Add(this.lblDataSourceType, 6, 1);
            this.tblLayout.Controls.Add(this.lblMonitorType, 0, 1);
            this.tblLayout.Controls.Add(this.txtCookieValidity, 3, 1);
            this.tblLayout.Controls.Add(this.txtMonitorType, 1, 1);
            this.tblLayout.Controls.Add(this.lblCookieValidity, 2, 1);
            this.tblLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayout.Location = new System.Drawing.Point(0, 0);
            this.tblLayout.Name = "tblLayout";
            this.tblLayout.RowCount = 4;
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayout.Size = new System.Drawing.Size(584, 287);
            this.tblLayout.TabIndex = 13;
            // 
            // txtClickId
            // 
            this.txtClickId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtClickId.Location = new System.Drawing.Point(343, 31);
            this.txtClickId.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.txtClickId.Name = "txtClickId";
            this.txtClickId.Properties.ReadOnly = true;
            this.txtClickId.Size = new System.Drawing.Size(41, 21);
            this.txtClickId.TabIndex = 14;
            // 
            // lblClickId
            // 
            this.lblClickId.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblClickId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblClickId.Location = new System.Drawing.Point(292, 34);
            this.lblClickId.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.lblClickId.Name = "lblClickId";
            this.lblClickId.Size = new System.Drawing.Size(48, 14);
            this.lblClickId.TabIndex = 13;
            this.lblClickId.Text = "点击ID：";
            // 
            // AFSConversionDetailViewContent
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tblLayout);
            this.MinimumSize = new System.Drawing.Size(584, 94);
            this.Name = "AFSConversionDetailViewContent";
            this.Size = new System.Drawing.Size(584, 287);
            ((System.ComponentModel.ISupportInitialize)(this.txtConversionName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerifyStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonitorType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCookieValidity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataSourceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcTrackingUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvTrackingUrl)).EndInit();
            this.tblLayout.ResumeLayout(false);
            this.tblLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClickId.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
