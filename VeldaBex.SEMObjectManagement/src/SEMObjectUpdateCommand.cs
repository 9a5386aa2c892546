using System.Collections.Generic;
using VeldaBex.SEMObjects;
using System.Linq;
using System.Collections;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// Updates a SEM object.
    /// </summary>
    internal class SEMObjectUpdateCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectUpdateCommand class.
        /// </summary>
        public SEMObjectUpdateCommand() : this(null, false) { }

        /// <summary>
        /// Initializes a new instance of SEMObjectUpdateCommand class.
        /// </summary>
        /// <param name="updateObject">The object going to be updated.</param>
        /// <param name="overwrite">A bool value indicating whether it is overwritten.</param>
        public SEMObjectUpdateCommand(SEMObjectBase updateObject, bool overwrite)
            : base(updateObject)
        {
            Overwrite = overwrite;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the object is overwritten.
        /// </summary>
        public bool Overwrite
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the property name.
        /// </summary>
        public string PropertyName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        public object PropertyValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the change factor.
        /// </summary>
        public double ChangeFactor
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the changeFactor is for multiply.
        /// </summary>
        public bool IsMultiplyChangeFactor
        {
            get;
            set;
        }
    }

    /// <summary>
    /// A command to batch update objects.
    /// </summary>
    internal class SEMObjectBatchUpdateCommand : SEMObjectUpdateCommand
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectBatchUpdateCommand class.
        /// </summary>
        public SEMObjectBatchUpdateCommand() : this((IEnumerable<SEMObjectBase>)null, false) { }

        /// <summary>
        /// Initializes a new instance of SEMObjectBatchUpdateCommand class.
        /// </summary>
        /// <param name="updateObjects">The objects going to be updated.</param>
        /// <param name="overwrite">A bool value indicating whether the objects are overwritten.</param>
        public SEMObjectBatchUpdateCommand(IEnumerable<SEMObjectBase> updateObjects, bool overwrite)
        {
            Overwrite = overwrite;
            UpdateObjects = updateObjects;
        }

        /// <summary>
        /// Gets or sets the objects which will be updated.
        /// </summary>
        public IEnumerable<SEMObjectBase> UpdateObjects
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the objects which will not be updated.
        /// </summary>
        public IEnumerable<SEMObjectBase> ExcludedObjects
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the new value of the properties which has been updated.
        /// </summary>
        public IEnumerable NewValues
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

        /// <summary>
        /// If all update objects is the only database object, it will directly return the connection string,
        /// otherwise it will return null.
        /// </summary>
        /// <returns>The connection string.</returns>
        public override string GetConnectionString()
        {
            // Only the first object picks the database. A null UpdateObjects throws, and an empty
            // one passes null to ConnectionManager.
            return ConnectionManager.GetConnectionString(UpdateObjects.FirstOrDefault());
        }
    } 

    /// <summary>
    /// Updates one property on existing objects and creates new objects under the parent given to
    /// the base in the same command.
    /// </summary>
    internal class SEMObjectBatchUpdatePropertyAndCreateCommand : SEMObjectCommand
    {
        /// <summary>
        /// Gets or sets the objects to be updated.
        /// </summary>
        public IEnumerable<SEMObjectBase> UpdateObjects
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the objects to be created donot included in the updateobjects.
        /// </summary>
        public IEnumerable<SEMObjectBase> NewObjects
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the updated objects are overwritten.
        /// </summary>
        public bool Overwrite
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the property name.
        /// </summary>
        public string PropertyName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        public object PropertyValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the change factor.
        /// </summary>
        public double ChangeFactor
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the changeFactor is for multiply.
        /// </summary>
        public bool IsMultiplyChangeFactor
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the SEMObjectBatchUpdatePropertyAndCreateCommand class.
        /// </summary>
        /// <param name="updateObjects">The update objects.</param>
        /// <param name="parentForCreate">The parent for create.</param>
        /// <param name="newObjects">The new objects.</param>
        /// <param name="Overwrite">If set to <c>true</c> [overwrite].</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        /// <param name="changeFactor">The change factor.</param>
        /// <param name="isMultipleFactor">if set to <c>true</c> [is multiple factor].</param>
        public SEMObjectBatchUpdatePropertyAndCreateCommand(IEnumerable<SEMObjectBase> updateObjects, SEMObjectBase parentForCreate, IEnumerable<SEMObjectBase> newObjects, bool Overwrite, string propertyName, object propertyValue, double changeFactor, bool isMultipleFactor)
            : base(parentForCreate)
        {
            this.UpdateObjects = updateObjects;
            this.NewObjects = newObjects;
            this.PropertyName = propertyName;
            this.PropertyValue = propertyValue;
            this.IsMultiplyChangeFactor = isMultipleFactor;
            this.ChangeFactor = changeFactor;
            this.Overwrite = Overwrite;
        }
    }

    /// <summary>
    /// Pairs objects to update with ids; the pairing rule is decided by the code that runs this
    /// command.
    /// </summary>
    internal class SEMObjectIdBatchUpdateCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectIdBatchUpdateCommand class.
        /// </summary>
        public SEMObjectIdBatchUpdateCommand() : this((IEnumerable<SEMObjectBase>)null, (IEnumerable<long>)null) { }

        public SEMObjectIdBatchUpdateCommand(IEnumerable<SEMObjectBase> updateObjects, IEnumerable<long> ids)
        {
            UpdateObjects = updateObjects;
            Ids = ids;
        }

        /// <summary>
        /// Gets or sets the objects which will be updated.
        /// </summary>
        public IEnumerable<SEMObjectBase> UpdateObjects
        {
            get;
            set;
        }

        public IEnumerable<long> Ids
        {
            get;
            set;
        }

        /// <summary>
        /// If all update objects is the only database object, it will directly return the connection string,
        /// otherwise it will return null.
        /// </summary>
        /// <returns>The connection string.</returns>
        public override string GetConnectionString()
        {
            // Only the first object picks the database. A null UpdateObjects throws, which the
            // parameterless constructor leads to unless the property is set first.
            return ConnectionManager.GetConnectionString(UpdateObjects.FirstOrDefault());
        }
    } 
}
