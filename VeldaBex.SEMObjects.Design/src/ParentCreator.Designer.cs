using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.SEMObjects.Design
{
    partial class ParentCreator
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.Windows.Forms.LinkLabel LLBAddParent;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParentCreator));
            this.LLBAddParent = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // LLBAddParent
            // 
            resources.ApplyResources(this.LLBAddParent, "LLBAddParent");
            this.LLBAddParent.AutoEllipsis = true;
            this.LLBAddParent.Name = "LLBAddParent";
            this.LLBAddParent.TabStop = true;
            // 
            // ParentCreator
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LLBAddParent);
            this.Name = "ParentCreator";
            this.StyleName = "ObjectGridViewControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        }
}
