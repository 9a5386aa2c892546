namespace veldaBex.Search.RankHelper.UI.Properties
{
    using System.Drawing;

    /// <summary>
    /// The images of this assembly, embedded from Properties/Images as blank placeholder files.
    /// </summary>
    internal class Resources
    {
        internal Resources()
        {
        }

        private static Bitmap GetBitmap(string name)
        {
            var stream = typeof(Resources).Assembly.GetManifestResourceStream("veldaBex.Search.RankHelper.UI.Properties.Images." + name + ".png");
            return stream == null ? null : new Bitmap(stream);
        }

        internal static Bitmap Account_32
        {
            get { return GetBitmap("Account_32"); }
        }

        internal static Bitmap UserPasswordEdit_32
        {
            get { return GetBitmap("UserPasswordEdit_32"); }
        }

        internal static Bitmap SyncAccount
        {
            get { return GetBitmap("SyncAccount"); }
        }

        internal static Bitmap Logo_adRankHelper
        {
            get { return GetBitmap("Logo_adRankHelper"); }
        }
    }
}
