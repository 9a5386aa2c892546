using System.Runtime.Serialization;

namespace VeldaBex.Hosting.JobModel
{
    /// <summary>
    /// An account whose performance a transfer job downloads.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    public class AccountPerformance
    {
    }
}
