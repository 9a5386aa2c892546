/*
 * Paints tool strips, menu strips and status bars from the ToolStripStyle of the IStyledStrip
 * given to the constructor, reading owner.ToolStripStyle again on every access so a style change
 * shows on the next paint. Render overrides take colors either from GetStyleColor, which maps an
 * item's type and its enabled, checked, pressed and hovered state to a StyleColor, or straight
 * from the menu or button style, and most skip drawing when that color is empty. Item rectangles
 * go through GetFixedRectangle, which trims one pixel on owners of even height. Image and text
 * positions subtract 17 pixels for split buttons and 10 for drop-down buttons to stay clear of the
 * arrow area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Styles;

namespace VeldaBex.Search.Presentation.Controls
{
    public class RalreNexStripRenderer : ToolStripRenderer
    {
        public const int ArrowWidth = 10;
        private IStyledStrip owner;

        /// <summary>
        /// Every style lookup goes through owner, so it must be set before painting starts.
        /// </summary>
        public RalreNexStripRenderer(IStyledStrip owner)
        {
            this.owner = owner;
        }

        private ToolStripStyle toolStripStyle
        {
            get { return owner.ToolStripStyle; }
        }

        #region Style Manage

        #region Get Style Color
        /// <summary>
        /// Menu items use the menu style's normal, selection or disabled entry. Every other item
        /// uses the button color suite, where a checked ToolStripButton gets the checked variants.
        /// Within each group disabled beats pressed, pressed beats hovered, and hovered beats
        /// normal, so a disabled checked button gets DisabledCheckedColor.
        /// </summary>
        private StyleColor GetStyleColor(ToolStripItem item)
        {
            if (item is ToolStripMenuItem)
            {
                if (item.Enabled)
                {
                    if (!item.Selected)
                        return toolStripStyle.MenuStyle.MenuItemStyle;
                    return toolStripStyle.MenuStyle.SelectionStyle.StyleColor;
                }
                return toolStripStyle.MenuStyle.DisabledMenuItemStyle;
            }
            StyleColorSuite styleColorSuite = toolStripStyle.ButtonStyle.ColorSuite;
            ToolStripButton button = item as ToolStripButton;
            if (button != null && button.Checked)
            {
                if (!button.Enabled)
                    return styleColorSuite.DisabledCheckedColor;
                if (!button.Pressed)
                {
                    if (!button.Selected)
                        return styleColorSuite.CheckedColor;
                    return styleColorSuite.HoveringCheckedColor;
                }
                return styleColorSuite.PressedCheckedColor;
            }
            if (!item.Enabled)
                return styleColorSuite.DisabledColor;
            if (!item.Pressed)
            {
                if (!item.Selected)
                    return styleColorSuite.NormalColor;
                return styleColorSuite.HoveringColor;
            }
            return styleColorSuite.PressedColor;
        }
        #endregion

        #region override OnRenderArrow
        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            ToolStripItem item = e.Item;
            Rectangle arrowRect = e.ArrowRectangle;
            Rectangle rect;
            ArrowColor darkColor;
            // Items that show no text draw the arrow across the whole item, shifted right by one.
            // This covers a hidden display style, an image-only item without an image, and any
            // item with blank text. Other items use the event's arrow rectangle, nudged by a
            // style-dependent amount.
            if (item.DisplayStyle == ToolStripItemDisplayStyle.None || 
                (item.DisplayStyle == ToolStripItemDisplayStyle.Image && item.Image == null) || 
                (item.Text ?? string.Empty).Trim().Equals(string.Empty))
            {
                rect = GetFixedRectangle(item);
                rect.X += 1;
            }
            else
            {
                rect = GetFixedRectangle(arrowRect.Location, item, arrowRect.Size);
                // With a shadow, drop-down button arrows move 3 pixels left and menu item arrows 3
                // right; without one the shifts are 1 left and 5 right.
                if (toolStripStyle.ButtonStyle.CornerStyle.HasShadow)
                {
                    if (item is ToolStripDropDownButton)
                        rect.X -= 3;
                    if (item is ToolStripMenuItem)
                        rect.X += 3;
                }
                else
                {
                    if (item is ToolStripDropDownButton)
                        rect.X -= 1;
                    if (item is ToolStripMenuItem)
                        rect.X += 5;
                }
            }
            // An empty arrow rectangle or an empty ArrowColor draws nothing, so a style can hide
            // arrows.
            if (arrowRect.Width > 0 && arrowRect.Height > 0)
            {
                darkColor = GetStyleColor(item).ArrowColor;
                if (!darkColor.IsEmpty)
                {
                    switch (e.Direction)
                    {
                        case ArrowDirection.Right:
                            e.Graphics.RenderRightArrow(rect, darkColor);
                            break;
                        case ArrowDirection.Left:
                            e.Graphics.RenderLeftArrow(rect, darkColor);
                            break;
                        case ArrowDirection.Up:
                            e.Graphics.RenderUpArrow(rect, darkColor);
                            break;
                        case ArrowDirection.Down:
                            e.Graphics.RenderDownArrow(rect, darkColor);
                            break;
                    }
                }
            }
        }
        #endregion

        #region OnRenderToolStripBackground
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            ToolStrip toolStrip = e.ToolStrip;
            StyleColor backgroundColor;
            // Menu strips get a plain fill and other strips a styled background; neither is drawn
            // when its color is empty.
            if (toolStrip.IsMenuStrip())
            {
                if (!toolStripStyle.MenuStyle.BackgroundColor.IsEmpty)
                    e.Graphics.FillBackground(e.AffectedBounds, toolStripStyle.MenuStyle.BackgroundColor);
            }
            else if (!toolStripStyle.BackgroundStyleColor.IsEmpty)
            {
                backgroundColor = toolStripStyle.BackgroundStyleColor;
                RalreNexStrip ralreNexStrip = toolStrip as RalreNexStrip;
                // A RalreNexStrip with HasBorder false has its band border replaced by
                // BorderStyle.None before painting, so the rectangle is drawn without an edge.
                if (ralreNexStrip != null && !ralreNexStrip.HasBorder)
                {
                    if (backgroundColor.BandColor.BorderStyle != BorderStyle.None)
                        backgroundColor.BandColor = new BandColor { BorderStyle = BorderStyle.None };
                }
                // The whole client rectangle is painted with square corners, not just
                // AffectedBounds.
                e.Graphics.RenderStyledRectangle(e.ToolStrip.ClientRectangle, backgroundColor, CornerStyle.Empty);
            }
        }
        #endregion

        #region OnRenderItemText
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            ToolStripItem item = e.Item;
            string text = e.Text;
            Rectangle textRect;
            Color textColor;
            // An ellipsis trimming plus NoClip lets long text end in "..." without cutting
            // overhanging glyphs, and HotkeyPrefix.Show underlines the character after '&'.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;
            stringFormat.FormatFlags |= StringFormatFlags.NoClip;
            stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            // Horizontal centering applies only when the text is not placed beside an image:
            // text-only items, items with no image, and stacked image-and-text layouts.
            if ((e.TextFormat & TextFormatFlags.HorizontalCenter) == TextFormatFlags.HorizontalCenter)
            {
                if (item.DisplayStyle != ToolStripItemDisplayStyle.ImageAndText ||
                    item.Image == null ||
                    item.TextImageRelation == TextImageRelation.ImageAboveText ||
                    item.TextImageRelation == TextImageRelation.TextAboveImage)
                {
                    stringFormat.Alignment = StringAlignment.Center;
                }
            }
            // Vertical centering applies to text-only items and side-by-side layouts. In stacked
            // layouts the text keeps the default near alignment, at the top of its rectangle.
            if ((e.TextFormat & TextFormatFlags.VerticalCenter) == TextFormatFlags.VerticalCenter)
            {
                if (item.DisplayStyle != ToolStripItemDisplayStyle.ImageAndText ||
                    item.TextImageRelation == TextImageRelation.ImageBeforeText ||
                    item.TextImageRelation == TextImageRelation.TextBeforeImage)
                {
                    stringFormat.LineAlignment = StringAlignment.Center;
                }
            }
            // Menu text takes its color from enabled and selected state and uses the DrawString
            // overload with a disabled flag. Right-aligned text is pushed 15 pixels right.
            if (e.ToolStrip.IsMenuStrip())
            {
                if (item.Enabled)
                {
                    if (!item.Selected)
                        textColor = toolStripStyle.MenuStyle.MenuItemStyle.TextColor;
                    else
                        textColor = toolStripStyle.MenuStyle.SelectionStyle.StyleColor.TextColor;
                }
                else
                    textColor = toolStripStyle.MenuStyle.DisabledMenuItemStyle.TextColor;
                textRect = e.TextRectangle;
                if ((TextFormatFlags.Right & e.TextFormat) == TextFormatFlags.Right)
                    textRect.X += 15;
                e.Graphics.DrawString(text, item.Font, textColor, textRect, stringFormat, !item.Enabled);
            }
            else    // Toolbar & Statusbar
            {
                // Toolbar and status bar text uses GetTextRectangle, which makes room for images,
                // arrows and shadows, instead of the framework's text rectangle.
                textRect = GetTextRectangle(item, e.TextRectangle);
                if ((TextFormatFlags.Right & e.TextFormat) == TextFormatFlags.Right)
                    textRect.X += 15;

                // Labels have no button states, so they take the single LabelColor; other items
                // follow GetStyleColor.
                if (item is ToolStripLabel)
                    textColor = toolStripStyle.LabelColor;
                else
                    textColor = GetStyleColor(item).TextColor;
                if (item.Enabled)
                    e.Graphics.DrawString(text, item.Font, textColor, textRect, stringFormat);
                else
                    e.Graphics.DrawStringDisabled(text, item.Font, textColor, textRect, stringFormat);
            }
            // A new StringFormat is created on every call and released here once drawing is done.
            stringFormat.Dispose();
        }
        #endregion

        #region OnRenderImageMargin
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            Rectangle affectedBounds;
            int x;
            int y;
            int y2;
            SeparatorColor separatorColor;

            // Nothing is drawn when the menu separator color is empty. Otherwise one vertical line
            // goes 2 pixels right of the margin, 3 pixels below its top and 4 above its bottom, in
            // the dark color at alpha 168. A 24-wide margin at y 0 and 100 tall gives x 26 from y
            // 3 to 96.
            if (toolStripStyle.MenuStyle.SeparatorColor.IsEmpty)
                return;
            affectedBounds = e.AffectedBounds;
            x = e.AffectedBounds.Width + 2;
            y = affectedBounds.Y + 3;
            y2 = (affectedBounds.Y + affectedBounds.Height) - 4;
            separatorColor = new SeparatorColor();
            separatorColor.SeparatorType = SeparatorType.Single;
            separatorColor.DarkColor = Color.FromArgb(0xa8, toolStripStyle.MenuStyle.SeparatorColor.DarkColor);
            e.Graphics.RenderVerticalSeparator(x, y, y2, separatorColor);
        }
        #endregion

        #region override OnRenderToolStripBorder
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            ToolStrip toolStrip = e.ToolStrip;
            // Only menu strips get a border, taken from the menu band color. The base
            // implementation is not called, so other strips draw no border here.
            if (toolStrip.IsMenuStrip())
            {
                if (!toolStripStyle.MenuStyle.BandColor.IsEmpty)
                    e.Graphics.RenderRectangleBorder(e.AffectedBounds, toolStripStyle.MenuStyle.BandColor);
            }
        }
        #endregion

        #region OnRenderButtonBackground
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripItem item = e.Item;
            StyleColor styleColor = GetStyleColor(item);
            // An empty StyleColor for the item's state draws nothing, leaving the strip background
            // visible.
            if (styleColor.IsEmpty)
                return;
            Rectangle fixedReactangle = GetFixedRectangle(item);
            fixedReactangle.Width -= 1; // hover at shadow is not good
            e.Graphics.RenderStyledRectangle(fixedReactangle, styleColor, toolStripStyle.ButtonStyle.CornerStyle);
        }
        #endregion

        #region OnRenderItemImage
        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            Image image = e.Image;
            if (image == null)
                return;
            ToolStripItem item = e.Item;
            // The image is drawn at ImageScalingSize, not at its own size, starting from x 0 and
            // the framework's y.
            Size imageScalingSize = e.ToolStrip.ImageScalingSize;
            Rectangle imageRect = new Rectangle(new Point(0, e.ImageRectangle.Y), imageScalingSize);
            // width leaves out the arrow area (17 for split buttons, 10 for drop-down buttons), so
            // centering uses only the button part.
            int width = item.Width;
            if (item is ToolStripSplitButton)
                width -= 17;
            else if (item is ToolStripDropDownButton)
                width -= 0xa;
            if (e.ToolStrip.IsMenuStrip())
            {
                // Menu images sit at a fixed x of 6 pixels.
                imageRect.X = 6;
            }
            else if (item.DisplayStyle == ToolStripItemDisplayStyle.Image || string.IsNullOrEmpty(item.Text)) // 只有Image
            {
                // Centered within the reduced width: a 40-pixel button with a 16-pixel image gives
                // (40 - 16) / 2 - 1 = 11.
                imageRect.X = (width - imageRect.Width) / 2 - 1;
            }
            else if (item.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText) //Image & Text
            {
                switch (item.TextImageRelation)
                {
                    // Overlay keeps x at 0.
                    case TextImageRelation.Overlay:
                        break;
                    case TextImageRelation.ImageAboveText:
                        imageRect.X = (width - imageRect.Width) / 2 - 1;
                        break;
                    // Moves the image to the bottom edge, just above the bottom padding.
                    case TextImageRelation.TextAboveImage:
                        imageRect.X = (width - imageRect.Width) / 2 - 1;
                        imageRect.Y = item.Height - item.Padding.Bottom - imageScalingSize.Height;
                        break;
                    case TextImageRelation.ImageBeforeText:
                        imageRect.X = item.Padding.Left + 2;
                        break;
                    // Aligns the image to the right padding, then moves it left by the arrow width
                    // once more. A 60-pixel split button with a 16-pixel image and 2 pixels of
                    // right padding gives 60 - 17 = 43, then 43 - 2 - 16 = 25, then 25 - 17 = 8.
                    case TextImageRelation.TextBeforeImage:
                        imageRect.X = width - item.Padding.Right - imageScalingSize.Width;
                        if (item is ToolStripSplitButton)
                            imageRect.X -= 17;
                        else if (item is ToolStripDropDownButton)
                            imageRect.X -= 0xa;
                        break;
                }
            }
            if (item.Enabled)
            {
                e.Graphics.DrawImage(image, imageRect);
            }
            else
            {
                // ControlPaint draws disabled images in grey from imageRect's top-left corner at
                // the image's own size, rather than scaled into imageRect.
                ControlPaint.DrawImageDisabled(e.Graphics, image, imageRect.X, imageRect.Y, Color.Transparent);
            }
        }
        #endregion

        #region OnRenderDropDownButtonBackground
        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripItem item = e.Item;
            // Drop-down buttons fill the whole fixed item rectangle, arrow area included, as one
            // styled shape.
            StyleColor styleColor = GetStyleColor(item);
            if (styleColor.IsEmpty)
                return;
            e.Graphics.RenderStyledRectangle(GetFixedRectangle(item), styleColor, toolStripStyle.ButtonStyle.CornerStyle);
        }
        #endregion

        #region OnRenderSplitButtonBackground
        protected override void OnRenderSplitButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripItem item = e.Item;
            ToolStripSplitButton buttonSplit = (ToolStripSplitButton)item;
            // Forces the drop-down part to 15 pixels wide on every paint, writing the property
            // only when it differs.
            if (buttonSplit.DropDownButtonWidth != 15)
                buttonSplit.DropDownButtonWidth = 15;
            Rectangle buttonRect = GetFixedRectangle(item, buttonSplit.ButtonBounds.Size);
            // The main part grows by one pixel and the drop-down part moves one pixel left, so the
            // two shapes meet without a gap. The drop-down part also takes the main part's
            // vertical extent, which includes the even-height trim.
            buttonRect.Width += 1;
            Rectangle dropDownButtonRect = buttonSplit.DropDownButtonBounds;
            dropDownButtonRect.X -= 1;
            dropDownButtonRect.Y = buttonRect.Y;
            dropDownButtonRect.Height = buttonRect.Height;
            CornerStyle buttonCornerStyle = default(CornerStyle), dropDownButtonCornerStyle = default(CornerStyle);
            buttonCornerStyle.CornerRadius = toolStripStyle.ButtonStyle.CornerStyle.CornerRadius;
            // XOR toggles the right corner bits for the main part and the left ones for the
            // drop-down part. With all four corners rounded, each half keeps only its outer
            // corners.
            buttonCornerStyle.CornerParts = toolStripStyle.ButtonStyle.CornerStyle.CornerParts ^ CornerParts.Right;
            dropDownButtonCornerStyle.CornerRadius = toolStripStyle.ButtonStyle.CornerStyle.CornerRadius;
            dropDownButtonCornerStyle.CornerParts = toolStripStyle.ButtonStyle.CornerStyle.CornerParts ^ CornerParts.Left;

            StyleColor buttonColor;
            StyleColor dropDownButtonColor;
            // Pressing one half paints it pressed and the other hovered. Hovering paints both
            // hovered, and disabled paints both with DisabledColor.
            if (!buttonSplit.Enabled)
            {
                buttonColor = toolStripStyle.ButtonStyle.ColorSuite.DisabledColor;
                dropDownButtonColor = toolStripStyle.ButtonStyle.ColorSuite.DisabledColor;
            }
            else if (buttonSplit.ButtonPressed)
            {
                buttonColor = toolStripStyle.ButtonStyle.ColorSuite.PressedColor;
                dropDownButtonColor = toolStripStyle.ButtonStyle.ColorSuite.HoveringColor;
            }
            else if (buttonSplit.DropDownButtonPressed)
            {
                buttonColor = toolStripStyle.ButtonStyle.ColorSuite.HoveringColor;
                dropDownButtonColor = toolStripStyle.ButtonStyle.ColorSuite.PressedColor;
            }
            else if (buttonSplit.Selected)
            {
                buttonColor = toolStripStyle.ButtonStyle.ColorSuite.HoveringColor;
                dropDownButtonColor = toolStripStyle.ButtonStyle.ColorSuite.HoveringColor;
            }
            else
            {
                buttonColor = toolStripStyle.ButtonStyle.ColorSuite.NormalColor;
                dropDownButtonColor = toolStripStyle.ButtonStyle.ColorSuite.NormalColor;
            }
            if (!buttonColor.IsEmpty)
                e.Graphics.RenderStyledRectangle(buttonRect, buttonColor, buttonCornerStyle);
            if (!dropDownButtonColor.IsEmpty)
                e.Graphics.RenderStyledRectangle(dropDownButtonRect, dropDownButtonColor, dropDownButtonCornerStyle);
            // Undoes the one-pixel overlap before drawing the arrow. OnRenderArrow uses this
            // rectangle only when the split button shows text; otherwise it draws across the whole
            // item.
            dropDownButtonRect.X += 1;
            OnRenderArrow(new ToolStripArrowRenderEventArgs(e.Graphics, buttonSplit, dropDownButtonRect, Color.Empty, ArrowDirection.Down));
        }
        #endregion

        #region OnRenderMenuItemBackground
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripItem item = e.Item;
            // Only an enabled, hovered item gets a background; other items leave the menu
            // background showing.
            if (!item.Enabled || !item.Selected)
                return;
            if (!toolStripStyle.MenuStyle.SelectionStyle.IsEmpty)
            {
                // The highlight starts 2 pixels in and stops 1 pixel short of the right edge. In a
                // ContextMenuStrip it is narrowed further by the item's left and right padding.
                Rectangle itemRect = new Rectangle(2, 0, item.Width - 3, item.Height);
                if (item.Owner is ContextMenuStrip)
                    itemRect.Width = itemRect.Width - (item.Padding.Left + item.Padding.Right);
                e.Graphics.RenderStyledRectangle(itemRect, toolStripStyle.MenuStyle.SelectionStyle);
            }
        }
        #endregion

        #region OverrideOnRenderSeparator
        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            ToolStripItem item = e.Item;
            Rectangle bounds = item.Bounds;
            int menuY;
            int menuLeft;
            int menuRight;
            int verticalX;
            int verticalTop;
            int verticalBottom;
            int horizontalY;
            int horizontalLeft;
            int horizontalRight;
            if (e.ToolStrip.IsMenuStrip())
            {
                if (!toolStripStyle.MenuStyle.SeparatorColor.IsEmpty)
                {
                    // Menu separators run at mid height from a fixed x of 32 to 3 pixels short of
                    // bounds.Right.
                    menuY = bounds.Height / 2;
                    menuLeft = 0x20;
                    menuRight = bounds.Right - 3;
                    e.Graphics.RenderHorizontalSeparator(menuLeft, menuRight, menuY, toolStripStyle.MenuStyle.SeparatorColor);
                }
            }
            else
            {
                if (!toolStripStyle.SeparatorColor.IsEmpty)
                {
                    if (e.Vertical)
                    {
                        // Sits one pixel left of the item's center, clamped at 0: a 6-pixel item
                        // gives x 2, and a 1-pixel item gives 0. The line spans from the top
                        // padding to the bottom padding.
                        verticalX = Math.Max(0, (bounds.Width / 2) - 1);
                        verticalTop = item.Padding.Top;
                        verticalBottom = bounds.Height - item.Padding.Bottom;
                        e.Graphics.RenderVerticalSeparator(verticalX, verticalTop, verticalBottom, toolStripStyle.SeparatorColor);
                    }
                    else
                    {
                        // The same rule on the other axis: a 6-pixel-high item gives y 2. The line
                        // is inset one pixel inside the left and right padding.
                        horizontalY = Math.Max(0, (bounds.Height / 2) - 1);
                        horizontalLeft = item.Padding.Left + 1;
                        horizontalRight = (item.Width - item.Padding.Right) - 1;
                        e.Graphics.RenderHorizontalSeparator(horizontalLeft, horizontalRight, horizontalY, toolStripStyle.SeparatorColor);
                    }
                }
            }
        }
        #endregion

        #region OverrideOnRenderOverflowButtonBackground
        protected override void OnRenderOverflowButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripItem item = e.Item;
            // No background is painted for the overflow button, only a down arrow. Its rectangle
            // is the item's width and one and a half times its height, so a 22-pixel item gives
            // 33.
            OnRenderArrow(new ToolStripArrowRenderEventArgs(e.Graphics, item, new Rectangle(0, 0, item.Width, item.Height + (item.Height / 2)),
                Color.Empty, ArrowDirection.Down));
        }
        #endregion

        #region OverrideOnRenderToolStripPanelBackground
        protected override void OnRenderToolStripPanelBackground(ToolStripPanelRenderEventArgs e)
        {
            // The panel is cleared to its BackColor first. Handled is set only when the styled
            // background was painted over it.
            e.Graphics.Clear(e.ToolStripPanel.BackColor);
            if (!toolStripStyle.BackgroundStyleColor.IsEmpty)
            {
                e.Graphics.RenderStyledRectangle(e.ToolStripPanel.ClientRectangle, toolStripStyle.BackgroundStyleColor, CornerStyle.Empty);
                e.Handled = true;
            }
        }
        #endregion

        #region GetRectangle
        /// <summary>
        /// All three overloads end in the third, so item rectangles are item-relative and start at
        /// (0, 0) unless a location is passed.
        /// </summary>
        private Rectangle GetFixedRectangle(ToolStripItem item)
        {
            return GetFixedRectangle(item, item.Size);
        }

        private Rectangle GetFixedRectangle(ToolStripItem item, Size size)
        {
            return GetFixedRectangle(Point.Empty, item, size);
        }

        private Rectangle GetFixedRectangle(Point location, ToolStripItem item, Size size)
        {
            // On an even-height owner the rectangle moves down one pixel and loses one pixel of
            // height: on a 26-pixel strip, a 22-pixel item becomes y 1, height 21. Odd heights and
            // items without an owner are unchanged.
            if (item.Owner != null && item.Owner.Height % 2 == 0)
            {
                location.Y += 1;
                size.Height -= 1;
            }
            return new Rectangle(location, size);
        }

        private Rectangle GetTextRectangle(ToolStripItem item, Rectangle textRect)
        {
            Rectangle bounds = item.Bounds;

            // ImageAndText items with an image, or with a stacked layout, use the image-aware
            // rectangle; text items and side-by-side items without an image use the plain one.
            // Other display styles return item.Bounds unchanged, in the owner's coordinates rather
            // than item-relative.
            switch (item.DisplayStyle)
            {
                case ToolStripItemDisplayStyle.ImageAndText:
                    if (item.Image != null || item.TextImageRelation == TextImageRelation.ImageAboveText ||
                        item.TextImageRelation == TextImageRelation.TextAboveImage)
                        bounds = GetTextRectangleFromImageTextItem(item, textRect);
                    else
                        bounds = GetTextRectangleFromTextItem(item, textRect);
                    break;
                case ToolStripItemDisplayStyle.Text:
                    bounds = GetTextRectangleFromTextItem(item, textRect);
                    break;
            }
            return bounds;
        }

        private Rectangle GetTextRectangleFromTextItem(ToolStripItem item, Rectangle textRect)
        {
            // Item-relative bounds, narrowed by the arrow area and by 2 more pixels when buttons
            // have a shadow, so centered text stays clear of both.
            Rectangle bounds = item.Bounds;
            bounds.X = 0;
            bounds.Y = 0;
            if (item is ToolStripSplitButton)
                bounds.Width -= 17;
            else if (item is ToolStripDropDownButton)
                bounds.Width -= 0xa;
            if (toolStripStyle.ButtonStyle.CornerStyle.HasShadow)
                bounds.Width -= 2;
            return bounds;
        }

        private Rectangle GetTextRectangleFromImageTextItem(ToolStripItem item, Rectangle textRect)
        {
            Rectangle bounds = item.Bounds;
            bounds.X = 0;
            bounds.Y = 0;
            if (item is ToolStripSplitButton)
                bounds.Width -= 17;
            else if (item is ToolStripDropDownButton)
                bounds.Width -= 0xa;
            // Stacked layouts keep the framework's text top. ImageBeforeText starts after the left
            // padding, the scaled image width and a 4-pixel gap, for example 3 + 16 + 4 = 23.
            // TextBeforeImage starts at the left padding. The width is never reduced for the
            // image.
            switch (item.TextImageRelation)
            {
                case TextImageRelation.Overlay:
                    break;
                case TextImageRelation.ImageAboveText:
                    bounds.Y = textRect.Top;
                    break;
                case TextImageRelation.TextAboveImage:
                    bounds.Y = textRect.Top;
                    break;
                case TextImageRelation.ImageBeforeText:
                    bounds.X = item.Padding.Left + item.Owner.ImageScalingSize.Width + 4;
                    break;
                case TextImageRelation.TextBeforeImage:
                    bounds.X = item.Padding.Left;
                    break;
            }
            if (toolStripStyle.ButtonStyle.CornerStyle.HasShadow)
                bounds.Width -= 2;
            return bounds;
        }
        #endregion
        #endregion
    }
}
