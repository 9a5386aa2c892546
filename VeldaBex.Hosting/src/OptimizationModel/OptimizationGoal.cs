/*
 * Data contract for an optimization goal: a type string plus named parameters, with a
 * case-insensitive lookup by name.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;

namespace VeldaBex.Hosting.OptimizationModel
{
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    [KnownType(typeof(OptimizationParameter))]
    [XmlInclude(typeof(OptimizationParameter))]
    public class OptimizationGoal
    {
        [DataMember]
        public string Type { set; get; }

        [DataMember]
        public OptimizationParameter[] Parameters{ set; get; }

        public OptimizationParameter this[string name]
        {
            get {
                // Lowercases both names and returns the first match, e.g. "speed" finds "Speed",
                // or null if none match. It expects Parameters and name to be set.
                foreach (var p in Parameters)
                {
                    if (p.Name.ToLower().Equals(name.ToLower()))
                        return p;
                }
                return null;
             }
        }

    }
}
