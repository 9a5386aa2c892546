using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 实时预览：抓取关键词当前的搜索结果并显示其内容
    /// </summary>
    public class BaiduRealTimeViewForm : Form
    {
        public BaiduRealTimeViewForm(AutoPositionTask task, AutoPositionKeyword keyword)
        {
            Text = "实时预览 - " + keyword.KeywordName;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(800, 600);
            var content = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
            string errorMsg;
            var html = new Crawler(task).GetKeywordSearchContent(keyword, out errorMsg);
            content.Text = string.IsNullOrEmpty(errorMsg) ? html : errorMsg;
            Controls.Add(content);
        }
    }
}
