/*
 * Models an ad group that holds two kinds of children: ads in the base Children collection, and
 * keywords (SEMOrderItemBase objects) in a separate collection created on first use. HasChild and
 * AddChildren pick a collection by the child's type. Reading Keywords creates the collection if
 * needed. IsKeywordsPopulated and HasChild do not create it. GetAllChildrenCollections gives both
 * collections together.
 */
namespace VeldaBex.Concert.SEMObjects
{
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections.Generic;

    using VeldaBex.Search.Presentation;
    using System.Linq;
    using System.Collections;

    public abstract partial class SEMAdGroupBase : SEMObjectBase
    {
        /// <summary>
        /// Stays null until Keywords is read or set. IsKeywordsPopulated reports whether that has
        /// happened.
        /// </summary>
        private SEMObjectCollection<SEMObjectBase> keywords;
        protected SEMAdGroupBase() { }

        protected SEMAdGroupBase(long id) : base(id) { }

        [XmlIgnore]
        [Browsable(false)]
        public SEMCampaignBase ParentCampaign
        {
            get { return (SEMCampaignBase)Parent; }
            set { Parent = value; }
        }

        [XmlIgnore]
        public virtual SEMObjectCollection<SEMObjectBase> Ads
        {
            // Ads and Children are the same collection, so setting Ads replaces Children.
            get { return Children; }
            set { Children = value; }
        }
        /// <summary>
        /// determines whether the keywords collection is populated or not
        /// </summary>
        public virtual bool IsKeywordsPopulated
        {
            get { return keywords != null; }
        }
        [XmlArrayItem(typeof(SEMOrderItemBase), ElementName = "Keyword")]
        public virtual SEMObjectCollection<SEMObjectBase> Keywords
        {
            get
            {
                EnsureKeywordsCollection();
                return keywords;
            }

            set
            {
                keywords = value;
                // The element type is computed the same way as in EnsureKeywordsCollection. For
                // example, a SearchEngineID of 2 gives 2 * 10000 + 600 = 20600.
                keywords.ElementType = (SEMObjectDetailType)(((int)this.SearchEngineID) * 10000 + 600);
            }
        }
        public override SEMObjectType ObjectType
        {
            get { return SEMObjectType.AdGroup; }
        }
        /// <summary>
        /// determines whether the current object has the passed in object as its direct child
        /// </summary>
        /// <param name="child"></param>
        /// <returns></returns>
        public override bool HasChild(SEMObjectBase child)
        {
            if (child is SEMOrderItemBase)
            {
                // IsKeywordsPopulated is tested first, so a keyword check on an ad group whose
                // keywords were never loaded returns false without creating an empty collection.
                return IsKeywordsPopulated && (Keywords.Contains((SEMOrderItemBase)child));
            }
            return base.HasChild(child);
        }

        /// <summary>
        /// adds a collection of children to current object, all the children in this
        /// collection must be in same type
        /// </summary>
        /// <param name="children"></param>
        public override void AddChildren(IEnumerable<SEMObjectBase> children)
        {
            // Only the first element is checked, and its type sends the whole sequence to one
            // collection. An empty sequence matches neither branch, so nothing is added.
            SEMObjectBase firstChild = children.FirstOrDefault();
            if (firstChild != null && firstChild is SEMOrderItemBase)
            {
                // If the keyword collection has not been created yet, keyword children are not
                // added anywhere.
                if (IsKeywordsPopulated)
                {
                    Keywords.AddRange(children.Cast<SEMObjectBase>());
                }
            }
            else if (firstChild != null)
            {
                base.AddChildren(children);
            }
        }

        /// <summary>
        /// Ensure the keywords collection is not null
        /// </summary>
        protected virtual void EnsureKeywordsCollection()
        {
            if (keywords == null)
            {
                // Double-checked locking on the instance: the second null test stops two threads
                // that both saw null from each creating a collection and one replacing the other.
                lock (this)
                {
                    if (keywords == null)
                    {
                        keywords = new SEMObjectCollection<SEMObjectBase>(this);
                        keywords.ElementType = (SEMObjectDetailType)(((int)this.SearchEngineID) * 10000 + 600);
                    }
                }
            }
        }

        public override IEnumerable<IEnumerable<SEMObjectBase>> GetAllChildrenCollections()
        {
            // Reading Keywords here creates the keyword collection when it is absent. After this
            // call, IsKeywordsPopulated is always true.
            return new IEnumerable<SEMObjectBase>[] { Children, Keywords.Cast<SEMObjectBase>() };
        }
    }
}
