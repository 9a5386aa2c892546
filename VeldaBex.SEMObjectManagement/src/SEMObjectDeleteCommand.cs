using System.Collections.Generic;
using System.Linq;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// A command to delete objects.
    /// </summary>
    internal class SEMObjectDeleteCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectDeleteCommand class.
        /// </summary>
        public SEMObjectDeleteCommand() : this(null) { }

        /// <summary>
        /// Initializes a new instance of SEMObjectDeleteCommand class.
        /// </summary>
        /// <param name="deleteObject">The object to be deleted.</param>
        public SEMObjectDeleteCommand(SEMObjectBase deleteObject)
            : base(deleteObject)
        { }
    }

    /// <summary>
    /// A command to delete all children with type AdGroup/Campaign/Keyword/Ad.
    /// </summary>
    internal class SEMObjectAccountChildrenCleanCommand : SEMObjectDeleteCommand
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectAccountChildrenCleanCommand class.
        /// </summary>
        /// <param name="account">The account which all the camapign will be deleted.</param>
        public SEMObjectAccountChildrenCleanCommand(SEMObjectBase account)
            : base(account)
        { }
    }

    /// <summary>
    /// A command to batch deleting a batch of objects.
    /// </summary>
    internal class SEMObjectBatchDeleteCommand : SEMObjectDeleteCommand
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectBatchDeleteCommand class.
        /// </summary>
        public SEMObjectBatchDeleteCommand() : this((IEnumerable<SEMObjectBase>)null) { }

        /// <summary>
        /// Initializes a new instance of SEMObjectBatchDeleteCommand class.
        /// </summary>
        /// <param name="deleteObjects">The objects going to be deleted.</param>
        public SEMObjectBatchDeleteCommand(IEnumerable<SEMObjectBase> deleteObjects)
        {
            // The base gets no object here, so the connection string comes only from
            // DeleteObjects.
            DeleteObjects = deleteObjects;
        }

        /// <summary>
        /// Gets or sets the objects which going to deleted.
        /// </summary>
        public IEnumerable<SEMObjectBase> DeleteObjects
        {
            get;
            set;
        }

        /// <summary>
        /// If all update objects are the only database object, it will directly return the connection string,
        /// otherwise it will return null.
        /// </summary>
        /// <returns>The database connection string.</returns>
        public override string GetConnectionString()
        {
            // Only the first object picks the database. A null DeleteObjects throws, and an empty
            // one passes null to ConnectionManager.
            return ConnectionManager.GetConnectionString(DeleteObjects.FirstOrDefault());
        }
    }
}
