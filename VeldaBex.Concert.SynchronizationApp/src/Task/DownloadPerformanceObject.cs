/*
 * Performance download job for one account over a date range; the account goes into both
 * InnerObject, which JobRunningInfo matches by ID, and the typed Account property.
 */
using System;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    public class DownloadPerformanceObject:JobBaseObject
    {
        public DownloadPerformanceObject(SEMAccountBase account, DateTime startDate, DateTime endDate)
        {
            this.InnerObject = account;
            this.Account = account;
            // The dates are stored as given; nothing here checks that StartDate comes before
            // EndDate.
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.IsFinished = false;
        }
        /// <summary>
        /// 下载的账户
        /// </summary>
        public SEMAccountBase Account { get; set; }
        /// <summary>
        /// 统计数据的截止日期
        /// </summary>
        public DateTime EndDate
        {
            get;
            set;
        }
        /// <summary>
        /// 统计数据的开始日期
        /// </summary>
        public DateTime StartDate
        {
            get;
            set;
        }
    }
}
