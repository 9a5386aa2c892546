using System.Configuration.Provider;

namespace VeldaBex.Hosting.JobModel
{
    /// <summary>
    /// Base of the job providers configured in a JobProviderCollection.
    /// </summary>
    public abstract class JobProvider : ProviderBase
    {
    }
}
