/*
 * Serializable data shapes for keywords and labels. PhoenixKeyword extends KeywordBase with name,
 * bid, status and placement fields. The base declares PhoenixKeyword as a known type for both the
 * data contract serializer and XmlSerializer, so a PhoenixKeyword, or a list of them, can travel
 * where a KeywordBase is declared. Label stands alone and is tied to an advertiser by
 * AdvertiserId.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace VeldaBex.Hosting.ACIModel
{
    /// <summary>
    /// Without these KnownType and XmlInclude entries, serializing a PhoenixKeyword through a
    /// KeywordBase-typed member fails, because neither serializer discovers derived types by
    /// itself.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    [KnownType(typeof(PhoenixKeyword))]
    [KnownType(typeof(List<PhoenixKeyword>))]
    [XmlInclude(typeof(PhoenixKeyword))]
    [XmlInclude(typeof(List<PhoenixKeyword>))]
    public class KeywordBase
    {
        [DataMember]
        public long GroupID { get; set; }

        [DataMember]
        public long KeywordID { get; set; }

        [DataMember]
        public float MaxPrice { get; set; }
    }

    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class PhoenixKeyword : KeywordBase
    {
        [DataMember]
        public string KeywordName { get; set; }

        [DataMember]
        public float BidPrice { get; set; }

        [DataMember]
        public bool Pause { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string LinkURL { get; set; }

        [DataMember]
        public int MatchType { get; set; }

        [DataMember]
        public long SEParentId { get; set; }

        [DataMember]
        public bool ObjectGlobalStatus { get; set; }

        [DataMember]
        public string Campaign { get; set; }

        [DataMember]
        public string AdGroup { get; set; }
    }

    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class Label
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public long AdvertiserId { get; set; }
    }
}
