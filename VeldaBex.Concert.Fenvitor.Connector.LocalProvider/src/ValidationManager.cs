/*
 * Stores, reads and clears validation results for SEM objects in the tblSEMObjectValidationResult
 * table of an account's SQLite database. Each method gets its connection string from
 * ConnectionStringsCache by account id. The object-based methods open a connection and do their
 * work inside DoProcedureCall. Writes first delete the stored rows for the given objects, one
 * delete per object detail type, and then insert new rows, all in one transaction. Reads query
 * each object separately and turn the rows flagged as errors into SEMObjectValidationError
 * entries, skipping repeats. The campaign-based overload removes rows by their CampaignId column
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider {
	public static class ValidationManager {
		/// <summary>
		/// Returns at once on a null or empty dictionary. Every key has its old rows deleted, even
		/// a key whose value is null or empty, so passing an empty result list for an object clears
		/// that object's stored errors without adding any.
		/// </summary>
		public static void SetValidationResult(long accountId, IDictionary<SEMObjectBase, IEnumerable<SEMObjectValidationResult>> validationResult)
		{
            if (validationResult == null || validationResult.Count <= 0)
            {
                return;
            }

            var connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);


            // The grouping is needed because each delete filters on a single ObjectDetailTypeId.
            // For example, three keywords and one ad produce two delete statements.
            var group = from p in validationResult.Keys
                        group p by p.ObjectDetailType;


            using (DbConnectionWrapper<System.Data.SQLite.SQLiteConnection> connObj = SQLiteConnectionManager.GetConnection(connectionString))
            {
                connObj.DoProcedureCall(
                        () =>
                        {
                            using (IDbCommandProxy command = connObj.CreateCommand(DbOperationMode.Change))
                            {
                                // Deletes and inserts share this transaction, so nothing is kept
                                // unless Commit is reached.
                                using (DbTransaction transation = connObj.BeginTransaction())
                                {
                                    command.Transaction = transation;
                                    foreach (var groupItem in group)
                                    {
                                        command.CommandText = string.Format("delete from tblSEMObjectValidationResult where ID in ({0}) and ObjectDetailTypeId={1}",
                                                                            CuteHelper.Concat(from p in groupItem select p.ID), (int)groupItem.Key);
                                        command.ExecuteNonQuery();
                                    }
                                    // Each inserted row gets IsError set to 1 and a LastUpdateTime
                                    // in Unix seconds of local time from strftime. The parameters
                                    // are added only after the deletes, which use none, and the
                                    // same command object is reused.
                                    command.CommandText = "insert into tblSEMObjectValidationResult (ObjectDetailTypeId, ID, CampaignId,ValidationResult, IsError,LastUpdateTime) values(@type,@id,@CampaignId,@result,1,strftime('%s','now','localtime'))";
                                    command.Parameters.Add(SQLiteHelper.MakeParam("@type"));
                                    command.Parameters.Add(SQLiteHelper.MakeParam("@id"));
                                    command.Parameters.Add(SQLiteHelper.MakeParam("@CampaignId"));
                                    command.Parameters.Add(SQLiteHelper.MakeParam("@result"));
                                    foreach (var item in validationResult)
                                    {
                                        // An entry with no results gets no insert, but its old
                                        // rows were still removed by the deletes above.
                                        if (item.Value != null && item.Value.Any())
                                        {
                                            var detailType = item.Key.ObjectDetailType;
                                            command.Parameters["@type"].Value = detailType;
                                            command.Parameters["@id"].Value = item.Key.ID;
                                            // Campaigns are stored with CampaignId -1, ads with
                                            // their CampaignId, and ad groups with their ParentID.
                                            // Every other detail type keeps 0. This column is what
                                            // the campaign-based ClearExistErrors filters on.
                                            long campaignId = 0;

                                            if (detailType == SEMObjectDetailType.FenvitorCampaign)
                                            {
                                                campaignId = -1;
                                            }
                                            if (detailType == SEMObjectDetailType.FenvitorAd)
                                            {
                                                campaignId = (item.Key as FenvitorAd).CampaignId;
                                            }
                                            if (detailType == SEMObjectDetailType.FenvitorAdGroup)
                                            {
                                                campaignId = (item.Key as FenvitorAdGroup).ParentID;
                                            }

                                            command.Parameters["@CampaignId"].Value = campaignId;
                                            foreach (var err in item.Value)
                                            {
                                                // A positive message code is stored as its decimal
                                                // text, and otherwise the message itself is stored.
                                                // For example, code 42 becomes "42", which
                                                // GetValidationResult parses back into a code.
                                                string result = err.MessageCode > 0 ? err.MessageCode.ToString() : err.Message;
                                                command.Parameters["@result"].Value = result;
                                            }
                                            command.ExecuteNonQuery();
                                        }
                                    }

                                    transation.Commit();
                                }
                            }

                        });
            }
		}

		/// <summary>
		/// Throws on null and returns an empty list for no objects. Each object is looked up by its
		/// own detail type and ID, so the objects may be of several detail types.
		/// </summary>
		public static IEnumerable<SEMObjectValidationResult> GetValidationResult(long accountId, IEnumerable<SEMObjectBase> semObjects) {
            if (semObjects == null)
            {
                throw new System.ArgumentNullException("semObjects");
            }

            if (!semObjects.Any())
            {
                return new List<SEMObjectValidationResult>();
            }


            var connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            var result = new List<SEMObjectValidationResult>();

            // Holds the object, message code, message and property name of every result added so
            // far, so that repeated rows for one object are dropped.
            HashSet<object> seenResults = new HashSet<object>();
            using (DbConnectionWrapper<System.Data.SQLite.SQLiteConnection> connObject = SQLiteConnectionManager.GetConnection(connectionString))
            {
                connObject.DoProcedureCall(
                         () =>
                         {
                             using (IDbCommandProxy command = connObject.CreateCommand(DbOperationMode.Query))
                             {
                                 // The query is prepared once and run again for each object with
                                 // new @type and @id values. This lets the objects be of mixed
                                 // detail types.
                                 command.CommandText = "select ValidationResult, IsError, ID from tblSEMObjectValidationResult where ObjectDetailTypeId = @type and ID = @id";
                                 command.Parameters.Add(SQLiteHelper.MakeParam("@type"));
                                 command.Parameters.Add(SQLiteHelper.MakeParam("@id"));
                                 foreach (var semObject in semObjects)
                                 {
                                     command.Parameters["@type"].Value = (int)semObject.ObjectDetailType;
                                     command.Parameters["@id"].Value = semObject.ID;
                                     using (IDataReader reader = command.ExecuteReader())
                                     {
                                         while (reader.Read())
                                         {
                                             // Only rows with a value and IsError true become
                                             // results.
                                             if (!reader.IsDBNull(0) && !reader.IsDBNull(1) && reader.GetBoolean(1))
                                             {
                                                 var val = reader.GetString(0);
                                                 int msgCode;
                                                 SEMObjectValidationResult error;
                                                 // This undoes the encoding used by
                                                 // SetValidationResult. Any stored text that parses
                                                 // as an Int32, such as "123", comes back as a
                                                 // message code, and anything else comes back as the
                                                 // message. The property name is always empty.
                                                 if (Int32.TryParse(val, out msgCode))
                                                 {
                                                     error = new SEMObjectValidationError(semObject, string.Empty, msgCode);
                                                 }
                                                 else
                                                 {
                                                     error = new SEMObjectValidationError(semObject, string.Empty, val);
                                                 }
                                                 // A result is left out if an earlier result for the
                                                 // same object has the same message code, message and
                                                 // property name.
                                                 if (seenResults.Add(Tuple.Create(semObject, error.MessageCode, error.Message, error.PropertyName)))
                                                 {
                                                     result.Add(error);
                                                 }
                                             }
                                         }
                                     }
                                 }
                             }
                         }
                    );
            }
            return result;
		}

		/// <summary>
		/// Runs the same per-detail-type deletes as SetValidationResult, inside one transaction but
		/// with no inserts. A null or empty sequence returns without opening a connection.
		/// </summary>
		public static void ClearExistErrors(long accountId, IEnumerable<SEMObjectBase> semObjects) {
            if (semObjects == null || !semObjects.Any())
            {
                return;
            }

            var connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);


            // For example, two ad groups and one campaign give two groups and therefore two delete
            // statements.
            var objectDetailTypeGroupedObjects = from o in semObjects
                                                 group o by o.ObjectDetailType;

            using (DbConnectionWrapper<System.Data.SQLite.SQLiteConnection> connObj = SQLiteConnectionManager.GetConnection(connectionString))
            {
                connObj.DoProcedureCall(
                        () =>
                        {
                            using (IDbCommandProxy command = connObj.CreateCommand(DbOperationMode.Change))
                            {
                                using (DbTransaction transation = connObj.BeginTransaction())
                                {
                                    command.Transaction = transation;
                                    foreach (var groupItem in objectDetailTypeGroupedObjects)
                                    {
                                        command.CommandText = string.Format("delete from tblSEMObjectValidationResult where ID in ({0}) and ObjectDetailTypeId={1}",
                                                                            CuteHelper.Concat(from p in groupItem select p.ID), (int)groupItem.Key);
                                        command.ExecuteNonQuery();
                                    }

                                    transation.Commit();
                                }
                            }
                        });
            }
		}


        /// <summary>
        /// Deletes by the CampaignId column, not by object.
        /// </summary>
        public static void ClearExistErrors(SearchEngineType searchEngineType, long accountId, IEnumerable<long> campaignIds)
        {
            string connectionString = ConnectionStringsCache.Get_Fenvitor(accountId);
            string sql = "delete from tblSEMObjectValidationResult";
            // With null or empty campaignIds there is no WHERE clause, so every row in the table
            // is deleted. Campaign rows were stored with CampaignId -1 and rows of other types
            // with 0, so those values must be in the list to remove such rows.
            if (campaignIds != null && campaignIds.Any())
            {
                sql += string.Format(" WHERE CampaignId IN ({0})", CuteHelper.Concat(campaignIds));
            }
            SQLiteHelper.ExecuteNonQuery(connectionString, sql);
        }
	}
}
