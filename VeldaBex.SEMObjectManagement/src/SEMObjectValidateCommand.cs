using System.Collections.Generic;
using VeldaBex.SEMObjects;
using System.Linq;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// Gets an object's validate error.
    /// </summary>
    internal class SEMObjectValidateErrorGetCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initialize an instance of SEMObjectValidateErrorGetCommand.
        /// </summary>
        public SEMObjectValidateErrorGetCommand() : this(null) { }

        /// <summary>
        /// Initialize an instance of SEMObjectValidateErrorGetCommand.
        /// </summary>
        /// <param name="semObject">The instance of SEMObjectBase.</param>
        public SEMObjectValidateErrorGetCommand(SEMObjectBase semObject)
            : base(semObject)
        {
        }
    }

    /// <summary>
    /// Sets SEMObject's validate error.
    /// </summary>
    internal class SEMObjectValidateErrorSetCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initialize a new instance of SEMObjectValidateErrorSetCommand class.
        /// </summary>
        public SEMObjectValidateErrorSetCommand()
            : this(null, null)
        {
        }

        /// <summary>
        /// Initialize a new instance of SEMObjectValidateErrorSetCommand class.
        /// </summary>
        /// <param name="semObject">The instance of SEMObjectBase class.</param>
        /// <param name="errors">The validate error collection.</param>
        public SEMObjectValidateErrorSetCommand(SEMObjectBase semObject, IEnumerable<SEMObjectValidationResult> errors)
            : base(semObject)
        {
            Errors = errors;
        }

        /// <summary>
        /// Gets the validate error instance collection.
        /// </summary>
        public IEnumerable<SEMObjectValidationResult> Errors
        {
            get;
            private set;
        }
    }

    /// <summary>
    /// Set SEMObject's validate errors.
    /// </summary>
    internal class SEMObjectValidateErrorBatchSetCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initialize an instance of SEMObjectValidateErrorBatchSetCommand.
        /// </summary>
        public SEMObjectValidateErrorBatchSetCommand()
            : this(null, null, false)
        {
        }

        /// <summary>
        /// Initialize an instance of SEMObjectValidateErrorBatchSetCommand.
        /// </summary>
        /// <param name="semObjects">The SEM objects collection.</param>
        /// <param name="errors">The validate errors.</param>
        public SEMObjectValidateErrorBatchSetCommand(IEnumerable<SEMObjectBase> semObjects, IEnumerable<SEMObjectValidationResult> errors)
            : this(semObjects, errors, false)
        {
        }

        /// <summary>
        /// Initialize an instance of SEMObjectValidateErrorBatchSetCommand.
        /// </summary>
        /// <param name="semObjects">The SEM objects collection.</param>
        /// <param name="errors">The validate errors.</param>
        /// <param name="isPairMode">A value indicates whether the sem objects and errors collection is one to one pair, in this mode
        /// the sem objects collection should have the same number of elements with the error collection. When it is set to false,
        /// the error collection will be set to all sem objects in the collection.</param>
        public SEMObjectValidateErrorBatchSetCommand(IEnumerable<SEMObjectBase> semObjects, IEnumerable<SEMObjectValidationResult> errors, bool isPairMode)
        {
            this.SEMObjects = semObjects;
            Errors = errors;
            // In pair mode the two collections must hold the same number of items, matched by
            // position; otherwise every object gets the whole error collection.
            IsPairMode = isPairMode;
        }

        /// <summary>
        /// Gets the SEM objects collection.
        /// </summary>
        public IEnumerable<SEMObjectBase> SEMObjects
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the validate errors.
        /// </summary>
        public IEnumerable<SEMObjectValidationResult> Errors
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether the SEM object and error collection are pair mode.
        /// </summary>
        public bool IsPairMode
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the database connection string.
        /// </summary>
        /// <returns>The database connection string.</returns>
        public override string GetConnectionString()
        {
            // Only the first object picks the database; a null SEMObjects, which the parameterless
            // constructor leaves, throws.
            return ConnectionManager.GetConnectionString(SEMObjects.FirstOrDefault());
        }
    }

    /// <summary>
    /// A command to update object status through given ids.
    /// </summary>
    internal class SEMObjectUpdateStatusByIdsCommand : SEMObjectCommand
    {
        public SEMObjectUpdateStatusByIdsCommand(SEMObjectBase parent, Dictionary<int, string> idStatusMapping, SEMObjectDetailType objType)
            : base(parent)
        {
            this.ObjectType = objType;
            // Keys are int ids, while other commands here use long ids.
            this.IdStatusMapping = idStatusMapping;
        }

        /// <summary>
        /// Gets the id status mapping.
        /// </summary>
        public Dictionary<int, string> IdStatusMapping
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the object type.
        /// </summary>
        public SEMObjectDetailType ObjectType
        {
            get;
            private set;
        }
    }
}
