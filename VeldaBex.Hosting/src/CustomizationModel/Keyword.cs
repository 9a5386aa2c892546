/*
 * Models a keyword as an AccountBaseObject data contract; row conversion goes to the generic
 * ConvertFromDataRow with Keyword as the target type.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VeldaBex.Hosting.CustomizationModel
{
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/CustomizationModel")]
    public class Keyword : AccountBaseObject
    {
        #region override
        public override object ConvertFromDataRow(DataRow Dr)
        {
            return this.ConvertFromDataRow<Keyword>(Dr);
        }
        #endregion
    }
}
