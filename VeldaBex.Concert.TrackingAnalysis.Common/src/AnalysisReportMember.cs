using System;

namespace VeldaBex.Concert.TrackingAnalysis.Common
{
    /// <summary>
    /// 数据分析成员.
    /// </summary>
    public class AnalysisReportMember
    {
        /// <summary>
        /// 构造方法.
        /// </summary>
        public AnalysisReportMember()
        {
        }

        /// <summary>
        /// 初始化数据分析成员.
        /// </summary>
        /// <param name="uid"> uid </param> 
        public AnalysisReportMember(long uid)
        {
            // When only a uid is given, StartTime and EndTime stay at DateTime.MinValue and
            // ArgumentMember stays null.
            this.UID = uid;
        }

        /// <summary>
        /// 初始化数据分析成员.
        /// </summary>
        /// <param name="start"> 起始时间 </param>
        /// <param name="end"> 截止时间 </param>
        /// <param name="uid"> uid </param> 
        /// <param name="argument"> 参数 </param> 
        public AnalysisReportMember(DateTime start, DateTime end, long uid, string argument)
        {
            this.StartTime = start;
            this.EndTime = end;
            this.UID = uid;
            // ArgumentMember holds the value of whichever dimension is being reported, such as a
            // date, search word, region or browser, stored as a string.
            this.ArgumentMember = argument;
        }

        /// <summary>
        /// 初始化数据分析成员.
        /// </summary>
        /// <param name="start"> 起始时间 </param>
        /// <param name="end"> 截止时间 </param>
        /// <param name="uid"> uid </param> 
        /// <param name="argument"> 参数 </param> 
        /// <param name="pv"> 浏览量PV(即page view,具体是指网站页面的浏览次数) </param>
        /// <param name="uv"> 访客数UV(一天之内您的站点的访问次数,即网站的UV值, Unique visitor) </param>
        /// <param name="ip"> IP数(一天之内您的站点的IP数) </param>
        /// <param name="bounceRate"> 跳出率(仅浏览了一个页面或一类页面就离开的访问数与该页面的全部访问数比例) </param>
        /// <param name="duration"> 平均停留时长(访客一次连续访问、访问页面深度大于 1 的访问时长) </param>
        public AnalysisReportMember(DateTime start, DateTime end, long uid, string argument,long pv,long uv,long ip,double bounceRate,long duration):this(start,end,uid,argument)
        {
            this.PV = pv;
            this.UV = uv;
            this.IP = ip;
            this.BounceRate = bounceRate;
            // Duration is a whole number of seconds; GetDurationTimeFormatString later turns it
            // into hh:mm:ss. BounceRate is a fraction, so 0.25 is displayed as 25.00% under the P2
            // format.
            this.Duration = duration;
        }

        /// <summary>
        /// 起始时间.
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 截止时间.
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// UID.
        /// </summary>
        public long UID { get; set; }

        /// <summary>
        /// 分析数据的参数.
        /// </summary>
        public string ArgumentMember { get; set; }

        /// <summary>
        /// 浏览量PV(即page view,具体是指网站页面的浏览次数).
        /// </summary>
        public long PV { get; set; }

        /// <summary>
        /// 访客数UV(一天之内您的站点的访问次数,即网站的UV值, Unique visitor).
        /// </summary>
        public long UV { get; set; }

        /// <summary>
        /// IP数(一天之内您的站点的IP数).
        /// </summary>
        public long IP { get; set; }

        /// <summary>
        /// 跳出率(仅浏览了一个页面或一类页面就离开的访问数与该页面的全部访问数比例).
        /// </summary>
        public double BounceRate { get; set; }

        /// <summary>
        /// 平均停留时长(访客一次连续访问、访问页面深度大于 1 的访问时长).
        /// </summary>
        public long Duration { get; set; }
    }
}
