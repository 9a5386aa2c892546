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
        Unknown = 9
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
        Deleted = Modified + 1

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
        Facebook = 5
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
        UnKnow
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
        API_AdCenter_Connection_Timeout = 41000011
    }
}
