/*
 * Describes an advertiser with a name, a description, a numeric Id and a UserId, and also a string
 * AdvertiserId kept apart from the numeric Id.
 */
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.MembershipModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/MembershipModel")]
    public class AdvertiserInfo
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string AdvertiserId { get; set; }

        [DataMember]
        public long UserId { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
    
}
