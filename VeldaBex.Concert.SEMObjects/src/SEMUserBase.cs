/*
 * Abstract top-level user node in the SEM object tree. It reports its type as User and exposes the
 * base child collection under the name Accounts. Setting Accounts replaces Children, since both
 * names refer to the same storage.
 */
using System.Xml.Serialization;

namespace VeldaBex.Concert.SEMObjects
{
    public abstract class SEMUserBase : SEMObjectBase
    {
        #region Constructors

        public SEMUserBase()
        {
        }
        public SEMUserBase(long id)
            : base(id)
        {

        }
        #endregion

        #region Properties

        #endregion

        #region SEMObject override properties

        #endregion

        #region SEMObject override methods

        #endregion

        #region [Child] SEMObjectCollection<SEMAccountBase> Accounts
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing this alias of Children.
        /// </summary>
        [XmlIgnore]
        public virtual SEMObjectCollection<SEMObjectBase> Accounts
        {
            get { return this.Children; }
            set { this.Children = value; }
        }
        #endregion

        #region SEMObject override properties

        public override SEMObjectType ObjectType
        {
            get { return SEMObjectType.User; }
        }

        #endregion
    }
}
