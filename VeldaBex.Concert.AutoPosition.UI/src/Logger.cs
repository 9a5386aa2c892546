/*
 * Appends timestamped lines to a monthly log file under the application's log folder, encoded as
 * GB2312. On every write it recomputes the current month's file name, makes sure the folder
 * exists, and deletes the previous month's file. The exception overload writes the message and the
 * stack trace as two separate lines. Every failure is swallowed, so logging never throws to the
 * caller.
 */
using System;
using System.IO;
using System.Text;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 操争窗体日志
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// When false, WriteLog returns immediately and nothing is written.
        /// </summary>
        private static bool LogEnable = true;

        /// <summary>
        /// 排名获取调查日志文件名
        /// </summary>
        private static string LogName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log\\AutoBidUILog" + DateTime.Now.ToString("yyyyMM") + ".log");

        /// <summary>
        /// 打印消息
        /// </summary>
        /// <param name="message">消息</param>
        public static void WriteLog(string message)
        {
            if (!LogEnable) return;

            try
            {
                // 以下删除上月的日志文件
                DateTime now = DateTime.Now;
                // The name is recomputed on each call, so a process that keeps running into a new
                // month switches to that month's file on its first write there and deletes the old
                // month's file.
                LogName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log\\AutoBidUILog" + now.ToString("yyyyMM") + ".log");
                string lastday = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log\\AutoBidUILog" + now.AddMonths(-1).ToString("yyyyMM") + ".log");
                string logdir = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                if (!Directory.Exists(logdir)) Directory.CreateDirectory(logdir);
                if (File.Exists(lastday))
                {
                    File.Delete(lastday);
                }
                // 清除过期日志结束

                // 创建日志文件
                if (!File.Exists(LogName))
                {
                    // Creates an empty file when this month's log does not exist yet; the stream
                    // is closed right away so that the appending writer below can open it.
                    FileStream fs_new = File.Create(LogName);
                    fs_new.Close();
                    fs_new.Dispose();
                }
                // If the GB2312 encoding cannot be obtained, the exception is caught below like
                // any other and the line is lost.
                using (StreamWriter sw = new StreamWriter(LogName, true, Encoding.GetEncoding("GB2312")))
                {
                    // The timestamp uses the current culture's default DateTime format.
                    sw.WriteLine(string.Format("[{0}]{1}", DateTime.Now, message));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 打印错误消息
        /// </summary>
        /// <param name="ex">错误消息</param>
        public static void WriteLog(System.Exception ex)
        {
            // A null exception is ignored; otherwise the file is opened twice, once for each line.
            if (ex != null)
            {
                WriteLog(ex.Message);
                WriteLog(ex.StackTrace);
            }
        }
    }
}
