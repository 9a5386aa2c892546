/*
 * Draws a flat button entirely by hand, taking its colours from a theme style picked by StyleName
 * and by the current mouse state and checked state. The mouse handlers record the state in
 * mouseType and invalidate; PaintButton then reads that state to choose a colour suite entry,
 * fills the background, and places text and image in one horizontal row. The theme style is looked
 * up lazily and cached until StyleName changes. When Checkable is set, a left click released
 * inside the button toggles the checked state through overridable hooks, and unchecking can be
 * vetoed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Resources;
using System.Windows.Forms;

using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Styles;

namespace VeldaBex.Concert.Fenvitor.Reporting.Controls
{
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(Button))]
	internal class CustomSageButton : Button
	{
		private const int IMAGE_TEXT_SPACING = 0;
		private enum MouseActionType
		{
			Normal,
			Hover,
			Click
		}
		/// <summary>
		/// Null means the style has not been resolved yet; the ButtonStyle getter fills it on first
		/// use.
		/// </summary>
		private ButtonStyle? buttonStyle;
		private string styleName;

		private bool isChecked = false;
		/// <summary>
		/// Written by the mouse handlers and read only when painting, to choose between normal,
		/// hover and pressed colours.
		/// </summary>
		private MouseActionType mouseType;

		/// <summary>
		/// Any relation may be stored, but painting rewrites it to one of the two supported
		/// layouts.
		/// </summary>
		private TextImageRelation textImageRelation;
		private Size imageScale;
		/// <summary>
		/// The no-wrap flag keeps text on a single line so the measured size matches what is drawn,
		/// and the hotkey prefix shows the mnemonic underline.
		/// </summary>
		private StringFormat textFormat;

		public CustomSageButton()
		{
			// Without UserPaint the system draws the standard button and OnPaint's custom drawing
			// would not take over.
			this.SetStyle(ControlStyles.UserPaint	// 这个一定得设置！
					| ControlStyles.ResizeRedraw
					| ControlStyles.SupportsTransparentBackColor
					| ControlStyles.AllPaintingInWmPaint
					| ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.Opaque, false);

			// The setter turns null into "Button"; no handle exists yet, so nothing is invalidated
			// here.
			this.StyleName = null;

			textFormat = new StringFormat();
			textFormat.FormatFlags |= StringFormatFlags.NoWrap;
			textFormat.HotkeyPrefix = HotkeyPrefix.Show;

			this.UseVisualStyleBackColor = true;
			this.FlatStyle = FlatStyle.Flat;
			mouseType = MouseActionType.Normal;

			this.textImageRelation = TextImageRelation.ImageBeforeText;
			this.imageScale = new Size(16, 16);
		}

		/// <summary>
		/// A checked button uses the checked colours and an unchecked one the plain colours, each
		/// with its disabled variant. The hover and pressed lookups below follow the same pattern.
		/// </summary>
		private StyleColor GetDefaultStyleColor()
		{
			StyleColorSuite suite = this.ButtonStyle.ColorSuite;
			if (isChecked)
			{
				return this.Enabled ? suite.CheckedColor : suite.DisabledCheckedColor;
			}
			else
			{
				return this.Enabled ? suite.NormalColor : suite.DisabledColor;
			}
		}

		private StyleColor GetHoverStyleColor()
		{
			StyleColorSuite suite = this.ButtonStyle.ColorSuite;
			if (isChecked)
			{
				return this.Enabled ? suite.HoveringCheckedColor : suite.DisabledCheckedColor;
			}
			else
			{
				return this.Enabled ? suite.HoveringColor : suite.DisabledColor;
			}
		}

		private StyleColor GetPressedStyleColor()
		{
			StyleColorSuite suite = this.ButtonStyle.ColorSuite;
			if (isChecked)
			{
				return this.Enabled ? suite.PressedCheckedColor : suite.DisabledCheckedColor;
			}
			else
			{
				return this.Enabled ? suite.PressedColor : suite.DisabledColor;
			}
		}

		[Browsable(false)]
		protected ButtonStyle ButtonStyle
		{
			get
			{
				if (!this.buttonStyle.HasValue)
				{
					this.buttonStyle = ThemeService.Default.GetStyle<ButtonStyle>(this.styleName);
				}
				return this.buttonStyle.Value;
			}
		}

		[DefaultValue("Button")]
		public string StyleName
		{
			get
			{
				return this.styleName;
			}
			set
			{
				string tmp = String.IsNullOrEmpty(value) ? "Button" : value;
				// A refresh happens only when the name really changes. The cached style is cleared
				// and the control repainted only once a window handle exists.
				if (String.Compare(this.styleName, tmp) != 0)
				{
					this.styleName = tmp;
					if (this.IsHandleCreated)
					{
						this.buttonStyle = null;
						this.Invalidate();
					}
				}
			}
		}

		[Browsable(true)]
		[Description("Only implement TextBeforeImage and ImageBeforeText")]
		public TextImageRelation TextImageRelation
		{
			get
			{
				return this.textImageRelation;
			}
			set
			{
				this.textImageRelation = value;
			}
		}

		[DefaultValue(typeof(Size), "16, 16")]
		public Size ImageScale
		{
			get
			{
				return this.imageScale;
			}
			set
			{
				this.imageScale = value;
			}
		}
		
		protected override void OnPaint(PaintEventArgs pevent)
		{
			this.PaintButton(pevent.Graphics);
		}

		private void PaintButton(Graphics g)
		{
			// These stay empty when there is no image or no text, and the drawing steps below
			// check for that.
			Rectangle rectText = new Rectangle(0, 0, 0, 0), rectImage = new Rectangle(0, 0, 0, 0);
			StyleColor buttonColor = StyleColor.Empty;

			switch (this.mouseType)
			{
				case MouseActionType.Normal:
					buttonColor = this.GetDefaultStyleColor();
					break;
				case MouseActionType.Hover:
					buttonColor = this.GetHoverStyleColor();
					break;
				case MouseActionType.Click:
					buttonColor = this.GetPressedStyleColor();
					break;
				default:
					break;
			}
			// An empty colour skips the background fill, so whatever lies behind shows through.
			if (!buttonColor.IsEmpty)
			{
				g.RenderStyledRectangle(this.ClientRectangle, buttonColor, this.ButtonStyle.CornerStyle);
			}

			Size maxTextSize = String.IsNullOrEmpty(this.Text) ? Size.Empty : GraphicsUtils.MeasureString(g, this.Text,
					this.Font, this.textFormat);

			switch (this.GetTextImageRelation())
			{
				case TextImageRelation.ImageBeforeText:
					if (this.Image != null)
					{
						// The image is centred using its width together with the text width. For
						// example, width 100, image 16, text 50 and left padding 4 give
						// (100-16-50-4)/2 = 15, which is then clamped to at least the left
						// padding.
						int imageMidPos = (this.Width - this.imageScale.Width
								- maxTextSize.Width - this.Padding.Left) / 2;
						int imgX = imageMidPos > this.Padding.Left
								? imageMidPos : this.Padding.Left;
						int imageMidTop = (this.Height - this.imageScale.Height) / 2;
						int imgY = imageMidTop > this.Padding.Top
								? imageMidTop : this.Padding.Top;
						rectImage = new Rectangle(imgX, imgY, this.imageScale.Width, this.imageScale.Height);
					}
					// With no image, only the text is centred.
					if (rectImage.IsEmpty)
					{
						int textMidPos = (this.Width - maxTextSize.Width - this.Padding.Left) / 2;
						int textX = textMidPos > this.Padding.Left
								? textMidPos : this.Padding.Left;
						int textMidTop = (this.Height - maxTextSize.Height) / 2;
						int textY = textMidTop > this.Padding.Top
								? textMidTop : this.Padding.Top;
						rectText = new Rectangle(textX, textY, maxTextSize.Width, maxTextSize.Height);
					}
					else
					{
						int textMidTop = (this.Height - maxTextSize.Height) / 2;
						// The text starts right at the image's right edge, with no gap.
						int textX = rectImage.Left + rectImage.Width;
						int textY = textMidTop > this.Padding.Top
								? textMidTop : this.Padding.Top;
						rectText = new Rectangle(textX, textY, maxTextSize.Width, maxTextSize.Height);
					}
					break;
				case TextImageRelation.TextBeforeImage:
					// The text and image widths are centred together without subtracting padding.
					// For example, width 100, text 60 and image 16 give x = 12.
					int textMidPos1 = (this.Width - maxTextSize.Width
							- (this.Image == null ? 0 : this.imageScale.Width)) / 2;
					int textX1 = textMidPos1 > this.Padding.Left
							? textMidPos1 : this.Padding.Left;
					int textMidTop1 = (this.Height - maxTextSize.Height) / 2;
					int textY1 = textMidTop1 > this.Padding.Top
							? textMidTop1 : this.Padding.Top;
					rectText = new Rectangle(textX1, textY1, maxTextSize.Width, maxTextSize.Height);
					if (this.Image != null)
					{
						int imageMidPos1 = rectText.Left + rectText.Width;
						int imgMidTop1 = (this.Height - this.imageScale.Height) / 2;
						int imgY1 = imgMidTop1 > this.Padding.Top
								? imgMidTop1 : this.Padding.Top;
						rectImage = new Rectangle(imageMidPos1, imgY1,
								this.imageScale.Width, this.imageScale.Height);
					}
					break;
				default:
					break;
			}
			if (this.Image != null)
			{
				if (this.Enabled)
				{
					g.DrawImage(this.Image, rectImage);
				}
				else
				{
					// A disabled image is drawn greyed at its own size, starting at the computed
					// corner, not stretched to imageScale.
					ControlPaint.DrawImageDisabled(g, this.Image, rectImage.X,
							rectImage.Y, Color.Transparent);
				}
			}
			if (!String.IsNullOrEmpty(this.Text))
			{
				g.DrawString(this.Text, this.Font, buttonColor.TextColor, rectText,
						this.textFormat, !this.Enabled);
			}
		}

		/// <summary>
		/// This also writes the normalised value back into the field, so the property getter later
		/// reports it. Values outside the enum throw NotSupportedException.
		/// </summary>
		private TextImageRelation GetTextImageRelation()
		{
			switch (this.textImageRelation)
			{
				case TextImageRelation.Overlay:
				case TextImageRelation.ImageAboveText:
				case TextImageRelation.ImageBeforeText:
					return this.textImageRelation = TextImageRelation.ImageBeforeText;
				case TextImageRelation.TextAboveImage:
				case TextImageRelation.TextBeforeImage:
					return this.textImageRelation = TextImageRelation.TextBeforeImage;
				default:
					throw new NotSupportedException();
			}
		}

		public bool Checkable
		{
			get;
			set;
		}

		/// <summary>
		/// These are empty hooks for subclasses; setting Cancel in OnBeforeUnCheck keeps the button
		/// checked.
		/// </summary>
		protected virtual void OnBeforeUnCheck(object sender, CancelEventArgs e)
		{

		}

		protected virtual void OnUnChecked(object sender, EventArgs e)
		{
		}

		protected virtual void OnChecked(object sender, EventArgs e)
		{
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			// Only the left button shows the pressed colour.
			if (mevent.Button == MouseButtons.Left)
			{
				this.mouseType = MouseActionType.Click;
				this.Invalidate();	// 记得刷新
			}
			base.OnMouseDown(mevent);
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			this.mouseType = MouseActionType.Hover;
			this.Invalidate();	// 记得刷新
			base.OnMouseEnter(e);
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			this.mouseType = MouseActionType.Normal;
			this.Invalidate();	// 记得刷新
			base.OnMouseLeave(e);
		}
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			// A release inside the bounds returns to hover and may toggle the checked state. A
			// release outside resets to normal without toggling.
			if (this.ClientRectangle.Contains(mevent.X, mevent.Y))
			{
				this.mouseType = MouseActionType.Hover;
				if (this.Checkable && mevent.Button == MouseButtons.Left)
				{
					if (!this.isChecked)
					{
						this.isChecked = true;
						this.OnChecked(this, EventArgs.Empty);
					}
					else
					{
						// Checking always succeeds, but unchecking first asks OnBeforeUnCheck and
						// only clears the state if it was not cancelled.
						CancelEventArgs args = new CancelEventArgs();
						this.OnBeforeUnCheck(this, args);
						if (!args.Cancel)
						{
							this.isChecked = false;
							this.OnUnChecked(this, EventArgs.Empty);
						}
					}

				}
			}
			else
			{
				this.mouseType = MouseActionType.Normal;
			}
			this.Invalidate();	// 记得刷新
			base.OnMouseUp(mevent);
		}
	}
}
