using VeldaBex.Concert.Core.Trace;

namespace VeldaBex.Concert.Core.Trace
{
    /// <summary>
    /// This class provides UsageTracking service.
    /// </summary>
    public sealed class UsageTrackingService
    {
        /// <summary>
        /// The nested class holds the instance so that it is created on first use of Default, and
        /// the runtime makes that creation thread-safe.
        /// </summary>
        static class NestedSingleton
        {
            internal static readonly UsageTrackingService instance = new UsageTrackingService();
        }

        private IUsageTrackingProvider provider = null;

        private UsageTrackingService()
        {

        }

        public static UsageTrackingService Default
        {
            get
            {
                return NestedSingleton.instance;
            }
        }

        /// <summary>
        /// While this is null every Trace and Save call does nothing.
        /// </summary>
        public IUsageTrackingProvider Provider
        {
            get
            {
                return provider;
            }
            set
            {
                provider = value;
            }
        }

        /// <summary>
        /// Tracks command while invoked.
        /// </summary>
        /// <param name="traceMessge"></param>
        public void TraceCommand(string traceMessge)
        {
            if(provider != null)
                provider.Trace(TrackingType.Command, traceMessge);
        }

        /// <summary>
        /// Tracks application or any client custom message.
        /// </summary>
        /// <param name="message"></param>
        public void TraceMessage(string message)
        {
            if(provider != null)
                provider.Trace(TrackingType.Message, message);
        }
        /// <summary>
        /// Saves usage tracking data into log (default provider will store in a file)
        /// </summary>
        public void Save()
        {
            if (provider != null)
            {
                provider.Save();
            }
        }
    }
}
