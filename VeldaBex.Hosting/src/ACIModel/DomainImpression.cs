/*
 * Data-contract types for competing words, competing ads, simple ads and per-query domain
 * impression results, exchanged under one ACIModel contract namespace. Only properties marked with
 * DataMember are serialized. CompetingAd nests its owner competitor and its trigger words, so
 * serializing an ad carries those objects with it. DomainImpressionCollection groups impressions
 * under the query string they belong to.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ACIModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class CompetingWord
    {
        [DataMember]
        public long ID { get; set; }
        [DataMember]
        public string Keyword { get; set; }
        [DataMember]
        public IEnumerable<int> Cities { get; set; }
        [DataMember]
        public IEnumerable<Label> Labels { get; set; }
        [DataMember]
        public WordStatus Status { get; set; }
    }

    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class CompetingAd
    {
        [DataMember]
        public long ID { get; set; }
        /// <summary>
        /// A stored value carried with the ad. It is separate from object.GetHashCode, which this
        /// class does not override.
        /// </summary>
        [DataMember]
        public long HashCode { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public IEnumerable<int> Cities { get; set; }
        [DataMember]
        public Competitor OwnerCompetitor { get; set; }
        [DataMember]
        public AdTypes AdType { get; set; }
        /// <summary>
        /// Holds full CompetingWord objects rather than IDs, so each word's cities, labels and
        /// status travel inside the ad.
        /// </summary>
        [DataMember]
        public IEnumerable<CompetingWord> TriggerWords { get; set; }
    }

    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class SimpleAd
    {
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string ShowUrl { get; set; }
    }

    /// <summary>
    /// Also marked Serializable, so the runtime formatters that require that attribute accept it,
    /// while DataContractSerializer still writes only the DataMember properties.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class DomainImpressionCollection
    {
        [DataMember]
        public string Query { get; set; }

        /// <summary>
        /// The DomainImpression type must itself be serializable by the data-contract serializer
        /// for this collection to serialize.
        /// </summary>
        [DataMember]
        public IEnumerable<DomainImpression> DomainImpressions { get; set; }
    }
}
