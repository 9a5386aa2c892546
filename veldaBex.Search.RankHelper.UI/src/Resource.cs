namespace veldaBex.Search.RankHelper.UI
{
    using System.Drawing;

    /// <summary>
    /// The images of this assembly, embedded from Resources/Images as blank placeholder files.
    /// </summary>
    internal class Resource
    {
        internal Resource()
        {
        }

        private static Bitmap GetBitmap(string name)
        {
            var stream = typeof(Resource).Assembly.GetManifestResourceStream("veldaBex.Search.RankHelper.UI.Resources.Images." + name + ".png");
            return stream == null ? null : new Bitmap(stream);
        }

        internal static Icon RankHelper
        {
            get
            {
                var stream = typeof(Resource).Assembly.GetManifestResourceStream("veldaBex.Search.RankHelper.UI.Resources.Images.RankHelper.ico");
                return stream == null ? null : new Icon(stream);
            }
        }

        internal static Bitmap AccountManagement_16
        {
            get { return GetBitmap("AccountManagement_16"); }
        }

        internal static Bitmap AdGroup_16
        {
            get { return GetBitmap("AdGroup_16"); }
        }

        internal static Bitmap Add_16
        {
            get { return GetBitmap("Add_16"); }
        }

        internal static Bitmap AutoBid_32
        {
            get { return GetBitmap("AutoBid_32"); }
        }

        internal static Bitmap Campaign_16
        {
            get { return GetBitmap("Campaign_16"); }
        }

        internal static Bitmap CopyKeywords_16
        {
            get { return GetBitmap("CopyKeywords_16"); }
        }

        internal static Bitmap Delete_16
        {
            get { return GetBitmap("Delete_16"); }
        }

        internal static Bitmap Edit_16
        {
            get { return GetBitmap("Edit_16"); }
        }

        internal static Bitmap GettingVCode
        {
            get { return GetBitmap("GettingVCode"); }
        }

        internal static Bitmap GettingVCodeFailed
        {
            get { return GetBitmap("GettingVCodeFailed"); }
        }

        internal static Bitmap Information_16
        {
            get { return GetBitmap("Information_16"); }
        }

        internal static Bitmap PhoenixMonitorFolder_16
        {
            get { return GetBitmap("PhoenixMonitorFolder_16"); }
        }

        internal static Bitmap Phoenix_AdGroup_Paused_16
        {
            get { return GetBitmap("Phoenix_AdGroup_Paused_16"); }
        }

        internal static Bitmap Phoenix_Campaign_Paused_16
        {
            get { return GetBitmap("Phoenix_Campaign_Paused_16"); }
        }

        internal static Bitmap Rank_16
        {
            get { return GetBitmap("Rank_16"); }
        }

        internal static Bitmap Refresh_16
        {
            get { return GetBitmap("Refresh_16"); }
        }

        internal static Bitmap Report_16
        {
            get { return GetBitmap("Report_16"); }
        }

        internal static Bitmap Schedule_16
        {
            get { return GetBitmap("Schedule_16"); }
        }

        internal static Bitmap Search_16
        {
            get { return GetBitmap("Search_16"); }
        }

        internal static Bitmap Search_clearup_16
        {
            get { return GetBitmap("Search_clearup_16"); }
        }

        internal static Bitmap Settings_16
        {
            get { return GetBitmap("Settings_16"); }
        }

        internal static Bitmap StartTask_32
        {
            get { return GetBitmap("StartTask_32"); }
        }

        internal static Bitmap TaskStatus_Normal_16
        {
            get { return GetBitmap("TaskStatus_Normal_16"); }
        }

        internal static Bitmap TaskStatus_Run_16
        {
            get { return GetBitmap("TaskStatus_Run_16"); }
        }

        internal static Bitmap TaskStatus_Schedule_16
        {
            get { return GetBitmap("TaskStatus_Schedule_16"); }
        }

        internal static Bitmap Timer_ArrowDown_SelectAll
        {
            get { return GetBitmap("Timer_ArrowDown_SelectAll"); }
        }

        internal static Bitmap Timer_ArrowDown_UnSelectAll
        {
            get { return GetBitmap("Timer_ArrowDown_UnSelectAll"); }
        }

        internal static Bitmap barBtnImport_LargeGlyph
        {
            get { return GetBitmap("barBtnImport_LargeGlyph"); }
        }

        internal static Bitmap barBtnItemDomain_Glyph
        {
            get { return GetBitmap("barBtnItemDomain_Glyph"); }
        }

        internal static Bitmap folder_16
        {
            get { return GetBitmap("folder_16"); }
        }
    }
}
