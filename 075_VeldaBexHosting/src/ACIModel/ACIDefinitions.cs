using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ACIModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class CampaignOriginDefinition
    {
    }

    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class Competitor
    {
    }

    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class DomainItem
    {
    }

    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ACIModel")]
    public class Position
    {
    }
}
