namespace VeldaBex.Concert.Static {
    public static class CommandBinders {
        public const string MainRibbon = "MainRibbon";

		public const string AccountNavigatorContextMenu = "AccountNavigatorContextMenu";

		/// <summary>
		/// The value differs from the member name. Code using this constant gets
		/// "IntelligenceNavigatorContextMenu", and renaming the member does not change it.
		/// </summary>
		public const string OptimizationNavigatorContextMenu = "IntelligenceNavigatorContextMenu";

        public const string ReportNavigatorContextMenu = "ReportNavigatorContextMenu";

        /// <summary>
        /// Names of the account upload and download commands that the account tools register.
        /// </summary>
        public static class ExternalAccountCommandConstants {
            public const string UploadCampaignCommand = "UploadCampaignCommand";
            public const string DownloadCampaignCommand = "DownloadCampaignCommand";
        }
    }
}
