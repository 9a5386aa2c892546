/*
 * Describes a report as a WCF data contract: name, description, type, parameters and expression
 * parameters, DataVersion time ranges, the dimensions, metrics and conversion metrics, plus
 * filter, sort, virtual groups, provider and operation names held as strings and an integer
 * MaxCount.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VeldaBex.Hosting.ReportModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ReportModel")]
    public class ReportDefinition
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Type { get; set; }

        /// <summary>
        /// A null sequence is written as null, not as an empty collection, so readers must handle
        /// both.
        /// </summary>
        [DataMember]
        public IEnumerable<ReportParameter> Parameters { get; set; }

        [DataMember]
        public IEnumerable<DataVersion> TimeRange { get; set; }

        [DataMember]
        public string[] Dimensions { get; set; }

        [DataMember]
        public string[] Metrics { get; set; }

        [DataMember]
        public string[] ConversionMetrics { get; set; }

        [DataMember]
        public string SEMObjectType { get; set; }

        [DataMember]
        public string Filter { get; set; }

        [DataMember]
        public string Sort { get; set; }

        [DataMember]
        public string VirtualGroups { get; set; }

        [DataMember]
        public string ProviderName { get; set; }

        [DataMember]
        public string OperationName { get; set; }

        /// <summary>
        /// An unset MaxCount arrives as 0.
        /// </summary>
        [DataMember]
        public int MaxCount { get; set; }

        [DataMember]
        public IEnumerable<ReportParameter> ExpressionParameters { get; set; }
    }
}
