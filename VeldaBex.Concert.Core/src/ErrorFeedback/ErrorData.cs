/*
 * Carries one error report: where it happened (session, license, user, advertiser, account,
 * current object), the exception's type, message and stack, a timestamp and free-form properties.
 * ErrorDataArray wraps several reports.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VeldaBex.Concert.Core.ErrorFeedback
{
    [DataContract]
    public class ErrorDataArray
    {
        public ErrorData[] Values { get; set; }
    }
    public class ErrorData
    {
        public ErrorData()
        {
            // Property keys ignore case under the invariant culture, so "Host" and "host" address
            // the same entry.
            this.Properties = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        }

        public Guid SessionId { get; set; }

        public string LicenseId { get; set; }

        public string UserMessage { get; set; }

        public string ErrorType { get; set; }

        public string ErrorMessage { get; set; }

        public string ErrorStack { get; set; }

        public IDictionary<string, string> Properties { get; set; }

        public DateTime Timestamp { get; set; }

        public string UserId { get; set; }

        public string LoginUserName { get; set; }

        public string RealName { get; set; }

        public string UserEmail { get; set; }

        public string AdvertiserName { get; set; }

        public string AccountName { get; set; }

        public string CurrentObjectFullName { get; set; }
    }
}
