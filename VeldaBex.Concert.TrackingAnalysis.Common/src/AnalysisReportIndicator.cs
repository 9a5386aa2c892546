using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.TrackingAnalysis.Common
{
    /// <summary>
    /// 统计分析指标.
    /// </summary>
    public class AnalysisReportIndicator
    {
        /// <summary>
        /// 统计分析指标集合.
        /// </summary>
        private static List<AnalysisReportIndicator> list = new List<AnalysisReportIndicator>();

        /// <summary>
        /// 统计分析指标集合属性.
        /// </summary>
        public static List<AnalysisReportIndicator> AnalysisIndicatorList
        {
            get
            {
                // This returns the live shared list rather than a copy, so a caller that adds or
                // removes items changes the catalogue for the whole process.
                return list;
            }
        }

        /// <summary>
        /// 日期.
        /// </summary>
        public static AnalysisReportIndicator Date;

        /// <summary>
        /// 小时.
        /// </summary>
        public static AnalysisReportIndicator Hour;

        /// <summary>
        /// 时间.
        /// </summary>
        public static AnalysisReportIndicator TimeRange;

        /// <summary>
        /// 搜索词.
        /// </summary>
        public static AnalysisReportIndicator SearchWord;

        /// <summary>
        /// 入口页面URL.
        /// </summary>
        public static AnalysisReportIndicator LinkURL;

        /// <summary>
        /// 访客地域.
        /// </summary>
        public static AnalysisReportIndicator Region;

        /// <summary>
        /// 省/直辖市.
        /// </summary>
        public static AnalysisReportIndicator Province;

        /// <summary>
        /// 地级市.
        /// </summary>
        public static AnalysisReportIndicator City;

        /// <summary>
        /// 浏览器.
        /// </summary>
        public static AnalysisReportIndicator Browser;

        /// <summary>
        /// 操作系统.
        /// </summary>
        public static AnalysisReportIndicator System;

        /// <summary>
        /// 访问次数.
        /// </summary>
        public static AnalysisReportIndicator Visit;

        /// <summary>
        /// 浏览量 (PV值,即page view,具体是指网站页面的浏览次数).
        /// </summary>
        public static AnalysisReportIndicator PV;

        /// <summary>
        /// 访客数 (一天之内您的站点的访问次数,即网站的UV值, unique visitor).
        /// </summary>
        public static AnalysisReportIndicator UV;

        /// <summary>
        /// IP数 (一天之内您的站点的IP数).
        /// </summary>
        public static AnalysisReportIndicator IP;

        /// <summary>
        /// 贡献下游浏览 (反映页面产生跳转的浏览量).
        /// </summary>
        public static AnalysisReportIndicator Next;

        /// <summary>
        /// 跳出率 (仅浏览了一个页面或一类页面就离开的访问数与该页面的全部访问数比例).
        /// </summary>
        public static AnalysisReportIndicator BounceRate;

        /// <summary>
        /// 平均停留时长 (访客一次连续访问、访问页面深度大于 1 的访问时长).
        /// </summary>
        public static AnalysisReportIndicator Duration;

        /// <summary>
        /// 静态构造方法.
        /// </summary>
        static AnalysisReportIndicator()
        {
            // Indicators are built once, in this static constructor, and shared by every caller;
            // callers that change a property such as Visible change it for everyone.
            Date = new AnalysisReportIndicator("date_day", "日期", typeof(DateTime), "ArgumentMember");
            Hour = new AnalysisReportIndicator("hour", "小时", typeof(int), "ArgumentMember") { AllowExport = false };
            TimeRange = new AnalysisReportIndicator("timerange", "时间", typeof(string), "ArgumentMember");
            SearchWord = new AnalysisReportIndicator("searchword", "搜索词", typeof(string), "ArgumentMember");
            LinkURL = new AnalysisReportIndicator("url", "入口页面URL", typeof(string), "ArgumentMember");
            Region = new AnalysisReportIndicator("location", "访客地域", typeof(string), "ArgumentMember");
            Province = new AnalysisReportIndicator("province", "省/直辖市", typeof(string), "ArgumentMember");
            City = new AnalysisReportIndicator("city", "地级市", typeof(string), "ArgumentMember");
            Browser = new AnalysisReportIndicator("browser", "浏览器", typeof(string), "ArgumentMember");
            System = new AnalysisReportIndicator("system", "操作系统", typeof(string), "ArgumentMember");
            // Visit is created here but is left out of the list below, so code that walks
            // AnalysisIndicatorList never sees it; its AllowExport and Visible flags are both
            // false as well.
            Visit = new AnalysisReportIndicator("visit", "访问次数", typeof(long), "Visit")
            {
                AllowExport = false,
                Visible = false
            };
            // Each PropertyName must match a property on AnalysisReportMember by exact name. All
            // dimension indicators map to the single ArgumentMember property, so any one row holds
            // only one dimension value.
            PV = new AnalysisReportIndicator("pv", "浏览量PV", typeof(long), "PV");
            UV = new AnalysisReportIndicator("uv", "访客数UV", typeof(long), "UV");
            IP = new AnalysisReportIndicator("sum_ip", "IP数", typeof(long), "IP");
            Next = new AnalysisReportIndicator("nextpv", "贡献下游浏览", typeof(long), "Next");
            BounceRate = new AnalysisReportIndicator("bouncerate", "跳出率", typeof(double), "BounceRate");
            // Duration is declared as float here, but AnalysisReportMember.Duration is a long, so
            // code that relies on PropertyType will not match the value it actually reads.
            Duration = new AnalysisReportIndicator("duration", "平均停留时长", typeof(float), "Duration");
            // The order of this array is the column order that callers of AnalysisIndicatorList
            // get, with the dimension columns first and the measures after them. Hour is in the
            // list but has AllowExport set to false, so it shows on screen but is not exported.
            list.AddRange(new AnalysisReportIndicator[] { Date, Hour, TimeRange, SearchWord, LinkURL, Region, Province, City, Browser, System, PV, UV, IP, Next, BounceRate, Duration });
        }

        /// <summary>
        /// 构造方法(统计分析指标).
        /// </summary>
        public AnalysisReportIndicator()
        {
            // The flags default to true, so any indicator is exported and shown unless its
            // initializer turns them off.
            this.AllowExport = true;
            this.Visible = true;
        }

        /// <summary>
        /// 构造方法(统计分析指标).
        /// </summary>
        /// <param name="key"> 键值 </param>
        /// <param name="description"> 描述 </param>
        /// <param name="propertyType"> 属性类型 </param>
        public AnalysisReportIndicator(string key, string description, Type propertyType) : this()
        {
            // Key must be unique across the indicators, because GetReportIndicatorFormat
            // identifies an indicator by comparing its Key alone.
            this.Key = key;
            this.Description = description;
            this.PropertyType = propertyType;
        }

        /// <summary>
        /// 构造方法(统计分析指标).
        /// </summary>
        /// <param name="key"> 键值 </param>
        /// <param name="description"> 描述 </param>
        /// <param name="propertyType"> 属性类型 </param>
        /// <param name="propertyName"> 映射AnalysisReportMember的属性名称 </param>
        public AnalysisReportIndicator(string key, string description, Type propertyType, string propertyName) : this(key, description, propertyType)
        {
            this.PropertyName = propertyName;
        }
        
        /// <summary>
        /// 键值.
        /// </summary>
        public string Key{ get; set; }

        /// <summary>
        /// 描述.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 属性类型.
        /// </summary>
        public Type PropertyType { get; set; }

        /// <summary>
        /// 映射AnalysisReportMember的属性名称.
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// 准许导出.
        /// </summary>
        public bool AllowExport { get; set; }

        /// <summary>
        /// 是否可见.
        /// </summary>
        public bool Visible { get; set; }
    }
}
