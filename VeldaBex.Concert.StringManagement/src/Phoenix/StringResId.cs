namespace VeldaBex.Concert.StringManagement.Phoenix
{
    /// <summary>
    /// Keys of the Phoenix string table by their full names, as the import managers pass them to
    /// SR.GetString.
    /// </summary>
    public static class StringResId
    {
        public const string AdColumn_Description1 = "AdColumn_Description1";
        public const string AdColumn_Description2 = "AdColumn_Description2";
        public const string AdColumn_LinkUrl = "AdColumn_LinkUrl";
        public const string AdColumn_MLinkUrl = "AdColumn_MLinkUrl";
        public const string AdColumn_MShowUrl = "AdColumn_MShowUrl";
        public const string AdColumn_ShowUrl = "AdColumn_ShowUrl";
        public const string AdColumn_Title = "AdColumn_Title";
        public const string AdGroupGrid_AdGroupNameCaption = "AdGroupGrid_AdGroupNameCaption";
        public const string CampaignGrid_NameCaption = "CampaignGrid_NameCaption";
        public const string ImportExport_Ad_Pause = "ImportExport_Ad_Pause";
        public const string ImportExport_Keyword_Bid = "ImportExport_Keyword_Bid";
        public const string ImportExport_Keyword_MatchType = "ImportExport_Keyword_MatchType";
        public const string ImportExport_Keyword_Pause = "ImportExport_Keyword_Pause";
        public const string KeywordEditing_InheritPrice = "KeywordEditing_InheritPrice";
        public const string KeywordGrid_DestinationURLCaption = "KeywordGrid_DestinationURLCaption";
        public const string KeywordGrid_MoblieLinkUrlCaption = "KeywordGrid_MoblieLinkUrlCaption";
        public const string KeywordGrid_NameCaption = "KeywordGrid_NameCaption";
    }
}
