namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    partial class BudgetEdit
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblValue = new System.Windows.Forms.Label();
            this.lnkModify = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(0, 0);
            this.lblValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(65, 12);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "不限定预算";
            this.lblValue.Resize += new System.EventHandler(this.lblValue_Resize);
            // 
            // lnkModify
            // 
            this.lnkModify.AutoSize = true;
            this.lnkModify.Location = new System.Drawing.Point(65, 0);
            this.lnkModify.Margin = new System.Windows.Forms.Padding(0);
            this.lnkModify.Name = "lnkModify";
            this.lnkModify.Size = new System.Drawing.Size(29, 12);
            this.lnkModify.TabIndex = 1;
            this.lnkModify.TabStop = true;
            this.lnkModify.Text = "修改";
            this.lnkModify.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkModify_LinkClicked);
            this.lnkModify.Resize += new System.EventHandler(this.lnkModify_Resize);
            // 
            // BudgetEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lnkModify);
            this.Controls.Add(this.lblValue);
            this.Name = "BudgetEdit";
            this.Size = new System.Drawing.Size(94, 12);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.LinkLabel lnkModify;
    }
}
