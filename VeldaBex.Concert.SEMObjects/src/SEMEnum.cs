using System;
using System.Linq;
using VeldaBex.Concert.Common;



namespace VeldaBex.Concert.SEMObjects
{
    #region SEM Object Status

    /// <summary>
    /// Advertisement Object Status
    /// </summary>
    public enum SEMObjectStatus : byte
    {
        /// <summary>
        /// Original Object in database
        /// </summary>
        Original = 0,
        /// <summary>
        /// New Object or Network changed
        /// </summary>
        New = 1,
        /// <summary>
        /// Changed
        /// </summary>
        Changed = 2,
        /// <summary>
        /// Deleted or Network changed
        /// </summary>
        Deleted = 3,
        /// <summary>
        /// Renew
        /// </summary>
        Renew = 4,

        /// <summary>
        /// Unknown is set to 9, not the next value, which leaves 5 to 8 unused, so a stored byte of
        /// 5 to 8 casts to no named member.
        /// </summary>
        Unknown = 9,
        Active = 10,
        Added = 11,
        ChangedNew = 12,
        Copied = 13,
        Create = 14,
        Created = 15,
        DELETE = 16,
        Default = 17,
        Delete = DELETE,
        DeletedLocal = 18,
        Deliverable = 19,
        Discarded = 20,
        Draft = 21,
        ENABLE = 22,
        E_LOCAL_DELETED = 23,
        E_LOCAL_NEW = 24,
        Editing = 25,
        Enabled = 26,
        FailedCommit = 27,
        FocDeleted = 28,
        ForDeleting = 29,
        Freezed = 30,
        Inserted = 31,
        Invalid = 32,
        IsPendingLocalDeletion = 33,
        Local = 34,
        LocalModified = 35,
        LocalNew = 36,
        Locally = 37,
        MarkForDelete = 38,
        Modified = 39,
        NEW = New,
        NoChange = 40,
        NoDefinition = 41,
        Nodelivery = 42,
        None = 43,
        Normal = 44,
        NotAuthorized = 45,
        Null = 46,
        OnLine = 47,
        PAUSE_NOTREADY = 48,
        Paused = 49,
        PermissionDenied = 50,
        PhoenixNew = 51,
        REMOTE_DELETED = 52,
        RemoteObject = 53,
        Remove = 54,
        Same = 55,
        Sent = 56,
        Submitted = 57,
        Submitting = 58,
        Synced = 59,
        Synchronized = 60,
        ToBeDeletedOnServer = 61,
        ToOnlyLocalRemove = 62,
        ToRemove = 63,
        UnProcessed = 64,
        Unsubmitted = 65,
        Untouch = 66,
        UntouchedOnline = 67,
        UpToDate = 68,
        Update = 69,
        Updated = 70,
        UploadSucceeded = 71,
        Valid = 72,
        ValidAndNoChange = 73,
        VeldaBexUpdated = 74,
        VirtualParent = 75,
        Void = 76,
        /// <summary>
        /// Pending submission: a locally changed object waiting for upload.
        /// </summary>
        留待提交 = Changed,

    }

    #endregion

    #region Advertisement Object Server Status
    /// <summary>
    /// Advertising Object Server Status
    /// </summary>
    public enum SEMObjectServerStatus : byte
    {
        /// <summary>
        /// No Need to Server Sync
        /// </summary>
        Nothing = 0,
        /// <summary>
        /// Need to Add to Server
        /// </summary>
        Added = 1,
        /// <summary>
        /// Need to Modified on Server
        /// </summary>
        Modified = Added + 1,
        /// <summary>
        /// Need to Delete from Server
        /// </summary>
        Deleted = Modified + 1,
        Conflict = 4,
        Default = 5,
        Delete = 6,
        E_SERVER_DELETED = 7,
        None = 8,
        Normal = 9,
        RefuseValidation = 10,
        Unknown = 11,
        Update = 12,


    }

    #endregion

    #region SemOnlineServiceError

    /// <summary>
    /// Both members carry fixed six-digit codes rather than starting at zero, so a stored or
    /// reported code maps back to its name by value; renumbering breaks that mapping.
    /// </summary>
    public enum SEMOnlineServiceErrorType
    {
        ServiceUnavailable = 447701,
        ErrorOfCallAPI = 447702
    }

    #endregion

    #region Search Engine Type

    /// <summary>
    /// Search Engine Type
    /// </summary>
    public enum SearchEngineType
    {
        /// <summary>
        /// Google
        /// </summary>
        Google = 0,
        /// <summary>
        /// AdCenter (Bing, MSN, Y.Bing)
        /// </summary>
        AdCenter = 1,
        /// <summary>
        /// Yahoo
        /// </summary>
        Yahoo = 2,
        /// <summary>
        /// Phoenix Direct
        /// </summary>
        Phoenix = 4,
        /// <summary>
        /// Facebook
        /// </summary>
        Facebook = 5,
        Adcenter = AdCenter,
        Baidu = 6,
        BaiduApi = 13,
        Baidu_Search = 8,
        Baiduv3 = 9,
        Bing = 10,
        BingAdCenter = 11,
        Both = 12,
        FACEBOOK = Facebook,
        // The Fenvitor accounts' id: (SearchEngineType)7 names their catalog.
        Fenvitor = 7,
        FenvitorNative = 14,
        FenvitorOnline = 15,
        FenvitorParser = 16,
        FenvitorSearch = 17,
        GoogleAdWords = 18,
        GoogleAdwords = GoogleAdWords,
        GoogleContentNetwork = 19,
        HaoSouKeyword = 20,
        MSN = 21,
        MicroSoft = 22,
        Microsoft = MicroSoft,
        Offline360 = 23,
        P360 = 24,
        PhoenixV1 = 25,
        SFN = 26,
        Sogou = 27,
        VeldaBexServer = 28,
        YahooSponsor = 29,
        Yandex = 30,
        _360 = 31,

    }

    #endregion


    /// <summary>
    /// Summary Type
    /// </summary>
    /// <remarks>
    /// 0: Performance
    /// 1: Child Object Count
    /// Essential in generate object tree summary 
    /// </remarks>
    public enum SummaryType
    {
        /// <summary>
        /// Values are spelled out (0 and 1) so a persisted or passed integer keeps its meaning if
        /// members are reordered.
        /// </summary>
        Performance = 0,
        ChildObjectCount = 1
    }

    /// <summary>
    /// 编辑器使用的属性类型
    /// </summary>
    public enum SEMObjectPropertyValueType
    {
        /// <summary>
        /// URL链接
        /// </summary>
        URLProperty = 1,
        /// <summary>
        /// 整数
        /// </summary>
        IntProperty,
        /// <summary>
        /// 浮点数
        /// </summary>
        FloatProperty,
        /// <summary>
        /// 文本
        /// </summary>
        TextProperty,
        /// <summary>
        /// 类属性
        /// </summary>
        ClassProperty,
        /// <summary>
        /// 未知
        /// </summary>
        UnKnow,

        TextNoRef = 7,

        Text_Url = 8
    }

    /// <summary>
    /// Information type for downloader status
    /// 1111 About.000000 (increased by 1) Performance: General Information
    /// 1111 About.000001 (increased by 1) Performance: Network Related
    /// 1111 About.000002 (increased by 1) Performance: Database Related
    /// </summary>
    public enum SEMObjectProgressType
    {
        /// <summary>
        /// Codes group by the leading two digits: 41 is performance, 42 is object file and 43 is
        /// conversion, each step numbered from 000001 upward.
        /// </summary>
        Download_Performance_Start = 41000001,
        Download_Performance_WaitingFiles = 41000002,
        Download_Performance_Downloaded = 41000003,
        Download_Performance_Decompressed = 41000004,
        Download_Performance_Uploaded = 41000005,
        Download_Performance_Preprocessed = 41000006,
        Download_Performance_Completed = 41000007,
        Download_Performance_Canceled = 41000008,
        Download_Performance_Failed = 41000009,

        Download_ObjectFile_Start = 42000001,
        Download_ObjectFile_WaitingFiles = 42000002,
        Download_ObjectFile_Downloaded = 42000003,
        Download_ObjectFile_Decompressed = 42000004,
        Download_ObjectFile_Preformatted = 42000005,
        Download_ObjectFile_InsertDB = 42000006,
        Download_ObjectFile_Succeed = 42000007,
        /// <summary>
        /// Object file downloads report failure before cancellation (…008 then …009), the reverse
        /// of the performance and conversion groups, so compare these codes by name rather than by
        /// ordinal position.
        /// </summary>
        Download_ObjectFile_Failured = 42000008,
        Download_ObjectFile_Canceled = 42000009,

        Download_Conversion_Start = 43000001,
        Download_Conversion_WaitingData = 43000002,
        Download_Conversion_Downloaded = 43000003,
        Download_Conversion_InsertDB = 43000004,
        Download_Conversion_Completed = 43000005,
        Download_Conversion_Canceled = 43000006,
        Download_Conversion_Failed = 43000007,

        /// <summary>
        /// These two timeout codes sit in the 41 range right after Download_Performance_Failed
        /// (41000009), so a test by leading digits also counts them as performance codes.
        /// </summary>
        API_Google_Connection_Timeout = 41000010,
        API_AdCenter_Connection_Timeout = 41000011,

        DownloadingPerformanceData = 44000000,

        PhoenixConversionDownloadingDownloading = Download_Conversion_Start,
        PhoenixConversionDownloadingDataExported = Download_Conversion_Downloaded,
        PhoenixConversionDownloadingCompleted = Download_Conversion_Completed,
        PhoenixConversionDownloadingFailed = Download_Conversion_Failed
    }
}
