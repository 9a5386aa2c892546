/*
 * Flag set of box corners with one hex digit each; the sides and All are built by combining corner
 * bits, and the TopLeft-style names alias the same values.
 */
namespace VeldaBex.Search.Presentation
{
    using System;

    [Flags]
    public enum CornerParts
    {
        /// <summary>
        /// Bottom 0x1010 is LeftBottom 0x10 | RightBottom 0x1000.
        /// </summary>
        Bottom = 0x1010,
        Left = 0x11,
        LeftBottom = 0x10,
        LeftTop = 1,
        /// <summary>
        /// The corner names the shell's theme uses.
        /// </summary>
        TopLeft = LeftTop,
        TopRight = RightTop,
        BottomLeft = LeftBottom,
        BottomRight = RightBottom,
        None = 0,
        Right = 0x1100,
        RightBottom = 0x1000,
        RightTop = 0x100,
        Top = 0x101,
        All = 0x1111
    }
}
