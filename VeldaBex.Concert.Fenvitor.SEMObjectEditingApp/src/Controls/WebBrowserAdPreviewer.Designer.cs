using System.Windows.Forms;
namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    partial class WebBrowserAdPreviewer
    {
        private System.ComponentModel.IContainer components = null;
        private WebBrowser brower;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.brower = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            this.brower.AllowWebBrowserDrop = false;
            this.brower.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.brower.IsWebBrowserContextMenuEnabled = false;
            this.brower.Location = new System.Drawing.Point(-5, -15);
            this.brower.MinimumSize = new System.Drawing.Size(20, 20);
            this.brower.Name = "brower";
            this.brower.ScrollBarsEnabled = false;
            this.brower.Size = new System.Drawing.Size(557, 70);
            this.brower.TabIndex = 0;
            this.brower.WebBrowserShortcutsEnabled = false;
            //
            // WebBrowserAdPreviewer
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.brower);
            this.FixedSize = new System.Drawing.Size(557, 60);
            this.Name = "WebBrowserAdPreviewer";
            this.Size = new System.Drawing.Size(557, 60);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
