/*
 * Conversion download job that adds nothing to a performance download, so only its type sets it
 * apart.
 */
using System;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    public class DownloadConversionsObject : DownloadPerformanceObject
    {
        public DownloadConversionsObject(SEMAccountBase account, DateTime startDate, DateTime endDate)
            : base(account, startDate, endDate)
        {
         
        }
    }
}
