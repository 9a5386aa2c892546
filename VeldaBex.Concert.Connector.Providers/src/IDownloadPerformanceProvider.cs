/*
 * Declares a job-style performance download for one account and date span. GetPerformanceObjects
 * returns nothing, while Cancel, ClearJobResult and GetJobStatus control the job and page through
 * its details. Two queries report covered and uncovered date ranges per account id.
 */
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.JobModel;
using System.Collections.Generic;
using System;

namespace VeldaBex.Concert.Connector.Providers
{
    public interface IDownloadPerformanceProvider : IConnectorProvider, IApp
    {
        /// <summary>
        /// Unlike the conversion download, this takes no advertiser id, only the account.
        /// </summary>
        void GetPerformanceObjects(SEMAccountBase account, DateTime start, DateTime end, int chunkSize);

        void Cancel();

        void ClearJobResult();

        JobDetails GetJobStatus(int startIndex, int count);

        Dictionary<long, DateTime[]> GetPerformanceDateRange(IEnumerable<long> accountIds);

        Dictionary<long, IEnumerable<KeyValuePair<DateTime, DateTime>>> GetNoPerformanceDateRange(IEnumerable<long> accountIds, int months);
    }
}
