using System.Resources;
using System.Globalization;

namespace VeldaBex
{
    internal class SR
    {
        /// <summary>
        /// Protected constructor, since only static members are used.
        /// </summary>
        protected SR()
        {
        }

		/// <summary>
		/// A null culture makes ResourceManager fall back to the current UI culture for lookups.
		/// </summary>
		public static CultureInfo Culture
		{
			get { return SR.Keys.Culture; }
			set { SR.Keys.Culture = value; }
		}

		/// <summary>
		/// Could not find a matching logger configuration in the configuration !
		/// </summary>
		public static string LoggerConfigurationNullException
		{
			// Each key must match a resource name in the embedded resources. A missing resource
			// yields null.
			get { return SR.Keys.GetString("LoggerConfigurationNullException"); }
		}
		/// <summary>
		/// The logger instance cannot be null !
		/// </summary>
		public static string LoggerNullException
		{
			get { return SR.Keys.GetString("LoggerNullException"); }
		}
		/// <summary>
		/// Make sure that the logger instance is one of subclasses of System.Mangemaent.Instrumentation.LoggerBase !
		/// </summary>
		public static string LoggerShamException
		{
			get { return SR.Keys.GetString("LoggerShamException"); }
		}
		/// <summary>
		/// The logger you'd like to add has a private level which would be conflict with the other loggers !
		/// </summary>
		public static string LoggerHasPrivateLevelException
		{
			get { return SR.Keys.GetString("LoggerHasPrivateLevelException"); }
		}
        /// <summary>
        /// Write to file
        /// </summary>
        public static string FileLoggerDescription
        {
            get { return SR.Keys.GetString("FileLoggerDescription"); }
        }
        /// <summary>
        /// The path attribute(path="filename") must be provided for file logger whose name is '{0}' in configuration !
        /// </summary>
        public static string FileLoggerMissingPathConfigException
        {
            get { return SR.Keys.GetString("FileLoggerMissingPathConfigException"); }
        }
        /// <summary>
        /// Write to windows event log ...
        /// </summary>
        public static string EventLoggerDescription
        {
            get { return SR.Keys.GetString("EventLoggerDescription"); }
        }
        public static string LoggerNotExistedException(string name)
		{
			// Lookup uses the SR culture but formatting uses the current culture. A missing
			// resource makes string.Format throw ArgumentNullException.
			return SR.Keys.GetString("LoggerNotExistedException", name);
		}
		public class Keys
		{
			/// <summary>
			/// These constants mirror the literal strings in the properties above. Renaming a
			/// resource means changing both.
			/// </summary>
			public const string LoggerConfigurationNullException = "LoggerConfigurationNullException";
			public const string LoggerNullException = "LoggerNullException";
			public const string LoggerShamException = "LoggerShamException";
			public const string LoggerNotExistedException = "LoggerNotExistedException";
			public const string LoggerHasPrivateLevelException = "LoggerHasPrivateLevelException";
            public const string FileLoggerDescription = "FileLoggerDescription";
            public const string FileLoggerMissingPathConfigException = "FileLoggerMissingPathConfigException";
            public const string EventLoggerDescription = "EventLoggerDescription";
            private Keys()
			{

			}
			public static CultureInfo Culture
			{
				get { return _culture; }
				set { _culture = value; }
			}
			/// <summary>
			/// The base name is the full name of SR, so the resources must be embedded under that
			/// name in this assembly.
			/// </summary>
			private static ResourceManager resourceManager = new ResourceManager(typeof(SR).FullName, typeof(SR).Module.Assembly);
			private static CultureInfo _culture = null;
			public static string GetString(string key)
			{
				return resourceManager.GetString(key, SR.Keys._culture);
			}

			 public static string GetString(string key, object arg0) 
			 {
				return string.Format(CultureInfo.CurrentCulture, resourceManager.GetString(key, SR.Keys._culture), new object[] { arg0 });
			 }
		}

    }
}
