/*
 * Describes a product with its current stock and two thresholds, a warning value and an offline
 * value, as a data contract. The creation and update times are nullable, so either can be absent
 * when serialized.
 */
using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.CustomizationModel
{
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/CustomizationModel")]
    public class Product
    {
        [DataMember]
        public long ProductID { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public long CurrentStock { get; set; }

        [DataMember]
        public long WarningValue { get; set; }

        [DataMember]
        public long OfflineValue { get; set; }

        [DataMember]
        public DateTime? CreateTime { get; set; }

        [DataMember]
        public DateTime? UpdateTime { get; set; }
    }
}
