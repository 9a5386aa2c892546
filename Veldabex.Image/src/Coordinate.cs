namespace Veldabex.Image
{
    /// <summary>
    /// Represents a pixel in a bitmap image with X and Y coordinates.
    /// </summary>
    public struct Coordinate
    {
        /// <summary>
        /// The X coordinate of the pixel.
        /// </summary>
        public int X;

        /// <summary>
        /// The Y coordinate of the pixel.
        /// </summary>
        public int Y;
    }
}
