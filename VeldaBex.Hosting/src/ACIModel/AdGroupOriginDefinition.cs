/*
 * Obsolete data-contract description of an ad group: identifiers, name, owning advertiser, search
 * engine, status and maximum price, with its campaign carried as a nested CampaignOriginDefinition
 * object.
 */
using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ACIModel
{
    /// <summary>
    /// The Obsolete attribute makes every use of this type raise a build warning that points to the
    /// replacement class.
    /// </summary>
    [Obsolete("Please use AdGroupDefinition in VeldaBex.Hosting.ACIModel.SearchEngineModel namespace,This class would be removed in the further.")]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class AdGroupOriginDefinition
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public CampaignOriginDefinition Campaign { get; set; }

        [DataMember]
        public long AdvertiserId { get; set; }

        [DataMember]
        public float MaxPrice { get; set; }

        [DataMember]
        public int SearchEngineId { get; set; }

        [DataMember]
        public int Status { get; set; }
    }
}
