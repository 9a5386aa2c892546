/*
 * Appends timestamped lines to a per-month log file in a log folder beside the application,
 * keeping about one month of history. Each write rebuilds the file name, creates the folder and
 * file when absent, deletes last month's file, then appends; failures during a write are
 * swallowed.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.CompilerServices;

namespace veldaBex.Search.RankHelper.UI
{
    public static class Logger
    {
        /// <summary>
        /// Checked first on every write; when false, WriteLog returns before touching the file
        /// system.
        /// </summary>
        private static bool LogEnable = true;

        /// <summary>
        /// The month in the name is set again on every write, so a process that
        /// keeps running past a month end moves on to the new month's file.
        /// </summary>
        private static String LogName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log\\RankHelperUILog" + DateTime.Now.ToString("yyyyMM") + ".log");

        public static void WriteLog(string message)
        {
            if (!LogEnable)
            {
                return;
            }
            try
            {
                DateTime now = DateTime.Now;
                LogName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log\\RankHelperUILog" + now.ToString("yyyyMM") + ".log");
                // Only the file exactly one month back is deleted: a write in month M removes the
                // M-1 file, so an M-2 file stays if nothing was written during M-1.
                string logFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    "log\\RankHelperUILog" + now.AddMonths(-1).ToString("yyyyMM") + ".log");
                String logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                if (!Directory.Exists(logDir))
                {
                    Directory.CreateDirectory(logDir);
                }
                if (File.Exists(logFileName))
                {
                    File.Delete(logFileName);
                }
                if (!File.Exists(LogName))
                {
                    FileStream fs = File.Create(LogName);
                    fs.Close();
                    fs.Dispose();
                }
                // The file is opened in append mode and disposed on each call, so it is not held
                // open between writes; text is encoded as GB2312.
                using (StreamWriter sw = new StreamWriter(LogName, true, Encoding.GetEncoding("GB2312")))
                {
                    sw.WriteLine(string.Format("[{0}]{1}", DateTime.Now, message));
                }
            }
            catch { }// don't care if exception when write log
        }

        /// <summary>
        /// The message and the stack trace are written as two separate timestamped entries; a null
        /// exception writes nothing.
        /// </summary>
        public static void WriteLog(Exception ex)
        {
            if (ex != null)
            {
                WriteLog(ex.Message);
                WriteLog(ex.StackTrace);
            }
        }
    }
}
