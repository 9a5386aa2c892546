using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Concert
{
    /// <summary>
    /// Base of the splash window. A per-pixel alpha layered window needs the Windows-only
    /// UpdateLayeredWindow; this one is a borderless form that shows the bitmap as its background.
    /// </summary>
    internal class PerPixelAlphaForm : Form
    {
        public PerPixelAlphaForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
        }

        public void SetBitmap(Bitmap bitmap)
        {
            this.BackgroundImageLayout = ImageLayout.None;
            this.BackgroundImage = bitmap;
        }

        /// <summary>
        /// Repaints the form with its controls after their text or state changed.
        /// </summary>
        public void RefreshForm()
        {
            this.Refresh();
        }
    }
}
