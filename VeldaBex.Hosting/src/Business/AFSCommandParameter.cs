using System;
using System.Runtime.Serialization;
using VeldaBex.Hosting.Services.PersistenceService;

namespace VeldaBex.Hosting.Business
{
    /// <summary>
    /// A named value passed to a command of the command execution service.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/PersistenceService")]
    [KnownType(typeof(AFSCommandResultNullField))]
    public class AFSCommandParameter
    {
        public AFSCommandParameter()
        {
        }

        public AFSCommandParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public object Value { get; set; }
    }
}
