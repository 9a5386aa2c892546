/*
 * Models a search engine account as an AccountBaseObject data contract, adding advertiser and
 * search engine, and builds one from a DataRow by reading named columns.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VeldaBex.Hosting.CustomizationModel
{
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/CustomizationModel")]
    public class UserAccount : AccountBaseObject
    {
        [DataMember]
        public long AdvertiserID { get; set; }

        [DataMember]
        public override string AsscoicateCodeOrParentID { get; set; }

        /// <summary>
        /// RealID has no storage of its own; it reads and writes the base ID, so setting either
        /// changes both.
        /// </summary>
        [DataMember]
        public override long RealID 
        {
            get
            {
                return ID;
            }

            set
            {
                ID = value;
            }
        }
        [DataMember]
        public string SearchEngine { get; set; }

        /// <summary>
        /// Returns a new UserAccount and leaves this instance untouched. A missing column throws
        /// ArgumentException, and a DBNull or non-numeric ID or AdvertiserID throws
        /// FormatException, since DBNull becomes an empty string before Parse.
        /// </summary>
        public override object ConvertFromDataRow(DataRow Dr)
        {
            UserAccount uaAccount = new UserAccount();

            uaAccount.ID = int.Parse(Dr["ID"].ToString());
            uaAccount.Name = Dr["Name"].ToString();
            // The source column is AsscoicateCode, not the property's name.
            uaAccount.AsscoicateCodeOrParentID = Dr["AsscoicateCode"].ToString();
            uaAccount.AdvertiserID = long.Parse(Dr["AdvertiserID"].ToString());
            uaAccount.SearchEngine = Dr["SearchEngine"].ToString();
            uaAccount.RealID = uaAccount.ID;
            return uaAccount;
        }
    }
}
