using System;
using System.IO;
using System.Text;

namespace VeldaBex.Concert.Core.ErrorFeedback
{
    /// <summary>
    /// Keeps error reports on this machine: each report is appended as text to ErrorFeedback.log
    /// in the per-user data folder. Nothing is sent anywhere.
    /// </summary>
    public class LocalErrorFeedbackProvider : IErrorFeedbackProvider
    {
        private static readonly object syncObj = new object();

        public void Report(string message, Exception ex, ErrorLevel level, DateTime timestamp, string version, string osVersion)
        {
            Save(CreateData(message, ex, level, timestamp, version, osVersion));
        }

        public void Append(string message, Exception ex, ErrorLevel level, DateTime timestamp, string version, string osVersion)
        {
            Save(CreateData(message, ex, level, timestamp, version, osVersion));
        }

        public bool Commit(ErrorData data)
        {
            Save(data);
            return true;
        }

        public void Save(ErrorData data)
        {
            var text = new StringBuilder();
            text.AppendLine(data.Timestamp.ToString("yyyy-MM-dd HH:mm:ss") + " " + data.ErrorType + ": " + data.UserMessage);
            foreach (var property in data.Properties)
            {
                text.AppendLine(property.Key + ": " + property.Value);
            }
            text.AppendLine(data.ErrorMessage);
            text.AppendLine(data.ErrorStack);
            lock (syncObj)
            {
                File.AppendAllText(Application.GetGenericFile("ErrorFeedback.log"), text.ToString(), Encoding.UTF8);
            }
        }

        /// <summary>
        /// The reports are already in the log file; there is no server to send them to.
        /// </summary>
        public void SaveErrorFileToSend()
        {
        }

        private static ErrorData CreateData(string message, Exception ex, ErrorLevel level, DateTime timestamp, string version, string osVersion)
        {
            var data = new ErrorData();
            data.UserMessage = message;
            data.ErrorType = ex.GetType().FullName;
            data.ErrorMessage = ex.Message;
            data.ErrorStack = ex.StackTrace;
            data.Timestamp = timestamp;
            data.Properties["Level"] = level.ToString();
            data.Properties["Version"] = version;
            data.Properties["OSVersion"] = osVersion;
            return data;
        }
    }
}
