using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.MembershipModel
{
    /// <summary>
    /// An advertiser with its edition, validity, features and the search-engine users (with
    /// their accounts) it holds.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/MembershipModel", IsReference = true)]
    [KnownType(typeof(SEMUserInfo))]
    public class AdvertiserDefinition
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public long UserId { get; set; }

        [DataMember]
        public int AdvertiserVersion { get; set; }

        [DataMember]
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Null for an advertiser that does not expire.
        /// </summary>
        [DataMember]
        public DateTime? ExpireTo { get; set; }

        /// <summary>
        /// Bit set of Feature values.
        /// </summary>
        [DataMember]
        public int FeatureList { get; set; }

        /// <summary>
        /// Null for no limit.
        /// </summary>
        [DataMember]
        public int? MaxAccountCount { get; set; }

        [DataMember]
        public Permission Permission { get; set; }

        [DataMember]
        public SEMUserInfo[] SEMUserInfos { get; set; }

        /// <summary>
        /// The accounts of all SEMUserInfos; null while SEMUserInfos is null.
        /// </summary>
        public IEnumerable<SEMAccountInfo> SEMAccountInfos
        {
            get
            {
                return SEMUserInfos == null ? null
                    : SEMUserInfos.SelectMany(u => u.AccountInfos ?? new SEMAccountInfo[0]).ToArray();
            }
        }
    }

    /// <summary>
    /// A search-engine user of an advertiser and its accounts.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/MembershipModel", IsReference = true)]
    [KnownType(typeof(SEMAccountInfo))]
    public class SEMUserInfo
    {
        [DataMember]
        public long AdvertiserId { get; set; }

        [DataMember]
        public long UserId { get; set; }

        [DataMember]
        public long CustomerId { get; set; }

        [DataMember]
        public int SearchEngineId { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Token { get; set; }

        [DataMember]
        public SEMAccountInfo[] AccountInfos { get; set; }

        public override string ToString()
        {
            return UserName;
        }
    }

    /// <summary>
    /// A feature granted to a user (UserDefinition.FeatureList).
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/MembershipModel")]
    public class UserFeature
    {
    }

    /// <summary>
    /// An account that AddAccountPermission found already held.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/MembershipModel")]
    public class ExistsAccount
    {
    }

    /// <summary>
    /// Base of the advertiser providers configured in an AdvertiserProviderCollection.
    /// </summary>
    public abstract class AdvertiserProvider : System.Configuration.Provider.ProviderBase
    {
    }
}
