/*
 * Serves as a base user control that stores a set of text and URL properties, raises a separate
 * change event for each one, and leaves the actual layout to derived classes through the virtual
 * RefreshViewCore and the overridable On...Changed methods. Each text setter turns null into an
 * empty string and fires its event only on a real change, with handlers kept in the control's
 * Events list under the static key objects. FixedSize, OnFixedSizeChanged and OnResize share
 * restoreSize so the control can be pinned to one size and later return to the size it had before.
 * OnPaint draws a one-pixel border in BorderColor. WrapString, GetNextLineStart, GetIndex and
 * RemoveFloatingFlag insert line breaks into label text so each line fits the label's maximum
 * width, measuring the text with its curly-brace pairs removed so the braces take no width.
 */
namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using System.Text;
	using System.Collections.Generic;

	/// <summary>
	/// FenvitorSubLinkPreviewerBase 的摘要说明。
	/// </summary>
	[ToolboxItem(false)]
	public class FenvitorSubLinkPreviewerBase : System.Windows.Forms.UserControl
    {
		#region EventHandler Instances (Public Event Only)

		/// <summary>
		/// Each static object is only a key into the control's Events list, so a handler list
		/// exists on an instance only once someone subscribes. The event accessors and the matching
		/// On...Changed method must use the same key, or raised events reach no handler.
		/// </summary>
		private static readonly object EventFixedSizeChanged = new object();
		private static readonly object EventBorderColorChanged = new object();
        private static readonly object EventTitleChanged = new object();
        private static readonly object EventDescription1Changed = new object();
        private static readonly object EventDescription2Changed = new object();
        private static readonly object EventShowUrlChanged = new object();
        private static readonly object EventLinkUrlChanged = new object();

        /// <summary>
        /// Keys for the sub-link change events, one URL key and one text key for each numbered
        /// sub-link.
        /// </summary>
        private static readonly object EventSubLink1UrlChanged = new object();
        private static readonly object EventSubLink1TextChanged = new object();
        private static readonly object EventSubLink2UrlChanged = new object();
        private static readonly object EventSubLink2TextChanged = new object();
        private static readonly object EventSubLink3UrlChanged = new object();
        private static readonly object EventSubLink3TextChanged = new object();
        private static readonly object EventSubLink4UrlChanged = new object();
        private static readonly object EventSubLink4TextChanged = new object();
        private static readonly object EventSubLink5UrlChanged = new object();
        private static readonly object EventSubLink5TextChanged = new object();
        private static readonly object EventSubLink6UrlChanged = new object();
        private static readonly object EventSubLink6TextChanged = new object();
        private static readonly object EventSubLink7UrlChanged = new object();
        private static readonly object EventSubLink7TextChanged = new object();
        private static readonly object EventSubLink8UrlChanged = new object();
        private static readonly object EventSubLink8TextChanged = new object();

        private static readonly object EventSubLinkISPcValueChanged = new object();

        #endregion

        #region Members
			
        private string title;
        private string description1;
        private string description2;
        private string showUrl;
        private string linkUrl;

        /// <summary>
        /// Size.Empty means the control is not pinned; the FixedSize setter lets through only sizes
        /// with both dimensions above zero.
        /// </summary>
        private Size fixedSize;
        /// <summary>
        /// Size the control goes back to when FixedSize is cleared; OnResize records it and
        /// OnFixedSizeChanged shields it from the resize that pinning itself causes.
        /// </summary>
        private Size restoreSize;
        /// <summary>
        /// Read by OnPaint each time it draws; a color with zero alpha makes OnPaint skip the
        /// border.
        /// </summary>
        private Color clrBorder;

        private string sl1Url;
        private string sl1Text;
        private string sl2Url;
        private string sl2Text;
        private string sl3Url;
        private string sl3Text;
        private string sl4Url;
        private string sl4Text;
        private string sl5Url;
        private string sl5Text;
        private string sl6Url;
        private string sl6Text;
        private string sl7Url;
        private string sl7Text;
        private string sl8Url;
        private string sl8Text;

        private bool isPC;

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;

		#endregion

		#region Ctor

		/// <summary>
		/// Protected, so only a derived class can create this control.
		/// </summary>
		protected FenvitorSubLinkPreviewerBase()
		{
			// 该调用是设计器所必需的。
			InitializeComponent();

			// Runs after InitializeComponent, so restoreSize captures the size the designer code
			// set; with fixedSize empty, OnResize leaves the size free.
			this.fixedSize = Size.Empty;
			this.restoreSize = this.Size;
			// Opaque gray with all three channels at 204, the same value declared as the designer
			// default on BorderColor.
			this.clrBorder = Color.FromArgb(255, 204, 204, 204);

			// Fields are set directly instead of through the properties, so no change events are
			// raised while the control is being built.
			this.title = string.Empty;
            this.description1 = string.Empty;
            this.description2 = string.Empty;
            this.showUrl = string.Empty;
            this.linkUrl = string.Empty;

            this.sl1Url = string.Empty;
            this.sl1Text = string.Empty;
            this.sl2Url = string.Empty;
            this.sl2Text = string.Empty;
            this.sl3Url = string.Empty;
            this.sl3Text = string.Empty;
            this.sl4Url = string.Empty;
            this.sl4Text = string.Empty;
            this.sl5Url = string.Empty;
            this.sl5Text = string.Empty;

            this.isPC = false;
		}

		#endregion

		#region Properties
   
		[Category("Appearance")]
		[Description("指示广告的标题。")]
		[DefaultValue("百度推广创意标题")]
		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				// Null is stored as an empty string, so this getter does not return null after a
				// set. The comparison runs on the normalized value, so assigning null when the
				// title is already empty, or assigning the same text twice, raises TitleChanged at
				// most once.
				value = (value == null) ? string.Empty : value;
				if(this.title != value)
				{
					title = value;
					OnTitleChanged(EventArgs.Empty);
				}
			}
		}

        [Category("Appearance")]
        [Description("指示广告的描述信息1。")]
        [DefaultValue("")]
        public string Description1
        {
            get
            {
                return description1;
            }
            set
            {
                // Same rule as Title: null becomes empty and the event fires only when the stored
                // text actually changes.
                value = (value == null) ? string.Empty : value;
                if (this.description1 != value)
                {
                    description1 = value;
                    OnDescription1Changed(EventArgs.Empty);
                }
            }
        }

        [Category("Appearance")]
        [Description("指示广告的描述信息2。")]
        [DefaultValue("")]
        public string Description2
        {
            get
            {
                return description2;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.description2 != value)
                {
                    description2 = value;
                    OnDescription2Changed(EventArgs.Empty);
                }
            }
        }

        [Category("Appearance")]
        [Description("指示广告的显示 URL。")]
        [DefaultValue("")]
        public string ShowUrl
        {
            get
            {
                return showUrl;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.showUrl != value)
                {
                    showUrl = value;
                    OnShowUrlChanged(EventArgs.Empty);
                }
            }
        }

        [Category("Appearance")]
        [Description("指示广告的链接 URL。")]
        [DefaultValue("")]
        public string LinkUrl
        {
            get
            {
                return linkUrl;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.linkUrl != value)
                {
                    linkUrl = value;
                    OnLinkUrlChanged(EventArgs.Empty);
                }
            }
        }
        [Category("Appearance")]
        [Description("指示控件的固定尺寸。（当为 Size.Empty 时无固定尺寸）")]
        [DefaultValue(typeof(Size), "0, 0")]
        public Size FixedSize
		{
			get
			{
				return fixedSize;
			}
			set
			{
				// A zero or negative width or height counts as "no fixed size", e.g. (300, 0) or
				// (-5, 40) both become Size.Empty.
				value = (value.Width > 0 && value.Height > 0) ? value : Size.Empty;
				// Compared after coercion, so setting (0, 50) while already unpinned raises
				// nothing and leaves the size alone.
				if(this.fixedSize != value)
				{
					fixedSize = value;
					OnFixedSizeChanged(EventArgs.Empty);
				}
			}
		}
		[Category("Appearance")]
		[Description("指示控件的边框颜色。")]
		[DefaultValue(typeof(Color), "204, 204, 204")]
		public Color BorderColor
		{
			get
			{
				return clrBorder;
			}
			set
			{
				// Changing only the alpha channel counts as a change, so it still triggers the
				// repaint in OnBorderColorChanged.
				if(clrBorder != value)
				{
					clrBorder = value;
					OnBorderColorChanged(EventArgs.Empty);
				}
			}
		}

        /// <summary>
        /// Overridden only to attach designer attributes; the value and its change notification
        /// stay with the base class.
        /// </summary>
        [Category("Appearance")]
        [Description("指示控件的背景色。")]
        [DefaultValue(typeof(Color), "White")]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        [Category("Appearance")]
        [Description("指示蹊径1的 链接URL 显示。")]
        [DefaultValue("")]
        public string SL1Url
        {
            get
            {
                return sl1Url;
            }
            set
            {
                // Same rule as the other text properties: null becomes empty and SL1UrlChanged
                // fires only on a real change.
                value = (value == null) ? string.Empty : value;
                if (this.sl1Url != value)
                {
                    sl1Url = value;
                    OnSL1UrlChanged(EventArgs.Empty);
                }
            }
        }
        
        [Category("Appearance")]
        [Description("指示蹊径1的 名称 显示。")]
        [DefaultValue("")]
        public string SL1Text
        {
            get
            {
                return sl1Text;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl1Text != value)
                {
                    sl1Text = value;
                    OnSL1TextChanged(EventArgs.Empty);
                }
            }
        }

        [Category("Appearance")]
        [Description("指示蹊径2的 链接URL 显示。")]
        [DefaultValue("")]
        public string SL2Url
        {
            get
            {
                return sl2Url;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl2Url != value)
                {
                    sl2Url = value;
                    OnSL2UrlChanged(EventArgs.Empty);
                }
            }
        }
        [Category("Appearance")]
        [Description("指示蹊径2的 名称 显示。")]
        [DefaultValue("")]
        public string SL2Text
        {
            get
            {
                return sl2Text;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl2Text != value)
                {
                    sl2Text = value;
                    OnSL2TextChanged(EventArgs.Empty);
                }
            }
        }

        [Category("Appearance")]
        [Description("指示蹊径3的 链接URL 显示。")]
        [DefaultValue("")]
        public string SL3Url
        {
            get
            {
                return sl3Url;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl3Url != value)
                {
                    sl3Url = value;
                    OnSL3UrlChanged(EventArgs.Empty);
                }
            }
        }
        [Category("Appearance")]
        [Description("指示蹊径3的 名称 显示。")]
        [DefaultValue("")]
        public string SL3Text
        {
            get
            {
                return sl3Text;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl3Text != value)
                {
                    sl3Text = value;
                    OnSL3TextChanged(EventArgs.Empty);
                }
            }
        }

        [Category("Appearance")]
        [Description("指示蹊径4的 链接URL 显示。")]
        [DefaultValue("")]
        public string SL4Url
        {
            get
            {
                return sl4Url;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl4Url != value)
                {
                    sl4Url = value;
                    OnSL4UrlChanged(EventArgs.Empty);
                }
            }
        }
        [Category("Appearance")]
        [Description("指示蹊径4的 名称 显示。")]
        [DefaultValue("")]
        public string SL4Text
        {
            get
            {
                return sl4Text;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl4Text != value)
                {
                    sl4Text = value;
                    OnSL4TextChanged(EventArgs.Empty);
                }
            }
        }

        [Category("Appearance")]
        [Description("指示蹊径5的 链接URL 显示。")]
        [DefaultValue("")]
        public string SL5Url
        {
            get
            {
                return sl5Url;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl5Url != value)
                {
                    sl5Url = value;
                    OnSL5UrlChanged(EventArgs.Empty);
                }
            }
        }
        [Category("Appearance")]
        [Description("指示蹊径5的 名称 显示。")]
        [DefaultValue("")]
        public string SL5Text
        {
            get
            {
                return sl5Text;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl5Text != value)
                {
                    sl5Text = value;
                    OnSL5TextChanged(EventArgs.Empty);
                }
            }
        }

        [Category("Appearance")]
        [Description("指示蹊径6的 链接URL 显示。")]
        [DefaultValue("")]
        public string SL6Url
        {
            get
            {
                return sl6Url;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl6Url != value)
                {
                    sl6Url = value;
                    OnSL6UrlChanged(EventArgs.Empty);
                }
            }
        }
        [Category("Appearance")]
        [Description("指示蹊径6的 名称 显示。")]
        [DefaultValue("")]
        public string SL6Text
        {
            get
            {
                return sl6Text;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl6Text != value)
                {
                    sl6Text = value;
                    OnSL6TextChanged(EventArgs.Empty);
                }
            }
        }

        [Category("Appearance")]
        [Description("指示蹊径7的 链接URL 显示。")]
        [DefaultValue("")]
        public string SL7Url
        {
            get
            {
                return sl7Url;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl7Url != value)
                {
                    sl7Url = value;
                    OnSL7UrlChanged(EventArgs.Empty);
                }
            }
        }
        [Category("Appearance")]
        [Description("指示蹊径7的 名称 显示。")]
        [DefaultValue("")]
        public string SL7Text
        {
            get
            {
                return sl7Text;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl7Text != value)
                {
                    sl7Text = value;
                    OnSL7TextChanged(EventArgs.Empty);
                }
            }
        }

        [Category("Appearance")]
        [Description("指示蹊径8的 链接URL 显示。")]
        [DefaultValue("")]
        public string SL8Url
        {
            get
            {
                return sl8Url;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl8Url != value)
                {
                    sl8Url = value;
                    OnSL8UrlChanged(EventArgs.Empty);
                }
            }
        }
        [Category("Appearance")]
        [Description("指示蹊径8的 名称 显示。")]
        [DefaultValue("")]
        public string SL8Text
        {
            get
            {
                return sl8Text;
            }
            set
            {
                value = (value == null) ? string.Empty : value;
                if (this.sl8Text != value)
                {
                    sl8Text = value;
                    OnSL8TextChanged(EventArgs.Empty);
                }
            }
        }
        

        [Category("Appearance")]
        [Description("指示蹊径设备是计算机还是移动。")]
        [DefaultValue((bool)false)]
        public bool IsPC
        {
            get{
                // The getter returns true on every read and has no setter, so the property cannot
                // be changed from outside.
                return true;
            }
        }

        #endregion

        #region Events

        [Category("Property Changed")]
        [Description("当控件更改 Properties.Title 属性时发生。")]
        public event EventHandler TitleChanged
        {
            add
            {
                this.Events.AddHandler(EventTitleChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventTitleChanged, value);
            }
        }

        /// <summary>
        /// Pattern used by every On...Changed method here: fetch the handler list under its key and
        /// invoke it with this control as sender; a null result means nobody subscribed. A derived
        /// class that overrides one of these without calling the base stops the public event from
        /// being raised.
        /// </summary>
        protected virtual void OnTitleChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventTitleChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.Description1 属性时发生。")]
        public event EventHandler Description1Changed
        {
            add
            {
                this.Events.AddHandler(EventDescription1Changed, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventDescription1Changed, value);
            }
        }

        protected virtual void OnDescription1Changed(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventDescription1Changed]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.Title 属性时发生。")]
        public event EventHandler Description2Changed
        {
            add
            {
                this.Events.AddHandler(EventDescription2Changed, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventDescription2Changed, value);
            }
        }

        protected virtual void OnDescription2Changed(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventDescription2Changed]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.ShowUrl 属性时发生。")]
        public event EventHandler ShowUrlChanged
        {
            add
            {
                this.Events.AddHandler(EventShowUrlChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventShowUrlChanged, value);
            }
        }

        protected virtual void OnShowUrlChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventShowUrlChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }


        [Category("Property Changed")]
        [Description("当控件更改 Properties.LinkUrl 属性时发生。")]
        public event EventHandler LinkUrlChanged
        {
            add
            {
                this.Events.AddHandler(EventLinkUrlChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventLinkUrlChanged, value);
            }
        }

        protected virtual void OnLinkUrlChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventLinkUrlChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

		[Category("Property Changed")]
		[Description("当控件更改 FixedSize 属性时发生。")]
		public event EventHandler FixedSizeChanged
		{
			add
			{
				this.Events.AddHandler(EventFixedSizeChanged, value);
			}
			remove
			{
				this.Events.RemoveHandler(EventFixedSizeChanged, value);
			}
		}

		/// <summary>
		/// Applies a new FixedSize to the actual Size and then raises FixedSizeChanged; it runs
		/// after the field has already been updated by the setter.
		/// </summary>
		protected virtual void OnFixedSizeChanged(EventArgs e)
		{
			// Setting Size can run OnResize, which overwrites restoreSize with the new size, so
			// the old value is saved first and written back afterwards. E.g. with restoreSize
			// 200x100 and FixedSize set to 300x80, Size becomes 300x80, OnResize stores 300x80,
			// and the saved 200x100 is put back; clearing FixedSize later resizes the control to
			// 200x100.
			Size tempSize = restoreSize;
			// An empty FixedSize means unpinning, so the control returns to the remembered size
			// instead of a fixed one.
			this.Size = FixedSize.IsEmpty ? restoreSize : FixedSize;
			restoreSize = tempSize;

			EventHandler eventHandler = 
				(EventHandler) (this.Events[EventFixedSizeChanged]);

			if (eventHandler != null)
			{
				eventHandler (this, e);
			}
		}

		[Category("Property Changed")]
		[Description("当控件更改 BorderColor 属性时发生。")]
		public event EventHandler BorderColorChanged
		{
			add
			{
				this.Events.AddHandler(EventBorderColorChanged, value);
			}
			remove
			{
				this.Events.RemoveHandler(EventBorderColorChanged, value);
			}
		}

		/// <summary>
		/// Repaints the border area for the new color and then raises BorderColorChanged.
		/// </summary>
		protected virtual void OnBorderColorChanged(EventArgs e)
		{
			// The outer rectangle is shrunk by one pixel like the one OnPaint draws, and an inner
			// rectangle shifted one pixel in and shrunk again is cut out of it.
			Rectangle rect = this.ClientRectangle;
			rect.Width -= 1;
			rect.Height -= 1;
			Region region = new Region(rect);
			rect.Offset(1, 1);
			rect.Width -= 1;
			rect.Height -= 1;
			region.Exclude(rect);

			// Invalidating only the leftover region repaints the frame area instead of the whole
			// control and its contents.
			Invalidate(region);

			EventHandler eventHandler = 
				(EventHandler) (this.Events[EventBorderColorChanged]);

			if (eventHandler != null)
			{
				eventHandler (this, e);
			}
		}

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink1Url 属性时发生。")]
        public event EventHandler SL1UrlChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink1UrlChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink1UrlChanged, value);
            }
        }

        protected virtual void OnSL1UrlChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink1UrlChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink1Text 属性时发生。")]
        public event EventHandler SL1TextChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink1TextChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink1TextChanged, value);
            }
        }

        protected virtual void OnSL1TextChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink1TextChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink2Url 属性时发生。")]
        public event EventHandler SL2UrlChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink2UrlChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink2UrlChanged, value);
            }
        }

        protected virtual void OnSL2UrlChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink2UrlChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink2Text 属性时发生。")]
        public event EventHandler SL2TextChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink2TextChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink2TextChanged, value);
            }
        }

        protected virtual void OnSL2TextChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink2TextChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink3Url 属性时发生。")]
        public event EventHandler SL3UrlChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink3UrlChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink3UrlChanged, value);
            }
        }

        protected virtual void OnSL3UrlChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink3UrlChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink3Text 属性时发生。")]
        public event EventHandler SL3TextChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink3TextChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink3TextChanged, value);
            }
        }

        protected virtual void OnSL3TextChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink3TextChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink4Url 属性时发生。")]
        public event EventHandler SL4UrlChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink4UrlChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink4UrlChanged, value);
            }
        }

        protected virtual void OnSL4UrlChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink4UrlChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink4Text 属性时发生。")]
        public event EventHandler SL4TextChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink4TextChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink4TextChanged, value);
            }
        }

        protected virtual void OnSL4TextChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink4TextChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink5Url 属性时发生。")]
        public event EventHandler SL5UrlChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink5UrlChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink5UrlChanged, value);
            }
        }

        protected virtual void OnSL5UrlChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink5UrlChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink5Text 属性时发生。")]
        public event EventHandler SL5TextChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink5TextChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink5TextChanged, value);
            }
        }

        protected virtual void OnSL5TextChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink5TextChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink6Url 属性时发生。")]
        public event EventHandler SL6UrlChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink6UrlChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink6UrlChanged, value);
            }
        }

        protected virtual void OnSL6UrlChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink6UrlChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink6Text 属性时发生。")]
        public event EventHandler SL6TextChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink6TextChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink6TextChanged, value);
            }
        }

        protected virtual void OnSL6TextChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink6TextChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink7Url 属性时发生。")]
        public event EventHandler SL7UrlChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink7UrlChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink7UrlChanged, value);
            }
        }

        protected virtual void OnSL7UrlChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink7UrlChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink7Text 属性时发生。")]
        public event EventHandler SL7TextChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink7TextChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink7TextChanged, value);
            }
        }

        protected virtual void OnSL7TextChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink7TextChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink8Url 属性时发生。")]
        public event EventHandler SL8UrlChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink8UrlChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink8UrlChanged, value);
            }
        }

        protected virtual void OnSL8UrlChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink8UrlChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink8Text 属性时发生。")]
        public event EventHandler SL8TextChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLink8TextChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLink8TextChanged, value);
            }
        }

        protected virtual void OnSL8TextChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLink8TextChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        [Category("Property Changed")]
        [Description("当控件更改 Properties.SubLink5Text 属性时发生。")]
        public event EventHandler ISPCValueChanged
        {
            add
            {
                this.Events.AddHandler(EventSubLinkISPcValueChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventSubLinkISPcValueChanged, value);
            }
        }

        protected virtual void OnISPCValueChanged(EventArgs e)
        {
            EventHandler eventHandler =
                (EventHandler)(this.Events[EventSubLinkISPcValueChanged]);

            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

		#endregion

		#region Overriden Methods

		/// <summary>
		/// Keeps restoreSize in step with the size the control takes and enforces FixedSize while
		/// one is set.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			// Recorded before the base handler and before any snap-back, so it holds the size that
			// was just applied.
			restoreSize = this.Size;
			base.OnResize(e);
			// While pinned, any other size is replaced by FixedSize; that assignment re-enters
			// OnResize, which records FixedSize into restoreSize and stops because the size no
			// longer changes. E.g. with FixedSize 300x80 and a layout that sets 250x90,
			// restoreSize is 250x90 for a moment and ends as 300x80.
			if(!FixedSize.IsEmpty)
			{
				Size = FixedSize;
			}
		}

		/// <summary>
		/// Lets the base class paint first, then draws the one-pixel border on top of it.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics graphics = e.Graphics;
			// The smoothing mode is saved and restored so the anti-aliasing used for the border
			// does not carry over into anything a derived class paints on the same Graphics after
			// calling this method.
			SmoothingMode saveSmoothingMode = graphics.SmoothingMode;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;

			// DrawRectangle with a one-pixel pen covers width + 1 pixels, so the rectangle is
			// shrunk by one to keep the right and bottom edges inside the client area. For a
			// 100x50 control the rectangle is 99x49 and the outline spans pixels 0 to 99 across
			// and 0 to 49 down.
			Rectangle rect = this.ClientRectangle;
			rect.Width -= 1;
			rect.Height -= 1;

			// A fully transparent border color skips drawing altogether, and no pen is created.
			if (this.BorderColor.A > 0)
			{
				using(Pen pen = new Pen(this.BorderColor))
				{
					graphics.DrawRectangle(pen, rect);
				}
			}

			graphics.SmoothingMode = saveSmoothingMode;
		}

		#endregion


		#region floating red string logic

		/// <summary>
		/// Passes the text straight to FenvitorObjectEditingUtils so derived classes reach that
		/// helper through this base class.
		/// </summary>
		protected string GetRedFloatingText(string text)
		{
			return FenvitorObjectEditingUtils.GetRedFloatingTextOnDevLabel(text);
		}

		/// <summary>
		/// 过滤内容
		/// </summary>
		/// <returns>返回过滤后的内容。</returns>
		protected string GetInvariantText(string text)
		{
			return FenvitorObjectEditingUtils.GetRedFloatingInvariantText(text);
		}

		/// <summary>
		/// 显示文本的所以行均红字标识 的時候,所需的主要宽度 和高度
		/// </summary>
		protected Size GetRedFloatingLabelPreferredSize(DevExpress.XtraEditors.LabelControl label, string text)
		{
			// Stays Size.Empty when no label is given.
			Size size = Size.Empty;
			if (label != null)
			{
				// The Graphics object comes from the label, so text is measured against the
				// label's own device context; the using block disposes it.
				using (Graphics grfx = label.CreateGraphics())
				{
					// An empty MaximumSize means the label has no limit, so the layout width
					// becomes int.MaxValue and the text breaks only at its own line breaks.
					Size maxSize = label.MaximumSize;
					if (maxSize.IsEmpty)
					{
						maxSize.Width = int.MaxValue;
					}
					// Passing a width makes GDI+ wrap the text inside it, so the measured height
					// grows with the number of wrapped lines.
					SizeF sizeF = grfx.MeasureString(text, label.Font, maxSize.Width);
					// Each dimension is rounded up, e.g. 120.3 x 17.6 becomes 121 x 18, so the
					// returned size never cuts off a partial pixel.
					size = Size.Ceiling(sizeF);
				}
			}
			return size;
		}
		/// <summary>
		/// Returns the text with Environment.NewLine inserted wherever a line would be wider than
		/// the label's MaximumSize.Width. With a null label or an empty MaximumSize the text comes
		/// back untouched, so a null text stays null on those paths.
		/// </summary>
		protected string WrapString(DevExpress.XtraEditors.LabelControl label, string text)
		{
			if (label != null)
			{
				Size maxSize = label.MaximumSize;

				if (!maxSize.IsEmpty)
				{
					// Null only turns into an empty string on this path, where the text is
					// actually measured.
					text = text ?? string.Empty;
					// Disposed in the finally block so the Graphics object is released even if
					// measuring throws.
					Graphics grfx = label.CreateGraphics();

					try
					{
						// start moves forward one line per pass and end is always the current text
						// length, so each pass measures everything after the last inserted break.
						int start = 0;
						int end = text.Length;
						while (true)
						{
							int lineEnd = GetNextLineStart(grfx, label.Font, text, start, end, label.MaximumSize.Width);
							// GetNextLineStart returns a negative value once the rest of the text
							// fits, and a zero would also stop the loop.
							if (lineEnd <= 0)
							{
								break;
							}
							text = text.Insert(lineEnd, Environment.NewLine);
							// Skips past the newline just inserted so the next line starts after
							// it; end is refreshed because the insert made the text longer.
							start = lineEnd + Environment.NewLine.Length;
							end = text.Length;
						}
					}
					finally
					{
						grfx.Dispose();
					}
				}
			}
			return text;
		}

		/// <summary>
		/// Returns the position in text where the line beginning at start must break, or a negative
		/// value if the text from start to end fits within maxWidth. Curly braces are taken out
		/// before measuring and then counted back into the returned position.
		/// </summary>
		private int GetNextLineStart(Graphics grfx, Font font, string text, int start, int end, int maxWidth)
		{
			// Each entry holds the opening and closing brace positions of one removed pair, as
			// found in the string at the moment that pair was removed.
			List<KeyValuePair<int, int>> tagInfoArray = new List<KeyValuePair<int, int>>();
			int tagStart;
			int tagEnd;
			int tagLastEnd = -1;

			string rawStr = text;
			// Removes one brace pair per pass, searching from the previous pair's closing
			// position, until RemoveFloatingFlag reports no further pair; rawStr ends as the text
			// with those braces stripped.
			for (rawStr = RemoveFloatingFlag(rawStr, tagLastEnd, out tagStart, out tagEnd); tagStart >= 0 && tagEnd > tagStart; rawStr = RemoveFloatingFlag(rawStr, tagLastEnd, out tagStart, out tagEnd))
			{
				tagInfoArray.Add(new KeyValuePair<int,int>(tagStart, tagEnd));
				tagLastEnd = tagEnd;
			}

			// rawStart and rawEnd count the braces that lie before start and before end, so start
			// - rawStart and end - rawEnd point at the same characters in rawStr. E.g. for
			// "ab{cd}ef" with start 0 and end 8 the single pair is (2, 5); both braces lie before
			// 8, so rawEnd is 2 and "abcdef" is measured from 0 to 6.
			int rawStart = 0;
			int rawEnd = 0;
			int removed = 0;
			foreach (KeyValuePair<int, int> tagInfo in tagInfoArray)
			{
				int open = tagInfo.Key + removed;
				int close = tagInfo.Value + removed;
				// Each earlier pair took two characters out, so adding removed turns a recorded
				// position back into a position in the original text.
				removed += 2;
				if (open < start)
				{
					rawStart++;
				}
				if (close < start)
				{
					rawStart++;
				}
				if (open < end)
				{
					rawEnd++;
				}
				if (close < end)
				{
					rawEnd++;
				}
			}

			// Width is measured on the stripped text so the brace characters do not count toward a
			// line's width. The result is shifted back by the braces that lie before it.
			int index = GetIndex(grfx, font, rawStr, start - rawStart, end - rawEnd, maxWidth);
			if (index < 0)
			{
				return index;
			}
			// Counts the braces that sit before the break. For "ab{cd}ef", a break at 4 in
			// "abcdef" (before e) has the opening brace at 2 before it and the closing brace's
			// stripped position 4 at or before it, so shift is 2 and the result is 6, the position
			// of e in "ab{cd}ef".
			int shift = 0;
			foreach (KeyValuePair<int, int> tagInfo in tagInfoArray)
			{
				if (tagInfo.Key < index)
				{
					shift++;
				}
				if (tagInfo.Value - 1 <= index)
				{
					shift++;
				}
			}
			return index + shift;
		}

		/// <summary>
		/// Returns -1 when the text from start to end measures no wider than maxWidth; otherwise
		/// binary-searches the end of the longest prefix from start that fits and returns that end.
		/// </summary>
		private int GetIndex(Graphics grfx, Font font, string text, int start, int end, int maxWidth)
		{
			int index = -1;

			// MeasureString without a layout width does not wrap, so the measured width compares
			// directly with maxWidth.
			SizeF sizeF = grfx.MeasureString(text.Substring(start, end - start), font);
			if (sizeF.Width > maxWidth)
			{
				// E.g. start 0, end 10, maxWidth 100: prefixes ending at 5, 7 and 8 measure 60, 85
				// and 97 and move left up, a prefix ending at 9 measures 110 and moves right down,
				// the loop stops with left 8 and right 9, and the break falls at 8.
				int left = start;
				int right = end;
				// right always marks a prefix end known to be too wide and left one known to fit
				// or still equal to start; the loop ends when they are adjacent. When even one
				// character is too wide, the result is start + 1, so every line keeps at least one
				// character and WrapString keeps moving forward.
				while ((right - left) > 1)
				{
					int mid = (right + left) / 2;
					sizeF = grfx.MeasureString(text.Substring(start, mid - start), font);
					if (sizeF.Width > maxWidth)
					{
						right = mid;
					}
					else if (sizeF.Width < maxWidth)
					{
						left = mid;
					}
					else
					{
						index = mid;
						break;
					}
				}
				if (index < 0)
				{
					// Without an exact match, the break falls at left, the largest probed end
					// whose prefix measured narrower than maxWidth, or at right when no such
					// prefix holds any character.
					index = (left > start) ? left : right;
				}
			}

			return index;
		}

		/// <summary>
		/// Removes the first "{" at or after startIndex together with the first "}" after it, and
		/// reports their positions in the input string through start and end. When no such pair
		/// exists both outputs are -1 and str comes back unchanged. E.g. "x{ab}y" gives "xaby" with
		/// start 1 and end 4.
		/// </summary>
		private static string RemoveFloatingFlag(string str, int startIndex, out int start, out int end)
		{
			start = end = -1;
			// A startIndex at or past the end finds nothing, and a negative one is clamped to 0 by
			// Math.Max.
			if (startIndex < str.Length)
			{
				int tempS = str.IndexOf("{", Math.Max(startIndex, 0));
				if (tempS >= 0)
				{
					// A "{" with no "}" after it is left in place and reported as not found, which
					// ends the caller's loop.
					int tempE = str.IndexOf("}", tempS);
					if (tempE > tempS)
					{
						start = tempS;
						end = tempE;

						StringBuilder sb = new StringBuilder();
						// Remove(start) keeps everything before the "{", the next append adds the
						// characters between the braces, and the text after "}" follows last.
						sb.Append(str.Remove(start));
						sb.Append(str.Substring(start + 1, end - start - 1));
						if (end < str.Length)
						{
							sb.Append(str.Substring(end + 1));
						}
						str = sb.ToString();
					}
				}
			}

			return str;
		}

		#endregion

		#region Utils

		/// <summary>
		/// Opens LinkUrl with Process.Start after trimming it; an empty or whitespace-only URL does
		/// nothing. Any exception from Process.Start is not caught here and reaches the caller.
		/// </summary>
		protected void VisitLinkUrl()
		{
			string strLinkUrl;

			strLinkUrl = this.LinkUrl.Trim();

			// Comparing with an empty string amounts to an emptiness test on the trimmed URL, so
			// case and culture have no effect on the result.
			if (string.Compare(strLinkUrl, string.Empty, StringComparison.InvariantCultureIgnoreCase) != 0)
			{
				System.Diagnostics.Process.Start(strLinkUrl);
			}
		}

		#endregion

        #region RefreshView 刷新显示
        /// <summary>
        /// Public entry point; derived classes supply the work by overriding RefreshViewCore, and
        /// since the base implementation is empty, the call has no effect unless a subclass
        /// overrides it.
        /// </summary>
        public void RefreshView()
        {
            RefreshViewCore();
        }

        /// <summary>
        /// 刷新显示
        /// </summary>
        protected virtual void RefreshViewCore()
        {
        }
        #endregion 

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on explicit disposal; on the finalizer path only the
			// base class runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
