namespace VeldaBex.Concert.Static.Properties
{
    using System.Drawing;

    /// <summary>
    /// The shared images of the program, embedded from Properties/Images as PNG files.
    /// </summary>
    public class Resources
    {
        internal Resources()
        {
        }

        private static Bitmap GetBitmap(string name)
        {
            var stream = typeof(Resources).Assembly.GetManifestResourceStream("VeldaBex.Concert.Static.Properties.Images." + name + ".png");
            return stream == null ? null : new Bitmap(stream);
        }

        public static Bitmap Accounts_24
        {
            get { return GetBitmap("Accounts_24"); }
        }

        public static Bitmap AddTracking_32
        {
            get { return GetBitmap("AddTracking_32"); }
        }

        public static Bitmap Agency_16
        {
            get { return GetBitmap("Agency_16"); }
        }

        public static Bitmap Area_16
        {
            get { return GetBitmap("Area_16"); }
        }

        public static Bitmap Bar_16
        {
            get { return GetBitmap("Bar_16"); }
        }

        public static Bitmap Calendar_16
        {
            get { return GetBitmap("Calendar_16"); }
        }

        public static Bitmap ConversionManagement
        {
            get { return GetBitmap("ConversionManagement"); }
        }

        public static Bitmap DeleteTrackingUrl
        {
            get { return GetBitmap("DeleteTrackingUrl"); }
        }

        public static Bitmap Error_16
        {
            get { return GetBitmap("Error_16"); }
        }

        public static Bitmap Fenvitor_16
        {
            get { return GetBitmap("Fenvitor_16"); }
        }

        public static Bitmap Filter_32
        {
            get { return GetBitmap("Filter_32"); }
        }

        public static Bitmap Help2_16
        {
            get { return GetBitmap("Help2_16"); }
        }

        public static Bitmap Help_16
        {
            get { return GetBitmap("Help_16"); }
        }

        public static Bitmap ImportStep1
        {
            get { return GetBitmap("ImportStep1"); }
        }

        public static Bitmap Info_Blue_16
        {
            get { return GetBitmap("Info_Blue_16"); }
        }

        public static Bitmap Line_16
        {
            get { return GetBitmap("Line_16"); }
        }

        public static Bitmap Logo_veldaBexSearch
        {
            get { return GetBitmap("Logo_veldaBexSearch"); }
        }

        public static Bitmap Message_Error_16
        {
            get { return GetBitmap("Message_Error_16"); }
        }

        public static Bitmap Message_Error_32
        {
            get { return GetBitmap("Message_Error_32"); }
        }

        public static Bitmap Message_Help_16
        {
            get { return GetBitmap("Message_Help_16"); }
        }

        public static Bitmap Message_Help_32
        {
            get { return GetBitmap("Message_Help_32"); }
        }

        public static Bitmap Message_Info_16
        {
            get { return GetBitmap("Message_Info_16"); }
        }

        public static Bitmap Message_Info_32
        {
            get { return GetBitmap("Message_Info_32"); }
        }

        public static Bitmap Message_Warning_32
        {
            get { return GetBitmap("Message_Warning_32"); }
        }

        public static Bitmap Phoenix_16
        {
            get { return GetBitmap("Phoenix_16"); }
        }

        public static Bitmap RemoveTracking_32
        {
            get { return GetBitmap("RemoveTracking_32"); }
        }

        public static Bitmap Search_16
        {
            get { return GetBitmap("Search_16"); }
        }

        public static Bitmap Search_clearup_16
        {
            get { return GetBitmap("Search_clearup_16"); }
        }

        public static Bitmap Sogou_16
        {
            get { return GetBitmap("Sogou_16"); }
        }

        public static Bitmap SortAsc
        {
            get { return GetBitmap("SortAsc"); }
        }

        public static Bitmap SortDesc
        {
            get { return GetBitmap("SortDesc"); }
        }

        public static Bitmap TrackingAnalysis_ManageWebSite_32
        {
            get { return GetBitmap("TrackingAnalysis_ManageWebSite_32"); }
        }

        public static Bitmap TrackingAnalysis_Page_32
        {
            get { return GetBitmap("TrackingAnalysis_Page_32"); }
        }

        public static Bitmap TrackingAnalysis_Region_32
        {
            get { return GetBitmap("TrackingAnalysis_Region_32"); }
        }

        public static Bitmap TrackingAnalysis_SearchWord_32
        {
            get { return GetBitmap("TrackingAnalysis_SearchWord_32"); }
        }

        public static Bitmap TrackingAnalysis_System_32
        {
            get { return GetBitmap("TrackingAnalysis_System_32"); }
        }

        public static Bitmap TrackingAnalysis_TodayStat_32
        {
            get { return GetBitmap("TrackingAnalysis_TodayStat_32"); }
        }

        public static Bitmap TrackingAnalysis__24
        {
            get { return GetBitmap("TrackingAnalysis__24"); }
        }

        public static Bitmap Tracking_32
        {
            get { return GetBitmap("Tracking_32"); }
        }

        public static Bitmap Validation_fault_16
        {
            get { return GetBitmap("Validation_fault_16"); }
        }

        public static Bitmap sublink_icon
        {
            get { return GetBitmap("sublink_icon"); }
        }
    }
}
