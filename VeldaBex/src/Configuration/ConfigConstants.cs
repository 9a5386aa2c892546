/*
 * Holds shared string constants: the element and attribute names read for parameter entries, and
 * the keys of individual settings, so every caller uses one spelling. The protected constructor
 * stops outside code from creating an instance while still allowing subclasses.
 */
using System;

namespace VeldaBex.Configuration
{
	/// <summary>
	/// Config file property names
	/// </summary>
	public class ConfigConstants
	{
		/// <summary>
		/// Element and attribute names; the constants from the next group on are setting keys
		/// looked up by name.
		/// </summary>
		public const string Parameter_Element                 = "parameter";
		public const string Name_Property                     = "name";
		public const string Value_Property                    = "value";
        public const string BG_Value_Property                 = "bgValue";

		public const string DIALOG_VISIBLE_KEY = "ReLoadDialogVisible";
		public const string LANGUAGE_KEY = "Language";
		public const string USER_KEY = "UserID";
		public const string TIMEOUT_KEY = "TimeOut";
		public const string TRACKING_TIMEOUT_KEY = "TrackingTimeOut";
		public const string UI_CHUNKSIZE_KEY = "UIChunkSize";
		public const string EXPORT_ID = "ExportID";
		public const string DEFAULTUSER = "LoginUser";
		public const string ReportChunkDateRange = "ReportDateRangeChunk";
        public const string ShowIntelligenceOptimization = "ShowIntelligenceOptimization";
		public const string FullTextSearchIsExactMatching = "FullTextSearchIsExactMatching";

        public const string Version_Key = "Version";

        public const string DashboardLoginPage_Key = "DashboardLoginPage";

		protected ConfigConstants()
		{
		}
	}
}
