/*
 * Holds shared constants and integer codes for the Fenvitor local provider. It defines source
 * field names, object type codes, download scope levels, time units for performance detail, and
 * performance download types.
 */
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Permission;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Static;
using System.Data.SQLite;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    /// <summary>
    /// These are column keys kept as string constants, so code that builds or reads rows can refer
    /// to the same names.
    /// </summary>
    internal static class SourceFields
    {
        public const string Id = "Id";
        public const string Name = "Name";
        public const string ParentId = "ParentId";
    }

    /// <summary>
    /// Values run 1 to 6 with no zero member, so default(FenvitorObjectType) matches none of the
    /// named types.
    /// </summary>
    internal enum FenvitorObjectType : int
    {
        Campaign = 1,
        AdGroup = 2,
        Ad = 3,
        Keyword = 4,
        NegativeKeyword = 5,
        Sublink = 6
    }

    //可下载的部分:
    //1是当前账户下所有内容和数据
    //2是当前选择的推广计划下所有内容和数据
    //3是当前选择的推广组下所有内容和数据
    //4是当前选择的创意下所有内容和数据
    //5是当前选择的关键字下所有内容和数据   
    internal enum FenvitorPerDownloadStatRange : int
    {
        /// <summary>
        /// Values 1 to 5 follow the numbered scopes in the comment above, from the whole account
        /// down to a single keyword.
        /// </summary>
        Account = 1,
        Campiagn = 2,
        AdGroup = 3,
        Ad = 4,
        Keyword = 5
    }

    //性能明细中单位时间：1是按日，2是按周，3是按月   
    internal enum FenvitorPerDownloadUnitOfTime : int
    {
        Day = 1,
        Week = 2,
        Month = 3
    }

    /// <summary>
    /// SearchKeyword (6) has no matching member in FenvitorPerDownloadStatRange.
    /// </summary>
    internal enum FenvitorPerfDownloadType
    {
        /// <summary>
        /// Codes 1 to 5 share numbers and order with FenvitorPerDownloadStatRange, so an int cast
        /// maps one onto the other.
        /// </summary>
        Account = 1,
        Campaign = 2,
        AdGroup = 3,
        Ad = 4,
        Keyword = 5,
        SearchKeyword = 6
    }
}
