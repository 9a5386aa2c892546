using System;
using System.Collections.Generic;
using System.Linq;

using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// A command to merge objects into a parent object, delete existing objects not in
    /// the merge objects list.
    /// </summary>
    internal class SEMObjectMergeCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectMergeCommand class.
        /// </summary>
        public SEMObjectMergeCommand() : this(null, null, true) { }

        /// <summary>
        /// Initializes a new instance of SEMObjectMergeCommand class.
        /// </summary>
        /// <param name="parentObject">The parent object.</param>
        /// <param name="mergeObjects">The list of objects to merge.</param>
        /// <param name="removeNonexistentObjects">A bool value indicating whether not exist objects in mergeObjects
        /// will be removed.</param>
        public SEMObjectMergeCommand(SEMObjectBase parentObject, IEnumerable<SEMObjectBase> mergeObjects, bool removeNonexistentObjects)
            : base(parentObject)
        {
            // With removeNonexistentObjects true, existing children missing from mergeObjects are
            // deleted. The parameterless constructor defaults it to true.
            MergeObjects = mergeObjects;
            RemoveNonexistentObjects = removeNonexistentObjects;
        }

        /// <summary>
        /// Gets or sets the objects to merge.
        /// </summary>
        public IEnumerable<SEMObjectBase> MergeObjects
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the objects' detail type.
        /// </summary>
        public SEMObjectDetailType ObjectDetailType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the existing objects are overwritten.
        /// </summary>
        public bool IsOverwrite
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether existing objects will be removed,
        /// which don't exist in mergeObjects.
        /// </summary>
        public bool RemoveNonexistentObjects
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the db connection String.
        /// </summary>
        /// <returns>The db connection String.</returns>
        public override string GetConnectionString()
        {
            // When there is no parent, the first merge object picks the database; if MergeObjects
            // is also null, this throws.
            if (SEMObject == null)
            {
                return ConnectionManager.GetConnectionString(MergeObjects.FirstOrDefault());
            }

            return base.GetConnectionString();
        }
    }
}
