namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    partial class DropdownErrorView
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

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DropdownErrorView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.LBErrorCaption = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelControlError1 = new DevExpress.XtraEditors.LabelControl();
            this.linkLabelHide = new System.Windows.Forms.LinkLabel();
            this.linkLabelShow = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // LBErrorCaption
            // 
            resources.ApplyResources(this.LBErrorCaption, "LBErrorCaption");
            this.LBErrorCaption.AutoEllipsis = true;
            this.LBErrorCaption.BackColor = System.Drawing.Color.Transparent;
            this.LBErrorCaption.Name = "LBErrorCaption";
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.panelTop.Controls.Add(this.labelControlError1);
            this.panelTop.Controls.Add(this.linkLabelHide);
            this.panelTop.Controls.Add(this.linkLabelShow);
            this.panelTop.Controls.Add(this.pictureBox1);
            this.panelTop.Controls.Add(this.LBErrorCaption);
            this.panelTop.Name = "panelTop";
            // 
            // labelControlError1
            // 
            resources.ApplyResources(this.labelControlError1, "labelControlError1");
            this.labelControlError1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlError1.Appearance.Font")));
            this.labelControlError1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControlError1.Appearance.ForeColor")));
            this.labelControlError1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlError1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlError1.AutoEllipsis = true;
            this.labelControlError1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControlError1.Name = "labelControlError1";
            // 
            // linkLabelHide
            // 
            this.linkLabelHide.ActiveLinkColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.linkLabelHide, "linkLabelHide");
            this.linkLabelHide.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(133)))), ((int)(((byte)(133)))));
            this.linkLabelHide.LinkColor = System.Drawing.Color.Blue;
            this.linkLabelHide.Name = "linkLabelHide";
            this.linkLabelHide.TabStop = true;
            this.linkLabelHide.VisitedLinkColor = System.Drawing.Color.Purple;
            // 
            // linkLabelShow
            // 
            this.linkLabelShow.ActiveLinkColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.linkLabelShow, "linkLabelShow");
            this.linkLabelShow.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(133)))), ((int)(((byte)(133)))));
            this.linkLabelShow.LinkColor = System.Drawing.Color.Blue;
            this.linkLabelShow.Name = "linkLabelShow";
            this.linkLabelShow.TabStop = true;
            this.linkLabelShow.VisitedLinkColor = System.Drawing.Color.Purple;
            this.linkLabelShow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelState_LinkClicked);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = null;
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewImageColumn1.FillWeight = 30F;
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            // 
            // DropdownErrorView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelTop);
            this.MinimumSize = new System.Drawing.Size(583, 2);
            this.Name = "DropdownErrorView";
            this.StyleName = "EditorPanel";
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label LBErrorCaption;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkLabelShow;
        private System.Windows.Forms.LinkLabel linkLabelHide;
        private DevExpress.XtraEditors.LabelControl labelControlError1;

    }
}
