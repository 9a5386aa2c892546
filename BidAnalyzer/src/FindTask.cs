using System;

namespace BidAnalyzer
{
    /// <summary>
    /// Public fields hold caller input. The internal copies hold the values rounded to cents, which
    /// the search uses.
    /// </summary>
    public struct FindTask
    {
        /// <summary>
        /// 当前排名
        /// </summary>
        public int CurrentPosition;
        /// <summary>
        /// 当前价格
        /// </summary>
        public decimal CurrentPrice;
        /// <summary>
        /// Set by BidManager.Find from CurrentPrice after rounding.
        /// </summary>
        internal decimal currentPrice;
        public decimal Epsilon;
        internal decimal epsilon;
        /// <summary>
        /// 期望排名
        /// </summary>
        public int ExpectedRank;
        /// <summary>
        /// 当前关键词Id
        /// </summary>
        public Int64 KeyWordId;
        /// <summary>
        /// 当前关键词上限价格
        /// </summary>
        public decimal UpperLimit;
        internal decimal upperLimit;
        /// <summary>
        /// 当前关键词下限价格
        /// </summary>
        public decimal LowerLimit;
        internal decimal lowerLimit;
        public string[] Domains;
    }
}
