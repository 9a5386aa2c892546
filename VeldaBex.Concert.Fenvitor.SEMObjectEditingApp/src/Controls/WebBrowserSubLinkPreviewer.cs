/*
 * Renders a sublink preview by loading an HTML template, supplied by the derived class, into the
 * embedded browser. It also writes a bundled icon under the startup folder when that file is
 * missing. RefreshViewCore converts brace-wrapped spans of the descriptions to red markup and
 * stores the result in GetDescription. It then reads TemplateHtml, which rebuilds the template on
 * each read. The field-change overrides only forward to the base. GetAssignString trims plain text
 * to a GB2312 byte count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Static.Properties;
using System.IO;
using System.Net;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public abstract partial class WebBrowserSubLinkPreviewer : FenvitorSubLinkPreviewerBase
    {
        public WebBrowserSubLinkPreviewer()
        {
            InitializeComponent();
            // brower must exist from InitializeComponent before this call. CheckImageFile runs on
            // every construction but writes only when the file is missing.
            ResizeBrowser();
            CheckImageFile();
        }

        private void CheckImageFile()
        {
            if (!File.Exists(ImagePath))
            {
                // This folder is the directory of ImagePath, so the Save below has a place to
                // write.
                string path = Path.Combine(Application.StartupPath, @"Fenvitor\Resources");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                Bitmap img = Resources.sublink_icon;
                Bitmap temp = new Bitmap(img);
                temp.Save(ImagePath);
            }
        }
        protected string TemplateHtml
        {
            get
            {
                // There is no caching: each read calls CreateTemplateHtml, so the template can
                // reflect current state such as GetDescription.
                return CreateTemplateHtml();
            }
        }
        protected string GetDescription { get; private set; }
        public abstract string CreateTemplateHtml();
        public abstract bool ShowDescription2 { get; }
        protected string ImagePath
        {
            get
            {
                return Path.Combine(Application.StartupPath, @"Fenvitor\Resources\sublink_icon.png");
            }
        }

        protected bool IsShowSL5 { get; set; }

        protected override void RefreshViewCore()
        {
            // 修改红色浮动文本
            string Title = GetRedFloatingString(this.Title);

            string Description = GetRedFloatingString(Description1);
            if (ShowDescription2)
            {
                // Two spaces separate the descriptions when both are shown.
                Description = Description + "  " + GetRedFloatingString(Description2);
            }

            // GetDescription is set before TemplateHtml is read, because reading it builds the
            // template anew.
            GetDescription = Description;
            string html = string.Empty;
            html = TemplateHtml;

            brower.DocumentText = "<html>" + html + "</html>";
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (brower != null)
            {
                ResizeBrowser();
            }
        }
        protected void ResizeBrowser()
        {
            ResizeBrowser(this.FixedSize);
        }
        protected void ResizeBrowser(Size size)
        {
            // With the designer's (-5, -15) location, a FixedSize of 557x60 gives 562x75, covering
            // the control to its right and bottom edges.
            brower.Width = size.Width + 5;
            brower.Height = size.Height + 15;
        }
        protected override void OnTitleChanged(EventArgs e)
        {
            // Unlike the ad previewer, no RefreshViewCore call follows, so field edits alone don't
            // change the page.
            base.OnTitleChanged(e);
        }
        protected override void OnDescription1Changed(EventArgs e)
        {
            base.OnDescription1Changed(e);
        }
        protected override void OnDescription2Changed(EventArgs e)
        {
            base.OnDescription2Changed(e);
        }
        protected override void OnShowUrlChanged(EventArgs e)
        {
            base.OnShowUrlChanged(e);
        }
        protected override void OnLinkUrlChanged(EventArgs e)
        {
            base.OnLinkUrlChanged(e);
        }

        /// <summary>
        /// a {bcd} abc {1234}
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>转换后的字符串</returns>
        private string GetRedFloatingString(string str)
        {
            int start = 0, leftBraceIndex, rightBraceIndex;
            StringBuilder sb = new StringBuilder();
            // Example: "a {bcd} abc {1234}" becomes "a ", red "bcd", " abc ", red "1234". An
            // unmatched '{' ends the loop and stays as plain encoded text.
            while (GetRedFloatingContent(str, start, out leftBraceIndex, out rightBraceIndex))
            {
                sb.Append(WebUtility.HtmlEncode(str.Substring(start, leftBraceIndex - start)));
                leftBraceIndex++;
                string floatStr = str.Substring(leftBraceIndex, rightBraceIndex - leftBraceIndex);
                sb.AppendFormat("<font color=#CC0000>{0}</font>", WebUtility.HtmlEncode(floatStr));
                start = rightBraceIndex + 1;
            }
            if (start < str.Length)
            {
                sb.Append(WebUtility.HtmlEncode(str.Substring(start)));
            }
            return sb.ToString();
        }
        /// <summary>
        /// 获取红色浮动字符串内的内容
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="index">部分字符串并不包括前面的浮动字体</param>
        private bool GetRedFloatingContent(string str, int index, out int startIndex, out int endIndex)
        {
            if ((startIndex = str.IndexOf('{', index)) >= 0)
            {
                // The span ends at the first '}' after the '{' and may hold more '{' characters.
                if ((endIndex = str.IndexOf('}', startIndex)) > startIndex)
                {
                    return true;
                }
            }
            startIndex = endIndex = -1;
            return false;
        }
        /// <summary>
        /// 取得指定字节数的字符串
        /// </summary>
        protected string CutRedFloatingString(string str, int length)
        {
            int stringLen = 0;
            Encoding chineseEncoding = Encoding.GetEncoding("GB2312");
            bool redFloating = false;
            int i = 0;
            for (i = 0; i < str.Length; ++i)
            {
                char c = str[i];
                if (c == '{')
                {
                    redFloating = true;
                }
                stringLen += chineseEncoding.GetByteCount(c.ToString());
                // A '}' right after a character inside braces takes back the '{' byte and is
                // skipped, so braces cost nothing: "{ab}" counts 2.
                if (redFloating && i + 1 < str.Length && str[i + 1] == '}')
                {
                    stringLen -= chineseEncoding.GetByteCount("{");
                    redFloating = false;
                    ++i;
                }
                if (stringLen > length)
                {
                    break;
                }
            }
            // Breaking leaves i on the character that overflowed, and that character and
            // everything after it are removed.
            if (i < str.Length)
            {
                str = str.Remove(i);
            }
            return str;
        }

        protected virtual string GetAssignString(string str, int assigncount)
        {
            int stringlens = Encoding.GetEncoding("GB2312").GetByteCount(str);
            int j = str.Length;

            // Drops one character at a time from the end until the GB2312 byte count fits.
            // Example: "中文ab" is 6 bytes; for a limit of 4, "中文a" is 5, then "中文" is 4 and is
            // returned.
            while (stringlens > assigncount)
            {
                j--;
                stringlens = Encoding.GetEncoding("GB2312").GetByteCount(str.Substring(0, j));
            }
            return str.Substring(0, j);
        }
    }
}
