/*
 * Data contract for one usage-tracking record holding session, license, numeric type, message,
 * timestamp and a property bag, with a tab-separated text form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace VeldaBex.Concert.Core.Trace
{
    [DataContract]
    public class TrackingData
    {
        public TrackingData()
        {
            // Keys compare case-insensitively, so "Name" and "NAME" hit one entry; assigning
            // another dictionary through the setter brings that dictionary's own comparer.
            Properties = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Session Id identifies running session
        /// </summary>
        [DataMember]
        public Guid SessionId
        {
            get;
            set;
        }

        [DataMember]
        public string LicenseId
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as int; the tracking enum values Message and Command map to 0 and 1.
        /// </summary>
        [DataMember]
        public int Type
        {
            get;
            set;
        }

        [DataMember]
        public string Messge
        {
            get;
            set;
        }

        [DataMember]
        public Dictionary<string, string> Properties
        {
            get;
            set;
        }

        [DataMember]
        public DateTime Timestamp
        {
            get;
            set;
        }

        /// <summary>
        /// Output order is session, license, type, message, timestamp separated by tabs; Properties
        /// are left out, and a null LicenseId or Messge appends nothing.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(SessionId)
                .Append('\t')
                .Append(LicenseId)
                .Append('\t')
                .Append(Type)
                .Append('\t')
                .Append(Messge)
                .Append('\t')
                .Append(Timestamp);

            return builder.ToString();
        }
    }
}
