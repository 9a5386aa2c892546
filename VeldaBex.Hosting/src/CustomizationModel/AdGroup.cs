/*
 * Models an ad group as an AccountBaseObject data contract; row conversion goes to the generic
 * ConvertFromDataRow with AdGroup as the target type.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VeldaBex.Hosting.CustomizationModel
{
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/CustomizationModel")]
    public class AdGroup : AccountBaseObject
    {
        #region Override Method
        public override object ConvertFromDataRow(DataRow Dr)
        {
            return this.ConvertFromDataRow<AdGroup>(Dr);
        }
        #endregion
    }
}
