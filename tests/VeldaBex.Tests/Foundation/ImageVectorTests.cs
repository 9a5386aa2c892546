using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Veldabex.Image;
using Veldabex.ImageVector;
using Xunit;

namespace VeldaBex.Tests.Foundation
{
    public class ImageVectorTests
    {
        /// <summary>
        /// Draws a black ring or cross on a white 40x40 bitmap and returns its ink pixels.
        /// </summary>
        private static List<Coordinate> Glyph(bool ring)
        {
            using (var bitmap = new Bitmap(40, 40))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                using (var pen = new Pen(Color.Black, 4))
                {
                    g.Clear(Color.White);
                    if (ring)
                        g.DrawEllipse(pen, 6, 4, 26, 32);
                    else
                    {
                        g.DrawLine(pen, 20, 4, 20, 36);
                        g.DrawLine(pen, 4, 20, 36, 20);
                    }
                }
                var ink = new List<Coordinate>();
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                        if (bitmap.GetPixel(x, y).GetBrightness() < 0.5f)
                            ink.Add(new Coordinate { X = x, Y = y });
                return ink;
            }
        }

        [Fact]
        public void RingAndCrossGiveVectorsThatDoNotCross()
        {
            CharVectorModel ring = VectorProvider.Create(Partition.TReSize(Glyph(true), 15));
            CharVectorModel cross = VectorProvider.Create(Partition.TReSize(Glyph(false), 15));

            Assert.Equal(new[] { 1 }, ring.HasCircle.Keys.ToArray());
            Assert.Equal(new[] { 0 }, cross.HasCircle.Keys.ToArray());
            Assert.True(ring.IsCross(ring));
            Assert.False(ring.IsCross(cross));
        }
    }
}
