using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ErrorHandling
{
    /// <summary>
    /// Fault detail that GenericFaultHandler sends for an unexpected service error: the message of
    /// the exception and those of its inner exceptions.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/")]
    public class AFSGenericFault
    {
        public AFSGenericFault()
        {
        }

        public AFSGenericFault(Exception error)
        {
            Message = error.Message;
            List<string> messages = new List<string>();
            for (Exception inner = error.InnerException; inner != null; inner = inner.InnerException)
            {
                messages.Add(inner.Message);
            }
            AdditionalMessages = messages.ToArray();
        }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string[] AdditionalMessages { get; set; }
    }
}
