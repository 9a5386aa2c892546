using System.Collections.Generic;
using System.Drawing;
namespace Veldabex.Image
{
    /// <summary>
    /// Holds bitmap pixel data and corresponding bitmap object.
    /// </summary>
    public struct BitmapData
    {
        /// <summary>
        /// Contains the pixel data of a bitmap image.
        /// </summary>
        public List<Coordinate> data;
        /// <summary>
        /// The bitmap object corresponding to the extracted pixel data.
        /// </summary>
        public Bitmap image;
        /// <summary>
        /// Current index indicating the position in the pixel data.
        /// </summary>
        public int index;
    }
}
