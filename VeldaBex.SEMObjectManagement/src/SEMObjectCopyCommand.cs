using System.Collections.Generic;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// A command to copy objects from one place to another place in the same opened account
    /// </summary>
    internal abstract class SEMObjectCopyCommandBase : SEMObjectCommand
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectCopyCommandBase class.
        /// </summary>
        public SEMObjectCopyCommandBase() : this(null, null) { }

        /// <summary>
        /// Initializes a new instance of SEMObjectCopyCommandBase class.
        /// </summary>
        /// <param name="from">The source parent object.</param>
        /// <param name="to">The destination parent object.</param>
        public SEMObjectCopyCommandBase(SEMObjectBase from, SEMObjectBase to)
            : base(from)
        {
            // The source parent goes to the base as SEMObject, so by default the connection string
            // comes from the source, not the destination.
            To = to;
        }

        /// <summary>
        /// Gets or sets the destination parent object.
        /// </summary>
        public SEMObjectBase To
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the copy will be shallow copy.
        /// </summary>
        public bool IsShallowCopy
        {
            get;
            set;
        }
    }

    /// <summary>
    /// A command to copy objects from one place to another place in the same opened account
    /// </summary>
    internal class SEMObjectCopyCommand : SEMObjectCopyCommandBase
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectCopyCommand class.
        /// </summary>
        public SEMObjectCopyCommand() : this(null, null) { }

        /// <summary>
        /// Initializes a new instance of SEMObjectCopyCommand class.
        /// </summary>
        /// <param name="from">The source parent object.</param>
        /// <param name="to">The destination parent object.</param>
        public SEMObjectCopyCommand(SEMObjectBase from, SEMObjectBase to)
            : base(from, to)
        {
            
        }

        /// <summary>
        /// Gets or sets the objects which will be copied.
        /// </summary>
        public IEnumerable<SEMObjectBase> IncludedObjects
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the objects which will not be copied.
        /// </summary>
        public IEnumerable<SEMObjectBase> ExcludedObjects
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the start index.
        /// </summary>
        public int Start
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the end index.
        /// </summary>
        public int End
        {
            get;
            set;
        }
    }

    /// <summary>
    /// A command to copy objects from one place to another place within the same account.
    /// The objects to copy specified by their ids.
    /// </summary>
    internal class SEMObjectCopyByIdCommand : SEMObjectCopyCommandBase
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectCopyByIdCommand class.
        /// </summary>
        public SEMObjectCopyByIdCommand() : this(null, null) { }

        /// <summary>
        /// Initializes a new instance of SEMObjectCopyByIdCommand class.
        /// Copy objects from one place to another place within the same account.
        /// The objects to copy specified by their ids.
        /// </summary>
        /// <param name="from">The source parent object.</param>
        /// <param name="to">The destination parent object.</param>
        public SEMObjectCopyByIdCommand(SEMObjectBase from, SEMObjectBase to)
            : base(from, to)
        { }

        /// <summary>
        /// Gets or sets the objects' type.
        /// </summary>
        public SEMObjectDetailType ObjectDetailType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the objects' ids.
        /// </summary>
        public IEnumerable<long> ObjectIds
        {
            get;
            set;
        }
    }
}
