using System;

namespace VeldaBex.Concert.Core
{
	public interface ILoadingTimeMonitor
    {
        /// <summary>
        /// Gets name of monitor
        /// </summary>
        string MonitorName { get; }

        /// <summary>
        /// completed marks the unit as finished, which sets its StopTime.
        /// </summary>
        void SetContext(string unitName, string message, Type assemblyType, bool completed);
    }
}
