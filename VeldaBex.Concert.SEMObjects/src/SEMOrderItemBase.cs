/*
 * Models a keyword (order item) as a leaf object that lives in its parent ad group's Keywords
 * collection rather than in Children. Removal and owning-collection lookups both go through that
 * Keywords collection, and both depend on Owner being set.
 */
namespace VeldaBex.Concert.SEMObjects
{
    using System.Linq;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections.Generic;

    using VeldaBex.Search.Presentation;

    public abstract class SEMOrderItemBase : SEMObjectBase, ITrackingEnable
    {
        protected SEMOrderItemBase() { }

        protected SEMOrderItemBase(long id) : base(id) { }

        [Browsable(false)]
        [XmlIgnore]
        public SEMAdGroupBase ParentAdGroup
        {
            // Uses 'as', so a parent that is not an ad group yields null. SEMAdBase.ParentAdGroup
            // throws in that case instead.
            get { return Parent as SEMAdGroupBase; }
            set { Parent = value; }
        }

        /// <summary>
        /// Gets the SEM object type.
        /// </summary>
        public override SEMObjectType ObjectType
        {
            get { return SEMObjectType.OrderItem; }
        }

        public override bool IsLeafObject
        {
            get { return true; }
        }

        public override void RemoveFromParent()
        {
            // Removes only from the ad group's keyword collection and does not call the base
            // implementation. When the keywords were never loaded, nothing is removed, and the
            // collection is not created just to remove from it.
            if (base.Owner != null && ParentAdGroup.IsKeywordsPopulated)
            {
                ParentAdGroup.Keywords.Remove(this);
            }
        }

        public override IEnumerable<SEMObjectBase> GetOwningCollection()
        {
            if (base.Owner != null)
            {
                // Reading Keywords creates the ad group's keyword collection if absent, so this
                // may return a new empty sequence.
                return ParentAdGroup.Keywords.Cast<SEMObjectBase>();
            }
            // Null, not an empty sequence, when the item has no Owner. Callers must check for it.
            return null;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [enable tracking].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable tracking]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableTracking { get; set; }
    }
}
