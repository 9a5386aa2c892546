using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// A progress bar painted in BarColor. While Animate is on, a block runs along the bar instead
    /// of showing Value, for work whose length is not known.
    /// </summary>
    public class CustomProgressBar : Control
    {
        private const int BlockWidth = 40;
        private readonly Timer timer;
        private int maximum = 100;
        private int value;
        private int blockLeft;

        public CustomProgressBar()
        {
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.SupportsTransparentBackColor, true);
            BarColor = Color.Green;
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                blockLeft = blockLeft >= Width ? -BlockWidth : blockLeft + 5;
                Invalidate();
            };
        }

        [DefaultValue(100)]
        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = Math.Max(0, value);
                if (this.value > maximum)
                    this.value = maximum;
                Invalidate();
            }
        }

        /// <summary>
        /// The current progress; values outside 0..Maximum are clamped.
        /// </summary>
        [DefaultValue(0)]
        public int Value
        {
            get { return value; }
            set
            {
                this.value = Math.Max(0, Math.Min(maximum, value));
                Invalidate();
            }
        }

        public Color BarColor { get; set; }

        [DefaultValue(false)]
        public bool Animate
        {
            get { return timer.Enabled; }
            set
            {
                blockLeft = -BlockWidth;
                timer.Enabled = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bounds = ClientRectangle;
            using (var brush = new SolidBrush(BarColor))
            {
                if (Animate)
                {
                    e.Graphics.FillRectangle(brush, blockLeft, 0, BlockWidth, bounds.Height);
                }
                else if (maximum > 0)
                {
                    e.Graphics.FillRectangle(brush, 0, 0, (int)((long)bounds.Width * value / maximum), bounds.Height);
                }
            }
            ControlPaint.DrawBorder(e.Graphics, bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
