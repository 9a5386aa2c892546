namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    /// <summary>
    /// 在线请求的错误码和错误信息
    /// </summary>
    public static class OnlineRequestErrorCode
    {
        /// <summary>
        /// 调用验证模块不合法的错误码
        /// </summary>
        public static class Argument
        {
            /// <summary>
            /// 验证的参数为NULL或为空值
            /// </summary>
            public const string NullOrEmpty = "urn:argument:001";

            /// <summary>
            /// 验证的参数不合法
            /// </summary>
            public const string InvalidArgument = "urn:argument:002";

            /// <summary>
            /// 地域匹配错误
            /// </summary>
            public const string InvalidAreaArgument = "urn:argument:003";
        }

        /// <summary>
        /// 调用网络请求模块不合法的错误码
        /// </summary>
        public static class Network
        {
            /// <summary>
            /// 网络连接错误
            /// </summary>
            public const string NetworkError = "urn:network:001";

            /// <summary>
            /// 请求网络超时
            /// </summary>
            public const string TimeoutError = "urn:network:002";

            /// <summary>
            /// 无效访问
            /// </summary>
            public const string AccessDenied = "urn:network:003";

            /// <summary>
            /// 访问频繁
            /// </summary>
            public const string VisitBusy = "urn:network:004";

            /// <summary>
            /// 其他异常
            /// </summary>
            public const string UnknownError = "urn:network:005";

            /// <summary>
            /// 网页无法访问
            /// </summary>
            public const string Unaccessible = "urn:network:006";

            /// <summary>
            /// 获取返回数据解析异常
            /// </summary>
            public const string GetDataError = "urn:network:007";
        }
    }
}
