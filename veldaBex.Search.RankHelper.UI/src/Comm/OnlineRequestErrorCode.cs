namespace veldaBex.Search.RankHelper.UI.Comm
{
    /// <summary>
    /// Generic Provider OnlineRequest Error Constants Class
    /// </summary>
    public static class OnlineRequestErrorCode
    {
        /// <summary>
        /// Argument exceptions
        /// </summary>
        public static class Argument
        {
            /// <summary>
            /// Arguments null or empty value
            /// </summary>
            public const string NullOrEmpty = "urn:argument:001";

            /// <summary>
            /// Invalid arguments
            /// </summary>
            public const string InvalidArgument = "urn:argument:002";

            /// <summary>
            /// Invalid area argument
            /// </summary>
            public const string InvalidAreaArgument = "urn:argument:003";
        }

        /// <summary>
        /// Network communication exceptions
        /// </summary>
        public static class Network
        {
            /// <summary>
            /// Network error
            /// </summary>
            public const string NetworkError = "urn:network:001";

            /// <summary>
            /// Timeout
            /// </summary>
            public const string TimeoutError = "urn:network:002";

            /// <summary>
            /// Nginx is busy(may be forbidden by server)
            /// </summary>
            public const string AccessDenied = "urn:network:003";

            /// <summary>
            /// IIS is busy(may be forbidden by server)
            /// </summary>
            public const string VisitBusy = "urn:network:004";

            /// <summary>
            /// server is unknown error
            /// </summary>
            public const string UnknownError = "urn:network:005";

            /// <summary>
            /// Server unable access
            /// </summary>
            public const string Unaccessible = "urn:network:006";
        }
    }
}
