/*
 * Holds the outcome of a validation pass over local performance data: counts of good and bad
 * lines, a date window, a sample of bad lines, an account name and an optional writer and file
 * name for the good output. The constructor starts the window inverted, StartDate at the latest
 * possible date and EndDate at the earliest, so any real date is earlier than StartDate and later
 * than EndDate.
 */
namespace VeldaBex.Concert.SEMObjects
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using System.Collections;
    using VeldaBex.Concert.Common.Static;

    public class BaseLocalPerformanceValidateResult 
    {
        public BaseLocalPerformanceValidateResult()
        {
            StartDate = DateTime.MaxValue;
            EndDate = DateTime.MinValue;
            GoodLines = 0;
            BadLines = 0;
            GoodFileName=null;
            SW = null;
        }

        public StreamWriter SW { get; set; }

        public String AccountName { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public IEnumerable<String> TopBadLines { get; set; }

        public int GoodLines { get; set; }

        public int BadLines { get; set; }

        public Boolean IsBadReport
        {
            // With both counts at zero, as after construction, the report counts as bad because 0
            // >= 0; a report is good only when good lines strictly outnumber bad ones, e.g. 10
            // good and 9 bad.
            get { return (BadLines >= GoodLines);}
        }

        public String GoodFileName { get; set; }
    }
}
