/*
 * Carries one advertiser's own domains and its competitors' domains as a data contract for service
 * calls, with both lists holding DomainItem entries.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace VeldaBex.Hosting.ACIModel
{
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class DomainsList
    {
        [DataMember]
        public long AdvertiserID { get; set; }

        [DataMember]
        public IEnumerable<DomainItem> SelfDomains { get; set; }

        [DataMember]
        public IEnumerable<DomainItem> CompetitorDomains { get; set; }
    }
}
