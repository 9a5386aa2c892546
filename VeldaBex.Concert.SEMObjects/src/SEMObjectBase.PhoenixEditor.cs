using System.Collections.Generic;

// Members the older Phoenix editor (VeldaBex.SEMObjects.Design) reads on objects and accounts.
namespace VeldaBex.Concert.SEMObjects
{
    public abstract partial class SEMObjectBase
    {
        /// <summary>
        /// What two objects share when they are duplicates: the name, without regard to case.
        /// </summary>
        public virtual string DuplicateKey
        {
            get { return this.Name == null ? null : this.Name.ToLowerInvariant(); }
        }

        /// <summary>
        /// Only local changes can be reverted: a new, changed or deleted object.
        /// </summary>
        public virtual bool CanRevert
        {
            get
            {
                return this.LocalStatus == SEMObjectStatus.New
                    || this.LocalStatus == SEMObjectStatus.Changed
                    || this.LocalStatus == SEMObjectStatus.Deleted;
            }
        }
    }

    public abstract partial class SEMAccountBase
    {
        private readonly List<SEMObjectBase> folders = new List<SEMObjectBase>();

        /// <summary>
        /// The account's monitor folders.
        /// </summary>
        public List<SEMObjectBase> Folders
        {
            get { return this.folders; }
        }
    }
}
