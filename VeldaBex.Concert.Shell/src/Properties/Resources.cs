namespace VeldaBex.Concert.Shell.Properties
{
    using System.Drawing;

    /// <summary>
    /// The shell's images, embedded from Properties/Images as PNG files (blank placeholders).
    /// </summary>
    internal class Resources
    {
        private static Bitmap GetBitmap(string name)
        {
            var stream = typeof(Resources).Assembly.GetManifestResourceStream("VeldaBex.Concert.Shell.Properties.Images." + name + ".png");
            return stream == null ? null : new Bitmap(stream);
        }

        internal static Bitmap About_Banner
        {
            get { return GetBitmap("About_Banner"); }
        }

        internal static Bitmap Certificate
        {
            get { return GetBitmap("Certificate"); }
        }
    }
}
