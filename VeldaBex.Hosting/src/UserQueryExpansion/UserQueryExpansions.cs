/*
 * Groups a query string with an array of UserQueryExpansion items for transport as a data
 * contract.
 */
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.UserQueryExpansion
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/UserQueryExpansionService")]
    public class UserQueryExpansions
    {
        [DataMember]
        public string Query { get; set; }

        [DataMember]
        public UserQueryExpansion[] Expansions { get; set; }
    }
}
