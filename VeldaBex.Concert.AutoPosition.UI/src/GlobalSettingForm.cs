using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 全局设置：显示配置文件中的竞价全局参数
    /// </summary>
    public class GlobalSettingForm : Form
    {
        public GlobalSettingForm()
        {
            Text = "全局设置";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(360, 260);
            var list = new ListView { View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.Nonclickable };
            list.Columns.Add("设置", 200);
            list.Columns.Add("值", 130);
            list.Items.Add(new ListViewItem(new[] { "最多竞价任务数", AppConfig.MaxTaskCount.ToString() }));
            list.Items.Add(new ListViewItem(new[] { "任务最多关键词数", AppConfig.MaxTaskKeywordCount.ToString() }));
            list.Items.Add(new ListViewItem(new[] { "竞价线程数", AppConfig.BidEngineMaxThreadCount.ToString() }));
            list.Items.Add(new ListViewItem(new[] { "日志保留天数", AppConfig.RemainLogDays.ToString() }));
            list.Items.Add(new ListViewItem(new[] { "抓取日志保留天数", AppConfig.RemainCrawlerLogDays.ToString() }));
            list.Items.Add(new ListViewItem(new[] { "记录出价", AppConfig.SaveRecord ? "是" : "否" }));
            list.SetBounds(12, 12, 336, 200);
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            ok.SetBounds(273, 224, 75, 25);
            Controls.AddRange(new Control[] { list, ok });
            AcceptButton = ok;
        }
    }
}
