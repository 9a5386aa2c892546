namespace VeldaBex.Concert.Design.Notifier
{
    partial class MessageNotifierControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelMessage;
        private System.Windows.Forms.LinkLabel linkContent;
        private DevExpress.Utils.ToolTipController toolTipController;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelMessage = new DevExpress.XtraEditors.LabelControl();
            this.linkContent = new System.Windows.Forms.LinkLabel();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelMessage.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelMessage.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelMessage.Location = new System.Drawing.Point(5, 2);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(56, 13);
            this.labelMessage.TabIndex = 6;
            this.labelMessage.Text = "Messages";
            // 
            // linkContent
            // 
            this.linkContent.ActiveLinkColor = System.Drawing.Color.Blue;
            this.linkContent.AutoSize = true;
            this.linkContent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.linkContent.Location = new System.Drawing.Point(67, 2);
            this.linkContent.Name = "linkContent";
            this.linkContent.Size = new System.Drawing.Size(72, 13);
            this.linkContent.TabIndex = 11;
            this.linkContent.TabStop = true;
            this.linkContent.Text = "linkContent";
            this.linkContent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_LinkClicked);
            // 
            // toolTipController
            // 
            this.toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // MessageNotifierControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkContent);
            this.Controls.Add(this.labelMessage);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Location = new System.Drawing.Point(4, 4);
            this.Name = "MessageNotifierControl";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(280, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
