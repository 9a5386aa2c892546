namespace Veldabex.Image
{
    /// <summary>
    /// Holds information about whether to skip a pixel and how many pixels to skip.
    /// </summary>
    public struct Skipinfo
    {
        /// <summary>
        /// The number of pixels to skip.
        /// </summary>
        public int Count;

        /// <summary>
        /// Indicates whether the next pixel should be skipped.
        /// </summary>
        public bool Isskip;
    }
}
