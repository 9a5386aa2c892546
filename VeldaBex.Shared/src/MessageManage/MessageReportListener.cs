/*
 * Forwards trace records to an IMessageReport, reading each field of the record from a fixed
 * position in the data array.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace VeldaBex.Shared.MessageManage
{
    class MessageReportListener : TraceListener
    {
        private IMessageReport reporter;

        public MessageReportListener(IMessageReport reporter)
        {
            this.reporter = reporter;
            this.Filter = new EventTypeFilter(SourceLevels.All);
        }

        [ComVisibleAttribute(false)]
        public override void TraceData(System.Diagnostics.TraceEventCache eventCache, string source, System.Diagnostics.TraceEventType eventType, int id, params object[] data)
        {
            if (Filter == null || Filter.ShouldTrace(eventCache, source, eventType, id, null, null, null, data))
            {
                // Entry 2 must be a MessageType. For Progress, entry 3 must parse as an integer or
                // Int32.Parse throws, and entry 0 is passed along as it is. Other types pass
                // entries 0, 1 and 3 to ReportWrite, with entry 4 as the exception when it is one
                // and null otherwise.
                MessageType reportMessageType = (MessageType)data[2];
                if (reportMessageType == MessageType.Progress)
                    reporter.RefreshProgress(data[0], Int32.Parse(data[3].ToString()));
                else
                {
                    Exception exception = null;
                    if (data[4] != null)
                    {
                        exception = data[4] as Exception;
                    }
                    reporter.ReportWrite(data[0], data[1], reportMessageType, data[3].ToString(), 0, exception);
                }
            }
        }
        /// <summary>
        /// Plain text writes are discarded, so only TraceData reaches the reporter.
        /// </summary>
        public override void Write(string message) { }

        public override void WriteLine(string message) { }
    }
}
