using System.Collections.Generic;
using System.Data.Common;
using VeldaBex.SEMObjects;
using System.Linq;
using System;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// The SEMObject command base class for creating and inserting objects to database.
    /// </summary>
    internal class SEMObjectCreateCommand : SEMObjectCommand
    {
        /// <summary>
        /// The database connection string.
        /// </summary>
        private string connectionString;

        /// <summary>
        /// Initializes an instance of SEMObjectCreateCommand.
        /// </summary>
        public SEMObjectCreateCommand()
            : base(null)
        { }

        /// <summary>
        /// Initializes an instance of SEMObjectCreateCommand.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="newObject">The object to be created.</param>
        public SEMObjectCreateCommand(SEMObjectBase parent, SEMObjectBase newObject)
            : base(parent)
        {
            NewObject = newObject;
        }

        /// <summary>
        /// Initializes an instance of SEMObjectCreateCommand.
        /// </summary>
        /// <param name="user">The user to be created.</param>
        /// <param name="connectionString">The database connection.</param>
        public SEMObjectCreateCommand(SEMObjectBase user, string connectionString)
            : this(null, user, connectionString)
        { }

        /// <summary>
        /// Initializes an instance of SEMObjectCreateCommand.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="newObject">The object to be created.</param>
        /// <param name="connectionString">The database connection.</param>
        public SEMObjectCreateCommand(SEMObjectBase parent, SEMObjectBase newObject, string connectionString)
            : base(parent)
        {
            NewObject = newObject;
            // An explicit connection string lets a user be created before any parent exists to
            // supply one.
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Gets or sets the new object.
        /// </summary>
        public SEMObjectBase NewObject
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the database Connection String.
        /// </summary>
        /// <returns>The connection string.</returns>
        public override string GetConnectionString()
        {
            // An empty string counts as unset here, so the parent's connection string is used
            // instead.
            if (!string.IsNullOrEmpty(this.connectionString))
            {
                return this.connectionString;
            }

            return base.GetConnectionString();
        }
    }

    /// <summary>
    /// A command to batch creating objects to one specified parent object.
    /// </summary>
    internal class SEMObjectBatchCreateCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectBatchCreateCommand class.
        /// </summary>
        public SEMObjectBatchCreateCommand() : this(null, null) { }

        /// <summary>
        /// Initializes a new instance of SEMObjectBatchCreateCommand class.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="newObjects">The new objects to be created to the database.</param>
        public SEMObjectBatchCreateCommand(SEMObjectBase parent, IEnumerable<SEMObjectBase> newObjects)
            : base(parent)
        {
            NewObjects = newObjects;
        }

        /// <summary>
        /// Gets or sets the new objects.
        /// </summary>
        public IEnumerable<SEMObjectBase> NewObjects
        {
            get;
            set;
        }
    }

    /// <summary>
    /// A command to get an unique name.
    /// </summary>
    internal class SEMObjectGetUniqueNameCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initializes an instance of SEMObjectGetUniqueNameCommand.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="objectType">The type of the objects.</param>
        public SEMObjectGetUniqueNameCommand(SEMObjectBase parent, SEMObjectDetailType objectType)
            : base(parent)
        {
            ObjectType = objectType;
        }

        /// <summary>
        /// Gets or sets the type of the objects.
        /// </summary>
        public SEMObjectDetailType ObjectType
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Get an array user Id.
    /// </summary>
    internal class SEMObjectQueryAllUserCommand : SEMObjectCommand
    {
        /// <summary>
        /// The database connection string.
        /// </summary>
        private string connString;

        /// <summary>
        /// Gets or sets the search engine type.
        /// </summary>
        public SearchEngineType SearchEngineType
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of SEMObjectQueryAllUserCommand class.
        /// </summary>
        /// <param name="searchEngine">The Search Engine.</param>
        public SEMObjectQueryAllUserCommand(SearchEngineType searchEngine)
            : this(searchEngine, string.Empty)
        { }

        /// <summary>
        /// Initializes a new instance of SEMObjectQueryAllUserCommand class.
        /// </summary>
        /// <param name="searchEngine">The Search Engine.</param>
        /// <param name="connectionString">The connection String.</param>
        public SEMObjectQueryAllUserCommand(SearchEngineType searchEngine, string connectionString)
            : base(null)
        {
            SearchEngineType = searchEngine;
            // The one-argument constructor passes an empty string, so this command has no parent
            // to fall back on and returns that empty string.
            this.connString = connectionString;
        }

        /// <summary>
        /// Gets the database connection string.
        /// </summary>
        /// <returns>The Connection String.</returns>
        public override string GetConnectionString()
        {
            // Unlike the other commands, this one never falls back to the base lookup, because it
            // was built with no parent.
            return connString;
        }
    }

    /// <summary>
    /// A command to get backup information of an object.
    /// </summary>
    internal class SEMObjectQueryBackupCommand : SEMObjectCommand
    {
        /// <summary>
        /// The ID of the object for backup.
        /// </summary>
        public long ID
        {
            get;
            set;
        }

        /// <summary>
        /// The Type of the object to be backup.
        /// </summary>
        public SEMObjectDetailType ObjectDetailType
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of SEMObjectQueryBackupCommand class.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="id">The ID of the object to backup.</param>
        /// <param name="objectDetailType">The Detail Type of the object to be backup.</param>
        public SEMObjectQueryBackupCommand(SEMObjectBase parent, long id, SEMObjectDetailType objectDetailType)
            : base(parent)
        {
            ID = id;
            ObjectDetailType = objectDetailType;
        }
    }

    /// <summary>
    /// A command to gets an object from the database via the specified ID and SEMObjectDetailType.
    /// </summary>
    internal class SEMObjectQueryCommand : SEMObjectCommand
    {
        /// <summary>
        /// The database connection string.
        /// </summary>
        private string connectionString;

        /// <summary>
        /// Initializes a new instance of SEMObjectQueryCommand class.
        /// </summary>
        public SEMObjectQueryCommand()
            : this(null)
        { }

        /// <summary>
        /// Initializes a new instance of SEMObjectQueryCommand class.
        /// </summary>
        /// <param name="parentObject">The parent object.</param>
        public SEMObjectQueryCommand(SEMObjectBase parentObject)
            : base(parentObject)
        { }

        /// <summary>
        /// Initializes a new instance of SEMObjectQueryCommand class.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="parentID">The parent object's id.</param>
        /// <param name="parentDetailType">The parent object's DetailType.</param>
        public SEMObjectQueryCommand(SEMObjectBase parent, long parentID, SEMObjectDetailType parentDetailType)
            : base(null)
        {
            // The parent is used only to resolve the connection; the base gets null, so SEMObject
            // stays unset while ID and type name the object to query.
            this.connectionString = ConnectionManager.GetConnectionString(parent);
            ID = parentID;
            ObjectDetailType = parentDetailType;
        }

        /// <summary>
        /// Gets or sets the ID of the object which will be queried.
        /// </summary>
        public long ID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the DetailType of the object which will be queried.
        /// </summary>
        public SEMObjectDetailType ObjectDetailType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the start index.
        /// </summary>
        public int StartIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the count need to be get. If not set, set value to zero.
        /// </summary>
        public int ResultCount
        {
            // Zero means no limit on the number of results.
            get;
            set;
        }

        /// <summary>
        /// Gets the database connection string.
        /// </summary>
        /// <returns>The connection string.</returns>
        public override string GetConnectionString()
        {
            // The connection string is set only by the three-argument constructor; otherwise the
            // parent passed to the base is used.
            if (!string.IsNullOrEmpty(this.connectionString))
            {
                return this.connectionString;
            }

            return base.GetConnectionString();
        }
    }

    /// <summary>
    /// A command to query objects by ids.
    /// </summary>
    internal class SEMObjectQueryByIdsCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectQueryByIdsCommand class.
        /// </summary>
        public SEMObjectQueryByIdsCommand() : this(null) { }

        /// <summary>
        /// Initializes a new instance of SEMObjectQueryByIdsCommand class.
        /// </summary>
        /// <param name="parentObject">The parent object.</param>
        public SEMObjectQueryByIdsCommand(SEMObjectBase parentObject)
            : base(parentObject)
        { }

        /// <summary>
        /// Gets or sets the ids.
        /// </summary>
        public string IDs
        {
            // The IDs are held as a single string, not a list, so the caller decides the separator
            // format.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the objects' type.
        /// </summary>
        public SEMObjectDetailType ObjectDetailType
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Batch query objects with the appoint range based on the parent object.
    /// </summary>
    internal class SEMObjectBatchQueryCommand : SEMObjectCommand
    {
        /// <summary>
        /// Initializes a new instance of SEMObjectBatchQueryCommand class.
        /// </summary>
        public SEMObjectBatchQueryCommand() : this(null) { }

        /// <summary>
        /// Initializes a new instance of SEMObjectBatchQueryCommand class.
        /// </summary>
        /// <param name="semObject">The parent object.</param>
        public SEMObjectBatchQueryCommand(SEMObjectBase semObject)
        { SEMObject = semObject; }

        /// <summary>
        /// Gets or sets the objects to be included.
        /// </summary>
        public IEnumerable<SEMObjectBase> IncludedObjects
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the objects to be excluded.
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
        /// Gets or sets the end index. If End was set to zero,
        /// the result will end at the last result item.
        /// </summary>
        public int End
        {
            // Zero means the range runs to the last item, so it cannot be used to ask for an empty
            // range.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether only simple object are queried.
        /// </summary>
        public bool SimpleObjectOnly
        {
            get;
            set;
        }
    }
}
