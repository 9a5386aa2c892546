/*
 * Carries progress for a performance download: the object, a message, whether the step finished,
 * and optionally the date range covered. All three added properties have private setters, so they
 * are fixed once the constructor has run.
 */
namespace VeldaBex.Concert.SEMObjects
{
    using System;

    public class SEMManagementDownloadPerformanceProgressEventArgs : SEMManagementProgressEventArgs
    {
        /// <summary>
        /// Leaves IsCompleted false and both dates at default(DateTime).
        /// </summary>
        public SEMManagementDownloadPerformanceProgressEventArgs() { }

        /// <summary>
        /// Leaves StartDate and EndDate at DateTime.MinValue. Use the five-argument overload when a
        /// date range applies.
        /// </summary>
        public SEMManagementDownloadPerformanceProgressEventArgs(SEMObjectBase semObject, string message, bool isCompleted)
            : base(semObject, message)
        {
            this.IsCompleted = isCompleted;
        }

        public SEMManagementDownloadPerformanceProgressEventArgs(SEMObjectBase semObject, DateTime startDate, DateTime endDate, string message, bool isCompleted)
            : base(semObject, message)
        {
            this.IsCompleted = isCompleted;
            this.StartDate = startDate;
            this.EndDate = endDate;
        }

        public bool IsCompleted { get; private set; }

        public DateTime StartDate { get; private set; }

        public DateTime EndDate { get; private set; }
    }
}
