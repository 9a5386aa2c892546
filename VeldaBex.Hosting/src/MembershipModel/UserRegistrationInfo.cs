/*
 * Extends UserDefinition so that Password, hidden with new and passed straight through to the base
 * property, becomes a serialized data member.
 */
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.MembershipModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/MembershipModel")]
    public class UserRegistrationInfo : UserDefinition
    {
        [DataMember]
        public new string Password { get { return base.Password; } set { base.Password = value; } }
    }
}
