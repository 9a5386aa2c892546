/*
 * Progress event data for performance downloads. It adds a completion flag and an optional date
 * range to the shared progress fields, and all of them are fixed when the object is constructed.
 */
using System;

namespace VeldaBex.SEMObjects
{
    public class SEMManagementDownloadPerformanceProgressEventArgs : SEMManagementProgressEventArgs
    {
        public SEMManagementDownloadPerformanceProgressEventArgs()
            : base()
        { }

        /// <summary>
        /// With this overload StartDate and EndDate keep default(DateTime), so handlers cannot tell
        /// an unset range from one at DateTime.MinValue.
        /// </summary>
        public SEMManagementDownloadPerformanceProgressEventArgs(SEMObjectBase semObject, string message, bool isCompleted)
            : base(semObject, message)
        {
            IsCompleted = isCompleted;
        }

        public SEMManagementDownloadPerformanceProgressEventArgs(SEMObjectBase semObject, DateTime startDate, DateTime endDate, string message, bool isCompleted)
            : base(semObject, message)
        {
            IsCompleted = isCompleted;
            StartDate = startDate;
            EndDate = endDate;
        }

        public bool IsCompleted { get; private set; }

        public DateTime StartDate { get; private set; }

        public DateTime EndDate { get; private set; }
    }
}
