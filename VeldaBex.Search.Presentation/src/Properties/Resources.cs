namespace VeldaBex.Search.Presentation.Properties
{
    using System.Drawing;

    /// <summary>
    /// The images of this assembly, embedded from Properties/Images as PNG files.
    /// </summary>
    internal class Resources
    {
        internal Resources()
        {
        }

        private static Bitmap GetBitmap(string name)
        {
            var stream = typeof(Resources).Assembly.GetManifestResourceStream("VeldaBex.Search.Presentation.Properties.Images." + name + ".png");
            return stream == null ? null : new Bitmap(stream);
        }

        internal static Bitmap Minus
        {
            get { return GetBitmap("Minus"); }
        }

        internal static Bitmap Plus
        {
            get { return GetBitmap("Plus"); }
        }

        internal static Bitmap TreeNode_Checked
        {
            get { return GetBitmap("TreeNode_Checked"); }
        }

        internal static Bitmap TreeNode_PartialChecked
        {
            get { return GetBitmap("TreeNode_PartialChecked"); }
        }

        internal static Bitmap TreeNode_UnChecked
        {
            get { return GetBitmap("TreeNode_UnChecked"); }
        }
    }
}
