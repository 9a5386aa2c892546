using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// 360推广预览控件。
    /// </summary>
    [ToolboxBitmap(typeof(PrintPreviewControl))]
    public class AdPreviewControl : UserControl
    {
        /// <summary>
        /// 初始化<see cref="AdPreviewControl"/>的新实例。
        /// </summary>
        public AdPreviewControl()
        {
            InitializeComponent();
            // CreateProxy must run before the GetPreviewer loop below, because GetPreviewer seeds
            // every new previewer from PreviewingAd's fields. A second CreateProxy call on the
            // same control throws InvalidProgramException.
            PreviewingAdInfo.CreateProxy(this);

            // The captions must be registered before the PreviewStyle setter runs, since the
            // setter indexes this dictionary. Any style without an entry here makes the setter
            // throw KeyNotFoundException.
            captions.Add(AdPreviewStyle.SponsoredAd, lnkSponsoredAd);
            captions.Add(AdPreviewStyle.SponsoredLink, lnkSponsoredLink);
            captions.Add(AdPreviewStyle.SponsoredOnRight, lnkSponsoredOnRight);

            // A previewer is built for every defined style up front. Text edits reach only
            // previewers already in the dictionary, and each one starts hidden.
            foreach (AdPreviewStyle style in Enum.GetValues(typeof(AdPreviewStyle)))
            {
                GetPreviewer(style);
            }

            // This assigns the field rather than the property, so construction raises no
            // PreviewStyleChanged and recolors no caption. The designer already makes
            // lnkSponsoredAd red and the others blue, matching SelectedStyleColor and
            // UnselectedStyleColor.
            previewStyle = AdPreviewStyle.SponsoredAd;
            GetPreviewer(previewStyle).Visible = true;
        }

        /// <summary>
        /// This is 0 until a caption link raises Resize. New previewers are placed at this offset,
        /// and LinkButton_Resize moves the existing ones.
        /// </summary>
        private int CaptionHeight { get; set; }

        #region "资源清理(Dispose)"

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The container is created on first use, by GetPreviewer.
        /// </summary>
        private System.ComponentModel.IContainer Components
        {
            get
            {
                if (components == null)
                {
                    components = new System.ComponentModel.Container();
                }
                return components;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，则为 <c>true</c>；否则为 <c>false</c>。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null if no previewer was ever created, because only the Components
            // getter allocates it.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region "窗体设计器生成的代码"

        /// <summary>
        /// 设计器支持所需的方法 － 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lnkSponsoredOnRight = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.AdPreviewControl.AdPreviewStyleLinkButton();
            this.lnkSponsoredLink = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.AdPreviewControl.AdPreviewStyleLinkButton();
            this.lnkSponsoredAd = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.AdPreviewControl.AdPreviewStyleLinkButton();
            this.SuspendLayout();
            // 
            // lnkSponsoredOnRight
            // 
            this.lnkSponsoredOnRight.AutoSize = true;
            this.lnkSponsoredOnRight.BackColor = System.Drawing.Color.Transparent;
            this.lnkSponsoredOnRight.DialogResult = System.Windows.Forms.DialogResult.None;
            this.lnkSponsoredOnRight.Enabled = false;
            this.lnkSponsoredOnRight.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkSponsoredOnRight.LinkColor = System.Drawing.Color.Blue;
            this.lnkSponsoredOnRight.Location = new System.Drawing.Point(130, 0);
            this.lnkSponsoredOnRight.Margin = new System.Windows.Forms.Padding(0);
            this.lnkSponsoredOnRight.Name = "lnkSponsoredOnRight";
            this.lnkSponsoredOnRight.PreviewStyle = VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.AdPreviewStyle.SponsoredOnRight;
            this.lnkSponsoredOnRight.Size = new System.Drawing.Size(67, 14);
            this.lnkSponsoredOnRight.TabIndex = 5;
            this.lnkSponsoredOnRight.TabStop = true;
            this.lnkSponsoredOnRight.Text = "右侧推广位";
            this.lnkSponsoredOnRight.Visible = false;
            this.lnkSponsoredOnRight.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkButton_LinkClicked);
            this.lnkSponsoredOnRight.Resize += new System.EventHandler(this.LinkButton_Resize);
            this.lnkSponsoredOnRight.MouseHover += new System.EventHandler(this.LinkButton_Resize);
            // 
            // lnkSponsoredLink
            // 
            this.lnkSponsoredLink.AutoSize = true;
            this.lnkSponsoredLink.BackColor = System.Drawing.Color.Transparent;
            this.lnkSponsoredLink.DialogResult = System.Windows.Forms.DialogResult.None;
            this.lnkSponsoredLink.Enabled = false;
            this.lnkSponsoredLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkSponsoredLink.LinkColor = System.Drawing.Color.Blue;
            this.lnkSponsoredLink.Location = new System.Drawing.Point(53, 0);
            this.lnkSponsoredLink.Margin = new System.Windows.Forms.Padding(0);
            this.lnkSponsoredLink.Name = "lnkSponsoredLink";
            this.lnkSponsoredLink.PreviewStyle = VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.AdPreviewStyle.SponsoredLink;
            this.lnkSponsoredLink.Size = new System.Drawing.Size(67, 14);
            this.lnkSponsoredLink.TabIndex = 4;
            this.lnkSponsoredLink.TabStop = true;
            this.lnkSponsoredLink.Text = "推广链接位";
            this.lnkSponsoredLink.Visible = false;
            this.lnkSponsoredLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkButton_LinkClicked);
            this.lnkSponsoredLink.Resize += new System.EventHandler(this.LinkButton_Resize);
            this.lnkSponsoredLink.MouseHover += new System.EventHandler(this.LinkButton_MouseHover);
            // 
            // lnkSponsoredAd
            // 
            this.lnkSponsoredAd.AutoSize = true;
            this.lnkSponsoredAd.BackColor = System.Drawing.Color.Transparent;
            this.lnkSponsoredAd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.lnkSponsoredAd.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkSponsoredAd.LinkColor = System.Drawing.Color.Red;
            this.lnkSponsoredAd.Location = new System.Drawing.Point(0, 0);
            this.lnkSponsoredAd.Margin = new System.Windows.Forms.Padding(0);
            this.lnkSponsoredAd.Name = "lnkSponsoredAd";
            this.lnkSponsoredAd.Size = new System.Drawing.Size(43, 14);
            this.lnkSponsoredAd.TabIndex = 3;
            this.lnkSponsoredAd.TabStop = true;
            this.lnkSponsoredAd.Text = "推广位";
            this.lnkSponsoredAd.Visible = false;
            this.lnkSponsoredAd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkButton_LinkClicked);
            this.lnkSponsoredAd.Resize += new System.EventHandler(this.LinkButton_Resize);
            this.lnkSponsoredAd.MouseHover += new System.EventHandler(this.LinkButton_MouseHover);
            // 
            // AdPreviewControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lnkSponsoredOnRight);
            this.Controls.Add(this.lnkSponsoredLink);
            this.Controls.Add(this.lnkSponsoredAd);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "AdPreviewControl";
            this.Size = new System.Drawing.Size(544, 200);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private AdPreviewControl.AdPreviewStyleLinkButton lnkSponsoredOnRight;
        private AdPreviewControl.AdPreviewStyleLinkButton lnkSponsoredLink;
        private AdPreviewControl.AdPreviewStyleLinkButton lnkSponsoredAd;

        #endregion

        #region "PreviewStyle"

        private static readonly object EventPreviewStyleChanged = new object();

        private AdPreviewStyle previewStyle;

        /// <summary>
        /// 获取或设置如何显示预览。
        /// </summary>
        [DefaultValue(typeof(AdPreviewStyle), "SponsoredAd")]
        [Category("Appearance")]
        [Description("Indicates the visual style of the preview control.")]
        public AdPreviewStyle PreviewStyle
        {
            get
            {
                return previewStyle;
            }
            set
            {
                // Undefined values cast to the enum are rejected before any dictionary lookup.
                if (!Enum.IsDefined(typeof(AdPreviewStyle), value))
                {
                    throw new InvalidEnumArgumentException("PreviewStyle", (int)value, typeof(AdPreviewStyle));
                }

                if (previewStyle != value)
                {
                    // Order matters: the old style's previewer and caption are reset before the
                    // field changes, and the event fires last, so handlers see the new previewer
                    // already shown. Setting the current value again does nothing and raises no
                    // event.
                    this.GetPreviewer(previewStyle).Visible = false;
                    this.captions[previewStyle].LinkColor = UnselectedStyleColor;
                    previewStyle = value;
                    this.captions[previewStyle].LinkColor = SelectedStyleColor;
                    this.GetPreviewer(previewStyle).Visible = true;
                    this.OnPreviewStyleChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 激发 <see cref="PreviewStyleChanged"/> 事件。
        /// </summary>
        /// <param name="e">包含激发该事件的数据的 <see cref="System.EventArgs"/>。</param>
        protected virtual void OnPreviewStyleChanged(EventArgs e)
        {
            // All events share the component's Events list, and each event is keyed by its own
            // static object.
            EventHandler handler = (EventHandler)this.Events[EventPreviewStyleChanged];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 当 <see cref="PreviewStyle"/> 属性值改变时发生。
        /// </summary>
        [Category("Property Changed")]
        [Description("Event raised when the PreviewStyle property is changed.")]
        public event EventHandler PreviewStyleChanged
        {
            add
            {
                this.Events.AddHandler(EventPreviewStyleChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventPreviewStyleChanged, value);
            }
        }

        #endregion

        #region "PreviewingAd"

        /// <summary>
        /// 获取正在预览的推广信息。
        /// </summary>
        [Category("Appearance")]
        [Description("Indicates the information of the previewing ad.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PreviewingAdInfo PreviewingAd { get; private set; }

        #endregion

        #region "PreviewingAd Events"

        private static readonly object EventPreviewingAdTitleChanged = new object();
        private static readonly object EventPreviewingAdDescription1Changed = new object();
        private static readonly object EventPreviewingAdDescription2Changed = new object();
        private static readonly object EventPreviewingAdShowUrlChanged = new object();
        private static readonly object EventPreviewingAdLinkUrlChanged = new object();

        /// <summary>
        /// 激发 <see cref="PreviewingAdTitleChanged"/> 事件。
        /// </summary>
        /// <param name="e">包含激发该事件的数据的 <see cref="System.EventArgs"/>。</param>
        protected virtual void OnPreviewingAdTitleChanged(EventArgs e)
        {
            // The previewers are updated before handlers run, so handlers observe previews that
            // already show the new title. The same order holds for the other four fields below.
            foreach (FenvitorAdPreviewerBase previewer in previewers.Values)
            {
                previewer.Title = PreviewingAd.Title;
            }

            EventHandler handler = (EventHandler)this.Events[EventPreviewingAdTitleChanged];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 当 <see cref="PreviewingAdInfo.Title"/> 属性值改变时发生。
        /// </summary>
        [Category("Property Changed")]
        [Description("Event raised when PreviewingAd.Title is changed.")]
        public event EventHandler PreviewingAdTitleChanged
        {
            add
            {
                this.Events.AddHandler(EventPreviewingAdTitleChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventPreviewingAdTitleChanged, value);
            }
        }

        /// <summary>
        /// 激发 <see cref="PreviewingAdDescription1Changed"/> 事件。
        /// </summary>
        /// <param name="e">包含激发该事件的数据的 <see cref="System.EventArgs"/>。</param>
        protected virtual void OnPreviewingAdDescription1Changed(EventArgs e)
        {
            foreach (FenvitorAdPreviewerBase previewer in previewers.Values)
            {
                previewer.Description1 = PreviewingAd.Description1;
            }

            EventHandler handler = (EventHandler)this.Events[EventPreviewingAdDescription1Changed];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 当 <see cref="PreviewingAdInfo.Description1"/> 属性值改变时发生。
        /// </summary>
        [Category("Property Changed")]
        [Description("Event raised when Properties.Description1 is changed.")]
        public event EventHandler PreviewingAdDescription1Changed
        {
            add
            {
                this.Events.AddHandler(EventPreviewingAdDescription1Changed, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventPreviewingAdDescription1Changed, value);
            }
        }

        /// <summary>
        /// 激发 <see cref="PreviewingAdDescription2Changed"/> 事件。
        /// </summary>
        /// <param name="e">包含激发该事件的数据的 <see cref="System.EventArgs"/>。</param>
        protected virtual void OnPreviewingAdDescription2Changed(EventArgs e)
        {
            foreach (FenvitorAdPreviewerBase previewer in previewers.Values)
            {
                previewer.Description2 = PreviewingAd.Description2;
            }

            EventHandler handler = (EventHandler)this.Events[EventPreviewingAdDescription2Changed];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 当 <see cref="PreviewingAdInfo.Description2"/> 属性值改变时发生。
        /// </summary>
        [Category("Property Changed")]
        [Description("Event raised when Properties.Title is changed.")]
        public event EventHandler PreviewingAdDescription2Changed
        {
            add
            {
                this.Events.AddHandler(EventPreviewingAdDescription2Changed, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventPreviewingAdDescription2Changed, value);
            }
        }

        /// <summary>
        /// 激发 <see cref="PreviewingAdShowUrlChanged"/> 事件。
        /// </summary>
        /// <param name="e">包含激发该事件的数据的 <see cref="System.EventArgs"/>。</param>
        protected virtual void OnPreviewingAdShowUrlChanged(EventArgs e)
        {
            foreach (FenvitorAdPreviewerBase previewer in previewers.Values)
            {
                previewer.ShowUrl = PreviewingAd.ShowUrl;
            }

            EventHandler handler = (EventHandler)this.Events[EventPreviewingAdShowUrlChanged];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 当 <see cref="PreviewingAdInfo.ShowUrl"/> 属性值改变时发生。
        /// </summary>
        [Category("Property Changed")]
        [Description("Event raised when Properties.ShowUrl is changed.")]
        public event EventHandler PreviewingAdShowUrlChanged
        {
            add
            {
                this.Events.AddHandler(EventPreviewingAdShowUrlChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventPreviewingAdShowUrlChanged, value);
            }
        }

        /// <summary>
        /// 激发 <see cref="PreviewingAdLinkUrlChanged"/> 事件。
        /// </summary>
        /// <param name="e">包含激发该事件的数据的 <see cref="System.EventArgs"/>。</param>
        protected virtual void OnPreviewingAdLinkUrlChanged(EventArgs e)
        {
            foreach (FenvitorAdPreviewerBase previewer in previewers.Values)
            {
                previewer.LinkUrl = PreviewingAd.LinkUrl;
            }

            EventHandler handler = (EventHandler)this.Events[EventPreviewingAdLinkUrlChanged];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 当 <see cref="PreviewingAdInfo.LinkUrl"/> 属性值改变时发生。
        /// </summary>
        [Category("Property Changed")]
        [Description("Event raised when Properties.LinkUrl is changed.")]
        public event EventHandler PreviewingAdLinkUrlChanged
        {
            add
            {
                this.Events.AddHandler(EventPreviewingAdLinkUrlChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventPreviewingAdLinkUrlChanged, value);
            }
        }

        #endregion

        #region "AdPreviewers"

        /// <summary>
        /// Both maps are keyed by style. previewers is filled lazily by GetPreviewer, and captions
        /// is filled once in the constructor.
        /// </summary>
        private readonly Dictionary<AdPreviewStyle, FenvitorAdPreviewerBase> previewers = new Dictionary<AdPreviewStyle, FenvitorAdPreviewerBase>();
        private readonly Dictionary<AdPreviewStyle, LinkLabel> captions = new Dictionary<AdPreviewStyle, LinkLabel>();

        /// <summary>
        /// 得到指定 <see cref="AdPreviewStyle"/> 的预览器。
        /// </summary>
        /// <param name="style">预览风格。</param>
        /// <returns>返回对应风格的预览器。</returns>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="style"/> 的值不在 <see cref="AdPreviewStyle"/> 范围内。</exception>
        protected FenvitorAdPreviewerBase GetPreviewer(AdPreviewStyle style)
        {
            // Undefined values are rejected so that every cached previewer and its key is a
            // defined style.
            if (!Enum.IsDefined(typeof(AdPreviewStyle), style))
            {
                throw new InvalidEnumArgumentException("style", (int)style, typeof(AdPreviewStyle));
            }

            FenvitorAdPreviewerBase previewer;
            if (previewers.TryGetValue(style, out previewer))
            {
                return previewer;
            }

            // The new previewer starts hidden and is seeded with the current ad text before its
            // first RefreshView. It is cached only after both Add calls succeed, so if creation
            // throws, nothing is stored and the next call tries again.
            previewer = AdPreviewerFactory.CreatePreviewer(style);
            previewer.Location = new Point(0, CaptionHeight);
            previewer.Visible = false;

            previewer.Title = PreviewingAd.Title;
            previewer.Description1 = PreviewingAd.Description1;
            previewer.Description2 = PreviewingAd.Description2;
            previewer.ShowUrl = PreviewingAd.ShowUrl;
            previewer.LinkUrl = PreviewingAd.LinkUrl;
            previewer.RefreshView();

            // Registering in Components makes Dispose release the previewer along with the
            // control.
            Components.Add(previewer);
            this.Controls.Add(previewer);
            previewers.Add(style, previewer);

            return previewer;
        }

        #endregion

        #region "LinkLabel Events"

        private void LinkButton_Resize(object sender, EventArgs e)
        {
            // Caption strip height is the tallest link plus a 2-pixel gap. With all three links at
            // 14 pixels high this gives 16, and previewers then start at y = 16.
            CaptionHeight = Math.Max(Math.Max(lnkSponsoredAd.Height, lnkSponsoredLink.Height), lnkSponsoredOnRight.Height) + 2;
            // The single-int Point constructor puts the low 16 bits in X and the high 16 bits in
            // Y, so small values give Y = 0. With designer sizes, lnkSponsoredAd.Right is 43, so
            // this gives (53, 0), and the next line gives 53 + 67 + 10 = 130. These match the
            // designer locations.
            lnkSponsoredLink.Location = new Point(lnkSponsoredAd.Right + 10);
            lnkSponsoredOnRight.Location = new Point(lnkSponsoredLink.Right + 10);
            ResetPreviewersPosition();

            Rectangle region = ClientRectangle;
            // Only the caption strip is repainted. The previewers below repaint through their own
            // relocation.
            region.Height = CaptionHeight;
            Invalidate(region);
        }

        private void LinkButton_MouseHover(object sender, EventArgs e)
        {
            AdPreviewStyleLinkButton linkButton = sender as AdPreviewStyleLinkButton;
            if (linkButton != null)
            {
                linkButton.PerformClick();
            }
        }

        private void LinkButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AdPreviewStyleLinkButton linkButton = sender as AdPreviewStyleLinkButton;
            if (linkButton != null)
            {
                PreviewStyle = linkButton.PreviewStyle;
            }
        }

        private void ResetPreviewersPosition()
        {
            foreach (AdPreviewStyle style in previewers.Keys)
            {
                previewers[style].Location = new Point(0, CaptionHeight);
            }
        }

        #endregion

        #region PreviewingAdInfo类型

        /// <summary>
        /// 包含正在预览的推广信息。
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class PreviewingAdInfo
        {
            /// <summary>
            /// 为<see cref="AdPreviewControl"/>创建一个附属的<see cref="PreviewingAdInfo"/>。
            /// </summary>
            /// <param name="owner">一个<see cref="AdPreviewControl"/>实例。</param>
            /// <returns>返回已创建的<see cref="PreviewingAdInfo"/>实例。</returns>
            /// <exception cref="ArgumentNullException"><paramref name="owner"/> 的值为空。</exception>
            /// <exception cref="InvalidProgramException"><paramref name="owner"/> 已包含一个附属的<see cref="PreviewingAdInfo"/>。</exception>
            public static PreviewingAdInfo CreateProxy(AdPreviewControl owner)
            {
                if (owner == null)
                {
                    throw new ArgumentNullException("owner");
                }

                // Each control owns exactly one PreviewingAdInfo. The nested class can use the
                // private PreviewingAd setter here, and the setter is used nowhere else.
                if (owner.PreviewingAd != null)
                {
                    throw new InvalidProgramException();
                }

                owner.PreviewingAd = new PreviewingAdInfo(owner);
                return owner.PreviewingAd;
            }

            private string title;
            private string description1;
            private string description2;
            private string showUrl;
            private string linkUrl;

            /// <summary>
            /// The constructor is private, so instances exist only through CreateProxy and always
            /// have a non-null owner for raising change events.
            /// </summary>
            private PreviewingAdInfo(AdPreviewControl owner)
            {
                this.PreviewControl = owner;
                this.title = string.Empty;
                this.description1 = string.Empty;
                this.description2 = string.Empty;
                this.showUrl = string.Empty;
                this.linkUrl = string.Empty;
            }

            /// <summary>
            /// 获取拥有此实例的<see cref="AdPreviewControl"/>。
            /// </summary>
            [Browsable(false)]
            public AdPreviewControl PreviewControl { get; private set; }

            /// <summary>
            /// 获取或设置<see cref="PreviewingAd"/>所属的<see cref="AdPreviewControl"/>新的或创意的标题。
            /// </summary>
            [DefaultValue("")]
            [Category("Appearance")]
            [Description("Indicates the title of the previewing ad.")]
            public string Title
            {
                get
                {
                    return this.title;
                }
                set
                {
                    // Null is stored as an empty string, so the getter never returns null. The
                    // change event fires only when the normalized value actually differs, so
                    // assigning null over an empty title raises nothing.
                    string temp = value ?? string.Empty;
                    if (this.title != temp)
                    {
                        this.title = temp;
                        this.PreviewControl.OnPreviewingAdTitleChanged(EventArgs.Empty);
                    }
                }
            }

            /// <summary>
            /// 获取或设置<see cref="PreviewingAd"/>所属的<see cref="AdPreviewControl"/>新的或创意的描述1。
            /// </summary>
            [DefaultValue("")]
            [Category("Appearance")]
            [Description("Indicates the description 1 of the previewing ad.")]
            public string Description1
            {
                get
                {
                    return this.description1;
                }
                set
                {
                    string temp = value ?? string.Empty;
                    if (this.description1 != temp)
                    {
                        this.description1 = temp;
                        this.PreviewControl.OnPreviewingAdDescription1Changed(EventArgs.Empty);
                    }
                }
            }

            /// <summary>
            /// 获取或设置<see cref="PreviewingAd"/>所属的<see cref="AdPreviewControl"/>新的或创意的描述2。
            /// </summary>
            [DefaultValue("")]
            [Category("Appearance")]
            [Description("Indicates the description 2 of the previewing ad.")]
            public string Description2
            {
                get
                {
                    return this.description2;
                }
                set
                {
                    string temp = value ?? string.Empty;
                    if (this.description2 != temp)
                    {
                        this.description2 = temp;
                        this.PreviewControl.OnPreviewingAdDescription2Changed(EventArgs.Empty);
                    }
                }
            }

            /// <summary>
            /// 获取或设置<see cref="PreviewingAd"/>所属的<see cref="AdPreviewControl"/>新的或创意的显示URL。
            /// </summary>
            [DefaultValue("")]
            [Category("Appearance")]
            [Description("Indicates the url to display.")]
            public string ShowUrl
            {
                get
                {
                    return this.showUrl;
                }
                set
                {
                    string temp = value ?? string.Empty;
                    if (this.showUrl != temp)
                    {
                        this.showUrl = temp;
                        this.PreviewControl.OnPreviewingAdShowUrlChanged(EventArgs.Empty);
                    }
                }
            }

            /// <summary>
            /// 获取或设置<see cref="PreviewingAd"/>所属的<see cref="AdPreviewControl"/>新的或创意的访问URL。
            /// </summary>
            [DefaultValue("")]
            [Category("Appearance")]
            [Description("Indicates the url to visit when clicked.")]
            public string LinkUrl
            {
                get
                {
                    return this.linkUrl;
                }
                set
                {
                    string temp = value ?? string.Empty;
                    if (this.linkUrl != temp)
                    {
                        this.linkUrl = temp;
                        this.PreviewControl.OnPreviewingAdLinkUrlChanged(EventArgs.Empty);
                    }
                }
            }
        }

        #endregion

        #region AdPreviewStyleLinkButton类型

        /// <summary>
        /// This is a LinkLabel that also implements IButtonControl, so it exposes PerformClick.
        /// PreviewStyle names the placement this caption selects.
        /// </summary>
        private class AdPreviewStyleLinkButton : LinkLabel, IButtonControl
        {
            /// <summary>
            /// This key belongs to the link button's own Events list and is distinct from the outer
            /// control's key of the same name.
            /// </summary>
            private static readonly object EventPreviewStyleChanged = new object();

            private AdPreviewStyle previewStyle;
            private DialogResult dialogResult;

            public AdPreviewStyleLinkButton()
            {
                this.dialogResult = DialogResult.None;
                this.previewStyle = AdPreviewStyle.SponsoredAd;
            }

            [Category("Data")]
            [Description("Indicates the related style.")]
            [DefaultValue(typeof(AdPreviewStyle), "SponsoredAd")]
            public AdPreviewStyle PreviewStyle
            {
                get
                {
                    return this.previewStyle;
                }
                set
                {
                    if (!Enum.IsDefined(typeof(AdPreviewStyle), value))
                    {
                        throw new InvalidEnumArgumentException("PreviewStyle", (int)value, typeof(AdPreviewStyle));
                    }

                    if (this.previewStyle != value)
                    {
                        this.previewStyle = value;
                        this.OnPreviewStyleChanged(EventArgs.Empty);
                    }
                }
            }

            [Category("Property Changed")]
            [Description("Event raised when the PreviewStyle property changed.")]
            public event EventHandler PreviewStyleChanged
            {
                add
                {
                    this.Events.AddHandler(EventPreviewStyleChanged, value);
                }
                remove
                {
                    this.Events.RemoveHandler(EventPreviewStyleChanged, value);
                }
            }

            protected virtual void OnPreviewStyleChanged(EventArgs e)
            {
                EventHandler handler = (EventHandler)this.Events[EventPreviewStyleChanged];
                if (handler != null)
                {
                    handler(this, e);
                }
            }

            #region IButtonControl 成员

            public DialogResult DialogResult
            {
                get;
                set;
            }

            /// <summary>
            /// Becoming the default button changes nothing about how the caption looks.
            /// </summary>
            public void NotifyDefault(bool isDefault)
            {
            }

            public void PerformClick()
            {
                // No specific link is passed. LinkButton_LinkClicked reads only the sender, so the
                // null link is never used.
                OnLinkClicked(new LinkLabelLinkClickedEventArgs(null));
            }

            #endregion
        }

        #endregion

        #region "Colors"

        /// <summary>
        /// Selected and unselected caption colors. These must agree with the designer's initial
        /// LinkColor values.
        /// </summary>
        private static readonly Color SelectedStyleColor = Color.Red;
        private static readonly Color UnselectedStyleColor = Color.Blue;

        #endregion
    }
}
