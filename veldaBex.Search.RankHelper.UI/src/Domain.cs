using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace veldaBex.Search.RankHelper.UI
{
    /// <summary>
    /// Edits the task's watched domains, one per line; Domains is the edited list.
    /// </summary>
    public class Domain : Form
    {
        private readonly TextBox txtDomains = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

        public Domain(List<string> domains)
        {
            Text = "域名设置";
            StartPosition = FormStartPosition.CenterParent;
            txtDomains.Lines = domains.ToArray();
            var ok = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(txtDomains);
            Controls.Add(ok);
        }

        public List<string> Domains
        {
            get { return txtDomains.Lines.Select(l => l.Trim()).Where(l => l.Length > 0).ToList(); }
        }
    }
}
