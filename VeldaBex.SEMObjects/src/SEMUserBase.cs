/*
 * Base for user objects whose ObjectType is always User and whose children are exposed as
 * Accounts.
 */
using System;
using System.Xml.Serialization;

namespace VeldaBex.SEMObjects
{
    public abstract class SEMUserBase : SEMObjectBase
    {
        public SEMUserBase() { }

        public SEMUserBase(Int64 id)
            : base(id)
        {
        }

        #region Public properties and methods

        /// <summary>
        /// Another name for Children, so reading it creates the collection on demand, and setting
        /// it subscribes the change handlers.
        /// </summary>
        [XmlIgnore]
        public virtual SEMObjectCollection<SEMObjectBase> Accounts
        {
            get { return Children; }
            set { Children = value; }
        }

        public override SEMObjectType ObjectType
        {
            get
            {
                return SEMObjectType.User;
            }
        }

        #endregion
    }
}
