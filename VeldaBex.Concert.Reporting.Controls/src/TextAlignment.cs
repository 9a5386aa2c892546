using DevExpress.Utils;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// Horizontal alignments of the performance columns by side.
    /// </summary>
    public static class TextAlignment
    {
        public static readonly HorzAlignment Left = HorzAlignment.Near;

        public static readonly HorzAlignment Center = HorzAlignment.Center;

        public static readonly HorzAlignment Right = HorzAlignment.Far;
    }
}
