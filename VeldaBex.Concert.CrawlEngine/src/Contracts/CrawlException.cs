using System;

namespace VeldaBex.Concert.CrawlEngine.Contracts
{
    /// <summary>
    /// A failed crawl. ErrorCode is a URN: urn:network:001 network error, urn:network:003 invalid
    /// token, urn:network:004 visit busy, urn:network:005 crawl failed, urn:argument:003 invalid area.
    /// </summary>
    public class CrawlException : Exception
    {
        public const string NetworkError = "urn:network:001";
        public const string TokenInvalid = "urn:network:003";
        public const string VisitBusy = "urn:network:004";
        public const string GetFailed = "urn:network:005";
        public const string InvalidArea = "urn:argument:003";

        public CrawlException(string errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public CrawlException(string errorCode, string message, Exception inner)
            : base(message, inner)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; private set; }
    }
}
