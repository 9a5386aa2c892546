using System.Collections.Generic;

namespace VeldaBex.Concert.Core.Trace
{
    /// <summary>
    /// Stored as int in TrackingData.Type, so the values 0 and 1 must keep their meaning.
    /// </summary>
    public enum TrackingType : int
    {
        Message, Command
    }

    public interface IUsageTrackingProvider
    {
        void Trace(TrackingType type, string message);

        /// <summary>
        /// Commits data if Transctions is enabled
        /// </summary>
        void Commit(List<TrackingData> data);

        /// <summary>
        /// Saves data immediatly
        /// </summary>
        /// <param name="data"></param>
        void Save(List<TrackingData> data);

        /// <summary>
        /// Saves data which keeped in cache
        /// </summary>
        void Save();
    }
}
