/*
 * Shows an image that it paints itself at offset 2,2: as normal when the control is enabled, and
 * greyed out through ControlPaint when it is disabled. User painting with double buffering is
 * switched on in the constructor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Search.AdManagement.Controls
{
    public class DisabledPictureBox : PictureBox
    {
        public DisabledPictureBox()
        {
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Base OnPaint is not called, so Paint handlers and the PictureBox's own image
            // drawing, including SizeMode, never run.
            if (Image != null)
            {
                if (this.Enabled)
                {
                    pe.Graphics.DrawImage(Image, 2, 2);
                }
                else
                {
                    ControlPaint.DrawImageDisabled(pe.Graphics, Image, 2, 2, Color.Transparent);
                }
            }
        }
    }
}
