/*
 * Writes, reads and deletes per-object validation results in the tblSEMObjectValidationResult
 * table of a per-account SQLite database. Each instance method takes its connection string from
 * the first object's SearchEngineID plus the account id, so every object in one call goes to that
 * one database, and runs its work inside DoProcedureCall on a connection from
 * SQLiteConnectionManager. Writes pass through an error or warning handler chosen per object,
 * reads return only rows flagged as errors, and the two ClearExistErrors methods delete either by
 * object id within each detail type or by campaign.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.SEMObjectManagement
{
    /// <summary>
    /// Class: SEMObjectValidationResultManager
    /// Method:
    /// 1.SetValidationResult:
    /// 2.ClearExistErrors:
    /// 3.GetValidationResult:
    /// </summary>
    public class SEMObjectValidationResultManager
    {
        #region singleton pattern implementation

        /// <summary>
        /// get the singleton object
        /// </summary>
        public static SEMObjectValidationResultManager Default
        {
            // The instance is built the first time NestedSingleton is touched, which is the first
            // read of Default.
            get
            {
                return NestedSingleton.instance;
            }
        }

        /// <summary>
        /// Holding the instance in a nested class with a static constructor makes the runtime
        /// create it once, lazily and thread-safely, without explicit locking.
        /// </summary>
        private static class NestedSingleton
        {
            internal static readonly SEMObjectValidationResultManager instance;
            static NestedSingleton()
            {
                instance = new SEMObjectValidationResultManager();
            }
        }

        #endregion

        #region reset process

        /// <summary>
        /// Resets the called once.
        /// 用validation方法批量设置validation错误
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <param name="validationResult">The validation result.</param>
        public void SetValidationResult(long accountId, IDictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>> validationResult)
        {
            // A null or empty dictionary returns before any connection is opened.
            if (validationResult == null || validationResult.Count <= 0)
            {
                return;
            }
            var connectionString = CuteHelper.GetConnectionString(validationResult.Keys.First().SearchEngineID, accountId);
            // Grouping by ObjectDetailType makes the writes run one detail type at a time; the
            // grouping is lazy and is evaluated inside the procedure call.
            var group = validationResult.Keys.GroupBy(p => p.ObjectDetailType);
            //connection
            using (var connObj = SQLiteConnectionManager.GetConnection(connectionString))
            {
                connObj.DoProcedureCall(() =>
                    {
                        foreach (var grp in group)
                        {
                            foreach (var o in grp)
                            {
                                var validResults = validationResult[o];
                                // Objects whose result list is null or empty are skipped, so they
                                // get no handler and no writes.
                                if (o == null || validResults == null || validResults.Count() == 0)
                                {
                                    continue;
                                }
                                var firstObj = validResults.First();
                                GeneralSEMObjectValidationResultHandler process;
                                // The handler kind is picked from the first result alone, so every
                                // result for this object goes through the error handler or the
                                // warning handler according to that first entry.
                                if (firstObj is SEMObjectValidationError)
                                {
                                    process = new GeneralSEMObjectValidationErrorHandler(connObj);
                                }
                                else if (firstObj is SEMObjectValidationWarning)
                                {
                                    process = new GeneralSEMObjectValidationWarningHandler(connObj);
                                }
                                else
                                {
                                    // A result that is neither an error nor a warning throws here
                                    // and stops the remaining objects and groups.
                                    throw new ArgumentException("it is not recognized validation result");
                                }
                                // The results are read again from the dictionary under the first
                                // result's ValidateObject, cast to SEMObjectBase; when that is the
                                // object o, this is the same list as validResults.
                                foreach (var result in validationResult[(SEMObjectBase)firstObj.ValidateObject])
                                {
                                    process.Set(result);
                                }

                            }
                        }
                    });
            }

        }

        /// <summary>
        /// get the validations of  semObject
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <param name="semObjects">The sem objects.</param>
        /// <returns></returns>
        public IEnumerable<SEMObjectValidationResult> GetValidationResult(long accountId,IEnumerable<SEMObjectBase> semObjects)
        {
            // A null sequence throws, while an empty one returns a new empty list without touching
            // the database.
            if (semObjects == null)
            {
                throw new ArgumentNullException("semObjects");
            }
            if (semObjects.Count() == 0)
            {
                return new List<SEMObjectValidationResult>();
            }
            var connectionString = CuteHelper.GetConnectionString(semObjects.First().SearchEngineID, accountId);
            //connection
            var result = new List<SEMObjectValidationResult>();
            // Holds (object, message code, message, property name) tuples; tuple equality compares
            // the parts, so HashSet.Add returns false for a repeat.
            var seenResults = new HashSet<object>();
            //connection
            using (var connObject = SQLiteConnectionManager.GetConnection(connectionString))
            {
                connObject.DoProcedureCall(() =>
                    {
                        using (var command1 = connObject.CreateCommand(DbOperationMode.Query))
                        {
                            // Each object is looked up by its own detail type and id, so objects of
                            // several detail types all get their results.
                            command1.CommandText = "select ValidationResult, IsError, ID from tblSEMObjectValidationResult where ObjectDetailTypeId = @type and ID = @id";
                            // Both parameters are created once and reused; only their values
                            // change for each object in the loop.
                            command1.Parameters.Add(SQLiteHelper.MakeParam("@type"));
                            command1.Parameters.Add(SQLiteHelper.MakeParam("@id"));
                            foreach (var dependObject in semObjects)
                            {
                                command1.Parameters["@type"].Value = (int)dependObject.ObjectDetailType;
                                command1.Parameters["@id"].Value = dependObject.ID;
                                using (var reader = command1.ExecuteReader())
                                {
                                    //error exists
                                    while (reader.Read())
                                    {
                                        // Only rows with non-null text and IsError true become
                                        // results, so rows stored with IsError false are never
                                        // returned.
                                        if (!reader.IsDBNull(0) && !reader.IsDBNull(1) && reader.GetBoolean(1))
                                        {
                                            var v = reader.GetString(0);
                                            int errion;
                                            SEMObjectValidationResult error;
                                            // Text that parses as an int becomes a message code,
                                            // anything else the message text; for example "12"
                                            // gives code 12 and "Bad bid" gives that message.
                                            if (int.TryParse(v, out errion))
                                            {
                                                error = new SEMObjectValidationError(dependObject, string.Empty, errion);
                                            }
                                            else
                                            {
                                                error = new SEMObjectValidationError(dependObject, string.Empty, v);
                                            }
                                            // Duplicate rows for the same object with equal code,
                                            // message and property name are added only once.
                                            if (seenResults.Add(Tuple.Create(dependObject, error.MessageCode, error.Message, error.PropertyName)))
                                            {
                                                result.Add(error);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    });
                // The list filled inside the procedure call is returned, and the connection is
                // disposed as the using block exits.
                return result;
            }
        }

        /// <summary>
        /// Clears the exist errors.
        /// called after set the validation error
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <param name="semObjects"></param>
        public void ClearExistErrors(long accountId, IEnumerable<SEMObjectBase> semObjects)
        {
            // A null or empty sequence returns without opening a connection.
            if (semObjects == null || semObjects.Count() == 0)
            {
                return;
            }
            //delete the error validation result for the object in the series effected
            var connectionString = CuteHelper.GetConnectionString(semObjects.First().SearchEngineID, accountId);

            //this is for the reason of local sqlite not support ("(ID, ObjectDetailType) in ((x, y))")
            var objectDetailTypeGroupedObjects = semObjects.GroupBy(o => o.ObjectDetailType);

            // One delete runs per detail type, with that group's ids, produced by Concat, placed
            // inside the in clause and the type id compared separately.
            using (var connObj = SQLiteConnectionManager.GetConnection(connectionString))
            {
                connObj.DoProcedureCall(() =>
                    {
                        using (var command = connObj.CreateCommand(DbOperationMode.Update))
                        using (var trans = connObj.BeginTransaction())
                        {
                            // All deletes share one transaction, so they take effect together at
                            // Commit; if one throws first, the transaction is disposed uncommitted
                            // and ADO.NET rolls it back.
                            command.Transaction = trans;
                            foreach (var grp in objectDetailTypeGroupedObjects)
                            {
                                command.CommandText = string.Format("delete from tblSEMObjectValidationResult where ID in ({0}) and ObjectDetailTypeId={1}",
                                    grp.Select(p => p.ID).Concat(),
                                    (int)grp.Key);
                                command.ExecuteNonQuery();
                            }
                            trans.Commit();
                        }
                    });
            }
        }

        /// <summary>
        /// Deletes by campaign rather than by object, using the given search engine type and
        /// account to find the database.
        /// </summary>
        public static void ClearExistErrors(SearchEngineType searchEngineType, long accountId, IEnumerable<long> campaignIds)
        {
            string connectionString = SQLiteManager.CuteHelper.GetConnectionString(searchEngineType, accountId);
            string sql = "delete from tblSEMObjectValidationResult";
            // With null or empty campaignIds no WHERE clause is added, so every row in the table
            // is deleted.
            if (campaignIds != null && campaignIds.Any())
            {
                sql += string.Format(" WHERE CampaignId IN ({0})", campaignIds.Concat());
            }
            // Runs through SQLiteHelper directly rather than inside a DoProcedureCall on a managed
            // connection.
            SQLiteManager.SQLiteHelper.ExecuteNonQuery(connectionString, sql);
        }

        #endregion
    }
}
