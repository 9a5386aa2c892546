/*
 * Reads the resultCode, quotaCost and quotaRemain response headers into a Header; a missing or
 * non-numeric header leaves 0, because TryParse sets its output to 0 on failure.
 */
using System.Net;

namespace VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy
{
    static class ApiResponse
    {
        public static Header GetApiStatus(HttpWebResponse response)
        {
            int resultCode, quotaCost, quotaRemain;
            int.TryParse(response.Headers["resultCode"], out resultCode);
            int.TryParse(response.Headers["quotaCost"], out quotaCost);
            int.TryParse(response.Headers["quotaRemain"], out quotaRemain);

            return new Header()
                       {
                           QuotaCost = quotaCost,
                           QuotaRemain = quotaRemain,
                           ResultCode = resultCode
                       };
        }
    }
}
