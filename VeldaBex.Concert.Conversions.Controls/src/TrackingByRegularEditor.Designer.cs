namespace VeldaBex.Concert.Conversions.Controls
{
    partial class TrackingByRegularEditor
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblUrl;
        private DevExpress.XtraEditors.TextEdit txtRegular;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;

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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtRegular = new DevExpress.XtraEditors.TextEdit();
            this.lblUrl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegular.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.txtRegular);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(484, 66);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(102, 40);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(311, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "必填项，仅支持输入正则表达式。例如：.*mail.yahoo.com";
            // 
            // txtRegular
            // 
            this.txtRegular.Location = new System.Drawing.Point(102, 13);
            this.txtRegular.Name = "txtRegular";
            this.txtRegular.Size = new System.Drawing.Size(335, 21);
            this.txtRegular.TabIndex = 2;
            this.txtRegular.EditValueChanged += new System.EventHandler(this.txtRegular_EditValueChanged);
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUrl.Location = new System.Drawing.Point(22, 13);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(80, 21);
            this.lblUrl.TabIndex = 1;
            this.lblUrl.Text = "正则表达式：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(500, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(84, 42);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "一个转化最多对\r\n应一个正则表达\r\n式。";
            // 
            // TrackingByRegularEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.panelControl1);
            this.Name = "TrackingByRegularEditor";
            this.Size = new System.Drawing.Size(600, 66);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegular.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
