/*
 * Two data-contract values; each carries EnumMember so it serializes by name.
 */
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ACIModel
{
    [DataContract]
    public enum CompetitorType
    {
        [EnumMember]
        Self = 0,
        [EnumMember]
        Competitor
    }
}
