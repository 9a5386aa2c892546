/*
 * Writes log entries to the Windows Application event log under a configurable source name.
 * Initialize(name, config) only reads settings and fills in defaults for the name, description and
 * source. The parameterless Initialize() must run after it, or after the source constructor,
 * because it registers the source when absent and creates the EventLog that WriteLog uses.
 * WriteLog turns each entry into text and maps its level onto one of three entry types.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;

namespace VeldaBex.Logging
{
	/// <summary>
	/// Event logger
	/// </summary>
	public class EventLogger : LoggerBase
	{
		#region Private members
		/// <summary>
		/// Event source
		/// </summary>
		private string source;

		/// <summary>
		/// Event log
		/// </summary>
		private EventLog eventLog;
		#endregion

		#region Public constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public EventLogger()
			: base()
		{
		}

		/// <summary>
		/// Constructor with event source
		/// </summary>
		/// <param name="source">Event source</param>
		public EventLogger(string source)
			: this()
		{
			this.source = source;
		}
		#endregion

		#region Overrided methods
		protected override void WriteLog(LogEntity log)
		{
			this.eventLog.WriteEntry(log.ToString(), this.MappingLogEntryType(log.Level));
		}

		private EventLogEntryType MappingLogEntryType(Level level)
		{
			// Six levels fold into three entry types: Debug and Information become Information,
			// and Error, Critical and Fatal become Error; any other value throws.
			switch (level)
			{
				case Level.Debug:
				case Level.Information:
					return EventLogEntryType.Information;
				case Level.Warning:
					return EventLogEntryType.Warning;
				case Level.Error:
				case Level.Critical:
				case Level.Fatal:
					return EventLogEntryType.Error;
				default:
					throw new NotSupportedException(level.ToString());
			}
		}

		internal protected override void Initialize()
		{
			if (!EventLog.SourceExists(this.source))
			{
				EventLog.CreateEventSource(this.source, "Application");
			}
			this.eventLog = new EventLog();
			this.eventLog.Source = this.source;
			this.eventLog.Log = "Application";
		}

		/// <summary>
		/// Initialize
		/// </summary>
		/// <param name="name">Provider name</param>
		/// <param name="config">Config</param>
		public override void Initialize(string name, NameValueCollection config)
		{
			if (String.IsNullOrEmpty(name))
			{
				name = "eventLogger";
			}

			if (config == null)
			{
				throw new ArgumentException(SR.LoggerConfigurationNullException);
			}

			if (String.IsNullOrEmpty(config["description"]))
			{
				// NameValueCollection.Add appends to an existing key, so the empty value is
				// removed before the default is added.
				config.Remove("description");
				config.Add("description", SR.EventLoggerDescription);
			}

			// The base reads and removes the level key.
			base.Initialize(name, config);

			this.source = config["source"];
			if (String.IsNullOrEmpty(this.source))
			{
				this.source = "VeldaBex Hosting Service";
			}
			config.Remove("source");
		}
		#endregion
	}
}
