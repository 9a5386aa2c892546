/*
 * Draws themed interface pieces with GDI+: solid brushes and pens cached by ARGB value, arrow
 * glyphs, rounded-corner outlines, two-part gradient "glow" fills with a glossy or shiny
 * highlight, borders, separators and text. The public render methods skip empty bounds, build a
 * GraphicsPath or sub-rectangles, and pass them to private fill and glow helpers, which take
 * brushes and pens from the shared caches. RenderStyledRectangle is the main entry point: it
 * chooses square or rounded drawing, paints an optional shadow, fills the background and glow,
 * then draws the border. Cached objects are shared by every caller and stay alive until Reset
 * disposes them, so callers must not dispose them, and pen width or dash style changes stay on the
 * pen unless restored. Most methods save and restore the caller's smoothing mode or text-rendering
 * hint around their drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation
{
    /// <summary>
    /// Provides utility methods used when drawing.
    /// </summary>
    public static class GraphicsUtils
    {
        #region Private Fields

        /// <summary>
        /// Guards insertions into both caches and the disposal loop in Reset.
        /// </summary>
        private static object lockMe = new object();
        /// <summary>
        /// Keyed by Color.ToArgb, so a named color and a FromArgb color with the same channels
        /// share one brush.
        /// </summary>
        private static Dictionary<int, SolidBrush> cachedSolidBrushs = new Dictionary<int, SolidBrush>();
        /// <summary>
        /// One Pen per ARGB value whatever the width or dash style, so those properties are set on
        /// the shared object at each use.
        /// </summary>
        private static Dictionary<int, Pen> cachedPens = new Dictionary<int, Pen>();

        #endregion

        #region Cache Methods

        /// <summary>
        /// Gets a cached <see cref="SolidBrush"/> for the specified <paramref name="color"/>.
        /// </summary>
        /// <param name="color">A <see cref="Color"/> representing the color to use for the returned <see cref="SolidBrush"/>.</param>
        /// <returns>
        /// A <see cref="SolidBrush"/> for the specified <paramref name="color"/>.
        /// </returns>
        public static SolidBrush GetCachedSolidBrush(Color color)
        {
            // Colors are compared by their ARGB integer, not by name.
            int c = color.ToArgb();
            SolidBrush brush;

            // The first lookup takes no lock; only a miss enters the lock.
            if (!cachedSolidBrushs.TryGetValue(c, out brush))
            {
                lock (lockMe)
                {
                    // Checked again inside the lock so a thread that waited finds the brush
                    // another thread just added, instead of calling Add with a key that is already
                    // present, which throws.
                    if (!cachedSolidBrushs.TryGetValue(c, out brush))
                    {
                        brush = new SolidBrush(color);
                        cachedSolidBrushs.Add(c, brush);
                    }
                }
            }

            // The returned brush is the shared instance; disposing it would break every later call
            // for this color until Reset.
            return brush;
        }

        /// <summary>
        /// Gets a cached <see cref="Pen"/> for the specified <paramref name="color"/>.
        /// </summary>
        /// <param name="color">A <see cref="Color"/> representing the color to use for the returned <see cref="Pen"/>.</param>
        /// <returns>
        /// A <see cref="Pen"/> for the specified <paramref name="color"/>.
        /// </returns>
        public static Pen GetCachedPen(Color color)
        {
            int c = color.ToArgb();
            Pen pen;

            // Same lookup, then locked recheck and insert, as in GetCachedSolidBrush.
            if (!cachedPens.TryGetValue(c, out pen))
            {
                lock (lockMe)
                {
                    if (!cachedPens.TryGetValue(c, out pen))
                    {
                        pen = new Pen(color);
                        cachedPens.Add(c, pen);
                    }
                }
            }

            // Width goes back to 1 on every fetch, because the width overload leaves its own width
            // on this same shared pen.
            pen.Width = 1;

            return pen;
        }

        /// <summary>
        /// Gets a cached <see cref="Pen"/> for the specified <paramref name="color"/> and <paramref name="width"/>.
        /// </summary>
        /// <param name="color">A <see cref="Color"/> representing the color to use for the returned <see cref="Pen"/>.</param>
        /// <param name="width">A <see cref="Single"/> with the width of the returned <see cref="Pen"/>.</param>
        /// <returns>
        /// A <see cref="Pen"/> for the specified <paramref name="color"/>.
        /// </returns>
        public static Pen GetCachedPen(Color color, float width)
        {
            // Fetching through the one-argument overload first resets the width to 1, then the
            // requested width is applied and stays on the shared pen until the next fetch for this
            // color.
            Pen pen = GetCachedPen(color);
            pen.Width = width;

            return pen;
        }

        /// <summary>
        /// Resets all cached graphics objects.
        /// </summary>
        public static void Reset()
        {
            // Holding the lock keeps the Get methods from inserting while objects are disposed and
            // the dictionaries are cleared.
            lock (lockMe)
            {
                foreach (int c in cachedSolidBrushs.Keys)
                {
                    SolidBrush brush = cachedSolidBrushs[c];
                    brush.Dispose();
                    brush = null;
                }
                // After clearing, the next request for any color creates a new brush.
                cachedSolidBrushs.Clear();

                foreach (int c in cachedPens.Keys)
                {
                    Pen pen = cachedPens[c];
                    pen.Dispose();
                    pen = null;
                }
                // Pens are disposed and cleared the same way, so later GetCachedPen calls build
                // new pens.
                cachedPens.Clear();
            }
        }

        #endregion

        #region Arrow Path Private Methods

        /// <summary>
        /// Creates a path for a left-pointing arrow glyph.
        /// </summary>
        /// <param name="rect">A <see cref="Rectangle"/> representing the region of the glyph.</param>
        /// <returns>
        /// A <see cref="GraphicsPath"/> representing the left arrow.
        /// </returns>
        private static GraphicsPath CreateLeftArrowPath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();

            // Worked example: rect (0,0,11,11) gives x = 0 + 4 + 2 = 6 and y = 5, so the triangle
            // has its tip at (2,5) and its flat side on x = 6 from y = 1 to y = 9.
            int x = rect.X + (rect.Width - 3) / 2 + 2;
            int y = rect.Y + rect.Height / 2;

            // Three joined lines outline the triangle. FillPath fills an open figure as if it were
            // closed, so no CloseFigure is needed.
            path.AddLine(x - 4, y, x, y - 4);
            path.AddLine(x, y - 4, x, y + 4);
            path.AddLine(x, y + 4, x - 4, y);

            return path;
        }

        /// <summary>
        /// Creates a path for a right-pointing arrow glyph.
        /// </summary>
        /// <param name="rect">A <see cref="Rectangle"/> representing the region of the glyph.</param>
        /// <returns>
        /// A <see cref="GraphicsPath"/> representing the right arrow.
        /// </returns>
        private static GraphicsPath CreateRightArrowPath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();

            // Uses +3 rather than +2 because the tip lies at x and the flat side at x - 4. For
            // rect (0,0,11,11), x = 7: tip (7,5), side on x = 3 from y = 1 to y = 9.
            int x = rect.X + (rect.Width - 3) / 2 + 3;
            int y = rect.Y + rect.Height / 2;

            path.AddLine(x, y, x - 4, y - 4);
            path.AddLine(x - 4, y - 4, x - 4, y + 4);
            path.AddLine(x - 4, y + 4, x, y);

            return path;
        }

        /// <summary>
        /// Creates a path for an up-pointing arrow glyph.
        /// </summary>
        /// <param name="rect">A <see cref="Rectangle"/> representing the region of the glyph.</param>
        /// <returns>
        /// A <see cref="GraphicsPath"/> representing the up arrow.
        /// </returns>
        private static GraphicsPath CreateUpArrowPath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();

            int x = rect.X + (rect.Width - 3) / 2;
            // y is measured from the bottom edge. For rect (0,0,11,11), x = 4 and y = 11 - 4 = 7,
            // so the base runs along y = 8 from x = 0 to x = 8 and the apex sits at (4,3).
            int y = rect.Bottom - (rect.Height - 3) / 2;

            path.AddLine(x + 4.0F, y + 1.0F, x - 4.0F, y + 1.0F);
            path.AddLine(x - 4.0F, y + 1.0F, x, y - 4.0F);
            path.AddLine(x, y - 4.0F, x + 4.0F, y + 1.0F);

            return path;
        }

        /// <summary>
        /// Creates a path for a down-pointing arrow glyph.
        /// </summary>
        /// <param name="rect">A <see cref="Rectangle"/> representing the region of the glyph.</param>
        /// <returns>
        /// A <see cref="GraphicsPath"/> representing the down arrow.
        /// </returns>
        private static GraphicsPath CreateDownArrowPath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();

            int x = rect.X + (rect.Width - 3) / 2;
            // Uses the same anchor as the up arrow. For rect (0,0,11,11), x = 4 and y = 7, so the
            // base lies on y = 4 from x = 1 to x = 8 (7 units, one less than the up arrow) and the
            // apex is at (4,8).
            int y = rect.Bottom - (rect.Height - 3) / 2;

            path.AddLine(x + 4.0F, y - 3.0F, x - 3.0F, y - 3.0F);
            path.AddLine(x - 3.0F, y - 3.0F, x, y + 1.0F);
            path.AddLine(x, y + 1.0F, x + 4.0F, y - 3.0F);

            return path;
        }

        /// <summary>
        /// Renders the specificied <paramref name="path"/> using the specified <paramref name="arrowColor"/>.
        /// </summary>
        /// <param name="g">A <see cref="Graphics"/> object used to paint the arrow.</param>
        /// <param name="path">A <see cref="GraphicsPath"/> representing the arrow outline to paint.</param>
        /// <param name="arrowColor">A <see cref="ArrowColor"/> object representing the colors used to paint the arrow.</param>
        private static void RenderArrow(Graphics g, GraphicsPath path, ArrowColor arrowColor)
        {
            // Gradient arrows go through the region-clipped gradient fill; any other color type is
            // filled solid.
            if (arrowColor.ColorType == ArrowColorType.Gradient)
            {
                // The path's bounds are widened by one unit on each side so that intersecting the
                // path with this rectangle in FillLinearGradientPath does not trim the triangle's
                // edges.
                RectangleF rect = path.GetBounds();
                rect.Inflate(1.0F, 1.0F);

                // A vertical, unflipped gradient uses angle 90, so DarkColor is at the top of the
                // glyph and LightColor at the bottom.
                FillLinearGradientPath(g, rect, arrowColor.DarkColor, arrowColor.LightColor, path, Orientation.Vertical, false);
            }
            else
            {
                // A solid arrow uses only DarkColor.
                g.FillPath(GetCachedSolidBrush(arrowColor.DarkColor), path);
            }
        }

        #endregion

        #region Round Corner Path Private Methods

        /// <summary>
        /// Builds a closed outline clockwise from the top-left. Each corner listed in CornerParts
        /// gets an arc of diameter 2 × radius; every other corner becomes two straight lines
        /// meeting at the rectangle's corner point. The inner variant shrinks the arc by one pixel
        /// of radius, so radius 3 gives arcSize 6 for the outer path and arcSize 4 with radius 2
        /// for the inner one. That lets the inner border, drawn in a rectangle inset by one pixel,
        /// follow the outer curve.
        /// </summary>
        private static GraphicsPath CreateRoundPath(Rectangle rect, CornerStyle cornerStyle, bool isInner)
        {
            CornerParts cornerParts = cornerStyle.CornerParts;
            int radius = cornerStyle.CornerRadius;

            GraphicsPath path = new GraphicsPath();

            int x = rect.Left, y = rect.Top;
            int w = rect.Width, h = rect.Height;

            int arcSize = radius * 2;

            if (isInner)
            {
                // With radius 1 the inner arcSize becomes 0 and radius 0, so the arcs are skipped
                // below and the corners come out square.
                arcSize -= 2;
                radius--;
            }

            path.StartFigure();

            // top left arc
            if ((cornerParts & CornerParts.LeftTop) == CornerParts.LeftTop)
            {
                // The arc is added only for a positive size, which covers radius 0 and the inner
                // radius-1 case.
                if (arcSize > 0)
                    path.AddArc(x, y, arcSize, arcSize, 180, 90);
                // Segments added in sequence to the same figure are joined automatically, so this
                // line continues from the end of the arc along the top edge.
                path.AddLine(x + radius, y, x + w - radius, y);
            }
            else
            {
                // A square corner starts radius pixels down the left edge, goes up to the corner
                // point, then runs along the top.
                path.AddLine(x, y + radius, x, y);
                path.AddLine(x, y, x + w - radius, y);
            }

            // top right arc
            if ((cornerParts & CornerParts.RightTop) == CornerParts.RightTop)
            {
                if (arcSize > 0)
                    path.AddArc(x + w - arcSize, y, arcSize, arcSize, 270, 90);
                // The right edge runs from the end of the top-right arc down to where the
                // bottom-right corner begins.
                path.AddLine(x + w, y + radius, x + w, y + h - radius);
            }
            else
            {
                path.AddLine(x + w - radius, y, x + w, y);
                path.AddLine(x + w, y, x + w, y + h - radius);
            }

            // bottom right arc
            if ((cornerParts & CornerParts.RightBottom) == CornerParts.RightBottom)
            {
                if (arcSize > 0)
                    path.AddArc(x + w - arcSize, y + h - arcSize, arcSize, arcSize, 0, 90);
                path.AddLine(x + w - radius, y + h, x + radius, y + h);
            }
            else
            {
                // A square bottom-right corner: down to the corner point, then left along the
                // bottom.
                path.AddLine(x + w, y + h - radius, x + w, y + h);
                path.AddLine(x + w, y + h, x + radius, y + h);
            }

            // bottom left
            if ((cornerParts & CornerParts.LeftBottom) == CornerParts.LeftBottom)
            {
                if (arcSize > 0)
                    path.AddArc(x, y + h - arcSize, arcSize, arcSize, 90, 90);
                // The left edge rises back to the height where the top-left corner started.
                path.AddLine(x, y + h - radius, x, y + radius);
            }
            else
            {
                path.AddLine(x + radius, y + h, x, y + h);
                path.AddLine(x, y + h, x, y + radius);
            }

            // Joins the last point to the starting point so the outline is a closed figure for
            // both filling and drawing.
            path.CloseFigure();

            return path;
        }

        #endregion

        #region Fill Methods

        /// <summary>
        /// Returns only when both colors are empty; if just one is empty the gradient still runs
        /// between the two values.
        /// </summary>
        private static void FillLinearGradientRectangle(Graphics g, Rectangle rect, Color begin, Color end, Orientation orientation, bool flip)
        {
            if (begin.IsEmpty && end.IsEmpty)
                return;

            Rectangle gradientRect = rect;
            // The brush rectangle is one pixel larger on each side than the fill, so the filled
            // edges fall inside a single gradient span instead of at the point where the brush
            // pattern repeats.
            gradientRect.Inflate(1, 1);

            // Horizontal uses 180 and vertical 90, so an unflipped vertical gradient runs from
            // begin at the top to end at the bottom. Flipping adds 180 (360 or 270), which
            // reverses the direction.
            float angle = (orientation == Orientation.Horizontal ? 180 : 90);
            if (flip)
                angle += 180;

            Brush brush = null;

            // use cached solid brush since no gradient
            if (begin == end)
            {
                brush = GetCachedSolidBrush(begin);
                g.FillRectangle(brush, rect);
                return;
            }
            else
            {
                // A gradient brush is created for each call and disposed after the fill below.
                brush = new LinearGradientBrush(gradientRect, begin, end, angle);
            }

            g.FillRectangle(brush, rect);
            brush.Dispose();
        }

        private static void FillLinearGradientPath(Graphics g, RectangleF rect, Color begin, Color end, GraphicsPath path, Orientation orientation, bool flip)
        {
            // no color so just return
            if (begin.IsEmpty && end.IsEmpty)
                return;

            // The fill area is the part of the path inside rect, so each half of a rounded shape
            // keeps the shape's curved corners.
            Region gradientRegion = new Region(path);
            gradientRegion.Intersect(rect);

            RectangleF gradientRect = rect;
            // The brush rectangle is inflated beyond rect for the same reason as in
            // FillLinearGradientRectangle.
            gradientRect.Inflate(1, 1);

            float angle = (orientation == Orientation.Horizontal ? 180 : 90);
            if (flip)
                angle += 180;

            Brush brush = null;

            // use cached solid brush since no gradient
            if (begin == end)
            {
                brush = GetCachedSolidBrush(begin);
                g.FillRegion(brush, gradientRegion);
            }
            else
            {
                brush = new LinearGradientBrush(gradientRect, begin, end, angle);
                g.FillRegion(brush, gradientRegion);
                brush.Dispose();
            }

            // Only the region created here is disposed; the path belongs to the caller.
            gradientRegion.Dispose();
        }

        /// <summary>
        /// Paints the background, then splits rect into a "north" and a "south" part along the
        /// orientation and fills each with its own gradient, then lays a glossy or shiny highlight
        /// over the whole rect. Example: vertical, Height 21, not flipped gives height 10, so north
        /// covers rows Y to Y+9 and south covers Y+10 with height 11. Flip swaps the two, so north
        /// becomes the lower part.
        /// </summary>
        public static void FillGlowRectangle(Graphics g, Rectangle rect, StyleColor styleColor, Orientation orientation, bool flip)
        {
            if (!styleColor.BackgroundColor.IsEmpty)
                FillBackground(g, rect, styleColor.BackgroundColor);

            if (!styleColor.GlowColor.IsEmpty)
            {
                Rectangle northRect = Rectangle.Empty;
                Rectangle southRect = Rectangle.Empty;

                switch (orientation)
                {
                    case Orientation.Horizontal:
                        // Integer halving gives the odd extra pixel to the second part (Width 21
                        // splits into 10 and 11).
                        int width = rect.Width / 2;

                        if (!flip)
                        {
                            northRect = new Rectangle(rect.X, rect.Y, width, rect.Height);
                            southRect = new Rectangle(rect.X + width, rect.Y, rect.Width - width, rect.Height);
                        }
                        else
                        {
                            northRect = new Rectangle(rect.X + width, rect.Y, rect.Width - width, rect.Height);
                            southRect = new Rectangle(rect.X, rect.Y, width, rect.Height);
                        }
                        break;

                    case Orientation.Vertical:
                        int height = rect.Height / 2;

                        if (!flip)
                        {
                            northRect = new Rectangle(rect.X, rect.Y, rect.Width, height);
                            southRect = new Rectangle(rect.X, rect.Y + height, rect.Width, rect.Height - height);
                        }
                        else
                        {
                            northRect = new Rectangle(rect.X, rect.Y + height, rect.Width, rect.Height - height);
                            southRect = new Rectangle(rect.X, rect.Y, rect.Width, height);
                        }
                        break;
                }

                // North and south are filled before the highlight so the highlight is painted over
                // both.
                FillLinearGradientRectangle(g, northRect, styleColor.GlowColor.NorthGradientBeginColor, styleColor.GlowColor.NorthGradientEndColor, orientation, flip);
                FillLinearGradientRectangle(g, southRect, styleColor.GlowColor.SouthGradientBeginColor, styleColor.GlowColor.SouthGradientEndColor, orientation, flip);

                if (!styleColor.GlowColor.IsEmpty)
                {
                    // Glow types other than Glossy and Shiny add no highlight.
                    switch (styleColor.GlowColor.GlowType)
                    {
                        case GlowType.Glossy:
                            RenderGlossy(g, rect, styleColor.GlowColor.BrightColor, orientation, flip);
                            break;

                        case GlowType.Shiny:
                            RenderShiny(g, rect, styleColor.GlowColor.BrightColor, orientation, flip);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as FillGlowRectangle, but each part is clipped to path, so rounded corners
        /// show through. The parts are computed in floats, and antialiasing is turned on for the
        /// whole fill and restored at the end.
        /// </summary>
        public static void FillGlowPath(Graphics g, Rectangle rect, GraphicsPath path, StyleColor styleColor, Orientation orientation, bool flip)
        {
            SmoothingMode oldMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            if (!styleColor.BackgroundColor.IsEmpty)
                FillBackground(g, path, styleColor.BackgroundColor);

            if (!styleColor.GlowColor.IsEmpty)
            {
                RectangleF northRect = RectangleF.Empty;
                RectangleF southRect = RectangleF.Empty;

                switch (orientation)
                {
                    case Orientation.Horizontal:
                        // Float halving splits Width 21 into 10.5 and 10.5, so no pixel column is
                        // lost between the halves.
                        float width = rect.Width * 0.5F;

                        if (!flip)
                        {
                            northRect = new RectangleF(rect.X, rect.Y, width, rect.Height);
                            southRect = new RectangleF(rect.X + width, rect.Y, rect.Width - width, rect.Height);
                        }
                        else
                        {
                            northRect = new RectangleF(rect.X + width, rect.Y, rect.Width - width, rect.Height);
                            southRect = new RectangleF(rect.X, rect.Y, width, rect.Height);
                        }
                        break;

                    case Orientation.Vertical:
                        float height = rect.Height * 0.5F;

                        if (!flip)
                        {
                            northRect = new RectangleF(rect.X, rect.Y, rect.Width, height);
                            southRect = new RectangleF(rect.X, rect.Y + height, rect.Width, rect.Height - height);
                        }
                        else
                        {
                            northRect = new RectangleF(rect.X, rect.Y + height, rect.Width, rect.Height - height);
                            southRect = new RectangleF(rect.X, rect.Y, rect.Width, height);
                        }
                        break;
                }

                FillLinearGradientPath(g, northRect, styleColor.GlowColor.NorthGradientBeginColor, styleColor.GlowColor.NorthGradientEndColor, path, orientation, flip);
                FillLinearGradientPath(g, southRect, styleColor.GlowColor.SouthGradientBeginColor, styleColor.GlowColor.SouthGradientEndColor, path, orientation, flip);

                if (!styleColor.GlowColor.IsEmpty)
                {
                    switch (styleColor.GlowColor.GlowType)
                    {
                        case GlowType.Glossy:
                            RenderGlossy(g, rect, path, styleColor.GlowColor.BrightColor, orientation, flip);
                            break;

                        case GlowType.Shiny:
                            RenderShiny(g, rect, path, styleColor.GlowColor.BrightColor, orientation, flip);
                            break;
                    }
                }
            }

            g.SmoothingMode = oldMode;
        }

        #endregion

        #region Glow Private Methods

        /// <summary>
        /// The highlight band covers two fifths of the extent along the orientation. For vertical,
        /// not flipped, with Height 20, height = 20 × 2 / 5 = 8 and the band covers the bottom 8
        /// rows, fading from transparent at its top to brightColor at its bottom. With flip the
        /// band sits at the top and the angle of 270 reverses the fade.
        /// </summary>
        private static void RenderGlossy(Graphics g, Rectangle rect, Color brightColor, Orientation orientation, bool flip)
        {            
            // The multiplication comes before the division so integer rounding happens only once:
            // 20 × 2 = 40, and 40 / 5 = 8.
            int height = ((orientation == Orientation.Vertical) ? rect.Height : rect.Width) * 2 / 5;

            Rectangle brightRect = rect;
            switch (orientation)
            {
                case Orientation.Horizontal:
                    if (!flip)
                    {
                        // Unflipped horizontal puts the band at the right end of rect; flipped
                        // keeps it at the left.
                        brightRect.X += brightRect.Width - height;
                        brightRect.Width = height;
                    }
                    else
                        brightRect.Width = height;
                    break;

                case Orientation.Vertical:
                    if (!flip)
                    {
                        brightRect.Y += brightRect.Height - height;
                        brightRect.Height = height;
                    }
                    else
                    {
                        brightRect.Height = height;
                    }
                    break;
            }

            // Color.FromArgb(0, brightColor) keeps the RGB values with zero alpha, so the gradient
            // fades out in the highlight's own hue.
            FillLinearGradientRectangle(g, brightRect, Color.FromArgb(0, brightColor), brightColor, orientation, flip);
        }

        private static void RenderGlossy(Graphics g, Rectangle rect, GraphicsPath path, Color brightColor, Orientation orientaton, bool flip)
        {
            // This band is 40% of the extent along the orientation. For Height 20 it is 8 units
            // tall.
            float height = ((orientaton == Orientation.Vertical) ? rect.Height : rect.Width) * 0.4F;

            // The band spans the full width at the lower edge of rect, and FillLinearGradientPath
            // clips it to path.
            RectangleF brightRect = new RectangleF(rect.X, rect.Y + rect.Height - height, rect.Width, height);

            FillLinearGradientPath(g, brightRect, Color.FromArgb(0, brightColor), brightColor, path, orientaton, flip);            
        }

        private static void RenderShiny(Graphics g, Rectangle rect, Color brightColor, Orientation orientation, bool flip)
        {
            // Passing a null path makes the shiny highlight clip to rect instead of a shape.
            RenderShiny(g, rect, null, brightColor, orientation, flip);
        }

        /// <summary>
        /// Builds an ellipse over a shifted copy of rect and fills it with a radial brush that is
        /// brightColor at the center and transparent at the rim. The fill is limited to the ellipse
        /// within path, or within rect when path is null. Example: vertical, not flipped, rect Y =
        /// 0 and Height 20 become Y = 6 and Height 26. The ellipse spans rows 6 to 32 with its
        /// center at 19, so only its upper part shows inside rect.
        /// </summary>
        private static void RenderShiny(Graphics g, Rectangle rect, GraphicsPath path, Color brightColor, Orientation orientation, bool flip)
        {
            RectangleF gradientRect = rect;

            switch (orientation)
            {
                case Orientation.Horizontal:
                    if (flip)
                        gradientRect.Width -= gradientRect.Height * 0.5F;
                    else
                        gradientRect.X += gradientRect.Height * 0.5F;
                    break;

                case Orientation.Vertical:
                    if (flip)
                    {
                        // Flipped vertical covers only the top half of rect, so the brightest
                        // point is a quarter of the way down.
                        gradientRect.Height -= gradientRect.Height * 0.5F;
                    }
                    else
                    {
                        gradientRect.Y += gradientRect.Height * 0.3F;
                        // The new height is 1.3 times the original, applied after Y has moved, so
                        // the ellipse runs past the bottom edge and only its upper part is clipped
                        // into view.
                        gradientRect.Height *= 1.3F;
                    }
                    break;
            }

            GraphicsPath gradientPath = new GraphicsPath();
            gradientPath.AddEllipse(gradientRect);
            gradientPath.CloseFigure();

            Region brightRegion = new Region(gradientPath);

            // Clipping to the caller's path keeps the highlight inside rounded corners.
            if (path != null)
                brightRegion.Intersect(path);
            else
                brightRegion.Intersect(rect);

            PathGradientBrush brush = new PathGradientBrush(gradientPath);

            RectangleF gradientPathBounds = gradientPath.GetBounds();
            // The center is set to the middle of the ellipse's bounds, so the brightest point is
            // the ellipse's center.
            brush.CenterPoint = new PointF((gradientPathBounds.Left + gradientPathBounds.Right) / 2, (gradientPathBounds.Top + gradientPathBounds.Bottom) / 2);
            brush.CenterColor = brightColor;
            // A single surround color is used for every point on the ellipse's edge.
            brush.SurroundColors = new Color[] { Color.FromArgb(0, brightColor) };

            g.FillRegion(brush, brightRegion);

            // The brush, ellipse path and region were all created here and are released here; the
            // caller's path is left alone.
            brush.Dispose();
            gradientPath.Dispose();
            brightRegion.Dispose();
        }

        #endregion

        #region Border Methods

        /// <summary>
        /// A 1-pixel pen draws a rectangle that covers Width + 1 by Height + 1 pixels, so the size
        /// is reduced by one to keep the outline inside the original bounds. Rectangle is a struct,
        /// so the caller's value is not changed.
        /// </summary>
        public static void RenderRectangleBorder(this Graphics g, Rectangle rect, BandColor bandColor)
        {
            if (bandColor.BorderStyle != BorderStyle.None)
            {
                rect.Width--;
                rect.Height--;

                // A rect 1 pixel wide or high shrinks to 0 and nothing is drawn.
                if (rect.Width <= 0 || rect.Height <= 0)
                    return;

                // DrawRectangle takes the cached pen, whose width is reset to 1.
                DrawRectangle(g, rect, bandColor.OuterBorderColor);

                if (bandColor.BorderStyle == BorderStyle.Double)
                {
                    // A double border adds a second outline one pixel inside the first, in
                    // InnerBorderColor.
                    rect.Inflate(-1, -1);
                    DrawRectangle(g, rect, bandColor.InnerBorderColor);
                }
            }
        }

        /// <summary>
        /// The outer border traces the caller's rectPath, the same path used for the fill. Border
        /// style is checked only for the inner border; the outer one depends only on its color
        /// being non-empty. The inner path is built from rect inset by one pixel with the tighter
        /// inner arcs, and is disposed here.
        /// </summary>
        public static void RenderPathBorder(Graphics g, Rectangle rect, GraphicsPath rectPath, BandColor bandColor, CornerStyle cornerStyle)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            // outer border
            Color color = bandColor.OuterBorderColor;
            if (!color.IsEmpty)
                DrawPath(g, rectPath, bandColor.OuterBorderColor);

            // no inner border for single style
            if (bandColor.BorderStyle == BorderStyle.Double)
            {
                // inner border
                color = bandColor.InnerBorderColor;
                if (!color.IsEmpty)
                {
                    // The inset is applied only when an inner border is drawn; rect is a local
                    // copy.
                    rect.Inflate(-1, -1);
                    GraphicsPath path = CreateRoundPath(rect, cornerStyle, true);
                    DrawPath(g, path, bandColor.InnerBorderColor);
                    path.Dispose();
                }
            }
        }

        #endregion
        
        #region Draw Methods

        /// <summary>
        /// Skips empty bounds and draws with the shared 1-pixel pen for color.
        /// </summary>
        public static void DrawRectangle(Graphics g, Rectangle rect, Color color)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            g.DrawRectangle(GetCachedPen(color), rect);
        }

        public static void DrawRectangle(Graphics g, Rectangle rect, Color color, DashStyle dashStyle)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            // The shared pen's dash style is changed only for this draw and then restored, so
            // later users of the cached pen still draw solid lines.
            Pen penOld = GetCachedPen(color);
            DashStyle oldDashStyle = penOld.DashStyle;
            penOld.DashStyle = dashStyle;

            g.DrawRectangle(penOld, rect);

            penOld.DashStyle = oldDashStyle;
        }

        public static void DrawPath(Graphics g, GraphicsPath path, Color color)
        {
            // Antialiasing is used only for this outline; the caller's mode is restored
            // afterwards.
            SmoothingMode oldMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            g.DrawPath(GetCachedPen(color), path);

            g.SmoothingMode = oldMode;
        }

        public static void DrawPath(Graphics g, GraphicsPath path, Color color, DashStyle dashStyle)
        {    
            // The dash style is set on the shared pen and restored after drawing, as in the dashed
            // DrawRectangle.
            Pen pen = GetCachedPen(color);    
            DashStyle oldDashStyle = pen.DashStyle;
            pen.DashStyle = dashStyle;

            SmoothingMode oldMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawPath(pen, path);
            pen.DashStyle = oldDashStyle;

            g.SmoothingMode = oldMode;
        }

        #endregion

        #region Render Methods

        #region Arrow Rendering

        /// <summary>
        /// Renders a left-pointing arrow in the specified <paramref name="rect"/>.
        /// </summary>
        /// <param name="g">A <see cref="Graphics"/> object used to paint the arrow.</param>
        /// <param name="rect">A <see cref="Rectangle"/> representing the bounds of the arrow.</param>
        /// <param name="arrowColor">A <see cref="ArrowColor"/> object representing the colors used to paint the arrow.</param>
        public static void RenderLeftArrow(this Graphics g, Rectangle rect, ArrowColor arrowColor)
        {
            // Zero or negative bounds draw nothing; otherwise the triangle path is built for this
            // rect and filled by RenderArrow.
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            GraphicsPath path = CreateLeftArrowPath(rect);

            RenderArrow(g, path, arrowColor);
        }

        /// <summary>
        /// Renders an up-pointing arrow in the specified <paramref name="rect"/>.
        /// </summary>
        /// <param name="g">A <see cref="Graphics"/> object used to paint the arrow.</param>
        /// <param name="rect">A <see cref="Rectangle"/> representing the bounds of the arrow.</param>
        /// <param name="arrowColor">A <see cref="ArrowColor"/> object representing the colors used to paint the arrow.</param>
        public static void RenderUpArrow(this Graphics g, Rectangle rect, ArrowColor arrowColor)
        {
            // Skips empty bounds, then builds the upward triangle and fills it like the other
            // arrows.
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            GraphicsPath path = CreateUpArrowPath(rect);

            RenderArrow(g, path, arrowColor);
        }

        /// <summary>
        /// Renders a right-pointing arrow in the specified <paramref name="rect"/>.
        /// </summary>
        /// <param name="g">A <see cref="Graphics"/> object used to paint the arrow.</param>
        /// <param name="rect">A <see cref="Rectangle"/> representing the bounds of the arrow.</param>
        /// <param name="arrowColor">A <see cref="ArrowColor"/> object representing the colors used to paint the arrow.</param>
        public static void RenderRightArrow(this Graphics g, Rectangle rect, ArrowColor arrowColor)
        {
            // Same empty-bounds check and fill as the left arrow, using the right-pointing
            // outline.
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            GraphicsPath path = CreateRightArrowPath(rect);

            RenderArrow(g, path, arrowColor);
        }

        /// <summary>
        /// Renders a down-pointing arrow in the specified <paramref name="rect"/>.
        /// </summary>
        /// <param name="g">A <see cref="Graphics"/> object used to paint the arrow.</param>
        /// <param name="rect">A <see cref="Rectangle"/> representing the bounds of the arrow.</param>
        /// <param name="arrowColor">A <see cref="ArrowColor"/> object representing the colors used to paint the arrow.</param>
        public static void RenderDownArrow(this Graphics g, Rectangle rect, ArrowColor arrowColor)
        {
            // Same empty-bounds check and fill as the other arrows, using the downward outline.
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            GraphicsPath path = CreateDownArrowPath(rect);

            RenderArrow(g, path, arrowColor);
        }

        #endregion

        #region Rectangle Rendering

        public static void RenderStyledRectangle(this Graphics g, Rectangle rect, RoundStyleColor roundStyle)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            // Unpacks the combined style into its color and corner parts.
            RenderStyledRectangle(g, rect, roundStyle.StyleColor, roundStyle.CornerStyle);
        }

        /// <summary>
        /// Renders a rectangular background using the specified <paramref name="styleColor"/> and <paramref name="cornerStyle"/> in the specified <paramref name="rect"/>.
        /// </summary>
        /// <param name="g">A <see cref="Graphics"/> object used to paint the rectangular background.</param>
        /// <param name="rect">A <see cref="Rectangle"/> representing the bounds of the rectangular background.</param>
        /// <param name="styleColor">A <see cref="StyleColor"/> object representing the color used to paint the rectangular background.</param>
        /// <param name="cornerStyle">A <see cref="CornerStyle"/> object representing the corner style used to paint the rectangular background.</param>
        public static void RenderStyledRectangle(this Graphics g, Rectangle rect, StyleColor styleColor, CornerStyle cornerStyle)
        {
            // Defaults to a vertical, unflipped layout.
            RenderStyledRectangle(g, rect, styleColor, cornerStyle, Orientation.Vertical, false);
        }

        /// <summary>
        /// Renders a rectangular background using the specified <paramref name="styleColor"/> and <paramref name="cornerStyle"/> in the specified <paramref name="rect"/>.
        /// </summary>
        /// <param name="g">A <see cref="Graphics"/> object used to paint the rectangular background.</param>
        /// <param name="rect">A <see cref="Rectangle"/> representing the bounds of the rectangular background.</param>
        /// <param name="styleColor">A <see cref="StyleColor"/> object representing the color used to paint the rectangular background.</param>
        /// <param name="cornerStyle">A <see cref="CornerStyle"/> object representing the corner style used to paint the rectangular background.</param>
        /// <param name="orientation">A <see cref="Orientation"/> value representing the orientation of the rectangle to be painted.</param>
        public static void RenderStyledRectangle(this Graphics g, Rectangle rect, StyleColor styleColor, CornerStyle cornerStyle, Orientation orientation, bool flip)
        {
            // Bounds with zero or negative size draw nothing.
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            SmoothingMode oldMode = g.SmoothingMode;

            // Square drawing is chosen when the corner style is empty, the radius is 0 or no
            // corner is selected; every other case goes through the rounded path.
            if (cornerStyle.IsEmpty || cornerStyle.CornerRadius == 0 || cornerStyle.CornerParts == CornerParts.None)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                if (cornerStyle.HasShadow)
                {
                    // Square case with a shadow, rect 100×50: the fill rect becomes 99×49, and the
                    // shadow rect also becomes 99×49 at the same origin. The shadow is drawn as a
                    // path with radius-2 rounded corners.
                    Rectangle shadowRect = rect;

                    rect.Width -= 1;
                    rect.Height -= 1;

                    if (!styleColor.ShadowColor.IsEmpty)
                    {
                        // shadow
                        shadowRect.Width -= 1;
                        shadowRect.Height -= 1;

                        GraphicsPath shadowPath = CreateRoundPath(shadowRect, new CornerStyle() { CornerParts = CornerParts.All, CornerRadius = 2, HasShadow = true }, false);
                        g.FillPath(GetCachedSolidBrush(styleColor.ShadowColor), shadowPath);
                        shadowPath.Dispose();
                    }
                }

                // The caller's smoothing mode is restored before the square fill, so only the
                // shadow is antialiased in this branch.
                g.SmoothingMode = oldMode;

                FillGlowRectangle(g, rect, styleColor, orientation, flip);

                // The square border is drawn last so it sits on top of the fill and glow.
                if (!styleColor.BandColor.IsEmpty)
                    RenderRectangleBorder(g, rect, styleColor.BandColor);
            }
            else
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                if (cornerStyle.HasShadow)
                {
                    // Rounded case with a shadow, rect 100×50: the fill rect shrinks to 98×48 and
                    // the shadow to 99×49, so the shadow extends one pixel beyond the fill on the
                    // right and bottom.
                    Rectangle shadowRect = rect;

                    rect.Width -= 2;
                    rect.Height -= 2;

                    if (!styleColor.ShadowColor.IsEmpty)
                    {
                        // shadow
                        shadowRect.Width -= 1;
                        shadowRect.Height -= 1;

                        GraphicsPath shadowPath = CreateRoundPath(shadowRect, cornerStyle, false);
                        g.FillPath(GetCachedSolidBrush(styleColor.ShadowColor), shadowPath);                        
                        shadowPath.Dispose();
                    }
                }
                else
                {
                    // Without a shadow, the size is reduced by one so the outline drawn along the
                    // path stays inside the original bounds.
                    rect.Width -= 1;
                    rect.Height -= 1;
                }

                // One path serves both the fill and the border, so both follow the same outline.
                // It is disposed once both are done.
                GraphicsPath rectPath = CreateRoundPath(rect, cornerStyle, false);

                FillGlowPath(g, rect, rectPath, styleColor, orientation, flip);

                if (!styleColor.BandColor.IsEmpty)
                    RenderPathBorder(g, rect, rectPath, styleColor.BandColor, cornerStyle);
                
                rectPath.Dispose();
                // Restores the smoothing mode that was changed at the start of the rounded branch.
                g.SmoothingMode = oldMode;
            }
        }

        /// <summary>
        /// Fills the whole rectangle with the cached solid brush; empty bounds are skipped.
        /// </summary>
        public static void FillBackground(this Graphics g, Rectangle rect, Color color)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            g.FillRectangle(GetCachedSolidBrush(color), rect);
        }

        /// <summary>
        /// Fills the path with antialiasing and restores the caller's smoothing mode.
        /// </summary>
        public static void FillBackground(this Graphics g, GraphicsPath path, Color color)
        {
            SmoothingMode oldMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillPath(GetCachedSolidBrush(color), path);
            g.SmoothingMode = oldMode;
        }

        #endregion

        #region Separator Rendering

        /// <summary>
        /// SingleDash draws one dashed line in DarkColor, restores the shared pen's dash style and
        /// returns. Otherwise a solid DarkColor line is drawn at top, and Double adds a LightColor
        /// line one pixel below it. Both pens come from the one-argument GetCachedPen, so they are
        /// 1 pixel wide.
        /// </summary>
        public static void RenderHorizontalSeparator(this Graphics g, int left, int right, int top, SeparatorColor sepratorColor)
        {
            Pen pen = GetCachedPen(sepratorColor.DarkColor);

            if (sepratorColor.SeparatorType == SeparatorType.SingleDash)
            {
                DashStyle oldStyle = pen.DashStyle;

                pen.DashStyle = DashStyle.Dash;
                g.DrawLine(pen, left, top, right, top);
                pen.DashStyle = oldStyle;

                return;
            }

            g.DrawLine(pen, left, top, right, top);

            if (sepratorColor.SeparatorType == SeparatorType.Double)
            {
                Pen pen2 = GetCachedPen(sepratorColor.LightColor);
                g.DrawLine(pen2, left, top + 1, right, top + 1);
            }
        }

        /// <summary>
        /// Uses the same three separator styles as the horizontal version, drawn along x = left; in
        /// the Double style the LightColor line sits one pixel to the right.
        /// </summary>
        public static void RenderVerticalSeparator(this Graphics g, int left, int top, int bottom, SeparatorColor sepratorColor)
        {
            Pen pen = GetCachedPen(sepratorColor.DarkColor);

            if (sepratorColor.SeparatorType == SeparatorType.SingleDash)
            {
                DashStyle oldStyle = pen.DashStyle;

                pen.DashStyle = DashStyle.Dash;
                g.DrawLine(pen, left, top, left, bottom);
                pen.DashStyle = oldStyle;

                return;
            }

            g.DrawLine(pen, left, top, left, bottom);

            if (sepratorColor.SeparatorType == SeparatorType.Double)
            {
                Pen pen2 = GetCachedPen(sepratorColor.LightColor);
                g.DrawLine(pen2, left + 1, top, left + 1, bottom);
            }
        }

        #endregion

        #region Text Rendering

        public static void DrawStringDisabled(this Graphics g, string text, Font font, Color color, RectangleF rect, StringFormat format)
        {
            // Forwards with disabled set, which adds the white offset copy beneath the text.
            DrawString(g, text, font, color, rect, format, true);
        }

        public static void DrawString(this Graphics g, string text, Font font, Color color, RectangleF rect, StringFormat format)
        {
            DrawString(g, text, font, color, rect, format, false);
        }

        /// <summary>
        /// A disabled string is drawn twice: first in white one pixel lower, then in color at the
        /// original position, which gives an embossed look. This RectangleF overload draws the
        /// white copy even when color is white.
        /// </summary>
        public static void DrawString(this Graphics g, string text, Font font, Color color, RectangleF rect, StringFormat format, bool disabled)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            TextRenderingHint hintOld = g.TextRenderingHint;
            // ClearType grid fitting is used only for this call; the caller's hint is restored at
            // the end.
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            // An empty color falls back to black.
            if (color.IsEmpty)
                color = Color.Black;

            if (disabled)
            {
                // rect is a local copy; Y is moved back before the main text is drawn.
                rect.Y += 1;
                g.DrawString(text, font, Brushes.White, rect, format);
                rect.Y -= 1;
            }

            g.DrawString(text, font, GetCachedSolidBrush(color), rect, format);

            g.TextRenderingHint = hintOld;
        }

        public static void DrawStringDisabled(this Graphics g, string text, Font font, Color color, Rectangle rect, StringFormat format)
        {            
            DrawString(g, text, font, color, rect, format, true);
        }

        public static void DrawString(this Graphics g, string text, Font font, Color color, Rectangle rect, StringFormat format)
        {
            DrawString(g, text, font, color, rect, format, false);
        }

        /// <summary>
        /// Same as the RectangleF version, except that white text skips the white offset copy,
        /// which would match the text's own color.
        /// </summary>
        public static void DrawString(this Graphics g, string text, Font font, Color color, Rectangle rect, StringFormat format, bool disabled)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            TextRenderingHint hintOld = g.TextRenderingHint;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            if (color.IsEmpty)
                color = Color.Black;

            // The white copy is drawn only when it differs from the text color.
            if (disabled && color != Color.White)
            {
                rect.Y += 1;
                g.DrawString(text, font, Brushes.White, rect, format);
                rect.Y -= 1;
            }

            g.DrawString(text, font, GetCachedSolidBrush(color), rect, format);

            g.TextRenderingHint = hintOld;
        }

        public static void DrawStringDisabled(this Graphics g, string text, Font font, Color color, float x, float y)
        {
            DrawString(g, text, font, color, x, y, true);            
        }

        public static void DrawString(this Graphics g, string text, Font font, Color color, float x, float y)
        {
            DrawString(g, text, font, color, x, y, false);            
        }

        /// <summary>
        /// Point-based variant: a disabled string gets its white copy at y + 1, then the text in
        /// color at the original y.
        /// </summary>
        public static void DrawString(this Graphics g, string text, Font font, Color color, float x, float y, bool disabled)
        {
            TextRenderingHint hintOld = g.TextRenderingHint;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            if (color.IsEmpty)
                color = Color.Black;

            if (disabled && color != Color.White)
            {
                // y is a value parameter; it is moved down for the white copy and back for the
                // main text.
                y++;
                g.DrawString(text, font, Brushes.White, x, y);
                y--;
            }

            g.DrawString(text, font, GetCachedSolidBrush(color), x, y);

            g.TextRenderingHint = hintOld;
        }

        #endregion

        #region Text Measure Methods

        public static Size MeasureString(Graphics g, string text, Font font, StringFormat format)
        {
            // int.MaxValue in both dimensions lets the text take its natural, unwrapped size.
            return MeasureString(g, text, font, new Size(int.MaxValue, int.MaxValue), format);
        }

        public static Size MeasureString(Graphics g, string text, Font font, int width, StringFormat format)
        {
            // A fixed width makes the text wrap, and the height grows without limit.
            return MeasureString(g, text, font, new Size(width, int.MaxValue), format);
        }

        public static Size MeasureString(Graphics g, string text, Font font, Size size, StringFormat format)
        {
            TextRenderingHint hintOld = g.TextRenderingHint;
            // Sets the same text-rendering hint that the DrawString overloads use, so the size is
            // measured under the same setting as drawing.
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            
            SizeF sizeF = g.MeasureString(text, font, size, format);
            // Rounding up means the size is never smaller than the measured text: 12.2 × 15.01
            // becomes 13 × 16.
            Size measureSize = new Size((int)Math.Ceiling(sizeF.Width), (int)Math.Ceiling(sizeF.Height));
            
            g.TextRenderingHint = hintOld;

            return measureSize;
        }

        #endregion

        #endregion
    }
}
