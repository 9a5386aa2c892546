using System.Runtime.Serialization;

namespace VeldaBex.Hosting.SEMObjectModel
{
    /// <summary>
    /// Answer of ISEMObjectService.CheckAccountExists.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/SEMObjectModel")]
    public class SampleAdvertiser
    {
    }
}
