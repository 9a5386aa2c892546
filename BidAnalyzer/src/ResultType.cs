namespace BidAnalyzer
{
    /// <summary>
    /// Doing means the returned Price should be tried next and fed back.
    /// </summary>
    public enum ResultType
    {
        /// <summary>
        /// 成功
        /// </summary>
        Succeed,
        /// <summary>
        /// 失败
        /// </summary>
        Fail,
        /// <summary>
        /// 进行中
        /// </summary>
        Doing,
        // Results of the strategy chain and the bid upload.
        Search,
        Set,
        Empty,
        Retry,
        Run,
        Finish,
        TaskSucceed,
        Success,
        Error,
        ExpectSuccessed,
        OptimalSuccessed
    }
}
