namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    partial class ScheduleControlBase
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
            // ScheduleControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ScheduleControlBase";
            this.Size = new System.Drawing.Size(201, 151);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
