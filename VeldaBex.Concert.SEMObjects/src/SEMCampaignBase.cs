/*
 * Campaign level of the SEM object tree. It exposes the base Parent and Children links as a typed
 * parent account and an ad group collection, and reports its type as Campaign.
 */
namespace VeldaBex.Concert.SEMObjects
{
    public abstract class SEMCampaignBase : SEMObjectBase
    {
        protected SEMCampaignBase()
        {
        }

        protected SEMCampaignBase(long id)
            : base(id)
        {
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public SEMAccountBase ParentAccount
        {
            // A null Parent gives null, but a Parent of any other type throws
            // InvalidCastException.
            get { return (SEMAccountBase)Parent; }
            set { Parent = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual SEMObjectCollection<SEMObjectBase> AdGroups
        {
            set { Children = value; }
            get { return Children; }
        }

        public override SEMObjectType ObjectType
        {
            get { return SEMObjectType.Campaign; }
        }
    }
}
