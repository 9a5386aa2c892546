using System.Windows.Forms;

namespace VeldaBex.OptionFramework
{
    /// <summary>
    /// Base of one page of the options: a caption label over a panel that holds the page's controls.
    /// </summary>
    public class OptionSection : UserControl
    {
        protected Panel panel1;
        protected Label label;

        public OptionSection()
        {
            this.label = new Label();
            this.panel1 = new Panel();
            base.SuspendLayout();
            this.label.Dock = DockStyle.Top;
            this.label.Name = "label";
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.label);
            base.ResumeLayout(false);
        }

        public virtual void LoadOption()
        {
        }

        public virtual void SaveOption()
        {
        }

        public virtual bool ValidateOptions(out string errorMsg)
        {
            errorMsg = string.Empty;
            return true;
        }
    }
}
