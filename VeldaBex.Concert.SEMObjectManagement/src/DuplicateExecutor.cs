/*
 * Finds the children of a parent object that share a name with another child of the same parent.
 * It opens the SQLite database picked by search engine and account, then runs two passes. The
 * first pass collects the names that occur more than once. The second pass fetches those rows,
 * which GetObjects turns into a result chunk.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.SEMObjectManagement
{
    public abstract class DuplicateExecutor
    {
        public DuplicateExecutor()
        {
        }

        /// <summary>
        /// The filter column is the parent's detail type followed by "Id", so a type written as X
        /// filters on XId.
        /// </summary>
        public virtual SEMObjectResultChunk<SEMObjectBase> GetChildren(long accountId, SEMObjectBase parent, SEMObjectDetailType childrenType)
        {
            var connstr = CuteHelper.GetConnectionString(parent.SearchEngineID, accountId);

            // This empty chunk is returned unchanged when no name repeats.
            SEMObjectResultChunk<SEMObjectBase> result = new SEMObjectResultChunk<SEMObjectBase>(0, 0, new SEMObjectBase[0], null);
            var tableName = CuteHelper.GetViewName(childrenType);
            var nameColumn = CuteHelper.GetNameColumn(childrenType);

            using (var connObj = SQLiteConnectionManager.GetConnection(connstr))
            {
                connObj.DoProcedureCall(() =>
                {
                    using (var cmdDpulicate = connObj.CreateCommand())
                    {
                        //获取重复的名称
                        cmdDpulicate.CommandText = string.Format(
                            @"select {0} from {1} where {2}Id={3} group by {0} having count(1)>1",
                            nameColumn, tableName, parent.ObjectDetailType, parent.ID);

                        List<string> names = new List<string>();
                        using (var reader = cmdDpulicate.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // GROUP BY puts NULL names into one group, so this check keeps
                                // several unnamed children from being treated as duplicates.
                                if (!reader.IsDBNull(0))
                                {
                                    // Each name is quoted and its inner quotes are doubled so it
                                    // can be inlined in the IN list, for example O'Neil becomes
                                    // 'O''Neil'.
                                    names.Add(string.Format("'{0}'", reader[0].ToString().Replace("'", "''")));
                                }
                            }
                        }

                        if (!names.Any())
                        {
                            //name完全没有重复  不需要查询子对象（例如：Group）
                            return;
                        }

                        //根据具有重复的Name得到对象(adgroup)
                        cmdDpulicate.CommandText = string.Format(
                            @"select count(1) from {0} where {1} in ({2}) and {3}Id={4};
                                select * from {0} where {1} in ({2}) and {3}Id={4} order by {1}",
                            tableName, nameColumn, string.Join(",", names.ToArray()),
                            parent.ObjectDetailType, parent.ID);
                        using (var reader = cmdDpulicate.ExecuteReader())
                        {
                            result = GetObjects(reader, childrenType);
                        }
                    }
                });
            }

            return result;
        }

        /// <summary>
        /// Throws ApplicationException if the count row or the second result set is missing. The
        /// count fills both totals of the chunk.
        /// </summary>
        protected SEMObjectResultChunk<SEMObjectBase> GetObjects(IDataReader reader, SEMObjectDetailType childObjectDetailType)
        {
            List<SEMObjectBase> objs = new List<SEMObjectBase>();
            if (reader == null ||
                !reader.Read())
            {
                throw new System.ApplicationException("db read error");
            }

            int totalCount = reader.GetInt32(0);
            if (!reader.NextResult())
            {
                throw new System.ApplicationException("db read error");
            }

            while (reader.Read())
            {
                objs.Add(SEMObjectBase.LoadFromDataReader(childObjectDetailType, reader));
            }

            return new SEMObjectResultChunk<SEMObjectBase>(totalCount, totalCount, objs, null);
        }
    }
}
