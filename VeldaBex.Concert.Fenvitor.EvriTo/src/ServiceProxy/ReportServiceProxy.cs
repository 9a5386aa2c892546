/*
 * Requests keyword and creative reports, and their counts, from a remote report API. Every method
 * follows the same path: it sends the start date formatted with DATATIMEFORMAT and the report
 * level, adds the id filter when one is given, posts to a URL built once in the constructor, and
 * parses the reply with a base-class parser. The count methods return one object; the report
 * methods return one page of rows.
 */
using System;
using System.Net;
using System.Collections.Generic;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;

namespace VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy
{
    public class ReportServiceProxy : BaseService
    {
        #region Properties
        /// <summary>
        /// Report endpoint URLs are built once in the constructor; all use version 1.0.
        /// </summary>
        private string getKeywordReportRequestUrl;
        private string getCreativeReportRequestUrl;
        private string getKeywordCountReportRequestUrl;
        private string getCreativeCountReportRequestUrl;
        #endregion

        #region Constructor

        public ReportServiceProxy(string accessKey, string apiUrl)
            : base(accessKey, apiUrl)
        {
            // A relative apiUrl throws here. A base with a path must end in '/' for the
            // concatenation below to give a valid URL.
            Uri uri = new Uri(apiUrl, UriKind.Absolute);
            this.getKeywordReportRequestUrl = uri.AbsoluteUri + "1.0/report/keyword";
            this.getCreativeReportRequestUrl = uri.AbsoluteUri + "1.0/report/creative";
            this.getKeywordCountReportRequestUrl = uri.AbsoluteUri + "1.0/report/keywordCount";
            this.getCreativeCountReportRequestUrl = uri.AbsoluteUri + "1.0/report/creativeCount";
        }

        #endregion

        public NativeKeywordCountReport GetKeywordCount(DateTime startDate, FenvitorReportLevel level, IEnumerable<long> ids)
        {
            List<KeyValuePair<string, object>> arguments = new List<KeyValuePair<string, object>>();

            arguments.Add(new KeyValuePair<string, object>("startDate", startDate.ToString(DATATIMEFORMAT)));
            // The level enum is passed as an object, so how it is written into the request is left
            // to CreatePostResponse.
            arguments.Add(new KeyValuePair<string, object>("level", level));
            if (ids != null)
            {
                // A null ids omits the filter. The collection is passed as is, not through
                // BaseNative.ToJsonArrayString as in the keyword proxy, so its encoding is also
                // left to CreatePostResponse.
                arguments.Add(new KeyValuePair<string, object>("idList", ids));
            }

            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse
                (this.AccessKey,
                this.getKeywordCountReportRequestUrl,
                arguments))
            {
                // The reply is parsed as a single NativeKeywordCountReport object.
                return ProcessSingleObjectResponse<NativeKeywordCountReport>(response);
            }
        }

        public NativeCreativeCountReport GetCreativeCount(DateTime startDate, FenvitorReportLevel level, IEnumerable<long> ids)
        {
            List<KeyValuePair<string, object>> arguments = new List<KeyValuePair<string, object>>();

            arguments.Add(new KeyValuePair<string, object>("startDate", startDate.ToString(DATATIMEFORMAT)));
            arguments.Add(new KeyValuePair<string, object>("level", level));
            if (ids != null)
            {
                arguments.Add(new KeyValuePair<string, object>("idList", ids));
            }

            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse
                (this.AccessKey,
                this.getCreativeCountReportRequestUrl,
                arguments))
            {
                // Same request as GetKeywordCount, sent to the creative count endpoint and parsed
                // as NativeCreativeCountReport.
                return ProcessSingleObjectResponse<NativeCreativeCountReport>(response);
            }
        }

        public ICollection<NativeKeywordReport> GetKeywordReport(DateTime startDate, FenvitorReportLevel level, IEnumerable<long> ids, int page, int pageSize = 0)
        {
            List<KeyValuePair<string, object>> arguments = new List<KeyValuePair<string, object>>();

            arguments.Add(new KeyValuePair<string, object>("startDate", startDate.ToString(DATATIMEFORMAT)));
            arguments.Add(new KeyValuePair<string, object>("level", level));
            if (ids != null)
            {
                arguments.Add(new KeyValuePair<string, object>("idList", ids));
            }
            // page is always sent, whatever its value. pageSize is sent only when positive, so the
            // default of 0 leaves the page size to the server.
            arguments.Add(new KeyValuePair<string, object>("page", page));
            if (pageSize > 0)
            {
                arguments.Add(new KeyValuePair<string, object>("pageSize", pageSize));
            }

            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse
                (this.AccessKey,
                this.getKeywordReportRequestUrl,
                arguments))
            {
                // Each row of the reply is read as a NativeKeywordReport.
                return ProcessMultiValueResponse<NativeKeywordReport>(response);
            }
        }

        public ICollection<NativeCreativeReport> GetCreativeReport(DateTime startDate, FenvitorReportLevel level, IEnumerable<long> ids, int page, int pageSize = 0)
        {
            List<KeyValuePair<string, object>> arguments = new List<KeyValuePair<string, object>>();

            arguments.Add(new KeyValuePair<string, object>("startDate", startDate.ToString(DATATIMEFORMAT)));
            arguments.Add(new KeyValuePair<string, object>("level", level));
            if (ids != null)
            {
                arguments.Add(new KeyValuePair<string, object>("idList", ids));
            }
            arguments.Add(new KeyValuePair<string, object>("page", page));
            if (pageSize > 0)
            {
                arguments.Add(new KeyValuePair<string, object>("pageSize", pageSize));
            }

            using (HttpWebResponse response = HttpWebUtility.CreatePostResponse
                (this.AccessKey,
                this.getCreativeReportRequestUrl,
                arguments))
            {
                // Same request shape as GetKeywordReport, sent to the creative report endpoint,
                // with rows read as NativeCreativeReport.
                return ProcessMultiValueResponse<NativeCreativeReport>(response);
            }
        }
    }
}
