using System.Collections.Generic;
using System.Windows.Forms;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    /// <summary>
    /// Lets the user pick one sheet of a workbook; SheetName is the choice, or null.
    /// </summary>
    public class SheetSelector : Form
    {
        private readonly ListBox lstSheets = new ListBox { Dock = DockStyle.Fill };

        public SheetSelector(List<string> sheets)
        {
            Text = "选择工作表";
            StartPosition = FormStartPosition.CenterParent;
            lstSheets.Items.AddRange(sheets.ToArray());
            lstSheets.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
            var ok = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(lstSheets);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public string SheetName
        {
            get { return lstSheets.SelectedItem as string; }
        }
    }
}
