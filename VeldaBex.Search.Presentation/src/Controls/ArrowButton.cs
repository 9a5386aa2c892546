/*
 * Draws a small filled triangle pointing up, down, left or right on top of the themed button
 * surface that SageButton paints. Painting runs the base paint first, so the style background is
 * laid down before anything else. DrawArrow then picks one of four helpers from the stored
 * direction, and each helper computes three points from the control's current Width and Height.
 * The Text getter always returns empty, so the base layout draws no label. Changing ArrowDirection
 * forces an immediate repaint.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace VeldaBex.Search.Presentation.Controls
{
    [ToolboxItem(true), ToolboxBitmap(typeof(Button))]
    public class ArrowButton:SageButton
    {
        #region 事件区
        /// <summary>
        /// Up is 0 and the others follow as 1, 2 and 3. Any other value cast into this enum falls
        /// through to the right-arrow branch in DrawArrow.
        /// </summary>
        public enum ArrowDirectionEnum
        {
            Up=0,
            Down,
            Left,
            Right,
        }
        /// <summary>
        /// Refresh invalidates the control and repaints it at once, so the new arrow shows without
        /// waiting for the next queued paint message.
        /// </summary>
        public void OnArrowDirectionChanged()
        {
            this.Refresh();
        }
        #endregion

        #region 属性区
        /// <summary>
        /// The default of Up matches the field's initial value, so the designer does not serialize
        /// the property while it is left at Up.
        /// </summary>
        [Browsable(true), DefaultValue(typeof(ArrowDirectionEnum),"Up")]
        public ArrowDirectionEnum ArrowDirection
        {

            get
            {
                return this.arrowDirection;
            }
            set
            {
                this.arrowDirection = value;
                // Runs on every assignment, including one that sets the same direction again.
                this.OnArrowDirectionChanged();
            }
        }
        /// <summary>
        /// Only the getter is overridden, and it always yields empty. SageButton therefore measures
        /// a zero-size label and draws no text under the arrow. The inherited setter still trims
        /// and stores what is assigned, but painting reads this getter.
        /// </summary>
        public override string Text
        {
            get
            {
                return string.Empty;
            }
        }
        #endregion

        #region 函数区
        public ArrowButton() : base()
        {
            // Sized 35 by 25 after the base constructor runs, which places the arrow helpers'
            // centre near (17, 12).
            this.Height = 25;
            this.Width = 35;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs first so the style background sits underneath and the arrow
            // lands on top of it.
            base.OnPaint(e);
            this.DrawArrow(e.Graphics);
        }
        private void DrawArrow(Graphics g)
        {
            // Each helper gets the whole client area starting at (0, 0), so rc.Left is always zero
            // and the arrow is positioned only from Width and Height.
            if (this.arrowDirection == ArrowDirectionEnum.Up)
            {
                this.DrawUpArrow(g, new Rectangle(0,0,this.Width,this.Height));

            }
            else if (this.arrowDirection == ArrowDirectionEnum.Down)
            {
                this.DrawDownArrow(g, new Rectangle(0, 0, this.Width, this.Height));
            }
            else if (this.arrowDirection == ArrowDirectionEnum.Left)
            {
                this.DrawLeftArrow(g, new Rectangle(0, 0, this.Width, this.Height));
            }
            else
            {
                this.DrawRightArrow(g, new Rectangle(0, 0, this.Width, this.Height));
            }
        }
        /// <summary>
        /// 渲染上方向的箭头
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rc"></param>
        private void DrawUpArrow(Graphics g, Rectangle rc)
        {
            // Black when enabled and dark gray when disabled. The outline is drawn with a stock
            // pen, then the same color fills the triangle.
            Color color = this.Enabled ? Color.Black : Color.DarkGray;
            Pen pen = this.Enabled ? Pens.Black : Pens.DarkGray;
            //边框颜色
            SolidBrush brush = new SolidBrush(color);
            // The apex is horizontally centred, and the base sits 3 pixels lower, extending 3
            // pixels to either side. At 35 by 25 the apex is (17, 10) and the base corners are
            // (14, 13) and (20, 13).
            int tpx = rc.Left + rc.Width / 2;
            int tpy = (rc.Height - 4) / 2;


            int btmleftx = tpx - 3;
            int btmlefty = tpy + 3;

            int btmrightx = tpx + 3;
            int btmrighty = tpy + 3;

            Point topPoint = new Point(tpx, tpy);
            Point bottomLeftPoint = new Point(btmleftx, btmlefty);
            Point bottomRightPiont = new Point(btmrightx, btmrighty);
            Point[] centrePoints = { topPoint, bottomLeftPoint, bottomRightPiont };
            g.DrawPolygon(pen, centrePoints);
            g.FillPolygon(brush, centrePoints);

        }
        /// <summary>
        /// 渲染下箭头
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rc"></param>
        private void DrawDownArrow(Graphics g, Rectangle rc)
        {
            Color color = this.Enabled ? Color.Black : Color.DarkGray;
            Pen pen = this.Enabled ? Pens.Black : Pens.DarkGray;
            //边框颜色
            SolidBrush brush = new SolidBrush(color);
            int bottomx = rc.Left + rc.Width / 2;


            // This mirrors the up arrow: the flat edge is at (Height - 4) / 2 and the tip is 3
            // pixels below it. At 35 by 25 the corners are (14, 10) and (20, 10), with the tip at
            // (17, 13).
            int topleftx = bottomx - 3;
            int toplefty = (rc.Height - 4) / 2;

            int toprightx = bottomx + 3;
            int toprighty = (rc.Height - 4) / 2;

            int bottomy = toprighty + 3;

            Point bottomPoint = new Point(bottomx, bottomy);
            Point topLeftPoint = new Point(topleftx, toplefty);
            Point topRightPiont = new Point(toprightx, toprighty);
            Point[] centrePoints = { bottomPoint, topLeftPoint, topRightPiont };
            g.DrawPolygon(pen, centrePoints);
            g.FillPolygon(brush, centrePoints);
        }
        /// <summary>
        /// 渲染左箭头
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rc"></param>
        private void DrawLeftArrow(Graphics g, Rectangle rc)
        {
            Color color = this.Enabled ? Color.Black : Color.DarkGray;
            Pen pen = this.Enabled ? Pens.Black : Pens.DarkGray;
            //边框颜色
            SolidBrush brush = new SolidBrush(color);
            // The flat edge is one pixel right of centre and spans 3 pixels above and below the
            // vertical middle. At 35 by 25 it runs from (18, 9) to (18, 15).
            int topx = rc.Left + rc.Width / 2 + 1;
            int topy = rc.Height / 2 - 3;

            int bottomx = rc.Left + rc.Width / 2 + 1;
            int bottomy = rc.Height / 2 + 3;

            // The tip is 3 pixels left of the flat edge, giving (15, 12) at the default size.
            int centrex = rc.Left + topx - 3;
            int centrey = rc.Height / 2;

            Point topPoint = new Point(topx,topy);
            Point bottomPoint = new Point(bottomx, bottomy);
            Point centrePoint = new Point(centrex, centrey);
            Point[] centrePoints = {centrePoint, bottomPoint, topPoint };
            g.DrawPolygon(pen, centrePoints);
            g.FillPolygon(brush, centrePoints);
        }
        //渲染右方向的箭头
        private void DrawRightArrow(Graphics g, Rectangle rc)
        {
            Color color = this.Enabled ? Color.Black : Color.DarkGray;
            Pen pen = this.Enabled ? Pens.Black : Pens.DarkGray;
            //边框颜色
            SolidBrush brush = new SolidBrush(color);
            // The flat edge is two pixels left of centre, running from (15, 9) to (15, 15) at 35
            // by 25.
            int topx = rc.Left + rc.Width / 2 - 2;
            int topy = rc.Height / 2 - 3;

            int bottomx = rc.Left + rc.Width / 2 - 2;
            int bottomy = rc.Height / 2 + 3;

            int centrex = rc.Left + rc.Width / 2+1;
            int centrey = rc.Height / 2;

            // The first point is the tip, one pixel right of centre at (18, 12) by default. The
            // other two points are the ends of the flat edge.
            Point topPoint = new Point(centrex, centrey);
            Point bottomPoint = new Point(topx, topy);
            Point centrePoint = new Point(bottomx, bottomy);
            Point[] centrePoints = { topPoint, bottomPoint, centrePoint };
            g.DrawPolygon(pen, centrePoints);
            g.FillPolygon(brush, centrePoints);
        }
        #endregion

        #region Private Section
        /// <summary>
        /// Starts at Up, the value the designer treats as the default.
        /// </summary>
        private ArrowDirectionEnum arrowDirection = ArrowDirectionEnum.Up;
        #endregion

    }
}
