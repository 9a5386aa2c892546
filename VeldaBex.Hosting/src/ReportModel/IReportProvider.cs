/*
 * Contract that fills a job's report data into progress args passed by ref, and returns conversion
 * reports as bytes.
 */
using System;
using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Hosting.ReportModel
{
    public interface IReportProvider
    {
        void GetReportData(JobDefinition job, ref JobProgressChangedEventArgs args);

        byte[] GetConversionReport(long advertiserId, long accountId, DateTime startDate, DateTime endDate);
    }
}
