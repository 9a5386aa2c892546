/*
 * Carries a product's ID and name as a data contract whose two DataMember properties are
 * serialized.
 */
using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.CustomizationModel
{
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/CustomizationModel")]
    public class ProductInfo
    {
        [DataMember]
        public string ProductID { get; set; }

        [DataMember]
        public string ProductName { get; set; }
    }
}
