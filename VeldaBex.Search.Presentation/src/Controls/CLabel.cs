/*
 * Draws a one-pixel rectangle in BorderColor around the client area after the base label paints,
 * keeping TipLable's hover tooltip; setting BorderColor repaints at once.
 */
using System.Windows.Forms;
using System.Drawing;

namespace VeldaBex.Search.Presentation.Controls
{
    public class CLabel : TipLable
    {
        private Color borderColor;

        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                this.Invalidate();
            }
        }

        public CLabel()
        {
            borderColor = SystemColors.ControlText;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            using (Pen p = new Pen(borderColor))
            {
                // One is subtracted because DrawRectangle with a one-pixel pen spans Width+1
                // pixels; a 100-wide client is drawn from x 0 to 99, keeping the right and bottom
                // edges visible.
                pe.Graphics.DrawRectangle(p, this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            }
        }
    }
}
