/*
 * Turns a tracking-analysis view and an account into display titles and export titles, and picks
 * display formats for report indicators and durations. Both title methods switch on the five base
 * view values and throw for anything else. The aliases in the enum share those values, so they
 * reach the same cases. The format lookup compares a key against the static indicators of
 * AnalysisReportIndicator.
 */
using System;

namespace VeldaBex.Concert.TrackingAnalysis.Common
{
    /// <summary>
    /// 跟踪数据分析的枚举.
    /// </summary>
    public enum TrackingAnalysisType
    { 
        /// <summary>
        /// 今日统计.
        /// </summary>
        TodayStat,

        /// <summary>
        /// 搜索词分析.
        /// </summary>
        SearchWord,

        /// <summary>
        /// 入口页面分析.
        /// </summary>
        Page,

        /// <summary>
        /// 访客地域分析.
        /// </summary>
        Region,

        /// <summary>
        /// 访客系统分析.
        /// </summary>
        System,

        // Names the analysis apps and grids use for the same five views.
        TodayCome = TodayStat,
        /// <summary>
        /// Each alias has the same underlying value as its base member. For example, Query equals
        /// SearchWord, and TimeAnalysis equals System.
        /// </summary>
        Hour = TodayStat,
        SearchWords = SearchWord,
        Query = SearchWord,
        PageView = Page,
        LP = Page,
        ZoneView = Region,
        SystemView = System,
        TimeAnalysis = System
    }

    /// <summary>
    /// Tracking分析跟踪管理器.
    /// </summary>
    public static class TrackingAnalysisUtils
    {
        /// <summary>
        /// 获取跟踪分析类型的标题.
        /// </summary>
        /// <param name="analysisType"> 跟踪分析类型 </param>
        /// <param name="accountName"> 账号名称 </param>
        /// <param name="selectedDomain"> 选择域名 </param>
        /// <returns> 返回跟踪分析类型的标题 </returns>
        public static string GetTrackingAnalysisTitle(TrackingAnalysisType analysisType,string accountName,string selectedDomain)
        {
            selectedDomain = selectedDomain.ToLower().Replace("http://", "").Replace("https://", "");
            
            string title = string.Empty;
            // Aliases match their base case, so Hour yields the 今日统计 title. Any cast value outside
            // the five base values reaches the default branch and throws NotSupportedException.
            switch (analysisType)
            { 
                case TrackingAnalysisType.TodayStat:
                    title = string.Format("今日统计（{0}/{1}）",accountName,selectedDomain);
                    break;
                case TrackingAnalysisType.SearchWord:
                    title = string.Format("搜索词分析（{0}/{1}）", accountName, selectedDomain);
                    break;
                case TrackingAnalysisType.Page:
                    title = string.Format("入口页面分析（{0}/{1}）", accountName, selectedDomain);
                    break;
                case TrackingAnalysisType.Region:
                    title = string.Format("访客地域分析（{0}/{1}）", accountName, selectedDomain);
                    break;
                case TrackingAnalysisType.System:
                    title = string.Format("访客系统分析（{0}/{1}）", accountName, selectedDomain);
                    break;
                default:
                    throw new NotSupportedException();
            }
            return title;
        }

        /// <summary>
        /// 获取导出的跟踪分析类型的标题.
        /// </summary>
        /// <param name="analysisType"> 跟踪分析类型 </param>
        /// <param name="accountName"> 账号名称 </param>
        /// <returns> 返回导出的跟踪分析类型的标题 </returns>
        public static string GetTrackingAnalysisExportTitle(TrackingAnalysisType analysisType,string accountName)
        {
            string title = string.Empty;
            // The timestamp is computed once, before the switch, so each title gets the local-time
            // tick count at the moment of the call. That count is the number of 100-nanosecond
            // intervals since year one.
            string currentTime = GetCurrentTimeTicksString();
            switch (analysisType)
            {
                case TrackingAnalysisType.TodayStat:
                    title = string.Format("今日统计_{0}_{1}" ,accountName,currentTime);
                    break;
                case TrackingAnalysisType.SearchWord:
                    title = string.Format("搜索词分析_{0}_{1}", accountName, currentTime);
                    break;
                case TrackingAnalysisType.Page:
                    title = string.Format("入口页面分析_{0}_{1}", accountName, currentTime);
                    break;
                case TrackingAnalysisType.Region:
                    title = string.Format("访客地域分析_{0}_{1}", accountName, currentTime);
                    break;
                case TrackingAnalysisType.System:
                    title = string.Format("访客系统分析_{0}_{1}", accountName, currentTime);
                    break;
                default:
                    throw new NotSupportedException();
            }
            return title;
        }

        /// <summary>
        /// 获取当前时间Ticks的字符串表示.
        /// </summary>
        /// <returns> 返回当前时间Ticks的字符串表示 </returns>
        private static string GetCurrentTimeTicksString()
        {
            long longTime = DateTime.Now.Ticks;
            return longTime.ToString();
        }

        /// <summary>
        /// 获取报告指标格式化的字符串表示.
        /// </summary>
        /// <param name="key"> 指标对应的key </param>
        /// <returns> 返回格式化字符串 </returns>
        public static string GetReportIndicatorFormat(string key)
        {
            string format = string.Empty;
            // Keys are matched with ordinal string equality, so "PV" does not match "pv". Any key
            // with no match, such as "date_day", returns an empty string.
            if (key == AnalysisReportIndicator.PV.Key  ||
                key == AnalysisReportIndicator.UV.Key  ||
                key == AnalysisReportIndicator.IP.Key  ||
                key == AnalysisReportIndicator.Next.Key)
            {
                format = "N0";
            }
            else if (key == AnalysisReportIndicator.BounceRate.Key)
            {
                // The "P2" format multiplies by 100 and keeps two decimals, so 0.1234 shows as
                // about 12.34%. The exact symbol placement depends on the current culture.
                format = "P2";
            }
            else if (key == AnalysisReportIndicator.Duration.Key)
            {
                // Duration shares the grouped-integer "N0" format with the counts, so 12345 shows
                // as "12,345" under cultures that use a comma separator.
                format = "N0";
            }
            return format;
        }

        /// <summary>
        /// 获取时长格式化的字符串表示.
        /// </summary>
        /// <param name="duration"> 时长(按秒转化后的时长) </param>
        /// <returns> 返回时长格式化的字符串表示 </returns>
        public static string GetDurationTimeFormatString(double duration)
        {
            // Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4. Values
            // beyond the int range throw OverflowException.
            int second = Convert.ToInt32(duration);
            TimeSpan ts = new TimeSpan(0, 0, second);
            // Only the hour, minute and second components are printed, each padded to two digits.
            // For example, 3725 seconds gives "01:02:05". Whole days are not shown: 90061 seconds
            // also prints "01:01:01".
            return string.Format("{0}:{1}:{2}", ts.Hours.ToString().PadLeft(2, '0'), ts.Minutes.ToString().PadLeft(2, '0'), ts.Seconds.ToString().PadLeft(2, '0'));
        }
    }
}
