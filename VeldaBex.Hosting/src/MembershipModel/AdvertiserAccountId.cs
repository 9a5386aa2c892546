/*
 * Value type pairing an account id with its search engine, name and user; a default instance has
 * zero ids and a null Name.
 */
using System.Runtime.Serialization;
namespace VeldaBex.Hosting.MembershipModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/MembershipModel")]
    public struct AdvertiserAccountId
    {
        [DataMember]
        public long SearchEngineId { get; set; }

        [DataMember]
        public long AccountId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public long UserId { get; set; }
    }
}
