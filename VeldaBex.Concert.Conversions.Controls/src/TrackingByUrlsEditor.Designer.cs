using System;
using System.Collections.Generic;
using VeldaBex.Hosting.TrackingObjectModel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System.Windows.Forms;
using System.Drawing;
using VeldaBex.Concert.Static.Properties;
using VeldaBex.Concert.Common.UI;
using DevExpress.XtraEditors;
using VeldaBex.Concert.StringManagement.Conversions;
using DevExpress.XtraEditors.Repository;

namespace VeldaBex.Concert.Conversions.Controls
{
    partial class TrackingByUrlsEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lblUrl = new DevExpress.XtraEditors.LabelControl();
            this.txtUrl = new TrackingByUrlsEditor.EnterableTextEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gdcTrackingUrl = new DevExpress.XtraGrid.GridControl();
            this.gdvTrackingUrl = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTrackingUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeleteAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.picDelete = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcTrackingUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvTrackingUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblUrl.Location = new System.Drawing.Point(22, 13);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(40, 21);
            this.lblUrl.TabIndex = 0;
            this.lblUrl.Text = "网址：";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(62, 13);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(330, 21);
            this.txtUrl.TabIndex = 1;
            this.txtUrl.ProcessingEnter += new System.ComponentModel.HandledEventHandler(this.txtUrl_ProcessingEnter);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(397, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(62, 40);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(144, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "必填项，仅支持输入网址。";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gdcTrackingUrl);
            this.panelControl1.Controls.Add(this.lblUrl);
            this.panelControl1.Controls.Add(this.txtUrl);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.btnAdd);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(484, 169);
            this.panelControl1.TabIndex = 5;
            // 
            // gdcTrackingUrl
            // 
            this.gdcTrackingUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gdcTrackingUrl.Location = new System.Drawing.Point(62, 62);
            this.gdcTrackingUrl.MainView = this.gdvTrackingUrl;
            this.gdcTrackingUrl.Name = "gdcTrackingUrl";
            this.gdcTrackingUrl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.picDelete});
            this.gdcTrackingUrl.Size = new System.Drawing.Size(395, 95);
            this.gdcTrackingUrl.TabIndex = 13;
            this.gdcTrackingUrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvTrackingUrl});
            this.gdcTrackingUrl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gdcTrackingUrl_MouseClick);
            // 
            // gdvTrackingUrl
            // 
            this.gdvTrackingUrl.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTrackingUrl,
            this.colDeleteAction});
            this.gdvTrackingUrl.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gdvTrackingUrl.GridControl = this.gdcTrackingUrl;
            this.gdvTrackingUrl.Name = "gdvTrackingUrl";
            this.gdvTrackingUrl.OptionsBehavior.Editable = false;
            this.gdvTrackingUrl.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gdvTrackingUrl.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gdvTrackingUrl.OptionsView.EnableAppearanceEvenRow = true;
            this.gdvTrackingUrl.OptionsView.ShowColumnHeaders = false;
            this.gdvTrackingUrl.OptionsView.ShowGroupPanel = false;
            this.gdvTrackingUrl.OptionsView.ShowHorzLines = false;
            this.gdvTrackingUrl.OptionsView.ShowIndicator = false;
            this.gdvTrackingUrl.OptionsView.ShowVertLines = false;
            this.gdvTrackingUrl.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gdvTrackingUrl_CustomUnboundColumnData);
            this.gdvTrackingUrl.RowCountChanged += new System.EventHandler(this.gdvTrackingUrl_RowCountChanged);
            // 
            // colTrackingUrl
            // 
            this.colTrackingUrl.Caption = "跟踪网址";
            this.colTrackingUrl.FieldName = "TrackingUrl";
            this.colTrackingUrl.Name = "colTrackingUrl";
            this.colTrackingUrl.Visible = true;
            this.colTrackingUrl.VisibleIndex = 0;
            this.colTrackingUrl.Width = 318;
            // 
            // colDeleteAction
            // 
            this.colDeleteAction.Caption = "删除";
            this.colDeleteAction.ColumnEdit = this.picDelete;
            this.colDeleteAction.FieldName = "Delete";
            this.colDeleteAction.Name = "colDeleteAction";
            this.colDeleteAction.OptionsColumn.AllowEdit = false;
            this.colDeleteAction.OptionsColumn.AllowMove = false;
            this.colDeleteAction.OptionsColumn.AllowShowHide = false;
            this.colDeleteAction.OptionsColumn.AllowSize = false;
            this.colDeleteAction.OptionsColumn.FixedWidth = true;
            this.colDeleteAction.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colDeleteAction.Visible = true;
            this.colDeleteAction.VisibleIndex = 1;
            this.colDeleteAction.Width = 20;
            // 
            // picDelete
            // 
            this.picDelete.Name = "picDelete";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(500, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(84, 84);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "一个转化对应最\r\n多20个URL，如\r\n需更多URL，请\r\n在转化模式里面\r\n选择“正则表达\r\n式”。";
            // 
            // TrackingByUrlsEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.panelControl1);
            this.Name = "TrackingByUrlsEditor";
            this.Size = new System.Drawing.Size(600, 169);
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcTrackingUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvTrackingUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblUrl;
        private TrackingByUrlsEditor.EnterableTextEdit txtUrl;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl gdcTrackingUrl;
        private DevExpress.XtraGrid.Views.Grid.GridView gdvTrackingUrl;
        private DevExpress.XtraGrid.Columns.GridColumn colTrackingUrl;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleteAction;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit picDelete;
    }
}
