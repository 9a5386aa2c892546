using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.Services.PersistenceService
{
    /// <summary>
    /// One row of a command result; a database null is held as an AFSCommandResultNullField.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/PersistenceService")]
    [KnownType(typeof(AFSCommandResultNullField))]
    public class AFSCommandResultRow
    {
        public AFSCommandResultRow()
        {
        }

        public AFSCommandResultRow(object[] values)
        {
            Values = values;
        }

        [DataMember]
        public object[] Values { get; set; }
    }

    /// <summary>
    /// Stands for DBNull in a result row sent over the wire.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/PersistenceService")]
    public class AFSCommandResultNullField
    {
    }
}
