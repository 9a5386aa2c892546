/*
 * Models a campaign node in the SEM object tree. ParentAccount and AdGroups are typed views over
 * the inherited Parent and Children slots rather than separate storage, so setting them replaces
 * the base object's own links.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace VeldaBex.SEMObjects
{
    public abstract class SEMCampaignBase : SEMObjectBase
    {
        public SEMCampaignBase()
            : base()
        { }

        public SEMCampaignBase(long id)
            : base(id)
        { }

        #region Properties

        [Browsable(false)]
        [XmlIgnore]
        public SEMAccountBase ParentAccount
        {
            // The hard cast throws InvalidCastException when Parent is set to a non-account
            // object; null passes through as null.
            get { return (SEMAccountBase)Parent; }
            set { Parent = value; }
        }

        [XmlIgnore]
        public virtual SEMObjectCollection<SEMObjectBase> AdGroups
        {
            get { return Children; }
            set { Children = value; }
        }

        public override SEMObjectType ObjectType
        {
            get { return SEMObjectType.Campaign; }
        }

        #endregion
    }
}
