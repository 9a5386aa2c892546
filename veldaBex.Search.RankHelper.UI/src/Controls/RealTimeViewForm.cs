using System;
using System.Threading;
using System.Windows.Forms;
using Veldabex.Net;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    /// <summary>
    /// Shows the live result page of one keyword; the page is fetched in the background.
    /// </summary>
    public class RealTimeViewForm : Form
    {
        private readonly WebBrowser browser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };

        public RealTimeViewForm()
        {
            StartPosition = FormStartPosition.CenterParent;
            Width = 1000;
            Height = 700;
            Controls.Add(browser);
        }

        public void ShowRealTimeView(CrawlItem item)
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                string html;
                try
                {
                    html = CrawlerEngine.RealTimeCrawlHtmlPage(item.Keyword, item.AreaCode, item.AreaName, item.Device, Veldabex.Net.SharedService.MobileType.Normal);
                }
                catch (Exception ex)
                {
                    html = ex.Message;
                }

                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(() => browser.DocumentText = html));
                }
                else
                {
                    HandleCreated += (s, e) => BeginInvoke(new Action(() => browser.DocumentText = html));
                }
            });
        }
    }
}
