/*
 * Renders an ad preview by filling an HTML template, supplied by the derived class, with the
 * title, descriptions, display URL and link URL, and loading the result into the embedded browser.
 * The template is built once in the constructor. Each field change reruns RefreshViewCore, which
 * turns brace-wrapped spans red, encodes the rest and formats the template. The browser sits at
 * (-5, -15), so ResizeBrowser grows it by the same amounts to keep FixedSize covered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public abstract partial class WebBrowserAdPreviewer : FenvitorAdPreviewerBase
    {
        public WebBrowserAdPreviewer()
        {
            // InitializeComponent must run first so brower exists before ResizeBrowser uses it.
            // CreateTemplateHtml runs inside the base constructor, before any derived constructor
            // body.
            InitializeComponent();
            TemplateHtml = CreateTemplateHtml();
            ResizeBrowser();
        }
        protected string TemplateHtml { get; private set; }
        public abstract string CreateTemplateHtml();
        public abstract bool ShowDescription2 { get; }
        protected override void RefreshViewCore()
        {
            // 修改红色浮动文本
            string title = GetRedFloatingString(Title);

            string description = GetRedFloatingString(Description1);
            if (ShowDescription2)
            {
                description += GetRedFloatingString(Description2);
            }

            // Only <, >, double and single quotes are replaced here, so an ampersand in the link
            // stays literal.
            string linkUrl = this.LinkUrl.Replace("<", "&lt;").Replace(">", "&gt;");
            linkUrl = linkUrl.Replace("\"", "&quot;").Replace("'", "&#39;");
            // Placeholders are {0} title, {1} description, {2} encoded ShowUrl and {3} link. Any
            // literal braces in the template must be doubled for string.Format.
            string html = string.Format(TemplateHtml, title, description, WebUtility.HtmlEncode(ShowUrl), linkUrl);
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
            // Example: a FixedSize of 557x60 gives a 562x75 browser, which, placed at (-5, -15),
            // reaches the control's right and bottom edges.
            brower.Width = size.Width + 5;
            brower.Height = size.Height + 15;
        }
        protected override void OnTitleChanged(EventArgs e)
        {
            base.OnTitleChanged(e);
            RefreshViewCore();
        }
        protected override void OnDescription1Changed(EventArgs e)
        {
            base.OnDescription1Changed(e);
            RefreshViewCore();
        }
        protected override void OnDescription2Changed(EventArgs e)
        {
            base.OnDescription2Changed(e);
            // Description2 edits redraw only when the derived class shows that field.
            if (ShowDescription2)
            {
                RefreshViewCore();
            }
        }
        protected override void OnShowUrlChanged(EventArgs e)
        {
            base.OnShowUrlChanged(e);
            RefreshViewCore();
        }
        protected override void OnLinkUrlChanged(EventArgs e)
        {
            base.OnLinkUrlChanged(e);
            RefreshViewCore();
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
            // Example: "a {bcd} abc {1234}" yields "a ", red "bcd", " abc ", red "1234". At the
            // end start is 18, the string's length, so nothing trails. A '{' with no later '}'
            // ends the loop and is output as plain encoded text.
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
                // The span runs to the first '}' after the '{' and may contain further '{'
                // characters.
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
                // When a '}' follows, the opening '{' byte is taken back and the '}' is skipped,
                // so braces don't count toward the length.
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
            // Example: "{ab}c" with length 2 counts '{' 1, 'a' 2, 'b' 3, then drops back to 2 and
            // skips '}'. Next, 'c' makes 3, so the loop breaks at i = 4 and "{ab}" is returned;
            // the character that overflows is dropped.
            if (i < str.Length)
            {
                str = str.Remove(i);
            }
            return str;
        }
    }
}
