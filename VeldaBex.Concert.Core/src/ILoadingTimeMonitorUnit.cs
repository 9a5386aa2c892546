/*
 * Describes one timed loading step: start time is read-only, while stop time and message stay
 * settable afterwards.
 */
using System;

namespace VeldaBex.Concert.Core
{
	public interface ILoadingTimeMonitorUnit
	{
		DateTime StartTime { get; }
		
		DateTime StopTime { get; set; }

		Type AssemblyType { get; }
		
		string Name { get; }
		
		string Message { get; set; }
	}
}
