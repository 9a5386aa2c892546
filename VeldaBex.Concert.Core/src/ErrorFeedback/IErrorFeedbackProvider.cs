using System;

namespace VeldaBex.Concert.Core.ErrorFeedback
{
    /// <summary>
    /// Stored as int; Crash is 0, so the order is from most to least severe.
    /// </summary>
    public enum ErrorLevel : int
    {
        Crash, Error, Warning
    }

    public interface IErrorFeedbackProvider
    {
        /// <summary>
        /// Takes version and OS strings supplied by the caller, so the provider does not collect
        /// them.
        /// </summary>
        void Report(string message, Exception ex, ErrorLevel level, DateTime timestamp, string version, string osVersion);

        /// <summary>
        /// Appends exception
        /// </summary>
        void Append(string message, Exception ex, ErrorLevel level, DateTime timestamp, string version, string osVersion);

        /// <summary>
        /// Commits data if Transctions is enabled
        /// </summary>
        bool Commit(ErrorData data);

        /// <summary>
        /// Saves data immediatly
        /// </summary>
        /// <param name="data"></param>
        void Save(ErrorData data);

        /// <summary>
        /// save the error file to send
        /// </summary>
        void SaveErrorFileToSend();
    }
}
