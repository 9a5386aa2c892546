/*
 * Marks an ad as a leaf node of type Ad whose parent is an ad group. The parent is stored in the
 * base Parent property and exposed here with its ad-group type.
 */
namespace VeldaBex.Concert.SEMObjects
{
    using System.Xml.Serialization;
    using System.ComponentModel;

    public abstract partial class SEMAdBase : SEMObjectBase
    {
        protected SEMAdBase() { }

        protected SEMAdBase(long id) : base(id) { }

        [XmlIgnore]
        [Browsable(false)]
        public SEMAdGroupBase ParentAdGroup
        {
            // A direct cast, so a Parent that is not an SEMAdGroupBase throws InvalidCastException
            // instead of returning null.
            get { return (SEMAdGroupBase)Parent; }
            set { Parent = value; }
        }

        public override SEMObjectType ObjectType
        {
            get { return SEMObjectType.Ad; }
        }

        public override bool IsLeafObject
        {
            get { return true; }
        }

    }
}
