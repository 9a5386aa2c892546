using System;
using System.Data;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.CustomizationModel
{
    /// <summary>
    /// Base of the customization objects read from data rows with the columns ID, Name and
    /// AsscoicateCode.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/CustomizationModel")]
    public abstract class AccountBaseObject
    {
        [DataMember]
        public long ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public virtual string AsscoicateCodeOrParentID { get; set; }

        [DataMember]
        public virtual long RealID { get; set; }

        public abstract object ConvertFromDataRow(DataRow Dr);

        protected T ConvertFromDataRow<T>(DataRow Dr) where T : AccountBaseObject, new()
        {
            T result = new T();
            result.ID = long.Parse(Dr["ID"].ToString());
            result.Name = Dr["Name"].ToString();
            result.AsscoicateCodeOrParentID = Dr["AsscoicateCode"].ToString();
            result.RealID = result.ID;
            return result;
        }
    }
}
