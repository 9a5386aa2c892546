using System;

namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 任务统计
    /// </summary>
    public class AutoPositionTaskStatistics
    {
        /// <summary>
        /// 取得或设置总关键词数
        /// </summary>
        public int TotalWordsCount { get; set; }
        /// <summary>
        /// 获取或设置完成的关键词
        /// </summary>
         public int FinishWordsCount { get; set; }
        /// <summary>
        /// 获取或设置此次有变化的关键词
        /// </summary>
        public int FailedWordsCount {  get; set; }

        /// <summary>
        /// 获取或设置此次出价失败的词数
        /// </summary>
        public int FailWordsCount { get; set; }
        /// <summary>
        /// 取得或设置任务开始时间
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 取得或设置上涨花费
        /// </summary>
        public decimal TotalUpPrice { get; set; }
        /// <summary>
        /// 取得或设置任务结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 取得或设置下降花费
        /// </summary>
        public decimal TotalDownPrice { get; set; }
        /// <summary>
        /// 取得或设置当前总价
        /// </summary>
        public decimal TotalOriginalPrice { get; set; }
        /// <summary>
        /// 取得或设置出价变化
        /// </summary>
        public decimal TotalChangePrice { get; set; }
        /// <summary>
        /// 取得或设置出价 = 当前价 + 变化价
        /// </summary>
        public decimal TotalLastPrice { get { return TotalOriginalPrice + TotalChangePrice; } }
        /// <summary>
        /// 取得或设置排名上升数
        /// </summary>
        public int RankUpWordsCount { get; set; }
        /// <summary>
        /// 取得或设置价格上涨数
        /// </summary>
        public int PriceUpWordsCount { get; set; }
        /// <summary>
        /// 取得或设置排名下降的词数
        /// </summary>
        public int RankDownWordsCount { get; set; }
        /// <summary>
        /// 取得或设置价格下降数
        /// </summary>
        public int PriceDownWordsCount { get; set; }
        /// <summary>
        /// 取得或设置排名保持的词数
        /// </summary>
        public int RankHoldWordsCount { get; set; }
        /// <summary>
        /// 取得或设置价格保持数
        /// </summary>
        public int PriceHoldWordsCount { get; set; }
        /// <summary>
        /// 获取花费的时间
        /// </summary>
        public TimeSpan TotalBidTimeConsuming
        {
            // Equal start and end times mean the task is still running, so the span runs up to
            // now; once EndTime is set, the span is fixed.
            get
            {
               // Exact DateTime equality is the only check, so an EndTime left at default while
               // StartTime is set gives a negative span rather than an elapsed one.
               if (EndTime == StartTime)
               {
                   return DateTime.Now - StartTime;
               }
               return EndTime - StartTime;
            }
        }
        /// <summary>
        /// 平均一个词花费的时间
        /// </summary>
        public TimeSpan AvgBidTimeConsuming
        {
            get {
                // Returns zero before any word finishes, which avoids dividing by zero.
                if (FinishWordsCount == 0)
                {
                    return TimeSpan.Zero;
                }
                // Whole seconds are divided with integer division and the remainder is dropped,
                // e.g. 95 s over 10 words gives 9 s, not 9.5 s.
                return new TimeSpan(0, 0, (int)TotalBidTimeConsuming.TotalSeconds / FinishWordsCount);
            }
        }
    }
}
