/*
 * Base for the per-level summary reports. It creates one performance provider from the handler
 * service's reports provider when first needed. It maps ads to the generic Ad detail type and
 * every other object type to Keyword.
 */
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.Reporting;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Concert.Phoenix.Handlers;
using VeldaBex.Concert.Phoenix.Reporting.Controls;

namespace VeldaBex.Concert.Phoenix.Reporting.Contents
{
    public abstract class PhoenixSummaryReportApp : SummaryReport<ReportControl>
    {
        private VeldaBex.Concert.Reporting.IPerformance performanceProvider;

        protected override VeldaBex.Concert.Reporting.IPerformance PerformanceProvider
        {
            get
            {
                if(performanceProvider == null)
                {
                    // The check is double: the unlocked test skips locking once the provider
                    // exists, and the second test inside the lock stops two threads that both saw
                    // null from each creating a provider.
                    lock(this)
                    {
                        if(performanceProvider == null)
                        {
                            performanceProvider = new PhoenixPerformanceProvider(PhoenixObjectHandlerService.Instance.ReportsProvider);
                        }
                    }
                }

                return performanceProvider;
            }
        }

        protected override SEMObjectDetailType GetDetailType(SEMObjectType type)
        {
            switch(type)
            {
                case SEMObjectType.Ad:
                    return SEMObjectDetailType.Ad;
                default:
                    return SEMObjectDetailType.Keyword;
            }
        }
    }
}
