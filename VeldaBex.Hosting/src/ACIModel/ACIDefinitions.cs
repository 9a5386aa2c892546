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
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Domain { get; set; }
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
