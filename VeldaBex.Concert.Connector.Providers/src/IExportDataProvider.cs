/*
 * Declares exports of keywords, ads and sublink ads from one account into DataTable results. Each
 * export is filtered by ids and object type and reports through an IProgressReporter. The Perf
 * variants also take a start date and an end date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;


namespace VeldaBex.Concert.Connector.Providers
{
    public interface IExportDataProvider
    {
        /// <summary>
        /// reporter exposes a settable Progress value, so an implementation can write progress into
        /// it while it builds the table.
        /// </summary>
        DataTable ExportKeywords(long accountId, IEnumerable<long> ids, SEMObjectType objTypeFilter, IProgressReporter reporter);

        DataTable ExportAds(long accountId, IEnumerable<long> ids, SEMObjectType objTypeFilter, IProgressReporter reporter);

        DataTable ExportSublinkAds(long accountId, IEnumerable<long> ids, SEMObjectType objTypeFilter, IProgressReporter reporter);

        /// <summary>
        /// This has the same filters as ExportKeywords, with startDate and endDate added last.
        /// </summary>
        DataTable ExportPerfKeywords(long accountId, IEnumerable<long> ids, SEMObjectType objTypeFilter, IProgressReporter reporter, DateTime startDate, DateTime endDate);

        DataTable ExportPerfAds(long accountId, IEnumerable<long> ids, SEMObjectType objTypeFilter, IProgressReporter reporter, DateTime startDate, DateTime endDate);
    }
}
