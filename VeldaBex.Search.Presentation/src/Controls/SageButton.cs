/*
 * Provides an owner-drawn Button that paints its own background from a theme style looked up by
 * name. On that background it draws a label, with an optional image, and an optional description
 * placed either beside the label or below it. Mouse enter, leave, down and up track a Normal,
 * Hover or Click state. PaintButton combines that state with the checked flag and Enabled to pick
 * one color from the style's color suite. When Checkable is set, a left release inside the button
 * toggles the checked state. Checking raises Checked; unchecking raises the cancellable
 * BeforeUncheck and then UnChecked. Several inherited Button properties are redeclared read-only
 * so that layout stays under this class's control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VeldaBex.Search.Presentation.Styles;
namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// 表示外观和行为都像浏览器图标按钮、用户可以自定义这个按钮的样式
    /// </summary>
    [ToolboxBitmap(typeof(Button))]
    [ToolboxItem(true)]
    public class SageButton : Button
    {

        /// <summary>
        /// Pointer state that PaintButton maps to a style color. Click lasts from a left press
        /// until the release.
        /// </summary>
        private enum MouseActionType
        {
            Normal,
            Hover,
            Click
        }
        /// <summary>
        /// Gap in pixels between the label and the description. It is horizontal space in the
        /// side-by-side layout and vertical space in the stacked one.
        /// </summary>
        private int textDescIndent = 8;
        private string styleName;
        private bool isChecked = false;
        /// <summary>
        /// Cached style for styleName. Null means it has not been looked up yet, and the
        /// ButtonStyle getter fills it on first use.
        /// </summary>
        private ButtonStyle? buttonStyle = null;
        private MouseActionType mouseType = MouseActionType.Normal;
        private Orientation textDescriptionLayout = Orientation.Horizontal;
        private HorizontalAlignment alignment = HorizontalAlignment.Center;
        /// <summary>
        /// Created in the constructor and disposed in Dispose. textFormat keeps the label on one
        /// line; descFormat uses default settings.
        /// </summary>
        private StringFormat textFormat = null;
        private StringFormat descFormat = null;
        private string desc = string.Empty;
        private Font descFont = null;
        /// <summary>
        /// Color.Empty means the description takes the text color of the current style state.
        /// </summary>
        private Color descColor = Color.Empty;
        /// <summary>
        /// Null means TextFont falls back to the inherited Font.
        /// </summary>
        private Font font = null;
        public SageButton()
            : base()
        {
            textFormat = new StringFormat();
            // NoWrap keeps the label on one line. HotkeyPrefix.Show turns an ampersand in the text
            // into an underline under the following character.
            textFormat.FormatFlags |= StringFormatFlags.NoWrap;
            textFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            descFormat = new StringFormat();
            // The control paints everything itself, double-buffered, repaints on every resize, and
            // may use a transparent back color.
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);

            // Not opaque, so the area behind the control is painted before PaintButton runs.
            SetStyle(ControlStyles.Opaque, false);
            // The setter normalizes null to "Button". Because styleName starts as null, this
            // always stores "Button", and with no handle yet nothing is invalidated.
            StyleName = null;

            textDescriptionLayout = System.Windows.Forms.Orientation.Horizontal;
            alignment = System.Windows.Forms.HorizontalAlignment.Center;
            desc = string.Empty;

            // Goes through the setter, but the value already equals the field, so no repaint is
            // requested.
            TextDescriptionIndent = 8;
            mouseType = MouseActionType.Normal;
            ImageIndent = 2;
            ImageScaleSize = new Size(16, 16);
            this.UseVisualStyleBackColor = true;
            // Set on the base because FlatStyle is redeclared below as read-only.
            base.FlatStyle = FlatStyle.Flat;
        }
        protected override void Dispose(bool disposing)
        {
            // The StringFormat objects are released only on an explicit dispose, not when called
            // from a finalizer.
            if (disposing)
            {
                textFormat.Dispose();
                descFormat.Dispose();
                textFormat = null;
                descFormat = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设置按钮的样式名
        /// </summary>
        [DefaultValue("Button")]
        public string StyleName
        {
            get { return styleName; }
            set
            {
                // Null or empty names resolve to "Button".
                string fixStyleName = string.IsNullOrEmpty(value) ?
                    "Button" :
                    value;
                // The comparison is case-sensitive, so a change of case alone counts as a new
                // style.
                if (string.Compare(styleName, fixStyleName) != 0)
                {
                    styleName = fixStyleName;
                    //nees refresh
                    if (IsHandleCreated)
                    {
                        buttonStyle = null;
                        Invalidate();
                    }
                }
            }
        }
        /// <summary>
        /// 按钮的文本和描述文字的排列方式
        /// </summary>
        /// <remarks>两种排列方式：一、描述文字渲染在按钮文本的右侧底边对齐 二、描述文字渲染在按钮的文本的正下方，按钮的水平对齐方式有效</remarks>
        [DefaultValue(typeof(Orientation), "Horizontal")]
        public Orientation TextDescriptionLayout
        {
            get { return textDescriptionLayout; }
            set
            {
                // Each of these layout setters repaints only when the value actually changes.
                if (textDescriptionLayout != value)
                {
                    textDescriptionLayout = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// 按钮的水平对齐方式
        /// </summary>
        /// <remarks>当文本和描述文字垂直排列的时候 Alignment属性才有效</remarks>
        [DefaultValue(typeof(HorizontalAlignment), "Center")]
        public HorizontalAlignment Alignment
        {
            get { return alignment; }
            set
            {
                if (alignment != value)
                {
                    alignment = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 文本标签和描述之间的缩进
        /// </summary>
        /// <remarks>描述文字位于按钮的右侧底边对齐</remarks>
        [DefaultValue(8)]
        public int TextDescriptionIndent
        {
            get { return textDescIndent; }
            set
            {
                if (textDescIndent != value)
                {
                    textDescIndent = value;
                    Invalidate();

                }
            }
        }
        /// <summary>
        /// Must be true for IsChecked or a mouse click to change the checked state. Turning it off
        /// leaves the current state as it is.
        /// </summary>
        [DefaultValue(false)]
        public bool Checkable { get; set; }
        [Browsable(false), DefaultValue(false)]
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                // Assignments are ignored when the button is not checkable or the value is
                // unchanged.
                if (Checkable && isChecked != value)
                {
                    if (value == true)
                    {
                        isChecked = true;
                        // On this path, handlers of Checked and BeforeUncheck receive a null
                        // sender, while the mouse path passes the button itself. UnChecked always
                        // receives the button.
                        OnChecked(null, EventArgs.Empty);
                    }
                    else
                    {
                        CancelEventArgs e = new CancelEventArgs();
                        OnBeforeUnCheck(null, e);
                        // A BeforeUncheck handler can set Cancel to keep the button checked. A
                        // repaint is requested either way.
                        if (e.Cancel == false)
                        {
                            isChecked = false;
                            OnUnChecked(null, EventArgs.Empty);
                        }
                    }
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// 当按钮选中的时候触发
        /// </summary>
        public event EventHandler Checked;
        /// <summary>
        /// 当按钮将被取消选中的时候触发
        /// </summary>
        public event CancelEventHandler BeforeUncheck;
        /// <summary>
        /// 当按钮被取消选中的时候触发
        /// </summary>
        public event EventHandler UnChecked;
        [Browsable(false)]
        protected ButtonStyle ButtonStyle
        {
            get
            {
                if (buttonStyle == null)
                {
                    // Resolved by name from the default theme on first use, and kept until
                    // StyleName changes after the handle exists.
                    buttonStyle = ThemeService.Default.GetStyle<ButtonStyle>(styleName);
                }
                return (ButtonStyle)buttonStyle;
            }
        }
        /// <summary>
        /// 获取或者设置按钮的文本
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Leading and trailing whitespace is removed, and the base is touched only when
                // the trimmed value differs from what is stored.
                string fixString = value.Trim();
                if (string.Compare(base.Text, fixString) != 0)
                {
                    base.Text = fixString;
                }

            }
        }
        /// <summary>
        /// 获取或者设置按钮的文本的描述
        /// </summary>
        [DefaultValue(typeof(String), ""), Localizable(true)]
        public string Description
        {
            get
            {
                return desc;
            }
            set
            {
                // Trimmed like Text. An empty result means no description is measured or drawn.
                string fixString = value.Trim();
                if (string.Compare(desc, fixString) != 0)
                {
                    desc = fixString;
                    Invalidate();
                }

            }
        }
        /// <summary>
        /// 获取或者设置描述的字体
        /// </summary>
        [Localizable(true), DefaultValue(typeof(Font), null), AmbientValue(typeof(Font), null)]
        public Font DescriptionFont
        {
            get
            {
                // Without an explicit font, the description follows the inherited Font.
                if (descFont == null)
                {
                    return base.Font;
                }
                return descFont;
            }
            set
            {
                // Fonts are compared by reference, so assigning an equal but distinct Font
                // instance still repaints.
                if (descFont != value)
                {
                    descFont = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// 获取或者设置描述的文本颜色
        /// </summary>
        [AmbientValue(typeof(Color), null), DefaultValue(typeof(Color), null), Localizable(true)]
        public System.Drawing.Color DescriptionColor
        {
            get { return descColor; }
            set
            {
                if (descColor != value)
                {
                    descColor = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// 获取或者设置文本的字体
        /// </summary>
        [AmbientValue(typeof(Font), null), DefaultValue(typeof(Font), null), Localizable(true)]
        public Font TextFont
        {
            get
            {
                // Without an explicit font, the label uses the inherited Font, which is itself
                // redeclared below as read-only.
                if (font == null)
                {
                    return base.Font;
                }
                return font;
            }
            set
            {
                if (font != value)
                {
                    font = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// These get-only redeclarations hide the inherited setters from the designer and from code
        /// that uses a SageButton reference. Code holding a plain Button reference still reaches
        /// the base setters.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Font Font
        {
            get { return base.Font; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new Color ForeColor
        {
            get { return base.ForeColor; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new TextImageRelation TextImageRelation
        {
            // Always reported as ImageBeforeText, because PaintButton draws the image at the start
            // of the label rectangle and shifts the text to its right.
            get { return TextImageRelation.ImageBeforeText; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new ContentAlignment ImageAlign
        {
            get { return base.ImageAlign; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new ContentAlignment TextAlign
        {
            get { return base.TextAlign; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new ImageList ImageList
        {
            get { return base.ImageList; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new string ImageKey
        {
            get { return base.ImageKey; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new int ImageIndex
        {
            get { return base.ImageIndex; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new FlatStyle FlatStyle
        {
            get { return base.FlatStyle; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new FlatButtonAppearance FlatAppearance
        {
            get { return base.FlatAppearance; }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base Button paint is not called; PaintButton draws the whole surface.
            PaintButton(e.Graphics);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            // Each pointer handler updates the state and invalidates before calling the base, so
            // the next paint uses the matching style color.
            mouseType = MouseActionType.Hover;
            Invalidate();
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            mouseType = MouseActionType.Normal;
            Invalidate();
            base.OnMouseLeave(e);
        }
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Only the left button switches to the pressed look; other buttons leave the state as
            // it was.
            if (mevent.Button == MouseButtons.Left)
            {
                mouseType = MouseActionType.Click;
                Invalidate();
            }
            base.OnMouseDown(mevent);
        }
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Releasing outside the client area returns to Normal and never toggles the checked
            // state.
            if (this.ClientRectangle.Contains(mevent.X, mevent.Y))
            {
                mouseType = MouseActionType.Hover;
                if (Checkable == true)
                {
                    // A left release inside toggles the field directly rather than through
                    // IsChecked, using the same BeforeUncheck cancellation rule. The Invalidate
                    // below covers the repaint.
                    if (mevent.Button == MouseButtons.Left)
                    {
                        if (isChecked == false)
                        {
                            isChecked = true;
                            OnChecked(this, EventArgs.Empty);
                        }
                        else
                        {
                            CancelEventArgs e = new CancelEventArgs();
                            OnBeforeUnCheck(this, e);
                            if (e.Cancel == false)
                            {
                                isChecked = false;
                                OnUnChecked(this, EventArgs.Empty);
                            }
                        }
                    }

                }
            }
            else
            {
                mouseType = MouseActionType.Normal;
            }
            Invalidate();
            base.OnMouseUp(mevent);
        }
        private void OnBeforeUnCheck(object sender, CancelEventArgs e)
        {
            // Each raiser invokes its event only when at least one handler is attached.
            if (BeforeUncheck != null)
                BeforeUncheck(sender, e);
        }
        private void OnChecked(object sender, EventArgs e)
        {
            if (Checked != null)
                Checked(sender, e);
        }
        private void OnUnChecked(object sender, EventArgs e)
        {
            if (UnChecked != null)
                UnChecked(this, e);
        }
        #region 新添加
        [DefaultValue(2)]
        public int ImageIndent { set; get; }
        [DefaultValue(typeof(Size), "16 ,16")]
        public Size ImageScaleSize{set;get;}
        private Size GetTextSize(Graphics g)
        {
            // An empty label measures as zero. With an image, the height grows to at least the
            // image height and the width adds the image plus ImageIndent. For example, a 40 by 15
            // label with a 16 by 16 image and indent 2 gives 58 by 16.
            var size= string.IsNullOrEmpty(Text)
                ? Size.Empty
                : GraphicsUtils.MeasureString(g, Text, TextFont, textFormat);
            if (Image != null)
            {
                Size imageSize = this.ImageScaleSize;
                size.Height = Math.Max(imageSize.Height, size.Height);
                size.Width = size.Width + (ImageScaleSize.Width + ImageIndent);
            }
            return size;
        }
        private Size GetDescriptionSize(Graphics g, int width)
        {
            // Measured against the width PaintButton has left for it. With no description the size
            // is empty, which the layout reads as nothing to draw.
            if (string.IsNullOrEmpty(desc) == false)
                return GraphicsUtils.MeasureString(g, Description, DescriptionFont, width, descFormat);
            else
                return Size.Empty;
        }
        private void PaintButton(Graphics g)
        {

            StyleColor styleColor = StyleColor.Empty;
            // Pointer state picks among the three color lookups, and each lookup also accounts for
            // the checked flag and Enabled.
            switch (mouseType)
            {
                case MouseActionType.Normal:
                    styleColor = GetDefaultStyleColor();
                    break;
                case MouseActionType.Hover:
                    styleColor = GetHoverStyleColor();
                    break;
                case MouseActionType.Click:
                    styleColor = GetPressedStyleColor();
                    break;
            }
            // An empty style color skips the background, leaving whatever was painted behind the
            // control.
            if (!styleColor.IsEmpty)
            {
                GraphicsUtils.RenderStyledRectangle(g, ClientRectangle, styleColor, ButtonStyle.CornerStyle);
            }
            Size textSize = GetTextSize(g);
            // Width left for the description. In the horizontal layout the label and the gap are
            // also taken off: Width 200, padding 4 and 4, label 58 and gap 8 leave 126. At zero or
            // below the description is not measured at all.
            int width = Width - Padding.Left - Padding.Right;
            if (textDescriptionLayout == Orientation.Horizontal)
                width -= textDescIndent + textSize.Width;
            Size descriptionSize = width > 0 ? GetDescriptionSize(g, width) : Size.Empty;
            Rectangle rectText;
            int descx = 0;
            switch (textDescriptionLayout)
            {
                case Orientation.Horizontal:
                    #region 结构是水平
                    rectText = Rectangle.Empty;
                    // With a description, the label is pinned to the left padding and Alignment is
                    // ignored; without one, Alignment places it.
                    if (!descriptionSize.IsEmpty)
                    rectText = new Rectangle(Padding.Left, (Height - textSize.Height) / 2,
                        textSize.Width, textSize.Height);
                    else
                    {
                        switch (alignment)
                        {
                            case System.Windows.Forms.HorizontalAlignment.Center:
                                rectText = new Rectangle((Width - textSize.Width) / 2, (Height - textSize.Height) / 2,
                                    textSize.Width, textSize.Height);
                                break;
                            case System.Windows.Forms.HorizontalAlignment.Left:
                                rectText = new Rectangle(Padding.Left, (Height - textSize.Height) / 2,
                                    textSize.Width, textSize.Height);
                                break;
                            case System.Windows.Forms.HorizontalAlignment.Right:
                                rectText = new Rectangle(Width - Padding.Right - textSize.Width, (Height - textSize.Height) / 2,
                                    textSize.Width, textSize.Height);
                                break;
                        }
                    }
                    // The image takes the start of the label rectangle, and the text moves right
                    // by the image width plus ImageIndent, the same amount GetTextSize added.
                    if (Image != null)
                    {
                        if (Enabled)
                            g.DrawImage(Image, new Rectangle(rectText.Location, ImageScaleSize));
                        else
                            ControlPaint.DrawImageDisabled(g, Image, rectText.X, rectText.Y, Color.Transparent);
                        rectText.X = rectText.X + ImageScaleSize.Width + ImageIndent;
                        rectText.Width -= ImageScaleSize.Width + ImageIndent;
                    }
                    GraphicsUtils.DrawString(g, Text, TextFont, styleColor.TextColor, rectText, textFormat, !this.Enabled);
                    if (!descriptionSize.IsEmpty)
                    {
                        // The description's left edge is Width minus Padding.Left minus its own
                        // width. It is drawn only if it still leaves textDescIndent pixels after
                        // the label; otherwise it is dropped rather than overlapped. With Width
                        // 200, Padding.Left 4 and a description 60 wide, descx is 136, and a label
                        // ending at 62 needs no more than 70, so it is drawn.
                        descx = Width - Padding.Left - descriptionSize.Width;
                        if (descx >= rectText.Left + rectText.Width + textDescIndent)
                        {
                            Rectangle rectDescription = new Rectangle(descx, (Height - descriptionSize.Height) / 2,
                                descriptionSize.Width, descriptionSize.Height);
                            GraphicsUtils.DrawString(g, desc, DescriptionFont, descColor.IsEmpty ? styleColor.TextColor : descColor,
                                 rectDescription, descFormat);
                        }
                    }
                    #endregion
                    break;
                case Orientation.Vertical:
                    #region 结构是垂直
                    // Stacked layout: the label and description are centred vertically as a pair,
                    // with textDescIndent between them. With Height 60, a 16-high label, a 14-high
                    // description and gap 8, the label top is (60 - 38) / 2 = 11 and the
                    // description top is 11 + 16 + 8 = 35.
                    Rectangle wholeRectText = Rectangle.Empty;
                    Rectangle descriptionRectText = Rectangle.Empty;
                    switch (alignment)
                    {
                        case System.Windows.Forms.HorizontalAlignment.Center:
                            if (descriptionSize.IsEmpty)
                                wholeRectText = new Rectangle((Width - textSize.Width) / 2, (Height - textSize.Height) / 2,
                                    textSize.Width, textSize.Height);
                            else
                            {
                                // In centre alignment, the label and the description are each
                                // centred horizontally on their own width.
                                wholeRectText = new Rectangle((Width - textSize.Width) / 2, (Height - textSize.Height - descriptionSize.Height - textDescIndent) / 2,
                                    textSize.Width, textSize.Height);
                                descriptionRectText = new Rectangle((Width - descriptionSize.Width) / 2, wholeRectText.Top + wholeRectText.Height + textDescIndent, descriptionSize.Width, descriptionSize.Height);
                            }
                            break;
                        case System.Windows.Forms.HorizontalAlignment.Left:
                            if (descriptionSize.IsEmpty)
                                wholeRectText = new Rectangle(Padding.Left, (Height - textSize.Height) / 2,
                                    textSize.Width, textSize.Height);
                            else
                            {
                                wholeRectText = new Rectangle(Padding.Left, (Height - textSize.Height - descriptionSize.Height - textDescIndent) / 2,
                                    textSize.Width, textSize.Height);
                                // In left alignment, the description starts past the image so it
                                // lines up with the label text rather than the image.
                                if (Image != null)
                                    descriptionRectText = new Rectangle(wholeRectText.Left + ImageScaleSize.Width + ImageIndent, wholeRectText.Top + wholeRectText.Height + textDescIndent, descriptionSize.Width, descriptionSize.Height);
                                else
                                    descriptionRectText = new Rectangle(wholeRectText.Left , wholeRectText.Top + wholeRectText.Height + textDescIndent, descriptionSize.Width, descriptionSize.Height);

                            }
                            break;
                        case System.Windows.Forms.HorizontalAlignment.Right:
                            if (descriptionSize.IsEmpty)
                                wholeRectText = new Rectangle(Width - Padding.Right - textSize.Width, (Height - textSize.Height) / 2,
                                    textSize.Width, textSize.Height);
                            else
                            {
                                // In right alignment, both lines end at Width - Padding.Right.
                                wholeRectText = new Rectangle(Width - Padding.Right - textSize.Width, (Height - textSize.Height - descriptionSize.Height - textDescIndent) / 2,
                                    textSize.Width, textSize.Height);
                                descriptionRectText = new Rectangle(Width - Padding.Right - descriptionSize.Width, wholeRectText.Top + wholeRectText.Height + textDescIndent, descriptionSize.Width, descriptionSize.Height);
                            }
                            break;
                    }
                    if (Image != null)
                    {
                        if (Enabled)
                            g.DrawImage(Image, new Rectangle(wholeRectText.Location, ImageScaleSize));
                        else
                            ControlPaint.DrawImageDisabled(g, Image, wholeRectText.X, wholeRectText.Y, Color.Transparent);
                        wholeRectText.X = wholeRectText.X + ImageScaleSize.Width + ImageIndent;
                        wholeRectText.Width -= ImageScaleSize.Width + ImageIndent;
                    }
                    GraphicsUtils.DrawString(g, Text, TextFont, styleColor.TextColor, wholeRectText, textFormat, !this.Enabled);
                    // descriptionRectText stays empty whenever descriptionSize was empty, so
                    // nothing is drawn when there is no description.
                    if (!descriptionRectText.IsEmpty)
                    {
                        GraphicsUtils.DrawString(g, desc, DescriptionFont, descColor.IsEmpty ? styleColor.TextColor : descColor, descriptionRectText
                            , descFormat, !this.Enabled);
                    }
                    #endregion
                    break;
            }
        }
        /// <summary>
        /// Disabled overrides the pointer state: a disabled button shows DisabledCheckedColor or
        /// DisabledColor whatever the mouse is doing. When enabled, the checked flag picks the
        /// checked or plain hover color.
        /// </summary>
        private StyleColor GetHoverStyleColor()
        {
            StyleColorSuite colorful = ButtonStyle.ColorSuite;
            if (isChecked)
            {
                if (!Enabled)
                    return colorful.DisabledCheckedColor;

                return colorful.HoveringCheckedColor;
            }
            else
            {
                if (!Enabled)
                    return colorful.DisabledColor;

                return colorful.HoveringColor;
            }
        }
        /// <summary>
        /// Same rule as the hover lookup, giving CheckedColor or NormalColor when enabled.
        /// </summary>
        private StyleColor GetDefaultStyleColor()
        {
            StyleColorSuite colorful = ButtonStyle.ColorSuite;
            if (isChecked)
            {
                if (!Enabled)
                    return colorful.DisabledCheckedColor;

                return colorful.CheckedColor;
            }
            else
            {
                if (!Enabled)
                    return colorful.DisabledColor;

                return colorful.NormalColor;
            }
        }
        /// <summary>
        /// Same rule again, giving PressedCheckedColor or PressedColor when enabled.
        /// </summary>
        private StyleColor GetPressedStyleColor()
        {
            StyleColorSuite colorful = ButtonStyle.ColorSuite;
            if (isChecked)
            {
                if (!Enabled)
                    return colorful.DisabledCheckedColor;

                return colorful.PressedCheckedColor;
            }
            else
            {
                if (!Enabled)
                    return colorful.DisabledColor;

                return colorful.PressedColor;
            }
        }
        #endregion
    }
}
