/*
 * A file logger fixed at Debug level that appends each entry as one UTF-8 line to the file named
 * in its constructor, retrying the open-and-write when it fails and reporting through Logger when
 * it gives up.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace VeldaBex.Debug
{
    public class DebugLogger : Logging.LoggerBase
    {
        string path;

        public DebugLogger(string path)
        {
            this.Level = Logging.Level.Debug;
            this.path = path;
            // EnsurePath is marked [Conditional("DEBUG")], so in builds without DEBUG this call is
            // removed: a relative path then stays as given, FileStream resolves it against the
            // current directory, and the folder is not created.
            EnsurePath();
        }

        /// <summary>
        /// 将日志文字写到调试文件中。
        /// </summary>
        /// <param name="log">日志实体。</param>
        protected override void WriteLog(Logging.LogEntity log)
        {
            StringBuilder builder = new StringBuilder("[");
            // Line format: '[', the timestamp with seven fractional-second digits, ']', a tab, the
            // message, then CRLF.
            builder.Append(log.Timestamp.ToString("yyyy-MM-dd HH:mm:ss.fffffff")).Append("]\t").Append(log.Message).Append("\r\n");
            string s = builder.ToString();
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            // Each attempt opens, writes and disposes its own stream, so a failed attempt leaves
            // no handle open; there is no wait between attempts.
            int tryCount = 0;
            while (true)
            {
                Stream s1 = null;
                try
                {
                    // FileMode.Append creates the file if it is missing and positions writes at
                    // its end.
                    s1 = new FileStream(path, FileMode.Append);
                    s1.Write(bytes, 0, bytes.Length);
                    s1.Flush();
                    break;
                }
                catch (Exception ex)
                {
                    tryCount++;
                    // Gives up on the eleventh failure, when tryCount reaches 11, and reports the
                    // text and exception through Logger at Error level instead of throwing.
                    if (tryCount > 10)
                    {
                        Logging.Logger.WriterLog(string.Format("DebugLogger write log error:\r\n{0}\r\n{1}", s, Logging.Logger.GetException(ex)), Logging.Level.Error);
                        break;
                    }
                }
                finally
                {
                    if (s1 != null)
                        s1.Dispose();
                }
            }
        }

        [Conditional("DEBUG")]
        void EnsurePath()
        {
            if (!Path.IsPathRooted(this.path))
                this.path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, this.path);
            string dir = Path.GetDirectoryName(this.path);
            // Creates any missing folders on the path so the first append does not fail for want
            // of a directory.
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
        }
    }
}
