using System;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;

namespace VeldaBex.Hosting.Configuration.Security
{
    /// <summary>
    /// A SOAP header that a pooled call adds to its outgoing message.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/")]
    public class CustomHeader
    {
        public CustomHeader()
        {
        }

        public CustomHeader(string name, string ns, object value)
        {
            Name = name;
            Namespace = ns;
            Value = value;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Namespace { get; set; }

        [DataMember]
        public object Value { get; set; }

        public MessageHeader CreateMessageHeader()
        {
            return MessageHeader.CreateHeader(Name, Namespace ?? string.Empty, Value);
        }
    }
}
