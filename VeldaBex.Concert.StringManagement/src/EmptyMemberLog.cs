/*
 * Appends lines to EmptySR.log in the application base directory, encoded as GB2312. The private
 * constructor opens the file in append mode, creating it if absent, and Dispose closes it and
 * clears the writer, so a second Dispose does nothing.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Permissions;

namespace VeldaBex.Concert.StringManagement {
    public sealed class EmptyMemberLog : IDisposable {
        private const string LogFileName = "EmptySR.log";
        /// <summary>
        /// The placeholders take time, resource name and key in that order, so resource Framework
        /// and key Foo give a line like [time](Framework)Foo.
        /// </summary>
        private const string LogFormat = "[{0}]({1}){2}";
        private StreamWriter writer;
        private EmptyMemberLog() {
            writer = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LogFileName), true, Encoding.GetEncoding("GB2312"));
        }
        public void Dispose() {
            if (writer != null) {
                writer.Close();
                writer = null;
            }
        }
        private void WriteLog(DateTime time, string resourceName, string key) {
            writer.WriteLine(LogFormat, time, resourceName, key);
        }
        public static void WriteLog(string emptyKey) {
            using (new EmptyMemberLog()) {
            }
        }
    }
}
