/*
 * Exception raised for failed online requests; it carries a string error code and a TraceEventType
 * severity. The constructors without a severity set it to Verbose. ToString builds a log text from
 * the code, the message, the optional detail fields and the base exception text.
 */
namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    using System;
    using System.Text;
    using System.Diagnostics;

    public class OnlineRequestException : Exception
    {
        #region Public Constructors

        /// <summary>
        /// Severity defaults to Verbose when the caller gives none, as in the third constructor.
        /// </summary>
        public OnlineRequestException(string errorCode, string message)
            : base(message)
        {
            this.Severity = TraceEventType.Verbose;
            this.ErrorCode = errorCode;
        }

        public OnlineRequestException(string errorCode, string message, TraceEventType severity)
            : base(message)
        {
            this.ErrorCode = errorCode;
            this.Severity = severity;
        }

        public OnlineRequestException(string errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            this.Severity = TraceEventType.Verbose;
            this.ErrorCode = errorCode;
        }

        public OnlineRequestException(string errorCode, string message, Exception innerException, TraceEventType severity)
            : base(message, innerException)
        {
            this.ErrorCode = errorCode;
            this.Severity = severity;
        }

        #endregion

        public string ErrorCode { get; set; }

        /// <summary>
        /// No constructor sets this; assign it afterwards if ToString should print it.
        /// </summary>
        public string DetailedMessage { get; set; }

        public TraceEventType Severity { get; set; }

        /// <summary>
        /// 用于存储额外的记录信息
        /// </summary>
        public string AdditionalLog { get; set; }

        /// <summary>
        /// Lines are appended in a fixed order: ErrorCode, then Message, then DetailedMessage and
        /// AdditionalLog only when non-empty. Last comes base.ToString(), which repeats the message
        /// along with the type name, any inner exception and the stack trace.
        /// </summary>
        public override string ToString()
        {
            StringBuilder msg = new StringBuilder();
            msg.Append("ErrorCode:").AppendLine(this.ErrorCode);
            msg.Append("Message:").AppendLine(this.Message);
            if (!string.IsNullOrEmpty(this.DetailedMessage))
            {
                msg.Append("DetailedMessage:").AppendLine(this.DetailedMessage);
            }
            if (!string.IsNullOrEmpty(this.AdditionalLog))
            {
                msg.Append("AdditionalLog:").AppendLine(this.AdditionalLog);
            }
            msg.AppendLine(base.ToString());
            return msg.ToString();
        }
    }
}
