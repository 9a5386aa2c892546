/*
 * Holds a time window with version numbers for several data sets as a WCF data contract.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VeldaBex.Hosting.ReportModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ReportModel")]
    public class DataVersion
    {
        [DataMember]
        public DateTime StartTime { get; set; }

        [DataMember]
        public DateTime EndTime { get; set; }

        [DataMember]
        public int SKVersion { get; set; }

        [DataMember]
        public int PerfVersion { get; set; }

        [DataMember]
        public int ConvVersion { get; set; }

        [DataMember]
        public int ObjectVersion { get; set; }

        /// <summary>
        /// Joins the numbers without separators in the order SK, Perf, Object, Conv, which differs
        /// from declaration order: SK 1, Perf 2, Conv 3, Object 4 give "1243".
        /// </summary>
        public override string ToString()
        {
            return    SKVersion.ToString()
                    + PerfVersion.ToString()
                    + ObjectVersion.ToString()
                    + ConvVersion.ToString();
        }
    }

}
