namespace VeldaBex.Concert.Conversions.Controls
{
    partial class DetailViewContentBase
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
            this.SuspendLayout();
            // 
            // DetailViewContentBase
            // 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "DetailViewContentBase";
            this.Size = new System.Drawing.Size(487, 218);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
