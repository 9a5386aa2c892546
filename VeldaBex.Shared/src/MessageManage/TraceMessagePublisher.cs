using System;
using System.Diagnostics;

namespace VeldaBex.Shared.MessageManage
{
    /// <summary>
    /// Publishes messages to its trace listeners as trace data laid out as [0] reporter,
    /// [1] subreport, [2] MessageType, [3] message or progress value, [4] exception.
    /// </summary>
    public class TraceMessagePublisher : IMessagePublisher
    {
        private readonly TraceSource source;

        public TraceMessagePublisher()
        {
            source = new TraceSource("VeldaBex", SourceLevels.All);
            source.Listeners.Clear();
        }

        public TraceMessagePublisher(TraceListener[] listeners)
            : this()
        {
            source.Listeners.AddRange(listeners);
        }

        public void ReportProgress(object reporter, int progress)
        {
            Publish(reporter, null, MessageType.Progress, progress, null);
        }

        public void Report(object reporter, MessageType type, string message)
        {
            Publish(reporter, null, type, message, null);
        }

        public void Report(object reporter, MessageType type, string message, Exception ex)
        {
            Publish(reporter, null, type, message, ex);
        }

        public void Report(object reporter, object subreport, MessageType type, string message, Exception ex)
        {
            Publish(reporter, subreport, type, message, ex);
        }

        public void AddListener(TraceListener listener)
        {
            source.Listeners.Add(listener);
        }

        public void RemoveListener(TraceListener listener)
        {
            source.Listeners.Remove(listener);
        }

        public void RemoveListenerAt(int index)
        {
            source.Listeners.RemoveAt(index);
        }

        public void Clear()
        {
            source.Listeners.Clear();
        }

        private void Publish(object reporter, object subreport, MessageType type, object message, Exception ex)
        {
            TraceEventType eventType;
            switch (type)
            {
                case MessageType.Error:
                    eventType = TraceEventType.Error;
                    break;
                case MessageType.Warning:
                    eventType = TraceEventType.Warning;
                    break;
                default:
                    eventType = TraceEventType.Information;
                    break;
            }
            source.TraceData(eventType, 0, reporter, subreport, type, message, ex);
        }
    }
}
