using System.Collections.Generic;
using System.Linq;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// Sed ServerStatus to MODIFIED for the account and all its descendants.
    /// </summary>
    internal class SEMObjectResetServerStatusCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initialize an instance of SEMObjectResetServerStatusCommand.
        /// </summary>
        /// <param name="account">The account.</param>
        public SEMObjectResetServerStatusCommand(SEMObjectBase account)
            : base(account)
        { }
    }

    /// <summary>
    /// Gets the total count of error/warning for all children in the specified object.
    /// </summary>
    internal class SEMObjectGetDescendantErrorCountCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initializes an instance of SEMObjectGetDecendantErrorCountCommand.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="descendantType">The decendants type which errors need to be count.</param>
        public SEMObjectGetDescendantErrorCountCommand(SEMObjectBase parent, SEMObjectDetailType descendantType)
            : base(parent)
        {
            // The descendant type chooses which kind of child rows are counted for ErrorCount and
            // WarningCount.
            DescendantType = descendantType;
        }

        /// <summary>
        /// Gets or sets descendant's type.
        /// </summary>
        public SEMObjectDetailType DescendantType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the error count.
        /// </summary>
        public int ErrorCount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the warning count.
        /// </summary>
        public int WarningCount
        {
            get;
            set;
        }
    }

    /// <summary>
    /// A command to check if some objects via it's descendant properties.
    /// </summary>
    internal class SEMObjectHasSuchDescendantCommand : SEMObjectCommand
    {
        /// <summary>
        /// Gets or sets the local state.
        /// </summary>
        public SEMObjectState? LocalState
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the local status.
        /// </summary>
        public SEMObjectStatus? LocalStatus
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the parent object.
        /// </summary>
        public IEnumerable<SEMObjectBase> ParentObjects
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the flag is not.
        /// </summary>
        public bool NotFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of SEMObjectHasSuchDescendantCommand class.
        /// </summary>
        /// <param name="parentObjects">The parent objects.</param>
        /// <param name="localState">The local state.</param>
        /// <param name="localStatus">The local status.</param>
        /// <param name="notFlag">The not flag.</param>
        public SEMObjectHasSuchDescendantCommand(IEnumerable<SEMObjectBase> parentObjects, SEMObjectState? localState, SEMObjectStatus? localStatus, bool notFlag)
        {
            LocalState = localState;
            LocalStatus = localStatus;
            ParentObjects = parentObjects;
            // NotFlag reverses the state and status match; its exact effect is decided by the code
            // that runs this command.
            NotFlag = notFlag;
        }

        /// <summary>
        /// If all parent is the only one database object, it will directly return the connection string,
        /// otherwise it will return null.
        /// </summary>
        /// <returns>The database connection string.</returns>
        public override string GetConnectionString()
        {
            // Only the first parent picks the database; every parent must live in that same
            // database, and an empty list passes null to ConnectionManager.
            return ConnectionManager.GetConnectionString(ParentObjects.FirstOrDefault());
        }
    }

    /// <summary>
    /// A command to check if the specified object has one changed descendant row.
    /// </summary>
    internal class SEMObjectHasChangedDescendantCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectHasChangedDescendantCommand class.
        /// </summary>
        /// <param name="parentObjects">The parent objects.</param>
        public SEMObjectHasChangedDescendantCommand(IEnumerable<SEMObjectBase> parentObjects)
        {
            ParentObjects = parentObjects;
        }

        /// <summary>
        /// Gets or sets the parent objects.
        /// </summary>
        public IEnumerable<SEMObjectBase> ParentObjects
        {
            get;
            set;
        }

        /// <summary>
        /// If all parent is the only one database object, it will directly return the connection string,
        /// otherwise it will return null.
        /// </summary>
        /// <returns>The database connection string.</returns>
        public override string GetConnectionString()
        {
            // Only the first parent picks the database; every parent must share it, and an empty
            // list passes null to ConnectionManager.
            return ConnectionManager.GetConnectionString(ParentObjects.FirstOrDefault());
        }
    }

    /// <summary>
    /// Get duplcate keyword with match type command.
    /// </summary>
    internal class SEMObjectGetDuplicteKeywordsWithMatchTypeCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initialize an instance of SEMObjectGetDuplicteKeywordsWithMatchTypeCommand.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        public SEMObjectGetDuplicteKeywordsWithMatchTypeCommand(SEMObjectBase parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Gets or sets Order by statement.
        /// </summary>
        public string OrderBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets filter.
        /// </summary>
        public FilterExpression Filter
        {
            get;
            set;
        }

        /// <summary>
        /// Gets detail type.
        /// </summary>
        public SEMObjectDetailType DetailType
        {
            // This command always works on keywords; the detail type is fixed and cannot be set.
            get { return SEMObjectDetailType.SEMKeyword; }
        }
    }

    /// <summary>
    /// A command to get duplicate children in the parent.
    /// </summary>
    internal class SEMObjectGetDuplicateChildrenCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectGetDuplicateChildrenCommand class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="descendantType">The type of descendant.</param>
        /// <param name="objectNames">The object names.</param>
        public SEMObjectGetDuplicateChildrenCommand(SEMObjectBase parent, SEMObjectDetailType descendantType, IEnumerable<string> objectNames)
            : base(parent)
        {
            DescendantType = descendantType;
            ObjectNames = objectNames;
        }

        /// <summary>
        /// Gets or sets the objects' type.
        /// </summary>
        public SEMObjectDetailType DescendantType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the OrderBy.
        /// </summary>
        public string OrderBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the names of the objects.
        /// </summary>
        public IEnumerable<string> ObjectNames
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the FilterExpression.
        /// </summary>
        public FilterExpression Filter
        {
            get;
            set;
        }
    }
}
