using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// A translucent overlay that LoadingCircleDriver lays over a busy control: a turning circle of
    /// spokes with the loading text beside it.
    /// </summary>
    public class MaskControl : Control
    {
        public enum LoadingWaitType
        {
            Circle,
        }

        public enum StylePresets
        {
            Custom,
        }

        private const int SpokeCount = 12;
        private readonly Timer timer;
        private int spoke;

        public MaskControl()
        {
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.SupportsTransparentBackColor, true);

            MaskColor = Color.FromArgb(160, Color.White);
            CircleColor = Color.DimGray;
            BackColor = Color.Transparent;

            timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                spoke = (spoke + 1) % SpokeCount;
                Invalidate();
            };
        }

        public string LoadingString { get; set; }

        public Color MaskColor { get; set; }

        public Color CircleColor { get; set; }

        public LoadingWaitType WaitType { get; set; }

        public StylePresets StylePreset { get; set; }

        /// <summary>
        /// Starts the circle turning; it stops when the mask is taken off its host.
        /// </summary>
        public void ShowLoading()
        {
            spoke = 0;
            timer.Start();
            Invalidate();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent == null)
                timer.Stop();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (var brush = new SolidBrush(MaskColor))
            {
                g.FillRectangle(brush, ClientRectangle);
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            SizeF textSize = string.IsNullOrEmpty(LoadingString) ? SizeF.Empty : g.MeasureString(LoadingString, Font);
            const int radius = 10;
            float width = radius * 2 + (textSize.IsEmpty ? 0 : 6 + textSize.Width);
            PointF center = new PointF((Width - width) / 2 + radius, Height / 2f);

            for (int i = 0; i < SpokeCount; i++)
            {
                double angle = Math.PI * 2 * i / SpokeCount;
                int alpha = 255 * (((i - spoke + SpokeCount) % SpokeCount) + 1) / SpokeCount;
                using (var pen = new Pen(Color.FromArgb(alpha, CircleColor), 2f))
                {
                    g.DrawLine(pen,
                        center.X + (float)(Math.Cos(angle) * radius / 2), center.Y + (float)(Math.Sin(angle) * radius / 2),
                        center.X + (float)(Math.Cos(angle) * radius), center.Y + (float)(Math.Sin(angle) * radius));
                }
            }

            if (!textSize.IsEmpty)
            {
                using (var brush = new SolidBrush(ForeColor))
                {
                    g.DrawString(LoadingString, Font, brush, center.X + radius + 6, center.Y - textSize.Height / 2);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
