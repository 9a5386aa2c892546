namespace VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy
{
    /// <summary>
    /// Quota figures and result code taken from the response headers of a single call.
    /// </summary>
    public sealed class Header
    {
        /// <summary>
        /// 操作状态
        /// </summary>
        public int ResultCode { get; set; }
        /// <summary>
        /// 消耗次数
        /// </summary>
        public int QuotaCost { get; set; }
        /// <summary>
        /// 剩余次数
        /// </summary>
        public int QuotaRemain { get; set; }
    }

    /// <summary>
    /// One error item from an API error body, or the code 10002 entry made when that body cannot be
    /// parsed.
    /// </summary>
    public sealed class Failure
    {
        /// <summary>
        /// 操作错误码
        /// </summary>
        public int Code { get; set; }
        /// <summary>
        /// 操作错误信息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 操作错误描述
        /// </summary>
        public string Description { get; set; }
    }
}
