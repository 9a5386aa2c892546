/*
 * Base Windows Forms user control for ad previews. It holds five text properties that store null
 * as an empty string and raise their change event only on a real change, and it keeps every event
 * in the inherited Events list under static keys. It paints a one-pixel border in BorderColor.
 * FixedSize, when set, pins the control's size, while restoreSize remembers the size to return to
 * when it is cleared. Subclasses get helpers that measure and wrap label text in which {…} markers
 * take no width, plus a RefreshView entry that delegates to an overridable hook.
 */
namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Text;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    /// <summary>提供搜索推广广告预览的基类。</summary>
    [ToolboxItem(false)]
    public class FenvitorAdPreviewerBase : UserControl
    {
        /// <summary>
        /// Each static key identifies one event in the inherited Events list, and handlers are
        /// stored per control instance under that key. Adding, removing and raising one event must
        /// therefore all use the same key object.
        /// </summary>
        private static readonly object EventFixedSizeChanged = new object();
        private static readonly object EventBorderColorChanged = new object();
        private string title;
        private string description1;
        private string description2;
        private string showUrl;
        private string linkUrl;
        private Size fixedSize;
        /// <summary>
        /// This is the size the control returns to when FixedSize is cleared. OnResize keeps it
        /// current, and OnFixedSizeChanged protects it from the resize that method triggers itself.
        /// </summary>
        private Size restoreSize;
        /// <summary>
        /// Colour of the one-pixel border. An alpha of zero makes OnPaint skip drawing the border.
        /// </summary>
        private Color clrBorder;

        private static readonly object EventTitleChanged = new object();
        private static readonly object EventDescription1Changed = new object();
        private static readonly object EventDescription2Changed = new object();
        private static readonly object EventShowUrlChanged = new object();
        private static readonly object EventLinkUrlChanged = new object();

        private System.ComponentModel.IContainer components;

        /// <summary>构造函数。</summary>
        protected FenvitorAdPreviewerBase()
        {
            this.InitializeComponent();

            this.fixedSize = Size.Empty;
            // This is taken after InitializeComponent, so it holds the designer size 293x180
            // rather than whatever size the control had before that call.
            this.restoreSize = this.Size;
            this.clrBorder = Color.FromArgb(255, 0xCC, 0xCC, 0xCC);
            this.title = string.Empty;
            this.description1 = string.Empty;
            this.description2 = string.Empty;
            this.showUrl = string.Empty;
            this.linkUrl = string.Empty;
        }

        /// <summary>获取或设置广告的标题。</summary>
        [Category("Appearance")]
        [Description("指示广告的标题。")]
        [DefaultValue("")]
        public string Title
        {
            get { return this.title; }
            set
            {
                // Null is stored as an empty string, so the getter never returns null, and the
                // event fires only when the text actually changes. Description1, Description2,
                // ShowUrl and LinkUrl follow the same pattern.
                string newValue = value ?? string.Empty;
                if (this.title != newValue)
                {
                    this.title = newValue;
                    this.OnTitleChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>获取或设置广告第一行描述文本。</summary>
        [Category("Appearance")]
        [Description("指示广告的描述信息1。")]
        [DefaultValue("")]
        public string Description1
        {
            get { return this.description1; }
            set
            {
                string newValue = value ?? string.Empty;
                if (this.description1 != newValue)
                {
                    this.description1 = newValue;
                    this.OnDescription1Changed(EventArgs.Empty);
                }
            }
        }

        /// <summary>获取或设置广告第二行描述文本。</summary>
        [Category("Appearance")]
        [Description("指示广告的描述信息2。")]
        [DefaultValue("")]
        public string Description2
        {
            get { return this.description2; }
            set
            {
                string newValue = value ?? string.Empty;
                if (this.description2 != newValue)
                {
                    this.description2 = newValue;
                    this.OnDescription2Changed(EventArgs.Empty);
                }
            }
        }
        /// <summary>获取或设置广告的显示 URL。</summary>
        [Category("Appearance")]
        [Description("指示广告的显示 URL。")]
        [DefaultValue("")]
        public string ShowUrl
        {
            get { return this.showUrl; }
            set
            {
                string newValue = value ?? string.Empty;
                if (this.showUrl != newValue)
                {
                    this.showUrl = newValue;
                    this.OnShowUrlChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>获取或设置广告的链接 URL。</summary>
        [Category("Appearance")]
        [Description("指示广告的链接 URL。")]
        [DefaultValue("")]
        public string LinkUrl
        {
            get { return this.linkUrl; }
            set
            {
                string newValue = value ?? string.Empty;
                if (this.linkUrl != newValue)
                {
                    this.linkUrl = newValue;
                    this.OnLinkUrlChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>获取或设置控件的固定尺寸。（当为 Size.Empty 时无固定尺寸）</summary>
        [Category("Appearance")]
        [Description("指示控件的固定尺寸。（当为 Size.Empty 时无固定尺寸）")]
        [DefaultValue(typeof(Size), "0, 0")]
        public Size FixedSize
        {
            get { return this.fixedSize; }
            set
            {
                // Any non-positive dimension disables the fixed size. For example, 300x0 or -1x100
                // become Size.Empty, and the control can then be resized freely again.
                value = (value.Width <= 0 || value.Height <= 0) ? Size.Empty : value;
                if (this.fixedSize != value)
                {
                    this.fixedSize = value;
                    this.OnFixedSizeChanged(EventArgs.Empty);
                }
            }
        }
        /// <summary>当控件更改 FixedSize 属性时发生。</summary>
        [Category("Property Changed")]
        [Description("当控件更改 FixedSize 属性时发生。")]
        public event EventHandler FixedSizeChanged
        {
            add { this.Events.AddHandler(EventFixedSizeChanged, value); }
            remove { this.Events.RemoveHandler(EventFixedSizeChanged, value); }
        }

        /// <summary>引发事件 FixedSizeChanged。</summary>
        protected virtual void OnFixedSizeChanged(EventArgs e)
        {
            // Assigning Size fires OnResize, which overwrites restoreSize with the new size, so
            // the old value is saved and put back. Example: at 293x180, setting FixedSize to
            // 200x100 resizes the control to 200x100 and OnResize records 200x100. The saved
            // 293x180 is then restored, so clearing FixedSize later returns the control to
            // 293x180.
            Size prevSize = this.restoreSize;
            this.Size = this.FixedSize.IsEmpty ? this.restoreSize : this.FixedSize;
            this.restoreSize = prevSize;

            EventHandler h = this.Events[EventFixedSizeChanged] as EventHandler;
            if (h != null)
                h(this, e);
        }

        /// <summary>获取或设置控件的边框颜色。</summary>
        [Category("Appearance")]
        [Description("指示控件的边框颜色。")]
        [DefaultValue(typeof(Color), "204, 204, 204")]
        public Color BorderColor
        {
            get { return this.clrBorder; }
            set
            {
                if (this.clrBorder != value)
                {
                    this.clrBorder = value;
                    this.OnBorderColorChanged(EventArgs.Empty);
                }
            }
        }
        /// <summary>当控件更改 BorderColor 属性时发生。</summary>
        [Category("Property Changed")]
        [Description("当控件更改 BorderColor 属性时发生。")]
        public event EventHandler BorderColorChanged
        {
            add { this.Events.AddHandler(EventBorderColorChanged, value); }
            remove { this.Events.RemoveHandler(EventBorderColorChanged, value); }
        }

        /// <summary>引发事件 BorderColorChanged。</summary>
        protected virtual void OnBorderColorChanged(EventArgs e)
        {
            // Only a border-shaped region is invalidated, not the whole control. It is the
            // rectangle OnPaint draws minus that rectangle shifted one pixel inward and shrunk by
            // one. For a 293x180 client area, that is 0,0,292,179 minus 1,1,291,178.
            Rectangle r = this.ClientRectangle;
            r.Width -= 1;
            r.Height -= 1;
            Region rgn = new Region(r);
            r.Offset(1, 1);
            r.Width -= 1;
            r.Height -= 1;
            rgn.Exclude(r);
            this.Invalidate(rgn);

            EventHandler h = this.Events[EventBorderColorChanged] as EventHandler;
            if (h != null)
                h(this, e);
        }
        /// <summary>获取或设置控件的背景色。</summary>
        [DefaultValue(typeof(Color), "White")]
        [Description("指示控件的背景色。")]
        [Category("Appearance")]
        public override Color BackColor
        {
            get
            {
                // The behaviour is unchanged from the base class. The attributes above make White
                // the designer default, matching InitializeComponent, so a White background is not
                // treated as a changed value.
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        /// <summary>引发 Resize 事件。</summary>
        protected override void OnResize(EventArgs e)
        {
            // The size is recorded before the fixed size is enforced. When FixedSize is set, the
            // assignment below resizes the control again and re-enters this method with the fixed
            // size.
            this.restoreSize = this.Size;
            base.OnResize(e);

            if (!this.FixedSize.IsEmpty)
                this.Size = this.FixedSize;
        }

        /// <summary>绘制控件。</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            // The smoothing mode is restored afterwards, so any later drawing on the same Graphics
            // is not left antialiased.
            SmoothingMode oldSmoothingMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // DrawRectangle covers Width+1 by Height+1 pixels, so shrinking the rectangle by one
            // keeps the right and bottom edges inside the client area. A 293x180 control draws
            // 0,0,292,179, whose last pixels are column 292 and row 179.
            Rectangle r = this.ClientRectangle;
            r.Width -= 1;
            r.Height -= 1;
            if (this.BorderColor.A > 0)
            {
                using (Pen pen = new Pen(this.BorderColor))
                    g.DrawRectangle(pen, r);
            }
            g.SmoothingMode = oldSmoothingMode;
        }

        /// <summary>当控件更改 Properties.Title 属性时发生。</summary>
        [Category("Property Changed")]
        [Description("当控件更改 Properties.Title 属性时发生。")]
        public event EventHandler TitleChanged
        {
            add { this.Events.AddHandler(EventTitleChanged, value); }
            remove { this.Events.RemoveHandler(EventTitleChanged, value); }
        }

        /// <summary>引发事件 TitleChanged。</summary>
        protected virtual void OnTitleChanged(EventArgs e)
        {
            EventHandler h = this.Events[EventTitleChanged] as EventHandler;
            if (h != null)
                h(this, e);
        }

        /// <summary>当控件更改 Properties.Description1 属性时发生。</summary>
        [Category("Property Changed")]
        [Description("当控件更改 Properties.Description1 属性时发生。")]
        public event EventHandler Description1Changed
        {
            add { this.Events.AddHandler(EventDescription1Changed, value); }
            remove { this.Events.RemoveHandler(EventDescription1Changed, value); }
        }

        /// <summary>引发事件 Description1Changed。</summary>
        protected virtual void OnDescription1Changed(EventArgs e)
        {
            EventHandler h = this.Events[EventDescription1Changed] as EventHandler;
            if (h != null)
                h(this, e);
        }

        /// <summary>当控件更改 Properties.Description2 属性时发生。</summary>
        [Category("Property Changed")]
        [Description("当控件更改 Properties.Title 属性时发生。")]
        public event EventHandler Description2Changed
        {
            add { this.Events.AddHandler(EventDescription2Changed, value); }
            remove { this.Events.RemoveHandler(EventDescription2Changed, value); }
        }

        /// <summary>引发事件 Description2Changed。</summary>
        protected virtual void OnDescription2Changed(EventArgs e)
        {
            EventHandler h = this.Events[EventDescription2Changed] as EventHandler;
            if (h != null)
                h(this, e);
        }

        /// <summary>当控件更改 Properties.ShowUrl 属性时发生。</summary>
        [Category("Property Changed")]
        [Description("当控件更改 Properties.ShowUrl 属性时发生。")]
        public event EventHandler ShowUrlChanged
        {
            add { this.Events.AddHandler(EventShowUrlChanged, value); }
            remove { this.Events.RemoveHandler(EventShowUrlChanged, value); }
        }

        /// <summary>引发事件 ShowUrlChanged。</summary>
        protected virtual void OnShowUrlChanged(EventArgs e)
        {
            EventHandler h = this.Events[EventShowUrlChanged] as EventHandler;
            if (h != null)
                h(this, e);
        }

        /// <summary>当控件更改 Properties.LinkUrl 属性时发生。</summary>
        [Category("Property Changed")]
        [Description("当控件更改 Properties.LinkUrl 属性时发生。")]
        public event EventHandler LinkUrlChanged
        {
            add { this.Events.AddHandler(EventLinkUrlChanged, value); }
            remove { this.Events.RemoveHandler(EventLinkUrlChanged, value); }
        }

        /// <summary>引发事件 LinkUrlChanged。</summary>
        protected virtual void OnLinkUrlChanged(EventArgs e)
        {
            EventHandler h = this.Events[EventLinkUrlChanged] as EventHandler;
            if (h != null)
                h(this, e);
        }

        /// <summary>获取带红色浮动文本的标记。</summary>
        protected string GetRedFloatingText(string text)
        {
            return FenvitorObjectEditingUtils.GetRedFloatingTextOnDevLabel(text);
        }

        /// <summary>获取带红色浮动文本的字符串的实际显示内容。</summary>
        protected string GetInvariantText(string text)
        {
            return FenvitorObjectEditingUtils.GetRedFloatingInvariantText(text);
        }
        /// <summary>获取标签在给定内容下的合适尺寸。</summary>
        protected Size GetRedFloatingLabelPreferredSize(LabelControl label, string text)
        {
            // Returns Size.Empty for a null label. An empty MaximumSize means the width is
            // unbounded; otherwise MeasureString wraps at MaximumSize.Width. The float size is
            // rounded up, so 120.3x17.6 becomes 121x18.
            Size result = Size.Empty;
            if (label != null)
            {
                using (Graphics g = label.CreateGraphics())
                {
                    Size maxSize = label.MaximumSize;
                    if (maxSize.IsEmpty)
                        maxSize.Width = int.MaxValue;
                    SizeF ret = g.MeasureString(text, label.Font, maxSize.Width);
                    result = Size.Ceiling(ret);
                }
            }
            return result;
        }

        /// <summary>根据最大宽度指定对字符串进行自动换行处理。</summary>
        protected string WrapString(LabelControl label, string text)
        {
            // The text is returned untouched, even when null, if there is no label or its
            // MaximumSize is empty. Otherwise, each pass asks GetNextLineStart where the remaining
            // text overflows MaximumSize.Width and inserts a line break there. The loop stops when
            // the rest of the text fits, which GetNextLineStart signals with -1.
            if (label != null)
            {
                Size maxSize = label.MaximumSize;
                if (!maxSize.IsEmpty)
                {
                    text = text ?? string.Empty;
                    using (Graphics g = label.CreateGraphics())
                    {
                        int start = 0;
                        int end = text.Length;
                        int nextStart = -1;
                        while ((nextStart = this.GetNextLineStart(
                            g, label.Font, text, start, end, label.MaximumSize.Width)) > 0)
                        {
                            text = text.Insert(nextStart, Environment.NewLine);
                            // Measuring resumes right after the inserted break, so earlier lines
                            // are not measured again. The end index is refreshed because the
                            // insertion made the text longer.
                            start = nextStart + Environment.NewLine.Length;
                            end = text.Length;
                        }
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Brace markers are stripped before measuring, so their brace characters add no width. The
        /// break point is found in the stripped text and then mapped back to an index in the marked
        /// text. Returns -1 when the text from start onward fits.
        /// </summary>
        private int GetNextLineStart(Graphics grfx, Font font, string text, int start, int end, int maxWidth)
        {
            List<KeyValuePair<int, int>> indexList = new List<KeyValuePair<int, int>>();
            int floatStart;
            int floatEnd;

            int startIndex = -1;
            string str = text;
            // Each pass strips the first marker at or after the previous closing position, so each
            // recorded pair is in the coordinates of the text with earlier pairs already removed.
            // The loop stops when no further pair is found and floatEnd comes back as -1.
            do
            {
                str = RemoveFloatingFlag(str, startIndex, out floatStart, out floatEnd);
                if (floatStart >= 0 && floatEnd > floatStart)
                    indexList.Add(new KeyValuePair<int, int>(floatStart, floatEnd));
                startIndex = floatEnd;
            }
            while (startIndex >= 0);

            // Counts markers that lie before start and before end, so both bounds can be moved
            // into the stripped text. For example, "ab{cd}ef" strips to "abcdef" with the pair at
            // 2 and 5. For start 0 and end 8, startOffset is 0 and endOffset is 2, so the range 0
            // to 6 is measured.
            // Each pair was recorded after the earlier pairs were removed, so two are added back
            // per earlier pair.
            int startOffset = 0, endOffset = 0, removed = 0;
            foreach (KeyValuePair<int, int> index in indexList)
            {
                int open = index.Key + removed, close = index.Value + removed;
                removed += 2;
                if (open < start) startOffset++;
                if (close < start) startOffset++;
                if (open < end) endOffset++;
                if (close < end) endOffset++;
            }

            int result = this.GetIndex(grfx, font, str, start - startOffset, end - endOffset, maxWidth);
            // Moved back past the markers before the break. A negative result passes through
            // unchanged.
            if (result < 0) return result;
            // Example: "ab{cd}ef" has the pair at 2 and 5. A break at 4 in "abcdef" (before e)
            // counts both braces and becomes 6, the index of e in the marked text, so the break
            // falls after the closing brace. A break at 3 counts only the opening brace and
            // becomes 4, the index of d.
            int shift = 0;
            foreach (KeyValuePair<int, int> index in indexList)
            {
                if (index.Key < result) shift++;
                if (index.Value - 1 <= result) shift++;
            }
            return result + shift;
        }

        /// <summary>
        /// Returns -1 when the text from start to end fits within maxWidth on one line. Otherwise
        /// it binary-searches for the longest prefix from start that fits. Throughout the search,
        /// min is the end of a prefix known to fit (or start), and max is the end of one known to
        /// be too wide.
        /// </summary>
        private int GetIndex(Graphics grfx, Font font, string text, int start, int end, int maxWidth)
        {
            int result = -1;
            SizeF ret = grfx.MeasureString(text.Substring(start, end - start), font);
            if (ret.Width > maxWidth)
            {
                int min = start;
                int max = end;
                while (max - min > 1)
                {
                    int test = (max + min) / 2;
                    ret = grfx.MeasureString(text.Substring(start, test - start), font);
                    if (ret.Width > maxWidth)
                    {
                        max = test;
                    }
                    else if (ret.Width < maxWidth)
                    {
                        min = test;
                    }
                    else
                    {
                        result = test;
                        break;
                    }
                }
                // Without an exact width match, the longest fitting prefix wins. If not even one
                // character fits, max (which equals start + 1 here) is used, so the caller always
                // advances. Example: with start 0 and end 10, the search tests 5 (fits), 7 (too
                // wide) and 6 (fits), then stops with 6.
                if (result < 0)
                    result = (min > start) ? min : max;
            }
            return result;
        }

        /// <summary>
        /// Finds the first "{" at or after startIndex (a negative index counts as 0) and the first
        /// "}" after it, then removes both braces and keeps the text between them. start and end
        /// receive the brace positions in the input string. Both stay -1 and the string comes back
        /// unchanged when there is no complete pair. Example: "ab{cd}ef" gives "abcdef" with 2 and
        /// 5.
        /// </summary>
        private static string RemoveFloatingFlag(string str, int startIndex, out int start, out int end)
        {
            start = end = -1;
            if (startIndex < str.Length)
            {
                int idx1 = str.IndexOf("{", Math.Max(startIndex, 0));
                if (idx1 >= 0)
                {
                    int idx2 = str.IndexOf("}", idx1);
                    if (idx2 > idx1)
                    {
                        start = idx1;
                        end = idx2;
                        StringBuilder sb = new StringBuilder();
                        sb.Append(str.Remove(start));
                        sb.Append(str.Substring(start + 1, end - start - 1));
                        if (end < str.Length) sb.Append(str.Substring(end + 1));
                        str = sb.ToString();
                    }
                }
            }
            return str;
        }

        /// <summary>访问当前 LinkUrl 属性所设置的链接地址。</summary>
        protected void VisitLinkUrl()
        {
            string linkUrl;
            // Comparing with the empty string only tests whether the trimmed URL has any
            // characters, so a blank or whitespace-only LinkUrl does nothing. Otherwise, the
            // trimmed text is passed to Process.Start.
            if (string.Compare((linkUrl = this.LinkUrl.Trim()), string.Empty, StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                Process.Start(linkUrl);
            }
        }

        /// <summary>通知控件更新其特定的显示内容。</summary>
        public void RefreshView()
        {
            // This public entry point is not virtual. Subclasses customise the refresh by
            // overriding RefreshViewCore, which does nothing in this base class.
            this.RefreshViewCore();
        }

        /// <summary>通知查看器重新绘制。重写此方法以实现 RefreshView()。</summary>
        protected virtual void RefreshViewCore()
        {
        }

        /// <summary>清理正在使用的所有资源。</summary>
        ///<param name="disposing">
        ///	如果应释放托管资源，为 true；否则为 false。
        ///</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing is true, not from the
            // finalizer path. Base disposal runs in both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FenvitorAdPreviewerBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "AdPreviewer";
            this.Size = new System.Drawing.Size(293, 180);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
