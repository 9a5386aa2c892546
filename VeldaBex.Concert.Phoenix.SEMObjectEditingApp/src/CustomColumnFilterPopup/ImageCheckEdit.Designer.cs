namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.CustomColumnFilterPopup
{
    partial class ImageCheckEdit
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.CheckEdit checkEdit;
        private DevExpress.XtraEditors.LabelControl labelText;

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
            this.checkEdit = new DevExpress.XtraEditors.CheckEdit();
            this.labelText = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEdit
            // 
            this.checkEdit.Location = new System.Drawing.Point(0, 0);
            this.checkEdit.Name = "checkEdit";
            this.checkEdit.Properties.Caption = "";
            this.checkEdit.Size = new System.Drawing.Size(20, 19);
            this.checkEdit.TabIndex = 0;
            // 
            // labelText
            // 
            this.labelText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelText.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelText.Location = new System.Drawing.Point(20, 2);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(163, 14);
            this.labelText.TabIndex = 1;
            this.labelText.Text = "ImageCheckEdit";
            this.labelText.Click += new System.EventHandler(this.labelText_Click);
            // 
            // ImageCheckEdit
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.checkEdit);
            this.MinimumSize = new System.Drawing.Size(40, 20);
            this.Name = "ImageCheckEdit";
            this.Size = new System.Drawing.Size(183, 20);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
