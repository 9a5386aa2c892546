namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    partial class ErrorInfoView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorInfoView));
            System.Windows.Forms.DataGridViewCellStyle statusCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle imageCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.LBErrorCaption = new System.Windows.Forms.Label();
            this.PBDisplay = new System.Windows.Forms.PictureBox();
            this.panelTop = new VeldaBex.Search.Presentation.Controls.SageUserControl();
            this.DGVErrorInfo = new VeldaBex.Search.Presentation.Controls.SageGridView();
            this.CStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.CMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.PBDisplay)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVErrorInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // LBErrorCaption
            // 
            resources.ApplyResources(this.LBErrorCaption, "LBErrorCaption");
            this.LBErrorCaption.AutoEllipsis = true;
            this.LBErrorCaption.BackColor = System.Drawing.Color.Transparent;
            this.LBErrorCaption.Name = "LBErrorCaption";
            // 
            // PBDisplay
            // 
            resources.ApplyResources(this.PBDisplay, "PBDisplay");
            this.PBDisplay.BackColor = System.Drawing.Color.Transparent;
            this.PBDisplay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PBDisplay.Name = "PBDisplay";
            this.PBDisplay.TabStop = false;
            this.PBDisplay.Click += new System.EventHandler(this.PBDisplay_Click);
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Controls.Add(this.LBErrorCaption);
            this.panelTop.Controls.Add(this.PBDisplay);
            this.panelTop.Name = "panelTop";
            this.panelTop.StyleName = "ErrorPane";
            // 
            // DGVErrorInfo
            // 
            resources.ApplyResources(this.DGVErrorInfo, "DGVErrorInfo");
            this.DGVErrorInfo.AllowSelect = false;
            this.DGVErrorInfo.AllowUserToResizeColumns = false;
            this.DGVErrorInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DGVErrorInfo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DGVErrorInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DGVErrorInfo.ColumnHeadersVisible = false;
            this.DGVErrorInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CStatus,
            this.CMessage});
            this.DGVErrorInfo.MultiSelect = false;
            this.DGVErrorInfo.Name = "DGVErrorInfo";
            this.DGVErrorInfo.ReadOnly = true;
            this.DGVErrorInfo.StyleName = "ErrorGridView";
            this.DGVErrorInfo.VirtualMode = true;
            this.DGVErrorInfo.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DGVErrorInfo_CellValueNeeded);
            this.DGVErrorInfo.SelectionChanged += new System.EventHandler(this.DGVErrorInfo_SelectionChanged);
            this.DGVErrorInfo.DrawFocus = false;
            // 
            // CStatus
            // 
            statusCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            statusCellStyle.NullValue = null;
            this.CStatus.DefaultCellStyle = statusCellStyle;
            this.CStatus.FillWeight = 30F;
            resources.ApplyResources(this.CStatus, "CStatus");
            this.CStatus.Name = "CStatus";
            this.CStatus.ReadOnly = true;
            // 
            // CMessage
            // 
            this.CMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.CMessage, "CMessage");
            this.CMessage.Name = "CMessage";
            this.CMessage.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewImageColumn1
            // 
            imageCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            imageCellStyle.NullValue = null;
            this.dataGridViewImageColumn1.DefaultCellStyle = imageCellStyle;
            this.dataGridViewImageColumn1.FillWeight = 30F;
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            // 
            // ErrorInfoView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.DGVErrorInfo);
            this.MinimumSize = new System.Drawing.Size(500, 2);
            this.Name = "ErrorInfoView";
            this.StyleName = "EditorPanel";
            ((System.ComponentModel.ISupportInitialize)(this.PBDisplay)).EndInit();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVErrorInfo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LBErrorCaption;
        private System.Windows.Forms.PictureBox PBDisplay;
        private VeldaBex.Search.Presentation.Controls.SageGridView DGVErrorInfo;
        private VeldaBex.Search.Presentation.Controls.SageUserControl panelTop;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn CStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn CMessage;
    }
}
