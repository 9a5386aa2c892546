/*
 * Data contract describing a user: identity and contact fields, level, type, status, permission,
 * parent id, registration time, advertisers and feature list. Every property is a DataMember, so
 * Password and AuthToken are written out whenever the object is serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using VeldaBex.Hosting.MembershipModel;

namespace VeldaBex.Hosting.MembershipModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/MembershipModel")]
    public class UserDefinition
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public String AuthToken { get; set; }

        [DataMember]
        public String Email { get; set; }

        [DataMember]
        public string RealName { get; set; }

        [DataMember]
        public String Password { get; set; }

        [DataMember]
        public UserLevel Level { get; set; }

        [DataMember]
        public UserType Type { get; set; }

        [DataMember]
        public long ParentId { get; set; }

        [DataMember]
        public UserStatus Status { get; set; }

        [DataMember]
        public DateTime RegistrationTime { get; set; }

        [DataMember]
        public Permission Permission { get; set; }

        [DataMember]
        public int Authorization { get; set; }

        /// <summary>
        /// Declared as IEnumerable, so a lazy query assigned here is enumerated only when it is
        /// serialized or read.
        /// </summary>
        [DataMember]
        public IEnumerable<AdvertiserDefinition> Advertisers { get; set; }

        [DataMember]
        public UserFeature[] FeatureList { get; set; }
    }
}
