using System;
using System.Drawing;
using System.Windows.Forms;

namespace veldaBex.Search.RankHelper.UI.Comm
{
    /// <summary>
    /// Renders a page in a hidden browser control and hands a picture of it to HtmlImageCapture.
    /// </summary>
    public class HtmlCapture
    {
        public delegate void HtmlCaptureEvent(object sender, Uri url, Bitmap image);

        public event HtmlCaptureEvent HtmlImageCapture;

        public void Create(string url)
        {
            var browser = new WebBrowser { ScrollBarsEnabled = false, ScriptErrorsSuppressed = true };
            browser.DocumentCompleted += (s, e) =>
            {
                var size = browser.Document.Body.ScrollRectangle.Size;
                browser.Size = size;
                var image = new Bitmap(size.Width, size.Height);
                browser.DrawToBitmap(image, new Rectangle(Point.Empty, size));
                browser.Dispose();
                if (HtmlImageCapture != null)
                {
                    HtmlImageCapture(this, e.Url, image);
                }
            };
            browser.Navigate(url);
        }
    }
}
