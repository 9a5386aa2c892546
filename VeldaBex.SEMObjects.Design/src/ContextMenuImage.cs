/*
 * One enum of menu image names, numbered from zero in declaration order. Members marked
 * Browsable(false) still work in code, but designers that honour BrowsableAttribute, such as
 * PropertyGrid enum drop-downs, leave them out of their lists. The final block adds more names
 * after all the others, so each of its values is higher than every earlier member's.
 */
using System.ComponentModel;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// Values are implicit, so inserting a member anywhere shifts the number of every member after
    /// it. Anything that stores these values as integers would then resolve to a different image.
    /// </summary>
    public enum ContextMenuImage
    {
        /// <summary>
        /// This member is hidden from designer lists but is still an ordinary value; Copy keeps the
        /// value 0 as the first member.
        /// </summary>
        [Browsable(false)]
        Copy, 
        [Browsable(false)]
        Cut, 
        [Browsable(false)]
        Paste,
        /// <summary>
        /// Delete is the first member that designers list, since the three members before it are
        /// hidden.
        /// </summary>
        Delete,
        Account,

        Campaign,
        CampaignError,
        CampaignWarning,

        AdGroup,
        AdGroupError,
        AdGroupWarning,

        Keyword,

        Ad,


        AddKeyword,
        AddMultipleKeyword,
        DeleteKeyword,
        DeleteMultipleKeyword,

        AddAd,
        AddMultipleAd,
        DeleteAd,
        DeleteMultipleAd,

        AddAdGroup,
        AddMultipleAdGroup,
        DeleteAdGroup,

        AddCampaign,
        DeleteCampaign,

        ValidateCampaign,
        ValidateAdGroup,
        ValidateKeyword,
        ValidateAd,

        RevertAccount,
        RevertCampaign,
        RevertAdGroup,
        RevertKeyword,
        RevertAd,


        SelectAll,
        Downoad,
        DownloadError,
        Upload,
        UploadError,
        ShowProgress,

        DownloadRecentChange,

        Lock,

        FilterAllAvailability,
        FilterFewAvailability,
        FilterNoneAvailability,
        FilterSearch,
        FilterDelete,
        FilterDeleteMouseHover,

        OpenAccount,

        Exit,

        FindDuplicate,
        AdvancedEditor,

        AppendText,
        ReplaceText,

        AdvancedSearch,

        Setting,
        Support,
        Help,
        Feedback,
        About,

        CheckUpdate,
        License,


        AcitveKeyword, 
        AcitveAd,

        MultiEditor,

        AdvancedBid,
        AdvancedUrl, 

        /// <summary>
        /// The hidden members in this stretch are interleaved with visible ones, so hiding a member
        /// never changes its number or any other member's number.
        /// </summary>
        [Browsable(false)]
        ShowStatistics,
        [Browsable(false)]
        StatisticsFilter,

        [Browsable(false)]
        AddFolder,
        [Browsable(false)]
        DeleteFolder,

        [Browsable(false)]
        CustomizeStatisticDateRange,

        [Browsable(false)]
        AddMonitor, 
        [Browsable(false)]
        DeleteMonitor,

        [Browsable(false)]
        HeadColumnSelection,

        RowEditDefault,
        RowEditMouseHover,

        DownloadStatus,

        FolderAll,

        EstimateKeyword,

        KRTool,

        KR_DARK_HORSE_KEYWORD,
        KR_DARK_HORSE_KEYWORD_DISABLE,

        // Names the older editor's menus use.
        ADD,
        AccountRevert,
        Add,
        AddAdGroups,
        AddCreative,
        AddCreatives,
        AddKeywords,
        AppendedText,
        BulkAddAdGroup,
        Creative,
        /// <summary>
        /// DELETE and Delete, ADD and Add, REVERT and Revert, and VALIDATION and Validation are
        /// separate members with separate values. A lookup by name must keep the exact case to get
        /// the intended one.
        /// </summary>
        DELETE,
        DeleteCreative,
        DeleteKeywords,
        DeleteObject,
        Download,
        DownloadRC,
        ImportData,
        Multi,
        New,
        NewObject,
        REVERT,
        Reactive,
        Refresh,
        ReplacedText,
        Revert,
        RevertCreative,
        SearchDuplicateKeyword,
        VALIDATION,
        Validate,
        Validation,
        ViewProgress,
    }
}
