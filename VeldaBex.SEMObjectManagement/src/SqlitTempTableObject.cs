namespace VeldaBex.SEMObjectManagement
{
    #region using
    using System;
    using System.Data.SQLite;
    using VeldaBex.SEMObjects;
    #endregion

    /// <summary>
    /// Temp table wrapper
    /// </summary>
    public class SqlitTempTableObject : IDisposable
    {
        #region ctor

        /// <summary>
        /// Initializes a new instance of the SqlitTempTableObject class.
        /// </summary>
        internal SqlitTempTableObject(SQLiteConnection conn, SEMObjectDetailType objType)
        {
            // ObjectType must be set before the scripts are built, because the table and view
            // names both come from it.
            this.ObjectType = objType;
            this.Connection = conn;
            // Creation and copy run under the shared temp-table lock, so another thread cannot
            // create or drop the same table between the two statements.
            lock(SEMObjectLockManager.TempTableLock)
            {
                using (var cmd = new SQLiteCommand(this.Connection))
                {
                    // The table is named "tmp" plus the enum name, so creating the same type twice
                    // on one connection before disposal fails because the table already exists.
                    cmd.CommandText = TempTableUtility.GenerateCreateTempTableScript(this.ObjectType);
                    cmd.ExecuteNonQuery();

                    // Fills the table from the matching "vw" view; if the copy fails, the table
                    // created above is dropped before the exception propagates.
                    cmd.CommandText = TempTableUtility.GenerateCopyTempDataScript(this.ObjectType);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                        cmd.CommandText = TempTableUtility.GenerateDropTempTableScript(this.ObjectType);
                        cmd.ExecuteNonQuery();
                        throw;
                    }
                }
            }
        }

        #endregion
        
        #region properties

        /// <summary>
        /// Object type of the temp table
        /// </summary>
        public SEMObjectDetailType ObjectType { get; set; }

        /// <summary>
        /// SQlite connection
        /// </summary>
        public SQLiteConnection Connection { get; set; }

        #endregion

        #region methods

        #region IDisposable Members

        /// <summary>
        /// Dispose the temp object
        /// </summary>
        public void Dispose()
        {
            // There is no finalizer, so the table is dropped only when Dispose is called
            // explicitly or through a using block.
            this.Dispose(true);
        }

        #endregion

        public void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                // Takes the same lock as creation, so a drop never interleaves with a create and
                // copy for the same table name.
                lock (SEMObjectLockManager.TempTableLock)
                {
                    using (var cmd = new SQLiteCommand(this.Connection))
                    {
                        // The drop runs on the stored Connection, so that connection must still be
                        // open when the object is disposed.
                        cmd.CommandText = TempTableUtility.GenerateDropTempTableScript(this.ObjectType);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        #endregion
    }
}
