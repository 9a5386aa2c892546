/*
 * Names a keyword that already exists for an advertiser user, given by user, group name and
 * keyword name, as a serializable data contract.
 */
using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ACIModel
{
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class ExistKeywordInfo
    {
        [DataMember]
        public string AdvertiserUser { get; set; }

        [DataMember]
        public string GroupName { get; set; }

        [DataMember]
        public string KeywordName { get; set; }
    }
}
