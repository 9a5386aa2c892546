using System;
using System.Globalization;
using VeldaBex.Concert.Core.Trace;

namespace veldaBex.UsageTracking
{
    /// <summary>
    /// Usage records of the program's actions. Each record is passed as a message to
    /// UsageTrackingService, which stores it through its provider and drops it while none is set.
    /// </summary>
    public static class UsageTracking
    {
        /// <summary>
        /// Records go to UsageTrackingService as they come; its provider decides when to save them.
        /// </summary>
        public static void StartTracking(UsageTrackingUtility.UsageTrackingInterval saveInterval)
        {
        }

        public static void AddTracking(long accountId, UsageTrackingUtility.TrackingProduct product, string version, string code,
            UsageTrackingUtility.UsageTrackingActionType actionType, string message, string extra, DateTime startTime, DateTime endTime)
        {
            UsageTrackingService.Default.TraceMessage(string.Format(CultureInfo.InvariantCulture,
                "{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7:s}|{8:s}", accountId, product, version, code, actionType, message, extra, startTime, endTime));
        }
    }
}
