using System;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 设置替换关键词；maxLength 为替换词的最大长度
    /// </summary>
    public class ReplaceKeywordSettingForm : Form
    {
        private readonly TextBox txtReplace = new TextBox();

        public ReplaceKeywordSettingForm(AutoPositionKeyword keyword, int maxLength)
        {
            Text = "替换关键词 - " + keyword.KeywordName;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 90);
            txtReplace.MaxLength = maxLength;
            txtReplace.Text = keyword.ReplaceKeyword ?? string.Empty;
            txtReplace.SetBounds(12, 14, 296, 22);
            var ok = new Button { Text = "确定" };
            ok.SetBounds(152, 54, 75, 25);
            ok.Click += (s, e) => { ReplaceKeyword = txtReplace.Text.Trim(); DialogResult = DialogResult.OK; };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(233, 54, 75, 25);
            Controls.AddRange(new Control[] { txtReplace, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string ReplaceKeyword { get; private set; }
    }
}
