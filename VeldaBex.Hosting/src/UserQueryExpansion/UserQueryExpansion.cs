using System.Runtime.Serialization;

namespace VeldaBex.Hosting.UserQueryExpansion
{
    /// <summary>
    /// One expansion of a user query (UserQueryExpansions.Expansions).
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/UserQueryExpansionService")]
    public class UserQueryExpansion
    {
    }

    /// <summary>
    /// Criteria passed with IUserQueryExpansionService.ExpandQuery/ExpandQueries.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/UserQueryExpansionService")]
    public class UserQueryExpansionCriteria
    {
    }
}
