/*
 * Builds IMessagePublisher instances. A UI publisher gets one MessageReportListener per report.
 * Each error publisher wraps the one shared file error listener, so every error publisher writes
 * to the same buffered file.
 */
using System.Diagnostics;

namespace VeldaBex.Shared.MessageManage
{
    public class MessagePublishreFactory
    {
        public static IMessagePublisher GetMessagePublisherForUI(IMessageReport report)
        {
            // Wraps the single report in an array so both overloads build the publisher the same
            // way.
            return GetMessagePublisherForUI(new IMessageReport[] { report });
        }

        public static IMessagePublisher GetMessagePublisherForUI(IMessageReport[] reports)
        {
            var publisher = new TraceMessagePublisher();

            foreach (IMessageReport report in reports)
            {
                MessageReportListener reportTraceListener = new MessageReportListener(report);
                publisher.AddListener(reportTraceListener);
            }

            return publisher;
        }

        public static IMessagePublisher GetErrorMessagePublisher()
        {
            return new TraceMessagePublisher(new TraceListener[]{ 
                FileLogListener.ErrorListener});
        }
    }
}
