namespace VeldaBex.Hosting.APOModel
{
    /// <summary>
    /// APO日志信息来源
    /// </summary>
    public enum APOLogSource
    {
        /// <summary>
        /// APO执行程序人为操作打印日志
        /// </summary>
        APO = 1,
        /// <summary>
        /// APO执行程序控制自动出价或自动提交操作时打印日志
        /// </summary>
        AutoBid = 2,
        /// <summary>
        /// APO执行程序从爬虫接口获取信息时打印日志
        /// </summary>
        Crawler = 3,

    }
}
