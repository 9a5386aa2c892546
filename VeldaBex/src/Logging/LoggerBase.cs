using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration.Provider;

namespace VeldaBex.Logging
{
	/// <summary>
	/// LoggerBase
	/// </summary>
	public abstract class LoggerBase : ProviderBase
	{
		#region Private members
		/// <summary>
		/// Level of log settings
		/// </summary>
		private Level levelSettings;

		/// <summary>
		/// Always logger or not
		/// </summary>
		private bool alwaysLog;
		#endregion

		#region Public constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public LoggerBase()
		{
			// Without configuration a logger only writes Fatal entries.
			this.levelSettings = Level.Fatal;
			this.alwaysLog = true;
		}
		#endregion

		public override void Initialize(string name, NameValueCollection config)
		{
			base.Initialize(name, config);

			string levelAttribute = config["level"];
			if (!String.IsNullOrEmpty(levelAttribute))
			{
				// The level name is parsed case-insensitively; an unknown name throws
				// ArgumentException.
				this.levelSettings = (Level)Enum.Parse(typeof(Level), levelAttribute, true);
				// The consumed key is removed so later validation of leftover attributes does not
				// see it.
				config.Remove("level");
			}
			else
			{
				// With no "level" attribute the shared default from Logger is used instead of the
				// constructor's Fatal.
				this.levelSettings = Logger.DefaultLevel;
			}
		}

		#region Public abstract members
		/// <summary>
		/// Write log to media
		/// </summary>
		/// <param name="log"></param>
		protected abstract void WriteLog(LogEntity log);
		#endregion

		#region Public properties
		/// <summary>
		/// Level of current loggger
		/// </summary>
		public Level Level
		{
			get { return this.levelSettings; }
			set { this.levelSettings = value; }
		}

		/// <summary>
		/// Always log flag, this effct only when multi-loggers were parsed on web.config
		/// </summary>
		public bool AlwaysLog
		{
			get { return this.alwaysLog; }
			set { this.alwaysLog = value; }
		}
		#endregion

		#region Protected interface
		/// <summary>
		/// Second-phase setup hook, run after configuration, for work such as opening the output
		/// medium.
		/// </summary>
		internal protected virtual void Initialize()
		{
		}
		#endregion

		#region Internal methods
		/// <summary>
		/// Write log by dispatcher if level authorized
		/// </summary>
		/// <param name="log">Log entity</param>
		/// <param name="level">Logging level</param>
		internal void WriteLog(LogEntity log, Level level)
		{
			// 当日志的等级高于或者等于设定的日志等级，写入日志
			if (level >= this.levelSettings && this.levelSettings != 0)
			{
				this.WriteLog(log);
			}
		}
		#endregion
	}
}
