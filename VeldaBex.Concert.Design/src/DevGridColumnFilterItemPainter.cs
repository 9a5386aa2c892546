/*
 * Paints one filter-list entry with GDI+ into the given bounds: it fills the background, draws an
 * optional icon in a fixed left slot and draws the text vertically centred in the remaining width.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace VeldaBex.Concert.Design
{
    public class DevGridColumnFilterItemPainter
    {
        public static void DrawColumnFilterItem
            (Graphics grfx, Rectangle bounds, Image image, string text, Color backColor, Color foreColor, Font font)
        {   
            // The caller's smoothing mode is captured here and written back before returning.
            SmoothingMode oldSmoothingMode = grfx.SmoothingMode;
            Rectangle area = bounds;
         
            // 填充整个项
            using (SolidBrush b = new SolidBrush(backColor))
            {
                grfx.FillRectangle(b, area);
            }
         
            Rectangle imgboundleft = area;
            imgboundleft.Size = new Size(16, 16);
            // The icon slot is centred vertically; for bounds 20 pixels high, Y moves down (20 -
            // 16) / 2 = 2.
            imgboundleft.Y += (area.Height - imgboundleft.Height) / 2;
         
            // With no image the 16-pixel slot stays empty, so text in entries with and without
            // icons starts at the same x.
            if (image != null)
            {
                // The whole source image is scaled into the 16 by 16 slot whatever its own size.
                grfx.DrawImage(image, imgboundleft, new Rectangle(Point.Empty, image.Size), GraphicsUnit.Pixel);
            }
         
            Rectangle txtarea = area;
            txtarea.X += imgboundleft.Width;
            // Text starts after the icon slot; for bounds 100 wide, the text area is 84 wide.
            txtarea.Width -= imgboundleft.Width;

            using (SolidBrush sr = new SolidBrush(foreColor))
            {
                StringFormat format = new StringFormat();
                // Only the vertical alignment is set, so the text keeps the default left
                // alignment.
                format.LineAlignment = StringAlignment.Center;
                grfx.DrawString(text, font, sr, txtarea, format);
            }

            grfx.SmoothingMode = oldSmoothingMode;
        }       
    }  
}
