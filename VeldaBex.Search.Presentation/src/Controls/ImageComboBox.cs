/*
 * Owner-drawn combo box whose items are ImageComboBoxItem objects. Each item is drawn with an
 * optional icon from the theme's Pixel16ImageList, followed by its text. The theme is captured
 * once in the constructor. OnDropDown and OnDrawItem use the same marginLeft and offset, so the
 * widths measured for the list match the layout that is drawn.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
    public class ImageComboBox : ComboBox
    {
        private int offset; //图片与文字间的偏移量
        private int marginLeft; //图片距ComboBox左边边界的偏移

        private Theme theme;//皮肤对象
        
        public ImageComboBox()
        {
            // Owner drawing must be on for the control to call OnDrawItem.
            DrawMode = DrawMode.OwnerDrawFixed;
            offset = 4;
            marginLeft = 2;
            theme = ThemeService.Default.Theme;
        }

        protected override void OnDropDown(System.EventArgs e)
        {
            base.OnDropDown(e);
            int maxWidth = 0;
            // Every item must be an ImageComboBoxItem, or the cast throws. Example: text measuring
            // 50.3 px becomes 51 + 2 = 53. With an image of width W the row needs 53 + 2*2 + W +
            // 4; without an image it needs 53 + 4 = 57.
            foreach (ImageComboBoxItem item in Items)
            {
                Graphics g = CreateGraphics();
                Size stringSize;

                try
                {
                    SizeF sizeF = g.MeasureString(item.Text, this.Font);
                    stringSize = new Size((int) System.Math.Ceiling(sizeF.Width) + 2,
                                          (int) System.Math.Ceiling(sizeF.Height));
                }
                finally
                {
                    g.Dispose();
                }

                //total width is image width + text width + 2 * marginLeft(left and right)
                int tempWidth = 0;
                if (item.ImageIndex != -1)
                    tempWidth = stringSize.Width + marginLeft*2 + theme.Pixel16ImageList.ImageSize.Width + offset;
                else
                    tempWidth = stringSize.Width + marginLeft*2;

                if (tempWidth > maxWidth)
                    maxWidth = tempWidth;
            }
            
            // The list only grows to fit. A DropDownWidth that is already wider is kept.
            if (maxWidth > DropDownWidth)
                DropDownWidth = maxWidth;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();

            //Draw image
            ImageComboBoxItem ffi;
            Rectangle rect = e.Bounds;
            try
            {
                // Index -1 is the edit area with nothing selected, and it gets only the background
                // and the focus rectangle.
                if (e.Index != -1)
                {
                    ffi = (ImageComboBoxItem)Items[e.Index];
                    using (StringFormat strFormat = new StringFormat())
                    {
                        strFormat.LineAlignment = StringAlignment.Center;
                        if (ffi.ImageIndex != -1)
                        {
                            // The image sits marginLeft to the right of the bounds, and its text
                            // starts after the image width plus offset. Items without an image
                            // draw their text from the left edge of the bounds.
                            rect.X += marginLeft;
                            theme.Pixel16ImageList.Draw(e.Graphics, rect.Location, ffi.ImageIndex);
                            rect.X += theme.Pixel16ImageList.ImageSize.Width + offset;
                            e.Graphics.DrawString(ffi.Text, e.Font, new SolidBrush(e.ForeColor), rect, strFormat);
                        }
                        else
                        {
                            e.Graphics.DrawString(ffi.Text, e.Font, new SolidBrush(e.ForeColor), rect, strFormat);
                        }
                    }
                }
            }
            catch
            {
            }

            base.OnDrawItem(e);
        }
    }
}
