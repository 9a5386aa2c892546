namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 关键词在抓取时的状态
    /// </summary>
    public struct PostitonStatus
    {
        /// <summary>
        /// 没有广告
        /// </summary>
        public static int NOAd = 100;
        /// <summary>
        /// 暂时没有展现
        /// </summary>
        public static int NoImpressions = 99;
        /// <summary>
        /// 获取当前排名
        /// </summary>
        public static int GettingCurrentPosition = 98;
        /// <summary>
        /// 获取页面排名失败
        /// </summary>
        public static int GetFailed = 97;
        /// <summary>
        /// 省市选择失败
        /// </summary>
        public static int InvalidArea = 96;
        /// <summary>
        /// 访问过于频繁
        /// </summary>
        public static int VisitBusy = 95;
        /// <summary>
        /// 非推广标记
        /// </summary>
        public static int NotAdPosition = 94;
        /// <summary>
        /// 网络异常
        /// </summary>
        public static int NetWorkError = 93;
        /// <summary>
        /// 无域名
        /// </summary>
        public static int NoDomains = 92;
        /// <summary>
        /// 令牌验证失败或过期
        /// </summary>
        public static int TokenInvalid = 91;
    }
}
