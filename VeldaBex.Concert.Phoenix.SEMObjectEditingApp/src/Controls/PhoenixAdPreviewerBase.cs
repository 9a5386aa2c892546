using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;
using System.Text;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
	/// <summary>
	/// 表示广告预览控件。
	/// </summary>
	[ToolboxItem(false)]
	public class PhoenixAdPreviewerBase : UserControl
	{
		#region Begin Properties

		/// <summary>
		/// Never null after construction: the constructor and the setters turn null into an empty
		/// string. The setters raise the change event only when the text actually differs.
		/// </summary>
		private string title;
		private string description1;
		private string description2;
		private string showUrl;
		private string linkUrl;

		
		private string mShowUrl;
		private string mLinkUrl;

		/// <summary>
		/// 指示广告的标题。
		/// </summary>
		[
		DefaultValue(""),
		Category("Appearance"),
		Description("指示广告的标题。")
		]
		public string Title { get { return title; } set { string val = value == null ? string.Empty : value; if(title != val) { title = val; OnTitleChanged(EventArgs.Empty); } } }

		/// <summary>
		/// 指示广告的描述信息1。
		/// </summary>
		[
		DefaultValue(""),
		Category("Appearance"),
		Description("指示广告的描述信息1。")
		]
		public string Description1 { get { return description1; } set { string val = value == null ? string.Empty : value; if(description1 != val) { description1 = val; OnDescription1Changed(EventArgs.Empty); } } }

		/// <summary>
		/// 指示广告的描述信息2。
		/// </summary>
		[
		DefaultValue(""),
		Category("Appearance"),
		Description("指示广告的描述信息2。")
		]
		public string Description2 { get { return description2; } set { string val = value == null ? string.Empty : value; if(description2 != val) { description2 = val; OnDescription2Changed(EventArgs.Empty); } } }

		/// <summary>
		/// 指示广告的显示 URL。
		/// </summary>
		[
		DefaultValue(""),
		Category("Appearance"),
		Description("指示广告的显示 URL。")
		]
		public string ShowUrl { get { return showUrl; } set { string val = value == null ? string.Empty : value; if(showUrl != val) { showUrl = val; OnShowUrlChanged(EventArgs.Empty); } } }

		/// <summary>
		/// 指示广告的链接 URL。
		/// </summary>
		[
		DefaultValue(""),
		Category("Appearance"),
		Description("指示广告的链接 URL。")
		]
		public string LinkUrl { get { return linkUrl; } set { string val = value == null ? string.Empty : value; if(linkUrl != val) { linkUrl = val; OnLinkUrlChanged(EventArgs.Empty); } } }

		


		/// <summary>
		/// 指示移动广告的显示 URL。
		/// </summary>
		[
		DefaultValue(""),
		Category("Appearance"),
		Description("指示移动广告的显示 URL。")
		]
		public string MShowUrl { get { return mShowUrl; } set { string val = value == null ? string.Empty : value; if(mShowUrl != val) { mShowUrl = val; OnMShowUrlChanged(EventArgs.Empty); } } }

		/// <summary>
		/// 指示移动广告的链接 URL。
		/// </summary>
		[
		DefaultValue(""),
		Category("Appearance"),
		Description("指示移动广告的链接 URL。")
		]
		public string MLinkUrl { get { return mLinkUrl; } set { string val = value == null ? string.Empty : value; if(mLinkUrl != val) { mLinkUrl = val; OnMLinkUrlChanged(EventArgs.Empty); } } }

		#endregion End Properties

		

		#region Begin Static Fields

		/// <summary>
		/// Keys into the inherited Events list. There is one key per event, shared by all
		/// instances, and handlers are stored only for events that have subscribers.
		/// </summary>
		private static readonly object EventFixedSizeChanged	= new object();
		private static readonly object EventBorderColorChanged	= new object();
		private static readonly object EventTitleChanged		= new object();
		private static readonly object EventDescription1Changed	= new object();
		private static readonly object EventDescription2Changed	= new object();
		private static readonly object EventShowUrlChanged		= new object();
		private static readonly object EventLinkUrlChanged		= new object();
		private static readonly object EventMShowUrlChanged		= new object();
		private static readonly object EventMLinkUrlChanged		= new object();

		#endregion End Static Fields

		#region Begin Fields

		/// <summary>
		/// Size.Empty means no fixed size; otherwise both dimensions are positive.
		/// </summary>
		private Size fixedSize;
		private Size restoreSize;
		private Color clrBorder;

		#endregion End Fields

		/// <summary>
		/// The base always returns false; subclasses may override it.
		/// </summary>
		public virtual bool IsMAd
		{
			get
			{
				return false;
			}
		}

		#region Begin Construct & Init

		/// <summary>
		/// 初始化 AdPreviewer 的新实例。
		/// </summary>
		protected PhoenixAdPreviewerBase()
		{
			InitializeComponent();
			this.fixedSize = Size.Empty;
			// Captured after InitializeComponent has set the 293x180 size.
			this.restoreSize = this.Size;
			// Matches the DefaultValue of BorderColor, so the designer treats this color as the
			// default.
			this.clrBorder = Color.FromArgb(255, 204, 204, 204);

			title = string.Empty;
			description1 = string.Empty;
			description2 = string.Empty;
			showUrl = string.Empty;
			linkUrl = string.Empty;

			
			mShowUrl = string.Empty;
			mLinkUrl = string.Empty;
		}

		#endregion End Construct & Init

		#region Begin Public Properties

		/// <summary>
		/// 指示控件的固定尺寸。（当为 <see cref="Size.Empty"/> 时无固定尺寸）
		/// </summary>
		[
		DefaultValue(typeof(Size), "0, 0"),
		Category("Appearance"),
		Description("指示控件的固定尺寸。（当为 Size.Empty 时无固定尺寸）")
		]
		public Size FixedSize
		{
			get { return this.fixedSize; }
			set
			{
				// A non-positive width or height clears the fixed size. Example: (300, 0) becomes
				// Size.Empty.
				value = value.Width <= 0 || value.Height <= 0 ? Size.Empty : value;
				if(this.fixedSize != value)
				{
					this.fixedSize = value;
					this.OnFixedSizeChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 指示控件的边框颜色。
		/// </summary>
		[
		DefaultValue(typeof(Color), "204, 204, 204"),
		Category("Appearance"),
		Description("指示控件的边框颜色。")
		]
		public Color BorderColor
		{
			get { return this.clrBorder; }
			set
			{
				if(this.clrBorder != value)
				{
					this.clrBorder = value;
					this.OnBorderColorChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 指示控件的背景色。
		/// </summary>
		[
		DefaultValue(typeof(Color), "White"),
		Category("Appearance"),
		Description("指示控件的背景色。")
		]
		public override Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		#endregion End Public Properties

		#region Begin Events

		#region FixedSizeChanged

		/// <summary>
		/// 当控件更改 <see cref="FixedSize"/> 属性时发生。
		/// </summary>
		[Category("Property Changed")]
		[Description("当控件更改 FixedSize 属性时发生。")]
		public event EventHandler FixedSizeChanged
		{
			add { this.Events.AddHandler(EventFixedSizeChanged, value); }
			remove { this.Events.RemoveHandler(EventFixedSizeChanged, value); }
		}

		/// <summary>
		/// 升发 <see cref="FixedSizeChanged"/> 事件。
		/// </summary>
		/// <param name="e"> 包含事件数据的 EventArgs。 </param>
		protected virtual void OnFixedSizeChanged(EventArgs e)
		{
			// Setting Size below raises OnResize, which overwrites restoreSize with the new size.
			// The value is saved first and put back afterwards, so clearing FixedSize returns the
			// control to the size it had before it was fixed. Example: at 293x180, fixing to
			// 400x100 and then clearing gives 293x180 again.
			Size restoreSize = this.restoreSize;
			this.Size = this.FixedSize.IsEmpty ? restoreSize : this.FixedSize;
			this.restoreSize = restoreSize;

			EventHandler eh = this.Events[EventFixedSizeChanged] as EventHandler;
			if(eh != null)
				eh(this, e);
		}

		#endregion FixedSizeChanged

		#region BorderColorChanged

		/// <summary>
		/// 当控件更改 <see cref="BorderColor"/> 属性时发生。
		/// </summary>
		[Category("Property Changed")]
		[Description("当控件更改 BorderColor 属性时发生。")]
		public event EventHandler BorderColorChanged
		{
			add { this.Events.AddHandler(EventBorderColorChanged, value); }
			remove { this.Events.RemoveHandler(EventBorderColorChanged, value); }
		}

		/// <summary>
		/// 升发 <see cref="BorderColorChanged"/> 事件。
		/// </summary>
		/// <param name="e"> 包含事件数据的 EventArgs。 </param>
		protected virtual void OnBorderColorChanged(EventArgs e)
		{
			// Only the ring between the outer rectangle and one inset by a pixel is invalidated,
			// so a color change does not repaint the ad content.
			Rectangle rc = this.ClientRectangle;
			rc.Width -= 1;
			rc.Height -= 1;
			Region rgn = new Region(rc);

			rc.Offset(1, 1);
			rc.Width -= 1;
			rc.Height -= 1;
			rgn.Exclude(rc);

			this.Invalidate(rgn);

			EventHandler eh = this.Events[EventBorderColorChanged] as EventHandler;
			if(eh != null)
				eh(this, e);
		}

		#endregion BorderColorChanged

		#region TitleChanged

		/// <summary>
		/// 当控件更改 <see cref="Title"/> 属性时发生。
		/// </summary>
		[Category("Property Changed")]
		[Description("当控件更改 Properties.Title 属性时发生。")]
		public event EventHandler TitleChanged
		{
			add { this.Events.AddHandler(EventTitleChanged, value); }
			remove { this.Events.RemoveHandler(EventTitleChanged, value); }
		}

		/// <summary>
		/// 升发 <see cref="TitleChanged"/> 事件。
		/// </summary>
		/// <param name="e"> 包含事件数据的 EventArgs。 </param>
		protected virtual void OnTitleChanged(EventArgs e)
		{
			EventHandler eh = this.Events[EventTitleChanged] as EventHandler;
			if(eh != null)
				eh(this, e);
		}

		#endregion TitleChanged

		#region Description1Changed

		/// <summary>
		/// 当控件更改 <see cref="Description1"/> 属性时发生。
		/// </summary>
		[Category("Property Changed")]
		[Description("当控件更改 Properties.Description1 属性时发生。")]
		public event EventHandler Description1Changed
		{
			add { this.Events.AddHandler(EventDescription1Changed, value); }
			remove { this.Events.RemoveHandler(EventDescription1Changed, value); }
		}

		/// <summary>
		/// 升发 <see cref="Description1Changed"/> 事件。
		/// </summary>
		/// <param name="e"> 包含事件数据的 EventArgs。 </param>
		protected virtual void OnDescription1Changed(EventArgs e)
		{
			EventHandler eh = this.Events[EventDescription1Changed] as EventHandler;
			if(eh != null)
				eh(this, e);
		}

		#endregion Description1Changed

		#region Description2Changed

		/// <summary>
		/// 当控件更改 <see cref="Description2"/> 属性时发生。
		/// </summary>
		[Category("Property Changed")]
		[Description("当控件更改 Properties.Title 属性时发生。")]
		public event EventHandler Description2Changed
		{
			add { this.Events.AddHandler(EventDescription2Changed, value); }
			remove { this.Events.RemoveHandler(EventDescription2Changed, value); }
		}

		/// <summary>
		/// 升发 <see cref="Description2Changed"/> 事件。
		/// </summary>
		/// <param name="e"> 包含事件数据的 EventArgs。 </param>
		protected virtual void OnDescription2Changed(EventArgs e)
		{
			EventHandler eh = this.Events[EventDescription2Changed] as EventHandler;
			if(eh != null)
				eh(this, e);
		}

		#endregion Description2Changed

		#region ShowUrlChanged

		/// <summary>
		/// 当控件更改 <see cref="ShowUrl"/> 属性时发生。
		/// </summary>
		[Category("Property Changed")]
		[Description("当控件更改 Properties.ShowUrl 属性时发生。")]
		public event EventHandler ShowUrlChanged
		{
			add { this.Events.AddHandler(EventShowUrlChanged, value); }
			remove { this.Events.RemoveHandler(EventShowUrlChanged, value); }
		}

		/// <summary>
		/// 升发 <see cref="ShowUrlChanged"/> 事件。
		/// </summary>
		/// <param name="e"> 包含事件数据的 EventArgs。 </param>
		protected virtual void OnShowUrlChanged(EventArgs e)
		{
			EventHandler eh = this.Events[EventShowUrlChanged] as EventHandler;
			if(eh != null)
				eh(this, e);
		}

		#endregion ShowUrlChanged

		#region LinkUrlChanged

		/// <summary>
		/// 当控件更改 <see cref="LinkUrl"/> 属性时发生。
		/// </summary>
		[Category("Property Changed")]
		[Description("当控件更改 Properties.LinkUrl 属性时发生。")]
		public event EventHandler LinkUrlChanged
		{
			add { this.Events.AddHandler(EventLinkUrlChanged, value); }
			remove { this.Events.RemoveHandler(EventLinkUrlChanged, value); }
		}

		/// <summary>
		/// 升发 <see cref="LinkUrlChanged"/> 事件。
		/// </summary>
		/// <param name="e"> 包含事件数据的 EventArgs。 </param>
		protected virtual void OnLinkUrlChanged(EventArgs e)
		{
			EventHandler eh = this.Events[EventLinkUrlChanged] as EventHandler;
			if(eh != null)
				eh(this, e);
		}

		#endregion LinkUrlChanged



		#region MShowUrlChanged

		/// <summary>
		/// 当控件更改 <see cref="MShowUrl"/> 属性时发生。
		/// </summary>
		[Category("Property Changed")]
		[Description("当控件更改 Properties.MShowUrl 属性时发生。")]
		public event EventHandler MShowUrlChanged
		{
			add { this.Events.AddHandler(EventMShowUrlChanged, value); }
			remove { this.Events.RemoveHandler(EventMShowUrlChanged, value); }
		}

		/// <summary>
		/// 升发 <see cref="MShowUrlChanged"/> 事件。
		/// </summary>
		/// <param name="e"> 包含事件数据的 EventArgs。 </param>
		protected virtual void OnMShowUrlChanged(EventArgs e)
		{
			EventHandler eh = this.Events[EventMShowUrlChanged] as EventHandler;
			if(eh != null)
				eh(this, e);
		}

		#endregion MShowUrlChanged

		#region MLinkUrlChanged

		/// <summary>
		/// 当控件更改 <see cref="MLinkUrl"/> 属性时发生。
		/// </summary>
		[Category("Property Changed")]
		[Description("当控件更改 Properties.MLinkUrl 属性时发生。")]
		public event EventHandler MLinkUrlChanged
		{
			add { this.Events.AddHandler(EventMLinkUrlChanged, value); }
			remove { this.Events.RemoveHandler(EventMLinkUrlChanged, value); }
		}

		/// <summary>
		/// 升发 <see cref="MLinkUrlChanged"/> 事件。
		/// </summary>
		/// <param name="e"> 包含事件数据的 EventArgs。 </param>
		protected virtual void OnMLinkUrlChanged(EventArgs e)
		{
			EventHandler eh = this.Events[EventMLinkUrlChanged] as EventHandler;
			if(eh != null)
				eh(this, e);
		}

		#endregion MLinkUrlChanged






		#endregion Events

		/// <summary>
		/// 引发 Resize 事件。
		/// </summary>
		/// <param name="e"> 包含事件数据的 EventArgs。 </param>
		protected override void OnResize(EventArgs e)
		{
			// restoreSize follows every size change so that clearing FixedSize can return to it.
			this.restoreSize = this.Size;
			base.OnResize(e);

			// While FixedSize is set, any new size is replaced by it at once.
			if(!this.FixedSize.IsEmpty)
				this.Size = this.FixedSize;

			
		}

		

		/// <summary>
		/// 引发 Paint 事件。
		/// </summary>
		/// <param name="e"> 一个包含事件数据的 PaintEventArgs。 </param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;
			SmoothingMode smo = g.SmoothingMode;
			// Antialiasing is switched on only for the border. The previous mode is put back
			// afterwards so later painting on the same Graphics is unaffected.
			g.SmoothingMode = SmoothingMode.AntiAlias;

			Rectangle rc = this.ClientRectangle;
			// DrawRectangle covers Width + 1 by Height + 1 pixels, so the rectangle is shrunk by
			// one to keep the right and bottom edges inside the client area. At 293x180 the border
			// spans pixels 0–292 by 0–179.
			rc.Width -= 1;
			rc.Height -= 1;

			// A fully transparent border color skips drawing.
			if(this.BorderColor.A > 0)
			{
				using(Pen border = new Pen(this.BorderColor))
				{
					g.DrawRectangle(border, rc);
				}
			}

			g.SmoothingMode = smo;
		}

		/// <summary>
		/// 获取文本红色悬浮时显示的实际文字。
		/// </summary>
		/// <param name="text"> 表示要显示的文本。 </param>
		/// <returns> 红色悬浮效果对应的文本。 </returns>
		protected string GetRedFloatingText(string text)
		{
			return PhoenixObjectEditingUtils.GetRedFloatingTextOnDevLabel(text);
		}

		/// <summary>
		/// 获取不区分文化内容的文本内容。
		/// </summary>
		/// <param name="text"> 表示要显示的文本。 </param>
		/// <returns> 转换后的最终文本。 </returns>
		protected string GetInvariantText(string text)
		{
			return PhoenixObjectEditingUtils.GetRedFloatingInvariantText(text);
		}

		/// <summary>
		/// 获取指定文本的优选大小。
		/// </summary>
		/// <param name="label"> 表示用来进行文字测量LabelControl */</param>
		/// <param name="text"> 表示要获取优选大小的文本。 </param>
		/// <returns> 一个 Size，指定文本的优选大小。 </returns>
		protected Size GetRedFloatingLabelPreferredSize(LabelControl label, string text)
		{
			// A null label yields Size.Empty.
			Size size = Size.Empty;
			if(null != label)
			{
				using(Graphics grfx = label.CreateGraphics())
				{
					Size maxSize = label.MaximumSize;
					// An empty MaximumSize means no width limit. The height limit is never used
					// for measuring.
					if(maxSize.IsEmpty) maxSize.Width = int.MaxValue;
					SizeF sf = grfx.MeasureString(text, label.Font, maxSize.Width);
					// Rounded up so a fractional width or height does not clip the last pixel.
					size = Size.Ceiling(sf);
				}
			}
			return size;
		}

		// 该函数解决当存在红色悬浮部分时，因为DevExpress根据悬浮内容计算诡异而导致的空白问题
		/// <summary>
		/// 将 <paramref name="label"/> 上文本换行。
		/// </summary>
		/// <param name="label"> 表示用来换行的 LabelControl */</param>
		/// <param name="text"> 表示要换行的文本。 </param>
		/// <returns> 换行后的文本。 </returns>
		protected string WrapString(LabelControl label, string text)
		{
			if(null != label)
			{
				Size maxSize = label.MaximumSize;
				if(!maxSize.IsEmpty)
				{
					// Reached only when MaximumSize is set. With a null label or an empty
					// MaximumSize the text is returned unchanged, even if it is null.
					text = text ?? string.Empty;

					using(Graphics grfx = label.CreateGraphics())
					{
						int start = 0;
						int end = text.Length;

						int lineStart;

						// A result of zero or less ends wrapping. Each positive result is a break
						// position in the current text, where a newline is inserted.
						while((lineStart = GetNextLineStart(grfx, label.Font, text, start, end, label.MaximumSize.Width)) > 0)
						{
							text = text.Insert(lineStart, Environment.NewLine);

							// The next line begins after the inserted newline. end is read again
							// because the text grew by Environment.NewLine.Length.
							start = lineStart + Environment.NewLine.Length;
							end = text.Length;
						}
					}
				}
			}

			return text;
		}

		/// <summary>
		/// 获取能够显示在一行中且加入了换行符的文本的下一行开始处的索引。
		/// </summary>
		/// <param name="grfx"> 表示要用来测量的 Graphics 实例。 </param>
		/// <param name="font"> 表示要用来测量的 Font 实例。 </param>
		/// <param name="text"> 表示要用来测量的字符串。 </param>
		/// <param name="start"> 表示测量的起始索引。 </param>
		/// <param name="end"> 表示测量的结束索引。 </param>
		/// <param name="maxWidth"> 表示允许显示的最大宽度。 </param>
		/// <returns> 能够显示在一行中且加入了换行符的文本的下一行开始处的索引。 </returns>
		private int GetNextLineStart(Graphics grfx, Font font, string text, int start, int end, int maxWidth)
		{
			// 解析红色悬浮范围
			List<KeyValuePair<int, int>> ranges = new List<KeyValuePair<int, int>>();
			// Strips each "{…}" pair from the whole text in turn. Each recorded pair holds the
			// brace positions in the string as it was before that pair was removed. The loop ends
			// when RemoveFloatingFlag finds no further complete pair and reports -1.
			int idx;
			int rs = -1;
			int re;
			string remainder = text;
			do
			{
				remainder = RemoveFloatingFlag(remainder, rs, out idx, out re);
				if(idx >= 0 && re > idx)
				{
					ranges.Add(new KeyValuePair<int, int>(idx, re));
				}
				rs = re;
			} while(rs >= 0);
			// 计算悬浮偏移
			int offsetStart = 0;
			// start and end are positions in the marked text, but measuring is done on the
			// stripped text. Each "{" before start moves start back by one, and each "{" and each
			// "}" before end moves end back by one. Example: "ab{cd}ef" with start 0 and end 8
			// gives one range (2,5) and offsetEnd 2, so "abcdef" is measured from 0 to 6.
			int offsetEnd = 0;
			foreach(KeyValuePair<int, int> kv in ranges)
			{
				if(kv.Key < start)
				{
					offsetStart++;
				}
				if(kv.Key < end)
				{
					offsetEnd++;
				}
				if (kv.Value < end)
				{
					offsetEnd++;
				}
			}
			// 还原为输入text的位置
			text = remainder;
			// A negative result means the rest fits on one line, and it is passed through so
			// WrapString stops. Otherwise the break is moved back into marked-text positions by
			// adding offsetStart.
			int res = GetIndex(grfx, font, text, start - offsetStart, end - offsetEnd, maxWidth);
			if(res < 0)
				return res;
			return res + offsetStart;
		}

		/// <summary>
		/// 获取能够显示在一行中的文本的下一行开始处的索引。
		/// </summary>
		/// <param name="grfx"> 表示要用来测量的 Graphics 实例。 </param>
		/// <param name="font"> 表示要用来测量的 Font 实例。 </param>
		/// <param name="text"> 表示要用来测量的字符串。 </param>
		/// <param name="start"> 表示测量的起始索引。 </param>
		/// <param name="end"> 表示测量的结束索引。 </param>
		/// <param name="maxWidth"> 表示允许显示的最大宽度。 </param>
		/// <returns> 能够显示在一行中的文本的下一行开始处的索引。 </returns>
		private int GetIndex(Graphics grfx, Font font, string text, int start, int end, int maxWidth)
		{
			// Returns -1 when the text from start to end is no wider than maxWidth, so no break is
			// needed.
			int res = -1;
			SizeF size = grfx.MeasureString(text.Substring(start, end - start), font);
			if(size.Width > maxWidth)
			{
				// Binary search over prefix ends. The text from start to min fits (min begins at
				// the empty prefix), and the text from start to max is too wide. A prefix that
				// measures exactly maxWidth is taken at once.
				int min = start;
				int max = end;
				while(max - min > 1)
				{
					int mid = (max + min) / 2;
					size = grfx.MeasureString(text.Substring(start, mid - start), font);
					if(size.Width > maxWidth)
					{
						max = mid;
					}
					else if(size.Width < maxWidth)
					{
						min = mid;
					}
					else
					{
						res = mid;
						break;
					}
				}
				// Without an exact match the result is max, the shortest prefix end found too
				// wide. It is always at least start + 1, so each call moves WrapString forward.
				// Example: if a single character is wider than maxWidth, min = start and max =
				// start + 1 skip the loop, and start + 1 is returned.
				if(res < 0) res = max;
			}
			return res;
		}

		/// <summary>
		/// 移除文本中的下一个“红色悬浮”标记。
		/// </summary>
		/// <param name="str"> 表示要移除标记的文本。 </param>
		/// <param name="startIndex"> 表示查找标记开始的索引。 </param>
		/// <param name="start"> 输出，表明文本中标记的起始索引 </param>
		/// <param name="end"> 输出，表明文本中标记的结束索引 </param>
		/// <returns> 已移除了下一个标记的文本。 </returns>
		private static string RemoveFloatingFlag(string str, int startIndex, out int start, out int end)
		{
			// Both outputs stay -1 and the string is returned unchanged when no "{" is found from
			// startIndex or no "}" follows it.
			start = end = -1;
			if(startIndex < str.Length)
			{
				int idx = str.IndexOf("{", System.Math.Max(startIndex, 0));
				if(idx >= 0)
				{
					int end1 = str.IndexOf("}", idx);
					if(end1 > idx)
					{
						start = idx;
						end = end1;

						StringBuilder sb = new StringBuilder();
						// Joins the text before "{", the text between the braces and the text
						// after "}", dropping both braces. Example: "ab{cd}ef" becomes "abcdef"
						// with start 2 and end 5.
						sb.Append(str.Remove(start));
						sb.Append(str.Substring(start + "{".Length, end - start - "{".Length));
						if(end < str.Length)
						{
							sb.Append(str.Substring(end + "}".Length));
						}

						str = sb.ToString();
					}
				}
			}
			return str;
		}

		/// <summary>
		/// 访问由 <see cref="LinkUrl"/> 属性制定的链接地址。
		/// </summary>
		protected void VisitLinkUrl()
		{
			string linkUrl;
			// Only a LinkUrl that is not blank after trimming is opened. Process.Start hands it to
			// the shell, which opens it with the default handler for its scheme.
			if(string.Compare(linkUrl = this.LinkUrl.Trim(), string.Empty, StringComparison.InvariantCultureIgnoreCase) != 0)
			{
				Process.Start(linkUrl);
			}
		}

		/// <summary>
		/// 刷新控件的呈现。
		/// </summary>
		public void RefreshView()
		{
			// RefreshViewCore is empty here, so this does nothing unless a subclass overrides it.
			RefreshViewCore();
		}

		/// <summary>
		/// 处理“刷新”操作。
		/// </summary>
		protected virtual void RefreshViewCore()
		{
		}

		#region Component Designer generated code
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing"> 如果应释放托管资源，为 true；否则为 false。 </param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.SuspendLayout();

			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.White;

			this.Name = "AdPreviewer";
			this.Size = new System.Drawing.Size(293, 180);

			this.ResumeLayout(false);
		}
		#endregion
	}
}
