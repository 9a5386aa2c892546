using System;

namespace Veldabex.Net.Common
{
    /// <summary>
    /// Thrown when a result page cannot be fetched. ErrorCode "urn:network:004" means the network
    /// request failed.
    /// </summary>
    public class CrawlException : Exception
    {
        public CrawlException(string errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; private set; }
    }
}
