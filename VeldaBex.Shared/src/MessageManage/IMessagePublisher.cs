using System;
using System.Diagnostics;

namespace VeldaBex.Shared.MessageManage
{
    /// <summary>
    /// Each Report overload adds one detail to the previous one: first a type and message, then an
    /// exception, then a subreport object. Progress is sent separately as a plain int.
    /// </summary>
    public interface IMessagePublisher
    {
        #region Methods
        void ReportProgress(object reporter, int progress);
        void Report(object reporter, MessageType type, string message);
        void Report(object reporter, MessageType type, string message, Exception ex);
        void Report(object reporter, object subreport, MessageType type, string message, Exception ex);
        #endregion


        #region TraceListener Methods
        /// <summary>
        /// Receivers are standard TraceListener instances, so any trace sink can be attached.
        /// </summary>
        void AddListener(TraceListener listener);
        void RemoveListener(TraceListener listener);
        void RemoveListenerAt(int index);
        void Clear();
        #endregion
    }

    /// <summary>
    /// The receiving side: ReportWrite gets every field of a report in one call, progress included,
    /// while RefreshProgress updates progress alone.
    /// </summary>
    public interface IMessageReport
    {
        #region Methods
        void ReportWrite(object reporter, object subreport, MessageType messageType, string message, int progress, Exception ex);
        void RefreshProgress(object reporter, int progress);
        void Clear();
        #endregion
    }
    
    /// <summary>
    /// Denotes the curren/last operation status 
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Normal activity information
        /// </summary>
        Information,

        /// <summary>
        /// Indicate Progressive reporting
        /// </summary>
        Progress,

        /// <summary>
        /// Describe warning of abnormal information
        /// </summary>
        Warning,

        /// <summary>
        /// Denoted error of operation
        /// </summary>
        Error,

        /// <summary>
        /// Start logging the specified operating
        /// </summary>
        BeginExecute,

        /// <summary>
        /// The alert when the operation is forced to stop
        /// </summary>
        StopExecute,

        /// <summary>
        /// Denoted finished of the specified operating
        /// </summary>
        EndExecute,

        /// <summary>
        /// Indicats the specified operating completed successfully
        /// </summary>
        Success
    }
}
