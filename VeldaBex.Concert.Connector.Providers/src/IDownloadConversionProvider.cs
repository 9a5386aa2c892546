/*
 * Declares a job-style conversion download. GetConversionObjects takes an advertiser, an account,
 * a date span and a chunk size, and returns nothing. Cancel, ClearJobResult and GetJobStatus
 * control the job and page through its details. Two queries report covered and uncovered date
 * ranges per account id.
 */
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.JobModel;
using System.Collections.Generic;
using System;

namespace VeldaBex.Concert.Connector.Providers
{
    public interface IDownloadConversionProvider : IConnectorProvider, IApp
    {
        void GetConversionObjects(long advertiserId, SEMAccountBase account, DateTime start, DateTime end, int chunkSize);

        void Cancel();

        void ClearJobResult();

        JobDetails GetJobStatus(int startIndex, int count);

        Dictionary<long, DateTime[]> GetConversionDateRange(IEnumerable<long> accountIds);

        /// <summary>
        /// months is an int, and each account id maps to a sequence of start and end pairs.
        /// </summary>
        Dictionary<long, IEnumerable<KeyValuePair<DateTime, DateTime>>> GetNoConversionDateRange(IEnumerable<long> accountIds, int months);
    }
}
