/*
 * Executes SEMObject commands against a pooled SQLite database, choosing a branch by the command's
 * exact runtime type. ExecuteScalar handles commands that write data or return one value, and
 * ExecuteReader handles those that return a SEMObjectCommandResult. Nearly every branch takes the
 * shared SEMObjectLockManager.RWLock, as a writer for changes and as a reader for queries. It then
 * gets a connection object from SQLiteConnectionPoolManager, wraps its SQL in a lambda and passes
 * that lambda to DoProcedureCall or DoFunctionCall. Most lambdas run their statements in one
 * SQLite transaction and roll it back and rethrow on any exception. SQL text joins a "tbl" or "vw"
 * prefix with the detail type name, larger scripts come from SqlQueryHelper, and created objects
 * get negative IDs from NewIDHelper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.SEMObjects;
using com.phoenix.v1;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// Holds no per-command state apart from the two date properties. Writers are kept apart from
    /// readers by the static SEMObjectLockManager.RWLock, which every branch takes, not by instance
    /// fields.
    /// </summary>
    internal sealed class SEMObjectCommandExecutor : SqlCommandExecutor
    {
        /// <summary>
        /// Upper bound for the temp-ID part of a generated ID. NewIDHelper subtracts this value
        /// until the rowid is no larger, then pads what is left to eight digits after the account
        /// ID. For example, a rowid of 100000007 becomes 7.
        /// </summary>
        private const long MaxTempID = 100000000;
        /// <summary>
        /// Both arguments go straight to the base class. The branches below open their connections
        /// through the pool, using each command's own GetConnectionString().
        /// </summary>
        public SEMObjectCommandExecutor(string connectionString, int commandTimeOut)
            : base(connectionString, commandTimeOut)
        {
            // Chained assignment: both performance dates start at DateTime.MaxValue until a caller
            // sets them.
            this.PerformanceStartDate =
            this.PerformanceEndDate = DateTime.MaxValue;
        }

        public DateTime PerformanceStartDate { get; set; }
        public DateTime PerformanceEndDate { get; set; }

        #region Special

        /// <summary>
        /// Returns a branch-specific object: null for plain updates, the unique name string, 0
        /// after creates, a DateTime stamp after updates and validation writes, one SEMObject or
        /// null for queries, a List&lt;bool&gt; for descendant checks, or a copied list of
        /// validation results. Types are matched with ==, so a subclass of a listed command type
        /// reaches none of the branches and ends in NotImplementedException.
        /// </summary>
        public object ExecuteScalar(SEMObjectCommand command)
        {
            // Shared by several branches: objects is the list a command acts on, and parent is
            // either the object new rows hang under or the object a query reads.
            IEnumerable<SEMObjectBase> objects;
            SEMObjectBase parent;

            objects = null;

            Type cmdType = command.GetType();

            #region SEMObjectIdBatchUpdateCommand
            // Renumbers rows: the n-th object in UpdateObjects gets its Id in tbl<type> set to the
            // n-th element of Ids. Ids must hold at least as many values as UpdateObjects, because
            // the result of MoveNext is not checked. Every update runs in one transaction, so a
            // failure on any row leaves all Ids unchanged.
            if (cmdType == typeof(SEMObjectIdBatchUpdateCommand))
            {
                SEMObjectIdBatchUpdateCommand cmd = command as SEMObjectIdBatchUpdateCommand;
                try
                {
                    // Writer lock with no timeout. It blocks until every reader and writer of
                    // RWLock has left, and the finally below releases it whatever happens inside.
                    SEMObjectLockManager.RWLock.AcquireWriterLock(Timeout.Infinite);
                    Action call = null;
                    // The lambda captures this pooled connection object, which is disposed when
                    // the using block ends, after DoProcedureCall returns.
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(cmd.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                // The transaction is opened on the pooled connection inside the
                                // lambda, so it begins and ends within the DoProcedureCall
                                // invocation.
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            var enu = cmd.Ids.GetEnumerator();
                                            foreach (var o in cmd.UpdateObjects)
                                            {
                                                enu.MoveNext();
                                                // Example: an ad group with Id -1200000005 paired
                                                // with 501 produces "update tblPhoenixAdGroup set
                                                // Id=501 where Id=-1200000005". Both numbers are
                                                // appended as text, not as parameters.
                                                dbCmd.CommandText = "update tbl" + o.ObjectDetailType + " set Id=" + enu.Current + " where Id=" + o.ID;
                                                dbCmd.ExecuteNonQuery();
                                            }
                                        }
                                        // The commit comes only after the last object's update, so
                                        // the whole batch applies together.
                                        trans.Commit();
                                    }
                                    catch
                                    {
                                        // Rolls back first, then rethrows the original exception,
                                        // so the caller sees it and the finally still releases the
                                        // writer lock.
                                        trans.Rollback();
                                        throw;
                                    }
                                }
                            };
                        }

                        // The lambda is handed to DoProcedureCall along with the connection object
                        // it closes over. This branch returns nothing apart from the null below.
                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseWriterLock();
                }
                return null;
            }
            #endregion

            #region SEMObjectResetServerStatusCommand
            // Runs every statement of ResetServerStatusScript and then every statement of
            // UpdateLocalStateScript, in that order and in one transaction, so either all of them
            // apply or none do. Apart from its connection string, nothing from the command is
            // used.
            if (cmdType == typeof(SEMObjectResetServerStatusCommand))
            {
                try
                {
                    SEMObjectLockManager.RWLock.AcquireWriterLock(Timeout.Infinite);
                    Action call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            foreach (string sql in SqlQueryHelper.ResetServerStatusScript)
                                            {
                                                dbCmd.CommandText = sql;
                                                dbCmd.ExecuteNonQuery();
                                            }
                                            foreach (string sql in SqlQueryHelper.UpdateLocalStateScript)
                                            {
                                                dbCmd.CommandText = sql;
                                                dbCmd.ExecuteNonQuery();
                                            }
                                        }
                                        // Commits only after both scripts have run completely.
                                        trans.Commit();
                                    }
                                    catch
                                    {
                                        trans.Rollback();
                                        throw;
                                    }
                                }
                            };
                        }

                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseWriterLock();
                }
                return null;
            }
            #endregion

            #region SEMObjectGetUniqueNameCommand
            // Finds the lowest unused suffix by trying defaultName_1, defaultName_2 and so on
            // against the name column of tbl<type>. If the default name is N and rows named N_1
            // and N_2 exist, the queries for _1 and _2 return an Id. The query for _3 returns
            // null, so the branch returns "N_3".
            if (cmdType == typeof(SEMObjectGetUniqueNameCommand))
            {
                SEMObjectGetUniqueNameCommand cmd = command as SEMObjectGetUniqueNameCommand;

                // The counter is shared with the lambda and incremented before each query, so
                // numbering starts at 1 rather than 0.
                int i = 0;
                string defaultName = SEMObjectDefaultNameLookup.GetDefaultNameByType(cmd.ObjectType);
                string columnType = null;
                // Campaigns and ad groups are matched on Name, keywords on keyword and ads on
                // title. Any other type throws before the lock is taken or a connection is
                // fetched.
                switch (cmd.ObjectType)
                {
                    case SEMObjectDetailType.PhoenixCampaign: columnType = "Name"; break;
                    case SEMObjectDetailType.PhoenixAdGroup: columnType = "Name"; break;
                    case SEMObjectDetailType.PhoenixKeyword: columnType = "keyword"; break;
                    case SEMObjectDetailType.PhoenixAd: columnType = "title"; break;
                    default: throw new NotImplementedException(cmd.ObjectType.ToString());
                }

                try
                {
                    // Takes only the reader lock and opens no transaction, because the branch runs
                    // nothing but selects; other readers may proceed while it loops.
                    SEMObjectLockManager.RWLock.AcquireReaderLock(Timeout.Infinite);
                    Func<object> call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                {
                                    using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                    {
                                        object result = null;
                                        do
                                        {
                                            i++;
                                            // The table name and column are concatenated into the
                                            // text, while the candidate name travels as the @name
                                            // parameter. Clearing the parameters on each pass
                                            // keeps exactly one @name on the reused command.
                                            dbCmd.CommandText = "select Id from tbl" + cmd.ObjectType + " where [" + columnType + "]=@name limit 1";
                                            dbCmd.Parameters.Clear();
                                            dbCmd.Parameters.AddWithValue("@name", defaultName + "_" + i);
                                            result = dbCmd.ExecuteScalar();
                                        } while (result != null);

                                        return defaultName + "_" + i;
                                    }
                                }
                            };
                        }

                        // DoFunctionCall's result, here the chosen name string, becomes
                        // ExecuteScalar's return value.
                        return SQLiteConnectionObject.DoFunctionCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // The reader lock is released whether the search succeeds or throws.
                    SEMObjectLockManager.RWLock.ReleaseReaderLock();
                }
            }
            #endregion

            #region SEMObjectCreateCommand, SEMObjectBatchCreateCommand
            // Creates one or many objects in two phases under separate writer locks. First it
            // allocates IDs, then it inserts the rows, and only then copies the new IDs back into
            // the objects. Users and accounts skip the allocation and keep the IDs they already
            // carry.
            if (cmdType == typeof(SEMObjectCreateCommand) ||
                cmdType == typeof(SEMObjectBatchCreateCommand))
            {
                SEMObjectDetailType newType;

                IList<long> newIds = null;

                // A single create wraps NewObject in a one-element array, so the rest of the
                // branch treats both command kinds as a list.
                if (cmdType == typeof(SEMObjectCreateCommand))
                {
                    objects = new SEMObjectBase[] { (command as SEMObjectCreateCommand).NewObject };
                    newType = (command as SEMObjectCreateCommand).NewObject.ObjectDetailType;
                    parent = (command as SEMObjectCreateCommand).SEMObject;
                }
                else
                {
                    objects = (command as SEMObjectBatchCreateCommand).NewObjects;
                    parent = (command as SEMObjectBatchCreateCommand).SEMObject;
                    // EnsureObjectListAreSameType returns the detail type shared by the batch.
                    // When that result is ObjectBegin, the branch returns 0 below without touching
                    // the database.
                    newType = ObjectListUtility.EnsureObjectListAreSameType(objects);
                }

                if (newType == SEMObjectDetailType.ObjectBegin)
                {
                    return 0;
                }

                // Sets capacity only. The allocation phase fills the list, or it is replaced for
                // users and accounts.
                newIds = new List<long>(objects.Count());
                try
                {
                    int index;
                    StringBuilder sqlBuilder;
                    switch (newType)
                    {
                        case SEMObjectDetailType.PhoenixUser:
                        case SEMObjectDetailType.PhoenixAccount:
                            // Users and accounts keep their existing IDs, taken from the objects
                            // in enumeration order.
                            newIds = objects.Select(ac => ac.ID).ToList();
                            break;
                        default:
                            try
                            {
                                // The allocation commits in its own transaction, and the writer
                                // lock is released before the insert phase below takes it again.
                                SEMObjectLockManager.RWLock.AcquireWriterLock(Timeout.Infinite);
                                Action call = null;
                                using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                                {
                                    if (call == null)
                                    {
                                        call = () =>
                                        {
                                            SQLiteConnection db = connObj.Connection;
                                            using (SQLiteTransaction trans = db.BeginTransaction())
                                            {
                                                try
                                                {
                                                    // parent must be non-null for these types, because
                                                    // its AccountId is read here and cast to int to form
                                                    // the ID prefix.
                                                    int accountId = (int)parent.AccountId;
                                                    using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                                    {
                                                        // One allocation per object. objects.Count() is
                                                        // evaluated again on each pass of the loop
                                                        // condition.
                                                        for (int i = 0; i < objects.Count(); i++)
                                                        {
                                                            // Each insert adds a row to tblIDManagement, and
                                                            // last_insert_rowid() on the same connection returns
                                                            // that row's rowid as a long. Example: with
                                                            // accountId 12 and rowid 5, NewIDHelper yields
                                                            // -1200000005.
                                                            dbCmd.CommandText = "insert into tblIDManagement values(1)";
                                                            dbCmd.ExecuteNonQuery();

                                                            dbCmd.CommandText = "select last_insert_rowid() from tblidmanagement limit 1";
                                                            object result = dbCmd.ExecuteScalar();
                                                            long newId = (long)result;
                                                            newIds.Add(NewIDHelper(accountId, newId));
                                                        }
                                                    }

                                                    // Commits the allocation rows for all objects at
                                                    // once.
                                                    trans.Commit();
                                                }
                                                catch
                                                {
                                                    trans.Rollback();
                                                    throw;
                                                }
                                            }
                                        };
                                    }

                                    SQLiteConnectionObject.DoProcedureCall(connObj, call);
                                }
                            }
                            finally
                            {
                                SEMObjectLockManager.RWLock.ReleaseWriterLock();
                            }
                            break;
                    }

                    // Insert phase: the n-th object gets newIds[n], so enumerating objects here
                    // must yield the same order as in the allocation phase.
                    index = 0;
                    sqlBuilder = new StringBuilder(1024);
                    try
                    {
                        SEMObjectLockManager.RWLock.AcquireWriterLock(Timeout.Infinite);
                        Action call = null;
                        using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                        {
                            if (call == null)
                            {
                                call = () =>
                                {
                                    SQLiteConnection db = connObj.Connection;
                                    using (SQLiteTransaction trans = db.BeginTransaction())
                                    {
                                        try
                                        {
                                            using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                            {
                                                foreach (SEMObjectBase newObj in objects)
                                                {
                                                    // Setting Length to 0 empties the shared builder
                                                    // before each object's create script is generated
                                                    // into it.
                                                    sqlBuilder.Length = 0;
                                                    // A null parent is passed to the create script as
                                                    // parent ID -1.
                                                    SqlQueryHelper.GenerateCreateScript(sqlBuilder, newObj, newIds[index], parent == null ? -1 : parent.ID);
                                                    dbCmd.CommandText = sqlBuilder.ToString();
                                                    dbCmd.ExecuteNonQuery();
                                                    index++;
                                                }
                                            }

                                            // Commits all inserts together; a failure on any
                                            // object rolls back every insert of this phase.
                                            trans.Commit();
                                        }
                                        catch
                                        {
                                            trans.Rollback();
                                            throw;
                                        }
                                    }
                                };
                            }

                            SQLiteConnectionObject.DoProcedureCall(connObj, call);
                        }
                    }
                    finally
                    {
                        SEMObjectLockManager.RWLock.ReleaseWriterLock();
                    }

                    // The new IDs are written back into the objects only after both transactions
                    // have committed. If either phase throws, the objects keep their earlier IDs.
                    switch (newType)
                    {
                        case SEMObjectDetailType.PhoenixUser:
                        case SEMObjectDetailType.PhoenixAccount:
                            break;
                        default:
                            // update objects with new id;
                            index = 0;
                            foreach (SEMObjectBase o in objects)
                            {
                                // Objects and newIds are paired by position, the same pairing the
                                // insert phase used.
                                o.ID = newIds[index];
                                index++;
                            }
                            break;
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                // Returns 0 on success, however many objects were created.
                return 0;
            }

            #endregion

            #region SEMObjectUpdateCommand, SEMObjectBatchUpdateCommand
            // Handles a single update without a FilterDefinition and every batch update. A
            // SEMObjectUpdateCommand that has a FilterDefinition matches no branch of this method
            // and reaches the NotImplementedException at the end.
            if ((cmdType == typeof(SEMObjectUpdateCommand) && command.FilterDefinition == null) ||
                cmdType == typeof(SEMObjectBatchUpdateCommand))
            {
                SEMObjectDetailType newType;
                string propName = null;
                object propValue = null;
                double factor = 0;
                bool isMultiplyChangeFactor = false;
                // Stays null unless a batch supplies NewValues. In that case each object takes the
                // next value in order instead of the shared PropertyValue.
                IEnumerator enuPropValues = null;

                if (cmdType == typeof(SEMObjectUpdateCommand))
                {
                    SEMObjectUpdateCommand cmd = (SEMObjectUpdateCommand)command;
                    objects = new SEMObjectBase[] { cmd.SEMObject };
                    newType = cmd.SEMObject.ObjectDetailType;
                    propName = cmd.PropertyName;
                    propValue = cmd.PropertyValue;
                    factor = cmd.ChangeFactor;
                    isMultiplyChangeFactor = cmd.IsMultiplyChangeFactor;
                }
                else
                {
                    objects = (command as SEMObjectBatchUpdateCommand).UpdateObjects;
                    newType = ObjectListUtility.EnsureObjectListAreSameType(objects);

                    propName = (command as SEMObjectBatchUpdateCommand).PropertyName;
                    propValue = (command as SEMObjectBatchUpdateCommand).PropertyValue;
                    factor = (command as SEMObjectBatchUpdateCommand).ChangeFactor;
                    isMultiplyChangeFactor = (command as SEMObjectBatchUpdateCommand).IsMultiplyChangeFactor;

                    IEnumerable values = (command as SEMObjectBatchUpdateCommand).NewValues;
                    if (values != null)
                    {
                        enuPropValues = values.GetEnumerator();
                    }
                }

                // An ObjectBegin type ends the branch with null before the lock is taken.
                if (newType == SEMObjectDetailType.ObjectBegin)
                {
                    return null;
                }

                // One timestamp serves the whole call: the same value goes into every generated
                // update script and is returned to the caller.
                DateTime resultTime = DateTime.Now;
                try
                {
                    // The backup statements are generated before the lock is taken. They run first
                    // inside the transaction, ahead of any change to the live rows.
                    string[] backupScript = SqlQueryHelper.GenerateBackupScalarScript(objects);
                    StringBuilder sqlBuilder = new StringBuilder(1024);

                    try
                    {
                        SEMObjectLockManager.RWLock.AcquireWriterLock(Timeout.Infinite);
                        Action call = null;
                        using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                        {
                            if (call == null)
                            {
                                call = () =>
                                {
                                    SQLiteConnection db = connObj.Connection;
                                    using (SQLiteTransaction trans = db.BeginTransaction())
                                    {
                                        try
                                        {
                                            using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                            {
                                                if (backupScript != null && backupScript.Length > 0)
                                                {
                                                    foreach (string sql in backupScript)
                                                    {
                                                        dbCmd.CommandText = sql;
                                                        dbCmd.ExecuteNonQuery();
                                                    }
                                                }

                                                // Multi-object update with one property and a
                                                // non-null value: a single generated script covers
                                                // all objects. NewValues, if supplied, is not read
                                                // on this path.
                                                if (propName != null && objects.Count() > 1 && propValue != null)
                                                {
                                                    string[] updateSql = SqlQueryHelper.GenerateBatchPropertyUpdateScalarScript(
                                                        objects, propName, propValue, isMultiplyChangeFactor, factor, resultTime);

                                                    foreach (string sql in updateSql)
                                                    {
                                                        dbCmd.CommandText = sql;
                                                        dbCmd.ExecuteNonQuery();
                                                    }
                                                }
                                                else
                                                {
                                                    // Per-object path, used for a single object, for a
                                                    // null value, or for a whole-object save when no
                                                    // property name is given.
                                                    foreach (SEMObjectBase sem in objects)
                                                    {
                                                        sqlBuilder.Length = 0;
                                                        if (propName != null)
                                                        {
                                                            // When NewValues is present, propValue is replaced
                                                            // by its next value, pairing the n-th object with
                                                            // the n-th value.
                                                            if (enuPropValues != null)
                                                            {
                                                                enuPropValues.MoveNext();
                                                                propValue = enuPropValues.Current;
                                                            }

                                                            SqlQueryHelper.GenerateUpdateScalarScript(
                                                                sqlBuilder,
                                                                sem, propName, propValue, isMultiplyChangeFactor, factor, resultTime);
                                                        }
                                                        else if (sem.ObjectDetailType != SEMObjectDetailType.PhoenixAd && sem.ObjectDetailType != SEMObjectDetailType.PhoenixKeyword)
                                                        {
                                                            // Whole-object save for types other than ads and
                                                            // keywords. An existing row is updated; a missing
                                                            // one is created with the object's own ID and
                                                            // ParentID.
                                                            dbCmd.CommandText = "select Id from tbl" + sem.ObjectDetailType + " where id=" + sem.ID + " limit 1";
                                                            object result = dbCmd.ExecuteScalar();
                                                            if (result != null)
                                                            {
                                                                SqlQueryHelper.GenerateUpdateScalarScript(sqlBuilder, sem);
                                                            }
                                                            else
                                                            {
                                                                SqlQueryHelper.GenerateCreateScript(sqlBuilder, sem, sem.ID, sem.ParentID);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Ads and keywords are not updated in place. They
                                                            // are deleted and then rewritten by
                                                            // PhoenixMultiPropertyChangedUpdateScript, keeping
                                                            // their own ID and ParentID.
                                                            dbCmd.CommandText = "delete from tbl" + sem.ObjectDetailType + " where id=" + sem.ID;
                                                            dbCmd.ExecuteNonQuery();
                                                            SqlQueryHelper.PhoenixMultiPropertyChangedUpdateScript(sqlBuilder, sem, sem.ID, sem.ParentID);
                                                        }

                                                        // A helper may leave the builder empty, in which
                                                        // case nothing is executed for that object.
                                                        if (sqlBuilder.Length > 0)
                                                        {
                                                            dbCmd.CommandText = sqlBuilder.ToString();
                                                            dbCmd.ExecuteNonQuery();
                                                        }
                                                    }
                                                }

                                                // Clears the validation results of the updated
                                                // objects in the same transaction; a null script
                                                // skips the statement.
                                                dbCmd.CommandText = SqlQueryHelper.GenerateScriptToCleanupValidationResults(objects);
                                                if (dbCmd.CommandText != null)
                                                    dbCmd.ExecuteNonQuery();
                                            }

                                            trans.Commit();
                                        }
                                        catch
                                        {
                                            trans.Rollback();
                                            throw;
                                        }
                                    }
                                };
                            }

                            SQLiteConnectionObject.DoProcedureCall(connObj, call);
                        }
                    }
                    finally
                    {
                        SEMObjectLockManager.RWLock.ReleaseWriterLock();
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                // The timestamp returned is the one captured before the lock was taken, not the
                // commit time.
                return resultTime;
            }
            #endregion

            #region SEMObjectQueryCommand
            // Reads one object from vw<type>, returning null when no row matches. If the command
            // carries SEMObject, that object's type and ID are used and the object is kept in
            // parent. Otherwise the command's ObjectDetailType and ID are used.
            if (cmdType == typeof(SEMObjectQueryCommand))
            {
                SEMObjectDetailType objType;
                long objId;

                objType = (parent = (command as SEMObjectQueryCommand).SEMObject) != null ? parent.ObjectDetailType : (command as SEMObjectQueryCommand).ObjectDetailType;
                objId = (parent != null ? parent.ID : (command as SEMObjectQueryCommand).ID);

                try
                {
                    SEMObjectLockManager.RWLock.AcquireReaderLock(Timeout.Infinite);
                    Func<object> call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    // The finally commits the transaction on both normal exits,
                                    // including the return from inside the reader block. The flag
                                    // prevents a commit after a rollback.
                                    bool commit = true;
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            dbCmd.CommandText = "select * from vw" + objType + " where id=" + objId;
                                            using (IDataReader reader = dbCmd.ExecuteReader())
                                            {
                                                if (reader.Read())
                                                {
                                                    // Returning here disposes the reader and the command
                                                    // first, then the finally commits.
                                                    return DataReaderToObjectUtility.GetSEMObjectFromDataReader(reader, objType, false);
                                                }
                                            }
                                        }
                                        return null;
                                    }
                                    catch
                                    {
                                        commit = false;
                                        trans.Rollback();
                                        throw;
                                    }
                                    finally
                                    {
                                        if (commit)
                                        {
                                            trans.Commit();
                                        }
                                    }
                                }
                            };
                        }

                        // The object or null produced by the lambda is returned through
                        // DoFunctionCall.
                        return SQLiteConnectionObject.DoFunctionCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseReaderLock();
                }
            }
            #endregion

            #region SEMObjectQueryBackupCommand

            // Same read as the query branch above, but from the backup table tbl<type>_bak and
            // always by the command's own type and ID.
            if (cmdType == typeof(SEMObjectQueryBackupCommand))
            {
                SEMObjectDetailType objType;
                long objId;

                objType = (command as SEMObjectQueryBackupCommand).ObjectDetailType;
                objId = (command as SEMObjectQueryBackupCommand).ID;

                try
                {
                    SEMObjectLockManager.RWLock.AcquireReaderLock(Timeout.Infinite);
                    Func<object> call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    bool commit = true;
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            dbCmd.CommandText = "select * from tbl" + objType + "_bak where id=" + objId;
                                            using (IDataReader reader = dbCmd.ExecuteReader())
                                            {
                                                if (reader.Read())
                                                {
                                                    return DataReaderToObjectUtility.GetSEMObjectFromDataReader(reader, objType, false);
                                                }
                                            }
                                        }
                                        return null;
                                    }
                                    catch
                                    {
                                        commit = false;
                                        trans.Rollback();
                                        throw;
                                    }
                                    finally
                                    {
                                        if (commit)
                                        {
                                            trans.Commit();
                                        }
                                    }
                                }
                            };
                        }

                        return SQLiteConnectionObject.DoFunctionCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseReaderLock();
                }
            }

            #endregion

            #region SEMObjectGetDescendantErrorCountCommand
            // Counts descendants of cmd.SEMObject in vw<DescendantType>. Rows with localstate 4
            // are counted into WarningCount and rows with localstate 8 into ErrorCount. Both
            // counts are stored on the command object itself, and the branch returns null.
            if (cmdType == typeof(SEMObjectGetDescendantErrorCountCommand))
            {
                SEMObjectGetDescendantErrorCountCommand cmd = (SEMObjectGetDescendantErrorCountCommand)command;
                try
                {
                    SEMObjectLockManager.RWLock.AcquireReaderLock(Timeout.Infinite);
                    Action call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            // The parent column name drops the first seven
                                            // characters of the type name and appends ID. Example:
                                            // PhoenixCampaign with ID 42 gives "CampaignID=42".
                                            dbCmd.CommandText = "select count(1) from vw" + cmd.DescendantType + " where localstate=4 and " + cmd.SEMObject.ObjectDetailType.ToString().Substring(7) + "ID=" + cmd.SEMObject.ID;
                                            object o = dbCmd.ExecuteScalar();
                                            // count(1) without grouping always returns one row, so
                                            // o holds a number whose text parses as an int.
                                            cmd.WarningCount = int.Parse(o.ToString());
                                            dbCmd.CommandText = "select count(1) from vw" + cmd.DescendantType + " where localstate=8 and " + cmd.SEMObject.ObjectDetailType.ToString().Substring(7) + "ID=" + cmd.SEMObject.ID;
                                            o = dbCmd.ExecuteScalar();
                                            cmd.ErrorCount = int.Parse(o.ToString());
                                        }
                                        trans.Commit();
                                    }
                                    catch
                                    {
                                        trans.Rollback();
                                        throw;
                                    }
                                }
                            };
                        }

                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseReaderLock();
                }
                return null;
            }
            #endregion

            #region SEMObjectValidateErrorGetCommand

            // Reuses the ExecuteReader branch for this command and copies its rows into a plain
            // collection. The caller gets an empty array when there are no results, otherwise a
            // List<SEMObjectValidationResult>. The reader lock taken inside ExecuteReader is
            // already released before this copy starts.
            if (cmdType == typeof(SEMObjectValidateErrorGetCommand))
            {
                SEMObjectCommandResult commandresult = ExecuteReader(command);
                try
                {
                    if (commandresult == null || commandresult.TotalCount == 0)
                    {
                        return new SEMObjectValidationResult[0];
                    }

                    List<SEMObjectValidationResult> results = new List<SEMObjectValidationResult>(commandresult.TotalCount);
                    // Each item of commandresult.Result is cast to SEMObjectValidationResult as
                    // the loop iterates.
                    foreach (SEMObjectValidationResult result in commandresult.Result)
                    {
                        results.Add(result);
                    }

                    return results;
                }
                finally
                {
                    // The command result is disposed whether the copy succeeds or throws.
                    if (commandresult != null)
                    {
                        ((IDisposable)commandresult).Dispose();
                    }
                }
            }
            #endregion

            #region SEMObjectValidateErrorSetCommand, SEMObjectValidateErrorBatchSetCommand
            // Replaces stored validation results. A null Errors only deletes each object's
            // existing results. In pair mode the n-th object gets the n-th error; otherwise every
            // error is written for every object. So 2 objects and 3 errors give 2 deletes and 6
            // inserts, while pair mode with 2 objects gives 2 deletes and 2 inserts.
            if (cmdType == typeof(SEMObjectValidateErrorSetCommand) ||
                cmdType == typeof(SEMObjectValidateErrorBatchSetCommand))
            {
                IEnumerable<SEMObjectValidationResult> errors;
                IEnumerable<SEMObjectBase> objList;
                bool isPairMode = false;

                if (cmdType == typeof(SEMObjectValidateErrorSetCommand))
                {
                    errors = (command as SEMObjectValidateErrorSetCommand).Errors;
                    objList = new SEMObjectBase[] { (command as SEMObjectValidateErrorSetCommand).SEMObject };
                }
                else
                {
                    errors = (command as SEMObjectValidateErrorBatchSetCommand).Errors;
                    objList = (command as SEMObjectValidateErrorBatchSetCommand).SEMObjects;
                    isPairMode = (command as SEMObjectValidateErrorBatchSetCommand).IsPairMode;
                }

                try
                {
                    SEMObjectLockManager.RWLock.AcquireWriterLock(Timeout.Infinite);
                    Action call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            // In every mode, each object's old results are deleted
                                            // before any new ones are inserted.
                                            if (errors == null)
                                            {
                                                foreach (SEMObjectBase item in objList)
                                                {
                                                    dbCmd.CommandText = SqlQueryHelper.DeleteValidationResultScript(item);
                                                    dbCmd.ExecuteNonQuery();
                                                }
                                            }
                                            else
                                            {
                                                StringBuilder sql = new StringBuilder(1024);
                                                if (isPairMode)
                                                {
                                                    IEnumerator<SEMObjectValidationResult> errEnum;
                                                    errEnum = errors.GetEnumerator();
                                                    foreach (SEMObjectBase item in objList)
                                                    {
                                                        dbCmd.CommandText = SqlQueryHelper.DeleteValidationResultScript(item);
                                                        dbCmd.ExecuteNonQuery();

                                                        // In pair mode Errors must hold at least as many
                                                        // entries as there are objects, since MoveNext is
                                                        // called once per object without checking its
                                                        // result.
                                                        errEnum.MoveNext();
                                                        SqlQueryHelper.InsertValidationResultScript(sql, item, errEnum.Current);
                                                        dbCmd.CommandText = sql.ToString();
                                                        dbCmd.ExecuteNonQuery();
                                                        // The builder is emptied after each insert, because
                                                        // InsertValidationResultScript appends to it.
                                                        sql.Length = 0;
                                                    }
                                                }
                                                else
                                                {
                                                    foreach (SEMObjectBase item in objList)
                                                    {
                                                        dbCmd.CommandText = SqlQueryHelper.DeleteValidationResultScript(item);
                                                        dbCmd.ExecuteNonQuery();

                                                        foreach (SEMObjectValidationResult err in errors)
                                                        {
                                                            SqlQueryHelper.InsertValidationResultScript(sql, item, err);
                                                            dbCmd.CommandText = sql.ToString();
                                                            dbCmd.ExecuteNonQuery();
                                                            sql.Length = 0;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        trans.Commit();
                                    }
                                    catch
                                    {
                                        trans.Rollback();
                                        throw;
                                    }
                                }
                            };
                        }

                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseWriterLock();
                }
                // DateTime.Now is read after the lock is released, so the stamp comes after the
                // commit.
                return DateTime.Now;
            }

            #endregion

            #region SEMObjectBackupObjectDeleteCommand
            if (cmdType == typeof(SEMObjectBackupObjectDeleteCommand))
            {
                throw new NotImplementedException();
            }
            #endregion

            #region SEMObjectHasSuchDescendantCommand
            // For each parent in order, answers whether it has at least one direct child that
            // matches a state filter. Accounts look at campaigns, campaigns at ad groups, and ad
            // groups at ads and keywords. The returned List<bool> lines up with ParentObjects.
            if (cmdType == typeof(SEMObjectHasSuchDescendantCommand))
            {
                SEMObjectHasSuchDescendantCommand cmd = (SEMObjectHasSuchDescendantCommand)command;
                string filter;

                // Called for its type check; the returned detail type is not kept.
                ObjectListUtility.EnsureObjectListAreSameType(cmd.ParentObjects);

                StringBuilder sbBuilder = new StringBuilder(1024);
                foreach (SEMObjectBase o in cmd.ParentObjects)
                {
                    sbBuilder.Append(o.ID).Append(',');
                }
                // Removes the trailing comma. With no parent objects the length would become -1,
                // which StringBuilder rejects with ArgumentOutOfRangeException.
                sbBuilder.Length = sbBuilder.Length - 1;

                // A LocalStatus is compared directly against the localstatus column. Otherwise
                // LocalState is tested as a bit mask, and LocalState.Value throws
                // InvalidOperationException if neither is set. Example: LocalState 6 with NotFlag
                // false gives "localstate & 6=6", which SQLite reads as (localstate & 6) = 6
                // because & binds tighter than =.
                if (cmd.LocalStatus.HasValue)
                {
                    filter = "localstatus" + (cmd.NotFlag ? "!=" : "=") + (int)cmd.LocalStatus.Value;
                }
                else
                {
                    filter = "localstate & " + (int)cmd.LocalState.Value + (cmd.NotFlag ? "!=" : "=") + (int)cmd.LocalState.Value;
                }

                // The list lives outside the lambda and is returned from inside it once the
                // transaction commits.
                List<bool> resultList = new List<bool>(cmd.ParentObjects.Count());
                try
                {
                    StringBuilder cmdText = new StringBuilder(1024);
                    SEMObjectLockManager.RWLock.AcquireReaderLock(Timeout.Infinite);
                    Func<object> call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            foreach (SEMObjectBase item in cmd.ParentObjects)
                                            {
                                                cmdText.Length = 0;
                                                object result = null;

                                                // A parent of any other type throws inside the
                                                // transaction, so the transaction is rolled back and
                                                // no list is returned.
                                                if (item is PhoenixAccount)
                                                {
                                                    cmdText.Append("select 1 from tblPhoenixCampaign where parentId=")
                                                            .Append(item.ID)
                                                            .Append(" and ")
                                                            .Append(filter)
                                                            .Append(" limit 1");
                                                    dbCmd.CommandText = cmdText.ToString();
                                                    result = dbCmd.ExecuteScalar();
                                                    resultList.Add(!(result == null));
                                                }
                                                else if (item is PhoenixCampaign)
                                                {
                                                    cmdText.Append("select 1 from tblPhoenixAdGroup where parentId=")
                                                           .Append(item.ID)
                                                           .Append(" and ")
                                                           .Append(filter)
                                                           .Append(" limit 1");
                                                    dbCmd.CommandText = cmdText.ToString();
                                                    result = dbCmd.ExecuteScalar();
                                                    resultList.Add(!(result == null));
                                                }
                                                else if (item is PhoenixAdGroup)
                                                {
                                                    // For ad groups, a LocalState filter is first mapped
                                                    // to the child flags by GetChildState. When that
                                                    // mapping gives Unchanged, no query runs, result
                                                    // stays null and false is added. A LocalStatus
                                                    // filter is reused as it is.
                                                    SEMObjectState childState = cmd.LocalState.HasValue ? GetChildState(cmd.LocalState.Value) : SEMObjectState.Unchanged;
                                                    if (childState != SEMObjectState.Unchanged || !cmd.LocalState.HasValue)
                                                    {
                                                        string childFilter = cmd.LocalState.HasValue ? "localstate & " + (int)childState + (cmd.NotFlag ? "!=" : "=") + (int)childState : filter;
                                                        // Ads and keywords are tested with one UNION query.
                                                        // The trailing limit 1 applies to the whole union,
                                                        // and any returned row makes the answer true.
                                                        cmdText.Append("select 1 from tblPhoenixAd where parentId=")
                                                               .Append(item.ID)
                                                               .Append(" and ")
                                                               .Append(childFilter)
                                                               .Append(" UNION ")
                                                               .Append("select 1 from tblphoenixkeyword where parentId=")
                                                               .Append(item.ID)
                                                               .Append(" and ")
                                                               .Append(childFilter)
                                                               .Append(" limit 1");
                                                        dbCmd.CommandText = cmdText.ToString();
                                                        result = dbCmd.ExecuteScalar();
                                                    }
                                                    resultList.Add(!(result == null));
                                                }
                                                else
                                                {
                                                    throw new NotImplementedException();
                                                }
                                            }
                                        }

                                        trans.Commit();
                                        return resultList;
                                    }
                                    catch
                                    {
                                        trans.Rollback();
                                        throw;
                                    }
                                }
                            };
                        }

                        return SQLiteConnectionObject.DoFunctionCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseReaderLock();
                }
            }

            #endregion

            #region SEMObjectHasChangedDescendantCommand
            // Same walk as the branch above with a fixed filter: a child counts when its
            // localstatus is not 0 or its HasChangedChild flag is 1. The account and campaign
            // queries carry no limit clause, but ExecuteScalar still reads only the first column
            // of the first row.
            if (cmdType == typeof(SEMObjectHasChangedDescendantCommand))
            {
                SEMObjectHasChangedDescendantCommand cmd = (SEMObjectHasChangedDescendantCommand)command;
                string filter;

                ObjectListUtility.EnsureObjectListAreSameType(cmd.ParentObjects);

                StringBuilder sbBuilder = new StringBuilder(1024);
                foreach (SEMObjectBase o in cmd.ParentObjects)
                {
                    sbBuilder.Append(o.ID).Append(',');
                }
                sbBuilder.Length = sbBuilder.Length - 1;

                filter = "(localstatus != 0 or HasChangedChild =1)";

                List<bool> resultList = new List<bool>(cmd.ParentObjects.Count());
                try
                {
                    StringBuilder cmdText = new StringBuilder(1024);
                    SEMObjectLockManager.RWLock.AcquireReaderLock(Timeout.Infinite);
                    Func<object> call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            foreach (SEMObjectBase item in cmd.ParentObjects)
                                            {
                                                cmdText.Length = 0;
                                                object result = null;

                                                if (item is PhoenixAccount)
                                                {
                                                    cmdText.Append("select 1 from tblPhoenixCampaign where parentId=")
                                                            .Append(item.ID)
                                                            .Append(" and ")
                                                            .Append(filter);
                                                    dbCmd.CommandText = cmdText.ToString();
                                                    result = dbCmd.ExecuteScalar();
                                                    resultList.Add(!(result == null));
                                                }
                                                else if (item is PhoenixCampaign)
                                                {
                                                    cmdText.Append("select 1 from tblPhoenixAdGroup where parentId=")
                                                           .Append(item.ID)
                                                           .Append(" and ")
                                                           .Append(filter);
                                                    dbCmd.CommandText = cmdText.ToString();
                                                    result = dbCmd.ExecuteScalar();
                                                    resultList.Add(!(result == null));
                                                }
                                                else if (item is PhoenixAdGroup)
                                                {
                                                    cmdText.Append("select 1 from tblPhoenixAd where parentId=")
                                                           .Append(item.ID)
                                                           .Append(" and ")
                                                           .Append(filter)
                                                           .Append(" UNION ")
                                                           .Append("select 1 from tblphoenixkeyword where parentId=")
                                                           .Append(item.ID)
                                                           .Append(" and ")
                                                           .Append(filter)
                                                           .Append(" limit 1");
                                                    dbCmd.CommandText = cmdText.ToString();
                                                    result = dbCmd.ExecuteScalar();
                                                    resultList.Add(!(result == null));
                                                }
                                                else
                                                {
                                                    throw new NotImplementedException();
                                                }
                                            }
                                        }

                                        trans.Commit();
                                        return resultList;
                                    }
                                    catch
                                    {
                                        trans.Rollback();
                                        throw;
                                    }
                                }
                            };
                        }

                        return SQLiteConnectionObject.DoFunctionCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseReaderLock();
                }
            }

            #endregion
            #region SEMObjectUpdateStatusByIdsCommand
            // For each Id in IdStatusMapping, sets the status column named by
            // GetStatusNameByObjectType in both tbl<type> and tbl<type>_bak, all inside one
            // transaction.
            if (cmdType == typeof(SEMObjectUpdateStatusByIdsCommand))
            {
                SEMObjectUpdateStatusByIdsCommand cmd = command as SEMObjectUpdateStatusByIdsCommand;

                try
                {
                    SEMObjectLockManager.RWLock.AcquireWriterLock(Timeout.Infinite);
                    Action call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            Dictionary<int, string> mapping = cmd.IdStatusMapping;

                                            foreach (var item in mapping)
                                            {
                                                dbCmd.Parameters.Clear();
                                                // The status travels as one parameter shared by both
                                                // statements; a null status is stored as an empty
                                                // string.
                                                dbCmd.Parameters.AddWithValue("@status", item.Value ?? string.Empty);

                                                // Example: key 42 gives "update tbl<type> set
                                                // <status column>=@status where Id=42", followed by
                                                // the same statement against the _bak table.
                                                dbCmd.CommandText = "update tbl" + cmd.ObjectType + " set " + ObjectTypeToViewMappingUtility.GetStatusNameByObjectType(cmd.ObjectType) + "=@status where Id=" + item.Key;
                                                dbCmd.ExecuteNonQuery();

                                                dbCmd.CommandText = "update tbl" + cmd.ObjectType + "_bak set " + ObjectTypeToViewMappingUtility.GetStatusNameByObjectType(cmd.ObjectType) + "=@status where Id=" + item.Key;
                                                dbCmd.ExecuteNonQuery();
                                            }
                                        }
                                        trans.Commit();
                                    }
                                    catch
                                    {
                                        trans.Rollback();
                                        throw;
                                    }
                                }
                            };
                        }

                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseWriterLock();
                }
                return null;
            }
            #endregion
            #region SEMObjectUpdateCurrentAndBakCommand
            // Writes one value per object to both the live and the backup rows through
            // UpdateCurrentAndBakScript. A SEMObjectActiveCommand is cast to
            // SEMObjectUpdateCurrentAndBakCommand, so it must be that type or derive from it.
            if (cmdType == typeof(SEMObjectUpdateCurrentAndBakCommand) ||
                cmdType == typeof(SEMObjectActiveCommand))
            {
                SEMObjectDetailType newType;
                string propName = null;
                IEnumerator<object> propValues = null;

                SEMObjectUpdateCurrentAndBakCommand cmd = (SEMObjectUpdateCurrentAndBakCommand)command;
                objects = cmd.SEMObjects;
                newType = cmd.UpdateObjectDetailType;
                propName = cmd.PropertyName;
                // Values is walked in step with SEMObjects: the n-th object gets the n-th value.
                propValues = cmd.Values.GetEnumerator();

                if (newType == SEMObjectDetailType.ObjectBegin)
                {
                    return null;
                }

                // One timestamp is shared by every generated script and returned to the caller.
                DateTime resultTime = DateTime.Now;
                try
                {
                    SEMObjectLockManager.RWLock.AcquireWriterLock(Timeout.Infinite);
                    Action call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            foreach (SEMObjectBase sem in objects)
                                            {
                                                propValues.MoveNext();                                                
                                                // Each object can yield several statements; all of
                                                // them run in order within the single transaction.
                                                IEnumerable<string> sqlScriptCollection = 
                                                    SqlQueryHelper.UpdateCurrentAndBakScript(sem, propName, propValues.Current, resultTime);
                                                foreach (string s in sqlScriptCollection)
                                                {
                                                    dbCmd.CommandText = s;
                                                    dbCmd.ExecuteNonQuery();
                                                }

                                            }
                                        }

                                        trans.Commit();
                                    }
                                    catch
                                    {
                                        trans.Rollback();
                                        throw;
                                    }
                                }
                            };
                        }

                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseWriterLock();
                }

                return resultTime;
            }
            #endregion
            #region SEMObjectAccountChildrenCleanCommand
            // Deletes rows from the table of the account's ChildObjectDetailType whose ParentId
            // equals the account ID. Example: account 12 with child type PhoenixCampaign gives
            // "delete from tblPhoenixCampaign where ParentId=12".
            if (cmdType == typeof(SEMObjectAccountChildrenCleanCommand))
            {
                SEMObjectAccountChildrenCleanCommand cmd = (SEMObjectAccountChildrenCleanCommand)command;
                SEMObjectBase account = cmd.SEMObject;
                try
                {
                    SEMObjectLockManager.RWLock.AcquireWriterLock(Timeout.Infinite);
                    Action call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            dbCmd.CommandText = "delete from tbl" + account.ChildObjectDetailType + " where ParentId=" + account.ID;
                                            dbCmd.ExecuteNonQuery();
                                        }

                                        trans.Commit();
                                    }
                                    catch
                                    {
                                        trans.Rollback();
                                        throw;
                                    }
                                }
                            };
                        }

                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseWriterLock();
                }
                return null;
            }
            #endregion

            // Reached by any command type not matched above, including a SEMObjectUpdateCommand
            // that has a FilterDefinition.
            throw new NotImplementedException();
        }

        ///<summary>
        /// Execute a SEMObject command
        ///</summary>
        public SEMObjectCommandResult ExecuteReader(SEMObjectCommand command)
        {
            // Dispatches on the exact command type like ExecuteScalar, but every supported branch
            // returns a SEMObjectCommandResult holding a total count and the objects. Unmatched
            // types throw NotImplementedException.
            Type cmdType = command.GetType();

            #region SEMObjectDeleteCommand, SEMObjectBatchDeleteCommand
            // Deletes one or many objects of one type with a single IN statement inside a
            // transaction. Example: IDs 7 and 9 of type PhoenixAd give "delete from tblPhoenixAd
            // where Id in (7,9)". The result echoes the input objects and does not report how many
            // rows were actually removed.
            if (cmdType == typeof(SEMObjectDeleteCommand) ||
                cmdType == typeof(SEMObjectBatchDeleteCommand))
            {
                IEnumerable<SEMObjectBase> objects = null;
                SEMObjectDetailType objType;

                if (cmdType == typeof(SEMObjectDeleteCommand))
                {
                    objects = new SEMObjectBase[] { (command as SEMObjectDeleteCommand).SEMObject };
                    objType = (command as SEMObjectDeleteCommand).SEMObject.ObjectDetailType;

                }
                else
                {
                    objects = (command as SEMObjectBatchDeleteCommand).DeleteObjects;
                    objType = ObjectListUtility.EnsureObjectListAreSameType(objects);
                }
                // The ID list is built before the lock is taken.
                string ids = ObjectListUtility.ConvertListToString<long>(objects.Select(x => x.ID).ToArray(), ',');

                try
                {
                    SEMObjectLockManager.RWLock.AcquireWriterLock(Timeout.Infinite);
                    Action call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            dbCmd.CommandText = "delete from tbl" + objType + " where Id in (" + ids + ")";
                                            dbCmd.ExecuteNonQuery();
                                        }

                                        trans.Commit();
                                    }
                                    catch
                                    {
                                        trans.Rollback();
                                        throw;
                                    }
                                }
                            };
                        }

                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseWriterLock();
                }

                return new SEMObjectCommandResult(objects.Count(), objects.Cast<object>());
            }
            #endregion

            #region SEMObjectRevertCommand
            // Reverts local edits. The type comes from the first object, so RevertObjects must not
            // be empty, or First() throws InvalidOperationException. In one transaction, and in
            // this order, it deletes locally new rows, restores the rest from the backup table,
            // deletes their validation results, runs the local-state revert script, and reads the
            // rows back.
            if (cmdType == typeof(SEMObjectRevertCommand))
            {
                SEMObjectRevertCommand cmd = command as SEMObjectRevertCommand;
                SEMObjectDetailType objType = cmd.RevertObjects.First().ObjectDetailType;
                // Sets capacity only; the read-back at the end of the transaction fills the list.
                List<SEMObjectBase> results = new List<SEMObjectBase>(cmd.RevertObjects.Count());

                try
                {
                    SEMObjectLockManager.RWLock.AcquireWriterLock(Timeout.Infinite);
                    Action call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            // remove new records first
                                            IEnumerable<long> newObjectIds = cmd.RevertObjects.Where(x => x.LocalStatus == SEMObjectStatus.PhoenixNew).Select(x => x.ID);
                                            // Only PhoenixNew objects are deleted, and the
                                            // localStatus != 0 clause spares rows whose stored
                                            // status is 0.
                                            if (newObjectIds != null && newObjectIds.Count() > 0)
                                            {
                                                dbCmd.CommandText = "delete from tbl" + objType + " where Id in (" + ObjectListUtility.ConvertListToString<long>(newObjectIds.ToArray(), ',') + ") and localStatus != 0";
                                                dbCmd.ExecuteNonQuery();
                                            }

                                            // replace all other records with backup
                                            IEnumerable<SEMObjectBase> objectsToRevert = cmd.RevertObjects.Where(x => x.LocalStatus != SEMObjectStatus.VeldaBexUpdated && x.LocalStatus != SEMObjectStatus.PhoenixNew);
                                            // REPLACE INTO with select t1.* copies every backup
                                            // column over the live row with the same key, so
                                            // tbl<type>_bak must keep the same column order as
                                            // tbl<type>. VeldaBexUpdated and PhoenixNew objects
                                            // are left out of this restore.
                                            dbCmd.CommandText = "replace into tbl" + objType + " select t1.* from tbl" + objType + "_bak t1 where t1.Id in ("
                                                + ObjectListUtility.ConvertListToString<long>(objectsToRevert.Select(x => x.ID).ToArray(), ',') + ")";
                                            dbCmd.ExecuteNonQuery();

                                            // Validation results are keyed by both the object ID
                                            // and the numeric detail type.
                                            dbCmd.CommandText = "delete from tblSEMObjectValidationResult where id in ("
                                                   + ObjectListUtility.ConvertListToString<long>(cmd.RevertObjects.Select(x => x.ID).ToArray(), ',')
                                                   + ") and objectdetailtypeid = " + ((int)objType).ToString();
                                            dbCmd.ExecuteNonQuery();

                                            foreach (string sql in SqlQueryHelper.GenerateRevertLocalStateScript(cmd.RevertObjects))
                                            {
                                                dbCmd.CommandText = sql;
                                                dbCmd.ExecuteNonQuery();
                                            }

                                            // query reverted result
                                            dbCmd.CommandText = "select *," + cmd.RevertObjects.First().AccountId.ToString() + " as [AccountId] from tbl" + objType + " where id in ("
                                                + ObjectListUtility.ConvertListToString<long>(cmd.RevertObjects.Select(x => x.ID).ToArray(), ',') + ")";
                                            // The read-back adds the first object's AccountId as a
                                            // constant column. Deleted new objects no longer have
                                            // rows, so the results can hold fewer objects than
                                            // RevertObjects.
                                            using (IDataReader reader = dbCmd.ExecuteReader())
                                            {
                                                while (reader.Read())
                                                {
                                                    results.Add(DataReaderToObjectUtility.GetSEMObjectFromDataReader(reader, objType, false));
                                                }
                                            }
                                        }

                                        trans.Commit();
                                    }
                                    catch
                                    {
                                        trans.Rollback();
                                        throw;
                                    }
                                }
                            };
                        }

                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseWriterLock();
                }

                // The count reflects the rows read back, not the input size.
                return new SEMObjectCommandResult(results.Count(), results.Cast<object>());
            }
            #endregion

            #region SEMObjectUpdateCommand, SEMObjectBatchUpdateCommand
            if (cmdType == typeof(SEMObjectUpdateCommand) ||
                cmdType == typeof(SEMObjectBatchUpdateCommand))
            {
                throw new NotImplementedException();
            }
            #endregion

            #region SEMObjectMergeCommand
            // Merges incoming objects into the local tables in one transaction. Without
            // IsOverwrite, objects whose local row has localstatus != 0 are set aside: all of them
            // get their backup row rewritten, and those with a known ServerStatus also get that
            // status written. The remaining objects are split into existing rows, which are merged
            // or rewritten, and new rows, which are inserted. With IsOverwrite and
            // RemoveNonexistentObjects, other children of cmd.SEMObject are deleted. The result
            // echoes MergeObjects.
            if (cmdType == typeof(SEMObjectMergeCommand))
            {
                SEMObjectMergeCommand cmd = command as SEMObjectMergeCommand;
                try
                {
                    // A shared builder for generated scripts. It also serves as the placeholder
                    // value in the ID dictionaries, where only the keys are read.
                    StringBuilder sbBuffer = new StringBuilder(1024);

                    SEMObjectLockManager.RWLock.AcquireWriterLock(Timeout.Infinite);
                    Action call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            IEnumerable<SEMObjectBase> curObjects = cmd.MergeObjects;
                                            IEnumerable<SEMObjectBase> newObjects = null;
                                            IEnumerable<SEMObjectBase> existingObjects = null;
                                            IEnumerable<SEMObjectBase> errorObjects = null;
                                            IEnumerable<SEMObjectBase> revertObjects = null;
                                            // Skipped in overwrite mode, which leaves curObjects
                                            // as all merge objects, so incoming data is applied
                                            // even over rows with local changes.
                                            if (!cmd.IsOverwrite && cmd.MergeObjects.Count() > 0)
                                            {
                                                Dictionary<long, object> notAffectedIds = new Dictionary<long, object>(cmd.MergeObjects.Count());

                                                // Collects the IDs whose stored row has localstatus
                                                // != 0; the type comes from the first merge object.
                                                dbCmd.CommandText = "select Id from tbl" + cmd.MergeObjects.First().ObjectDetailType + " where id in ("
                                                       + ObjectListUtility.ConvertListToString<long>(cmd.MergeObjects.Select(x => x.ID).ToArray(), ',') + ") and localstatus != 0";

                                                using (IDataReader reader = dbCmd.ExecuteReader())
                                                {
                                                    while (reader.Read())
                                                    {
                                                        notAffectedIds.Add(reader.GetInt64(0), sbBuffer);
                                                    }
                                                }

                                                // These Where queries are deferred and re-run on
                                                // each Count() or foreach. The dictionary behind
                                                // them is filled completely beforehand and never
                                                // changed afterwards, so every evaluation gives the
                                                // same set.
                                                revertObjects = cmd.MergeObjects.Where(x => notAffectedIds.ContainsKey(x.ID));
                                                // errorObjects is a subset of revertObjects: the
                                                // locally changed objects whose incoming
                                                // ServerStatus is not Unknown.
                                                errorObjects = cmd.MergeObjects.Where(x => notAffectedIds.ContainsKey(x.ID) && x.ServerStatus != SEMObjectServerStatus.Unknown);
                                                curObjects = cmd.MergeObjects.Where(x => !notAffectedIds.ContainsKey(x.ID));
                                            }
                                            // Counting enumerates the deferred query. When every
                                            // object was set aside or the list is empty, no
                                            // existence lookup runs and existingObjects and
                                            // newObjects stay null.
                                            if (curObjects.Count() > 0)
                                            {
                                                // Splits the remaining objects by whether a row with
                                                // their ID already exists in tbl<type>, regardless
                                                // of localstatus.
                                                Dictionary<long, object> existingObjects2 = new Dictionary<long, object>(curObjects.Count());

                                                dbCmd.CommandText = "select Id from tbl" + curObjects.First().ObjectDetailType + " where id in ("
                                                       + ObjectListUtility.ConvertListToString<long>(curObjects.Select(x => x.ID).ToArray(), ',') + ")";
                                                using (IDataReader reader = dbCmd.ExecuteReader())
                                                {
                                                    while (reader.Read())
                                                    {
                                                        existingObjects2.Add(reader.GetInt64(0), sbBuffer);
                                                    }
                                                }
                                                existingObjects = curObjects.Where(x => existingObjects2.ContainsKey(x.ID));
                                                newObjects = curObjects.Where(x => !existingObjects2.ContainsKey(x.ID));
                                            }
                                            if (errorObjects != null && errorObjects.Count() > 0)
                                            {
                                                foreach (SEMObjectBase item in errorObjects)
                                                {
                                                    // Writes only the ServerStatus column, as an
                                                    // integer, leaving the locally changed data in
                                                    // place.
                                                    dbCmd.CommandText = "update tbl" + errorObjects.FirstOrDefault().ObjectDetailType + " set ServerStatus = " + (int)item.ServerStatus + " where id = " + item.ID;
                                                    dbCmd.ExecuteNonQuery();
                                                }
                                            }
                                            if (revertObjects != null && revertObjects.Count() > 0)
                                            {
                                                // The backup rows of the set-aside objects are
                                                // deleted, then regenerated from the incoming data
                                                // by GenerateCreateScript with its last argument
                                                // true. This step does not touch their live rows.
                                                dbCmd.CommandText = "delete from tbl" + revertObjects.FirstOrDefault().ObjectDetailType + "_bak where id in ("
                                                       + ObjectListUtility.ConvertListToString<long>(revertObjects.Select(x => x.ID).ToArray(), ',') + ")";
                                                dbCmd.ExecuteNonQuery();

                                                foreach (SEMObjectBase item in revertObjects)
                                                {
                                                    sbBuffer.Length = 0;
                                                    SqlQueryHelper.GenerateCreateScript(sbBuffer, item, item.ID, item.ParentID, true);
                                                    if (sbBuffer.Length > 0)
                                                    {
                                                        dbCmd.CommandText = sbBuffer.ToString();
                                                        dbCmd.ExecuteNonQuery();
                                                    }
                                                }
                                            }

                                            if (existingObjects != null && existingObjects.Count() > 0)
                                            {

                                                // The type is read from the first existing object,
                                                // so all merge objects are taken to share one type.
                                                // Types other than ads and keywords are merged
                                                // object by object with MergeScalarScript.
                                                if (existingObjects.First().ObjectDetailType != SEMObjectDetailType.PhoenixKeyword &&
                                                    existingObjects.First().ObjectDetailType != SEMObjectDetailType.PhoenixAd)
                                                {

                                                    foreach (SEMObjectBase item in existingObjects)
                                                    {
                                                        sbBuffer.Length = 0;
                                                        SqlQueryHelper.MergeScalarScript(sbBuffer, item);
                                                        if (sbBuffer.Length > 0)
                                                        {
                                                            dbCmd.CommandText = sbBuffer.ToString();
                                                            dbCmd.ExecuteNonQuery();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Existing ads and keywords are deleted in one
                                                    // statement, then recreated from the incoming
                                                    // objects with their own IDs and parent IDs.
                                                    dbCmd.CommandText = "delete from tbl" + existingObjects.First().ObjectDetailType + " where id in ("
                                                       + ObjectListUtility.ConvertListToString<long>(existingObjects.Select(x => x.ID).ToArray(), ',') + ")";
                                                    dbCmd.ExecuteNonQuery();

                                                    foreach (SEMObjectBase item in existingObjects)
                                                    {
                                                        sbBuffer.Length = 0;
                                                        SqlQueryHelper.GenerateCreateScript(sbBuffer, item, item.ID, item.ParentID);
                                                        if (sbBuffer.Length > 0)
                                                        {
                                                            dbCmd.CommandText = sbBuffer.ToString();
                                                            dbCmd.ExecuteNonQuery();
                                                        }
                                                    }
                                                }
                                            }

                                            // Objects with no local row are inserted with the IDs
                                            // and parent IDs they arrived with.
                                            if (newObjects != null && newObjects.Count() > 0)
                                            {
                                                foreach (SEMObjectBase item in newObjects)
                                                {
                                                    sbBuffer.Length = 0;
                                                    SqlQueryHelper.GenerateCreateScript(sbBuffer, item, item.ID, item.ParentID);
                                                    if (sbBuffer.Length > 0)
                                                    {
                                                        dbCmd.CommandText = sbBuffer.ToString();
                                                        dbCmd.ExecuteNonQuery();
                                                    }
                                                }
                                            }

                                            // This block runs only in overwrite mode, so the
                                            // conditional below always contributes an empty string
                                            // and no localStatus clause. Example: parent 42 with
                                            // merge IDs 7 and 9 for ad groups gives "delete from
                                            // tblPhoenixAdGroup where ParentId=42 and id not in
                                            // (7,9)".
                                            if (cmd.RemoveNonexistentObjects && cmd.IsOverwrite)
                                            {
                                                List<string> queries = new List<string>();
                                                string cleanSql = "delete from tbl" + cmd.ObjectDetailType + " where " 
                                                    + (cmd.IsOverwrite ? "" : "localStatus!=1 and ") 
                                                    + "ParentId=" + cmd.SEMObject.ID;
                                                if (cmd.MergeObjects.Count() > 0)
                                                {
                                                    cleanSql = cleanSql + " and id not in (" + ObjectListUtility.ConvertListToString<long>(cmd.MergeObjects.Select(x => x.ID).ToArray(), ',') + ")";
                                                }
                                                else
                                                {
                                                    // With nothing to merge, every child of the parent
                                                    // is deleted, and the parent's local-state revert
                                                    // statements run before that delete.
                                                    queries.AddRange(SqlQueryHelper.GenerateRevertParentLocalState(cmd.SEMObject));
                                                }
                                                // The cleanup delete is added last, after any parent
                                                // revert statements.
                                                queries.Add(cleanSql);
                                                foreach (string q in queries)
                                                {
                                                    dbCmd.CommandText = q;
                                                    dbCmd.ExecuteNonQuery();
                                                }
                                            }

                                            // Recomputes local state with UpdateLocalStateScript
                                            // only when the first merge object's SearchEngineID is
                                            // Google.
                                            if (cmd.MergeObjects.Count() > 0 && cmd.MergeObjects.First().SearchEngineID == SearchEngineType.Google)
                                            {
                                                foreach (string sql in SqlQueryHelper.UpdateLocalStateScript)
                                                {
                                                    dbCmd.CommandText = sql;
                                                    dbCmd.ExecuteNonQuery();
                                                }
                                            }
                                        }

                                        trans.Commit();
                                    }
                                    catch
                                    {
                                        trans.Rollback();
                                        throw;
                                    }
                                }
                            };
                        }

                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseWriterLock();
                }

                return new SEMObjectCommandResult(cmd.MergeObjects.Count(), cmd.MergeObjects.Cast<object>());
            }
            #endregion

            #region SEMObjectQueryCommand, SEMObjectBatchQueryCommand
            // Pages through the children of a parent, or of the type the command names, in
            // vw<childType>. A batch query must have a parent and otherwise throws before any lock
            // is taken.
            if (cmdType == typeof(SEMObjectQueryCommand) ||
                cmdType == typeof(SEMObjectBatchQueryCommand))
            {
                bool isBatch = cmdType == typeof(SEMObjectBatchQueryCommand);
                string orderBy = null;
                SEMObjectBase parent = command.SEMObject;
                if (parent == null && isBatch)
                {
                    throw new Exception("SEMObjectBatChQueryCommand has no parent object");
                }

                SEMObjectDetailType objType = parent != null ? parent.ObjectDetailType : (command as SEMObjectQueryCommand).ObjectDetailType;

                int resultCount;
                int startIdx;
                // A batch's Start and End are inclusive and 1-based: Start 11 and End 20 give
                // startIdx 11 and resultCount 10.
                if (!isBatch)
                {
                    resultCount = (command as SEMObjectQueryCommand).ResultCount;
                    startIdx = (command as SEMObjectQueryCommand).StartIndex;
                }
                else
                {
                    startIdx = (command as SEMObjectBatchQueryCommand).Start;
                    resultCount = (command as SEMObjectBatchQueryCommand).End - startIdx + 1;
                }

                bool simpleObjectOnly = false;
                if (isBatch)
                {
                    simpleObjectOnly = (command as SEMObjectBatchQueryCommand).SimpleObjectOnly;
                }

                // A FilterDefinition supplies the child type, the condition and the order. Without
                // one, the default child type of objType is used with no condition.
                string filter = null;
                SEMObjectDetailType childType;
                if (command.FilterDefinition != null)
                {
                    childType = command.FilterDefinition.ObjectDetailType;
                    filter = command.FilterDefinition.FilterCondition;
                    orderBy = command.FilterDefinition.OrderBy;
                }
                else
                {
                    childType = ObjectTypeToViewMappingUtility.GetDefaultChildType(objType);
                }

                // The parent restriction is appended to any condition. Example: the filter
                // "localstatus=1" under a PhoenixCampaign with ID 42 becomes "(localstatus=1) and
                // CampaignId=42".
                if (parent != null)
                {
                    filter = (string.IsNullOrEmpty(filter) ? "" : "(" + filter + ") and ")
                        + parent.ObjectDetailType.ToString().Replace("Phoenix", "") + "Id=" + parent.ID;
                }

                string countSql = "select count(1) from vw" + childType + (!string.IsNullOrEmpty(filter) ? " where " + filter : "");
                // "limit -1" means no limit in SQLite, and an offset is added only when startIdx
                // is above 1. Example: startIdx 11 and resultCount 10 end in "limit 10 offset 10".
                // With SimpleObjectOnly, only the literal type name and Id are selected.
                string selectSql = "select " + (simpleObjectOnly ? "'" + childType + "' as ObjectDetailType, Id" : "*")
                    + " from vw" + childType
                    + (!string.IsNullOrEmpty(filter) ? " where " + filter : "")
                    + (!string.IsNullOrEmpty(orderBy) ? " order by " + orderBy : "")
                    + " limit " + (resultCount > 0 ? resultCount.ToString() : "-1")
                    + (startIdx > 1 ? " offset " + (startIdx - 1).ToString() : "");

                SEMObjectCommandResult commandresult = null;
                try
                {
                    SEMObjectLockManager.RWLock.AcquireReaderLock(Timeout.Infinite);
                    Func<SEMObjectCommandResult> call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            dbCmd.CommandText = countSql;
                                            object cnt = dbCmd.ExecuteScalar();
                                            int totalCount = int.Parse(cnt.ToString());
                                            // The number of rows this page can return. Example:
                                            // with 25 matching rows, startIdx 11 and resultCount
                                            // 10 give min(15, 10) = 10. startIdx 21 gives 5, and
                                            // startIdx 30 gives -4, which leads to an empty result
                                            // below.
                                            int resultCountReturned = Math.Min(totalCount - startIdx + 1, resultCount > 0 ? resultCount : int.MaxValue);
                                            // totalCount is raised only when startIdx is below 1.
                                            // For example, 25 rows with startIdx 0 and no
                                            // resultCount give 26 here, and totalCount becomes 26.
                                            if (totalCount < resultCountReturned)
                                            {
                                                totalCount = resultCountReturned;
                                            }

                                            // No select runs when nothing matches or the start
                                            // lies past the last row.
                                            if (totalCount == 0 || resultCountReturned <= 0)
                                            {
                                                commandresult = new SEMObjectCommandResult(0, new List<object>());
                                            }
                                            else
                                            {
                                                dbCmd.CommandText = selectSql;
                                                using (IDataReader reader = dbCmd.ExecuteReader())
                                                {
                                                    List<object> results = new List<object>(resultCountReturned);
                                                    if (simpleObjectOnly)
                                                    {
                                                        while (reader.Read())
                                                        {
                                                            results.Add(DataReaderToObjectUtility.GetSEMSimpleObject(reader));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        while (reader.Read())
                                                        {
                                                            results.Add(DataReaderToObjectUtility.GetSEMObjectFromDataReader(reader, childType, false));
                                                        }
                                                    }

                                                    // The three-argument result carries both the total
                                                    // match count and the number of rows this page
                                                    // holds.
                                                    commandresult = new SEMObjectCommandResult(totalCount, resultCountReturned, results);
                                                }
                                            }
                                        }

                                        trans.Commit();
                                    }
                                    catch
                                    {
                                        trans.Rollback();
                                        throw;
                                    }
                                }

                                // commandresult is assigned inside the transaction and returned
                                // after it commits.
                                return commandresult;
                            };
                        }

                        return SQLiteConnectionObject.DoFunctionCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseReaderLock();
                }
            }
            #endregion

            #region SEMObjectCopyCommand, SEMObjectCopyByIdCommand
            if (cmdType == typeof(SEMObjectCopyCommand) ||
                cmdType == typeof(SEMObjectCopyByIdCommand))
            {
                throw new NotImplementedException();
            }
            #endregion

            #region SEMObjectGetDuplicateChildrenCommand
            // Finds children of cmd.SEMObject whose names repeat, ignoring case and skipping rows
            // with localstatus 3. Unless names are supplied, a grouping query first collects the
            // lowercased names that occur more than once. A second phase then fetches every row
            // carrying one of those names. The name column is title for ads, keyword for keywords
            // and [name] otherwise.
            if (cmdType == typeof(SEMObjectGetDuplicateChildrenCommand))
            {
                SEMObjectGetDuplicateChildrenCommand cmd = (SEMObjectGetDuplicateChildrenCommand)command;
                SEMObjectDetailType childType = cmd.DescendantType;

                IEnumerable<string> objectNames = cmd.ObjectNames;
                string filter = cmd.Filter == null ? string.Empty : cmd.Filter.ToString();
                string nameColumn = "[name]";
                switch (childType)
                {
                    case SEMObjectDetailType.PhoenixAd:
                        nameColumn = "title";
                        break;
                    case SEMObjectDetailType.PhoenixKeyword:
                        nameColumn = "keyword";
                        break;
                }
                List<string> duplicateNames = null;

                // Supplied ObjectNames skip the grouping query and are used as given, without
                // lowercasing.
                if (objectNames == null || objectNames.Count() == 0)
                {
                    duplicateNames = new List<string>(100);
                    try
                    {
                        SEMObjectLockManager.RWLock.AcquireReaderLock(Timeout.Infinite);
                        Action call = null;
                        using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                        {
                            if (call == null)
                            {
                                call = () =>
                                {
                                    SQLiteConnection db = connObj.Connection;
                                    using (SQLiteTransaction trans = db.BeginTransaction())
                                    {
                                        try
                                        {
                                            using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                            {
                                                dbCmd.CommandText = "select lower(" + nameColumn + ") from vw" + childType + " where ";
                                                if (!string.IsNullOrEmpty(filter))
                                                {
                                                    dbCmd.CommandText = dbCmd.CommandText + filter + " and ";
                                                }
                                                // Example: keywords under PhoenixAdGroup 42 give
                                                // "select lower(keyword) from vwPhoenixKeyword where
                                                // localstatus<>3 and AdGroupID=42 group by
                                                // lower(keyword) having count(1)>1", with any filter
                                                // inserted before localstatus.
                                                dbCmd.CommandText = dbCmd.CommandText + "localstatus<>3 and " + cmd.SEMObject.ObjectDetailType.ToString().Replace("Phoenix", "") + "ID=" + cmd.SEMObject.ID + " group by lower(" + nameColumn + ") having count(1)>1";
                                                if (!string.IsNullOrEmpty(cmd.OrderBy))
                                                {
                                                    dbCmd.CommandText = dbCmd.CommandText + " order by " + cmd.OrderBy;
                                                }
                                                using (IDataReader reader = dbCmd.ExecuteReader())
                                                {
                                                    while (reader.Read())
                                                    {
                                                        duplicateNames.Add(reader.GetString(0));
                                                    }
                                                }
                                            }
                                            trans.Commit();
                                        }
                                        catch
                                        {
                                            trans.Rollback();
                                            throw;
                                        }
                                    }
                                };
                            }

                            SQLiteConnectionObject.DoProcedureCall(connObj, call);
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        SEMObjectLockManager.RWLock.ReleaseReaderLock();
                    }
                }
                else
                {
                    duplicateNames = objectNames.ToList();
                }

                if (duplicateNames == null && duplicateNames.Count() == 0)
                {
                    return new SEMObjectCommandResult(0, new SEMObjectBase[0].Cast<object>());
                }
                // When no names were found, the loop below never runs and the result is empty. The
                // capacity assumes about three rows per name.
                List<SEMObjectBase> duplicatedObjects = new List<SEMObjectBase>(duplicateNames.Count() * 3);
                try
                {
                    // Names are sent in chunks of at most 1000 per IN list; for example, 2500
                    // names run three queries with 1000, 1000 and 500 names. Any OrderBy sorts
                    // within each chunk only, and the rows are appended chunk after chunk.
                    int chunkSize = 1000;
                    string baseString = "select * from vw" + childType + " where localstatus<>3 and " + cmd.SEMObject.ObjectDetailType.ToString().Replace("Phoenix", "") + "ID=" + cmd.SEMObject.ID + " and lower(" + nameColumn + ") in (";
                    SEMObjectLockManager.RWLock.AcquireReaderLock(Timeout.Infinite);
                    Action call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteTransaction trans = db.BeginTransaction())
                                {
                                    try
                                    {
                                        using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                        {
                                            int pos = 0;
                                            int upper = 0;
                                            StringBuilder tmp = new StringBuilder(10 * chunkSize);
                                            // duplicateNames.Count() is re-evaluated on each pass,
                                            // and pos advances to upper, so every name is sent
                                            // exactly once.
                                            while (pos < duplicateNames.Count())
                                            {
                                                tmp.Length = 0;
                                                tmp.Append(baseString);
                                                upper = Math.Min(pos + chunkSize, duplicateNames.Count());
                                                for (int j = pos; j < upper; j++)
                                                {
                                                    // Each name is formatted by
                                                    // XmlEncodingUtility.GetDBXml before it goes into
                                                    // the IN list.
                                                    tmp.Append(XmlEncodingUtility.GetDBXml(duplicateNames[j])).Append(',');
                                                }
                                                // Drops the trailing comma. The loop always appends
                                                // at least one name, since pos is below the count.
                                                tmp.Length = tmp.Length - 1;
                                                tmp.Append(")");
                                                if (!string.IsNullOrEmpty(cmd.OrderBy))
                                                {
                                                    tmp.Append(" order by ").Append(cmd.OrderBy);
                                                }
                                                pos = upper;
                                                dbCmd.CommandText = tmp.ToString();
                                                using (IDataReader reader = dbCmd.ExecuteReader())
                                                {
                                                    while (reader.Read())
                                                    {
                                                        SEMObjectBase sem = DataReaderToObjectUtility.GetSEMObjectFromDataReader(reader, childType, false) as SEMObjectBase;
                                                        duplicatedObjects.Add(sem);
                                                    }
                                                }
                                            }
                                        }
                                        trans.Commit();
                                    }
                                    catch
                                    {
                                        trans.Rollback();
                                        throw;
                                    }
                                }
                            };
                        }

                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseReaderLock();
                }

                return new SEMObjectCommandResult(duplicatedObjects.Count, duplicatedObjects.Cast<object>());
            }
            #endregion

            #region SEMObjectGetDuplicteKeywordsWithMatchTypeCommand
            // Finds keywords that repeat with the same match type. Both phases read
            // tmpPhoenixKeyword, a temp table that SqliteTempTableManager creates per call for
            // cmd.DetailType, and neither phase opens a transaction. The first phase collects
            // lowercased keywords that occur more than once in any match type. The second fetches
            // their rows and keeps only runs of two or more rows that share keyword and match
            // type.
            if (cmdType == typeof(SEMObjectGetDuplicteKeywordsWithMatchTypeCommand))
            {
                SEMObjectGetDuplicteKeywordsWithMatchTypeCommand cmd = (SEMObjectGetDuplicteKeywordsWithMatchTypeCommand)command;
                string filter = cmd.Filter == null ? string.Empty : cmd.Filter.ToString();
                List<string> duplicateNames = new List<string>(1000);
                try
                {
                    SEMObjectLockManager.RWLock.AcquireReaderLock(Timeout.Infinite);            // add lock to prevent temp table from being dropped by delete commands
                    Action call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                // The temp table is created for this lambda and disposed with it,
                                // so the second phase builds its own.
                                using (var tempTable = SqliteTempTableManager.CreateTempTable(db, cmd.DetailType))
                                using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                {
                                    dbCmd.CommandText = "select LOWER(Keyword) from tmpPhoenixKeyword where ";
                                    if (!string.IsNullOrEmpty(filter))
                                    {
                                        dbCmd.CommandText = dbCmd.CommandText + filter + " and ";
                                    }
                                    // The order clause sorts this phase's names by Keyword.
                                    dbCmd.CommandText = dbCmd.CommandText + "localstatus<>3 and " + cmd.SEMObject.ObjectDetailType.ToString().Replace("Phoenix", "") + "ID=" + cmd.SEMObject.ID + " group by LOWER(Keyword) having count(1)>1 order by Keyword";
                                    using (IDataReader reader = dbCmd.ExecuteReader())
                                    {
                                        while (reader.Read())
                                        {
                                            duplicateNames.Add(reader.GetString(0));
                                        }
                                    }
                                }
                            };
                        }

                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseReaderLock();
                }

                if (duplicateNames == null && duplicateNames.Count() == 0)
                {
                    return new SEMObjectCommandResult(0, new SEMObjectBase[0].Cast<object>());
                }
                List<SEMObjectBase> duplicatedObjects = new List<SEMObjectBase>(duplicateNames.Count() * 3);
                try
                {
                    // Each query carries at most 100 names, because the chunk's upper bound adds
                    // 100 to pos; chunkSize only sizes the builder.
                    int chunkSize = 200;
                    string baseString = "select * from tmpPhoenixKeyword where localstatus<>3 and " + cmd.SEMObject.ObjectDetailType.ToString().Replace("Phoenix", "") + "ID=" + cmd.SEMObject.ID + " and LOWER(keyword) in (";
                    SEMObjectLockManager.RWLock.AcquireReaderLock(Timeout.Infinite);
                    Action call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (var tempTable = SqliteTempTableManager.CreateTempTable(db, cmd.DetailType))
                                using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                {
                                    int pos = 0;
                                    int upper = 0;
                                    StringBuilder tmp = new StringBuilder(10 * chunkSize);
                                    while (pos < duplicateNames.Count())
                                    {
                                        tmp.Length = 0;
                                        tmp.Append(baseString);
                                        upper = Math.Min(pos + 100, duplicateNames.Count());
                                        for (int i = pos; i < upper; i++)
                                        {
                                            tmp.Append(XmlEncodingUtility.GetDBXml(duplicateNames[i])).Append(',');
                                        }
                                        tmp.Length = tmp.Length - 1;
                                        // Sorting by lowercased keyword, then match type, makes
                                        // the rows of one group adjacent, so a single pass can
                                        // detect them.
                                        tmp.Append(") order by LOWER(keyword), matchType");
                                        if (!string.IsNullOrEmpty(cmd.OrderBy))
                                        {
                                            tmp.Append(", ").Append(cmd.OrderBy);
                                        }
                                        pos = upper;
                                        dbCmd.CommandText = tmp.ToString();
                                        // Run state restarts with each chunk. A group cannot span
                                        // chunks, because each distinct lowercased name appears
                                        // once in the list, so all its rows come back in one
                                        // query.
                                        string lastKeyword = string.Empty;
                                        KeywordTypeMatchType? lastMatchType = null;
                                        int duplicateCount = 0;
                                        using (IDataReader reader = dbCmd.ExecuteReader())
                                        {
                                            while (reader.Read())
                                            {
                                                PhoenixOrderItem sem = DataReaderToObjectUtility.GetSEMObjectFromDataReader(reader, SEMObjectDetailType.PhoenixKeyword, false) as PhoenixOrderItem;
                                                // A row starts a new run when its keyword differs
                                                // ignoring case or its match type differs. Example:
                                                // for rows (shoes, Exact), (Shoes, Exact), (shoes,
                                                // Broad), the first two form a run of 2 and stay.
                                                // The third starts a run that ends with count 1, so
                                                // it is removed after the loop, and two rows are
                                                // kept.
                                                if (string.Compare(sem.Name, lastKeyword, true) != 0 || (sem.MatchType != lastMatchType))
                                                {
                                                    // The previous run held a single row, which is not a
                                                    // duplicate, so the row added for it is removed.
                                                    if (duplicateCount == 1)
                                                    {
                                                        // clean up already add that not duplicated
                                                        duplicatedObjects.RemoveAt(duplicatedObjects.Count - 1);
                                                    }

                                                    duplicateCount = 0;
                                                    lastKeyword = sem.Name;
                                                    lastMatchType = sem.MatchType;
                                                }
                                                duplicatedObjects.Add(sem);
                                                duplicateCount++;
                                            }
                                            // The chunk's final run is checked the same way after
                                            // the last row.
                                            if (duplicateCount == 1)
                                            {
                                                // clean up already add that not duplicated
                                                duplicatedObjects.RemoveAt(duplicatedObjects.Count - 1);
                                            }
                                        }
                                    }
                                }
                            };
                        }

                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseReaderLock();
                }

                return new SEMObjectCommandResult(duplicatedObjects.Count, duplicatedObjects.Cast<object>());
            }
            #endregion

            #region SEMObjectValidateErrorGetCommand

            // Reads the stored validation results for one object, keyed by its numeric detail type
            // and ID, without a transaction. A first query counts them; with a count of 0, the
            // second query is skipped and an empty result is returned.
            if (cmdType == typeof(SEMObjectValidateErrorGetCommand))
            {
                SEMObjectValidateErrorGetCommand cmd = command as SEMObjectValidateErrorGetCommand;
                SQLiteConnection conn = null;
                int totalCount = 0;

                try
                {
                    SEMObjectLockManager.RWLock.AcquireReaderLock(Timeout.Infinite);
                    Func<SEMObjectCommandResult> call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                conn = connObj.Connection;

                                using (SQLiteCommand dbCmd = new SQLiteCommand(conn))
                                {
                                    // A tab character separates the table name from where, and
                                    // SQLite treats it as whitespace.
                                    dbCmd.CommandText = "select count(1) from tblSEMObjectValidationResult" +
                                                        "\twhere ObjectDetailTypeId=" + (int)cmd.SEMObject.ObjectDetailType
                                                        + " and ID=" + cmd.SEMObject.ID;
                                    object cnt = dbCmd.ExecuteScalar();
                                    // totalCount is a method local captured by the lambda, and it
                                    // sizes the results list below.
                                    totalCount = int.Parse(cnt.ToString());

                                    if (totalCount == 0)
                                    {
                                        return new SEMObjectCommandResult(totalCount, new List<object>().Cast<object>());
                                    }

                                    dbCmd.CommandText = "select ValidationResult, IsError from tblSEMObjectValidationResult" +
                                                        "\twhere ObjectDetailTypeId=" + (int)cmd.SEMObject.ObjectDetailType
                                                        + " and ID=" + cmd.SEMObject.ID;

                                    using (IDataReader reader = dbCmd.ExecuteReader())
                                    {
                                        List<object> results = new List<object>(totalCount);
                                        while (reader.Read())
                                        {
                                            // GetValidationResult turns each row's
                                            // ValidationResult and IsError columns into one
                                            // result.
                                            results.Add(DataReaderToObjectUtility.GetValidationResult(reader));
                                        }

                                        return new SEMObjectCommandResult(totalCount, results);
                                    }
                                }
                            };
                        }
                        return SQLiteConnectionObject.DoFunctionCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseReaderLock();
                }
            }
            #endregion

            #region SEMObjectQueryAllUserCommand

            // Lists users through a left join to accounts, so each row also carries an AccountId
            // column. A user with two accounts yields two rows, and a user with none yields one
            // row with a null AccountId.
            if (cmdType == typeof(SEMObjectQueryAllUserCommand))
            {
                List<SEMObjectBase> users = new List<SEMObjectBase>(10);

                try
                {
                    SEMObjectLockManager.RWLock.AcquireReaderLock(Timeout.Infinite);
                    Action call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection conn = connObj.Connection;

                                using (SQLiteCommand dbCmd = new SQLiteCommand(conn))
                                {
                                    dbCmd.CommandText = "select pus.*,pac.[Id] as [AccountId] from [tblPhoenixUser] pus left join [tblPhoenixAccount] pac on pus.[Id] = pac.[ParentId]";

                                    using (IDataReader reader = dbCmd.ExecuteReader())
                                    {
                                        while (reader.Read())
                                        {
                                            SEMObjectBase user = DataReaderToObjectUtility.GetSEMObjectFromDataReader(reader, SEMObjectDetailType.PhoenixUser, false);
                                            users.Add(user);
                                        }
                                    }
                                }
                            };

                        }

                        // Runs without a transaction; the users list filled by the lambda is read
                        // after DoProcedureCall returns.
                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseReaderLock();
                }

                return new SEMObjectCommandResult(users.Count, users.Cast<object>());
            }

            #endregion

            #region SEMObjectQueryByIdsCommand
            // Reads rows of tbl<type> whose Id appears in the IDs string, which is placed into the
            // IN list as it is. An empty or null string becomes "where 1=-1", which matches no row
            // and so gives an empty result.
            if (cmdType == typeof(SEMObjectQueryByIdsCommand))
            {
                SEMObjectQueryByIdsCommand cmd = command as SEMObjectQueryByIdsCommand;
                List<object> objects = new List<object>();

                string filter = string.IsNullOrEmpty(cmd.IDs) ? " where 1=-1" : " where Id in (" + cmd.IDs + ")";

                try
                {
                    SEMObjectLockManager.RWLock.AcquireReaderLock(Timeout.Infinite);
                    Action call = null;
                    using (SQLiteConnectionObject connObj = SQLiteConnectionPoolManager.GetSQLiteConnection(command.GetConnectionString()))
                    {
                        if (call == null)
                        {
                            call = () =>
                            {
                                SQLiteConnection db = connObj.Connection;
                                using (SQLiteCommand dbCmd = new SQLiteCommand(db))
                                {
                                    dbCmd.CommandText = "select * from tbl" + cmd.ObjectDetailType + filter;
                                    using (IDataReader reader = dbCmd.ExecuteReader())
                                    {
                                        while (reader.Read())
                                        {
                                            SEMObjectBase sem = DataReaderToObjectUtility.GetSEMObjectFromDataReader(reader, cmd.ObjectDetailType, false);
                                            objects.Add(sem);
                                        }
                                    }
                                }
                            };
                        }

                        SQLiteConnectionObject.DoProcedureCall(connObj, call);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    SEMObjectLockManager.RWLock.ReleaseReaderLock();
                }

                return new SEMObjectCommandResult(objects.Count, objects.Cast<object>());
            }
            #endregion

            // Reached by any command type not handled above.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Maps each Changed flag of a parent state to the matching LocalChanged flag for its
        /// children, starting from Unchanged. Example: CampaignChanged | KeywordChanged becomes
        /// CampaignLocalChanged | KeywordLocalChanged, and a state with none of the four flags maps
        /// to Unchanged.
        /// </summary>
        private SEMObjectState GetChildState(SEMObjectState parentState)
        {
            SEMObjectState childState = SEMObjectState.Unchanged;
            if ((parentState & SEMObjectState.CampaignChanged) == SEMObjectState.CampaignChanged)
            {
                childState |= SEMObjectState.CampaignLocalChanged;
            }
            if ((parentState & SEMObjectState.AdGroupChanged) == SEMObjectState.AdGroupChanged)
            {
                childState |= SEMObjectState.AdGroupLocalChanged;
            }
            if ((parentState & SEMObjectState.KeywordChanged) == SEMObjectState.KeywordChanged)
            {
                childState |= SEMObjectState.KeywordLocalChanged;
            }
            if ((parentState & SEMObjectState.AdChanged) == SEMObjectState.AdChanged)
            {
                childState |= SEMObjectState.AdLocalChanged;
            }
            return childState;
        }
        #endregion

        /// <summary>
        /// Builds a negative ID from an account ID and a tblIDManagement rowid. The rowid is
        /// reduced by MaxTempID until it is no larger, padded to eight digits, appended to the
        /// account digits and negated. Example: account 12 with rowid 5 gives 1200000005, returned
        /// as -1200000005; a rowid of 100000007 is first reduced to 7.
        /// </summary>
        private static long NewIDHelper(int accountID, long tempID)
        {
            // The loop body is empty: the subtraction in its header does all the work, one
            // MaxTempID per pass.
            for (; tempID > MaxTempID; tempID = tempID - MaxTempID)
            {
            }
            // D8 pads with leading zeros to at least eight digits. long.Parse reads the joined
            // text, and the result is multiplied by -1.
            return long.Parse(accountID.ToString() + tempID.ToString("D8")) * (-1);
        }
    }
}
