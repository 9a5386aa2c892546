/*
 * Appends timestamped entries to a per-day log file under the user's local application data
 * folder. A single instance is created lazily through Instance. That instance's constructor fixes
 * the file path and replaces the static listener that every WriteLog call writes to. ClearInstance
 * drops the instance, so the next use of Instance builds a new one for the current date.
 */
namespace VeldaBex.Concert.Fenvitor.EvriTo
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;

    internal class Logger
    {
        #region Constants and Fields

        /// <summary>
        /// The "OnlineRequestLog" folder beneath the folder returned by GetBackupPath.
        /// </summary>
        private readonly string _logDirectory;

        /// <summary>
        /// Full path to ErrorLog_yyyyMMdd.log, dated when the instance is constructed.
        /// </summary>
        private readonly string _logFile;

        /// <summary>
        ///     The log listeners.
        /// </summary>
        private static TextWriterTraceListener _logListeners = null;

        /// <summary>
        ///     The lock obj.
        /// </summary>
        private static object lockObj = new object();

        /// <summary>
        ///     The _instance.
        /// </summary>
        private static Logger _instance;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Creates the log folder if needed, then opens the listener on the file.
        /// </summary>
        internal Logger()
        {
            this._logDirectory = string.Format("{0}/OnlineRequestLog/", this.GetBackupPath());
            // The date is taken once here, so one instance keeps writing to the same file even
            // after midnight until ClearInstance forces a rebuild.
            this._logFile = string.Format("{0}/ErrorLog_{1:yyyyMMdd}.log", this._logDirectory, DateTime.Now);

            if (!Directory.Exists(this._logDirectory))
            {
                Directory.CreateDirectory(this._logDirectory);
            }

            // Assigns the static listener, so the most recently constructed instance decides which
            // file receives entries.
            _logListeners = new TextWriterTraceListener(this._logFile);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Checking _instance again inside the lock ensures that two threads arriving together
        /// create only one Logger.
        /// </summary>
        public static Logger Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (lockObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new Logger();
                        }
                    }
                }

                return _instance;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only clears the reference. The next use of Instance constructs a new Logger, picking up
        /// today's date and creating any missing folders again.
        /// </summary>
        public static void ClearInstance()
        {
            _instance = null;
        }

        /// <summary>
        /// Logs an exception as an Error entry whose message joins the exception message and stack
        /// trace.
        /// </summary>
        public void WriteLog(Exception ex)
        {
            this.WriteLog(
                "VeldaBex.Concert.Fenvitor.EvriTo",
                "Message:\r\n" + ex.Message + "StackTrace:\r\n" + ex.StackTrace, 
                EventLogEntryType.Error);
        }

        public void WriteLog(string title, Exception ex)
        {
            this.WriteLog(
                title, 
                "Message:\r\n" + ex.Message + "StackTrace:\r\n" + ex.StackTrace, 
                EventLogEntryType.Error);
        }

        /// <summary>
        /// Writes a block of DateTime, ErrorType and Message lines, then flushes so the entry
        /// reaches the file immediately. The title argument is not written. Any failure while
        /// writing goes to Trace instead of propagating, so logging never throws to the caller.
        /// </summary>
        public void WriteLog(string title, string message, EventLogEntryType logtype)
        {
            try
            {
                StringBuilder logBuilder = new StringBuilder();
                logBuilder.AppendLine(string.Format("DateTime:{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                logBuilder.AppendLine(string.Format("ErrorType:{0}", logtype));
                logBuilder.AppendLine(string.Format("Message:{0}", message));

                _logListeners.WriteLine(logBuilder.ToString());
                _logListeners.Flush();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                Trace.WriteLine(ex.StackTrace);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the local application data folder combined with the application's folder name,
        /// creating that folder if it does not exist.
        /// </summary>
        private string GetBackupPath()
        {
            var backupPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), 
                "veldaBex Editor");
            if (!Directory.Exists(backupPath))
            {
                Directory.CreateDirectory(backupPath);
            }

            return backupPath;
        }

        #endregion
    }
}
