/*
 * Carries a string error code and a TraceEventType severity along with the message, plus optional
 * DetailedMessage and AdditionalLog texts that appear only in ToString. Constructors that take no
 * severity set it to Verbose.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace veldaBex.Search.RankHelper.UI.Comm
{
    public class OnlineRequestException : Exception
    {
        #region Constructor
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

        /// <summary>
        /// HttpWebUtility throws through this overload, passing Error severity and an inner
        /// exception that holds the same message.
        /// </summary>
        public OnlineRequestException(string errorCode, string message, Exception innerException, TraceEventType severity)
            : base(message, innerException)
        {
            this.ErrorCode = errorCode;
            this.Severity = severity;
        }
        #endregion

        #region Property
        /// <summary>
        /// The codes thrown in HttpWebUtility take the form "urn:network:NNN": 003 for a failed
        /// token check and 004 for the throttling page.
        /// </summary>
        public string ErrorCode
        {
            get;
            set;
        }
        /// <summary>
        /// No constructor sets this or AdditionalLog, so callers must assign them after
        /// construction.
        /// </summary>
        public string DetailedMessage
        {
            get;
            set;
        }
        public TraceEventType Severity
        {
            get;
            set;
        }
        public string AdditionalLog
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Produces an ErrorCode line and a Message line, then DetailedMessage and AdditionalLog
        /// lines only when they are non-empty. The base Exception text, with type, inner exception
        /// and stack trace, comes last. Severity is not included.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("ErrorCode:").AppendLine(this.ErrorCode);
            sb.Append("Message:").AppendLine(this.Message);
            if (!string.IsNullOrEmpty(this.DetailedMessage))
                sb.Append("DetailedMessage:").AppendLine(this.DetailedMessage);
            if (!string.IsNullOrEmpty(this.AdditionalLog))
                sb.Append("AdditionalLog:").AppendLine(this.AdditionalLog);
            sb.AppendLine(base.ToString());
            return sb.ToString();
        }
    }
}
