/*
 * Models an account node in the SEM object tree. The typed ParentUser and Campaigns properties are
 * views over the inherited Parent and Children slots, so assigning either one writes straight into
 * the base object's state. The account type and a fixed default currency are reported through
 * overridable members.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace VeldaBex.Concert.SEMObjects
{
    public abstract partial class SEMAccountBase : SEMObjectBase
    {
        public SEMAccountBase()
            : base()
        { }

        public SEMAccountBase(long id)
            : base(id)
        { }

        [Browsable(false)]
        [XmlIgnore]
        public SEMUserBase ParentUser
        {
            // A hard cast, so reading this throws InvalidCastException when Parent holds an object
            // that is not a SEMUserBase; a null Parent reads back as null.
            get { return (SEMUserBase)Parent; }
            set { Parent = value; }
        }

        [XmlIgnore]
        public SEMObjectCollection<SEMObjectBase> Campaigns
        {
            get { return Children; }
            set { Children = value; }
        }

        public override SEMObjectType ObjectType
        {
            get { return SEMObjectType.Account; }
        }

        public DateTime? StartDate { get; set; }
        public DateTime? LastDownloadDate { get; set; }

        public virtual Currency Currency
        {
            // Every account reports CNY unless a subclass overrides this getter.
            get { return Currency.CNY; }
        }

        /// <summary>
        /// The domains the account may advertise; null unless a subclass knows them.
        /// </summary>
        public virtual string[] GetDomains()
        {
            return null;
        }
    }
}
