using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using VeldaBex.Concert.Data;

namespace VeldaBex.Concert.SQLiteManager
{
    /// <summary>
    /// SQLite calls over a connection string, on connections of SQLiteConnectionManager. Values
    /// given as "params object[]" bind in order to the statement's "?" placeholders.
    /// </summary>
    public static class SQLiteHelper
    {
        public static SQLiteParameter MakeParam(string name = null)
        {
            var parameter = new SQLiteParameter();
            if (name != null)
            {
                parameter.ParameterName = name;
            }
            return parameter;
        }

        public static string BuildConnectionString(string dataSource, int version = 3, bool readOnly = false, bool failIfMissing = false, bool pooling = false)
        {
            var builder = new SQLiteConnectionStringBuilder
            {
                DataSource = dataSource,
                Version = version,
                ReadOnly = readOnly,
                FailIfMissing = failIfMissing,
                Pooling = pooling
            };
            return builder.ConnectionString;
        }

        public static string GetDataSource(string connectionString)
        {
            return new SQLiteConnectionStringBuilder(connectionString).DataSource;
        }

        /// <summary>
        /// The database of one account: {rootFolder}/{search engine id}/acct_{accountId}.db.
        /// </summary>
        public static string GetDbFilePath(string rootFolder, int searchEngineType, long accountId)
        {
            return Path.Combine(Path.Combine(rootFolder, searchEngineType.ToString(CultureInfo.InvariantCulture)),
                "acct_" + accountId.ToString(CultureInfo.InvariantCulture) + ".db");
        }

        public static string GetDbFilePath(string rootFolder, Enum searchEngineType, long accountId)
        {
            return GetDbFilePath(rootFolder, Convert.ToInt32(searchEngineType, CultureInfo.InvariantCulture), accountId);
        }

        /// <summary>
        /// The connection string of GetDbFilePath; the engine folder is created when missing.
        /// </summary>
        public static string GetConnectionString(string rootFolder, int searchEngineType, long accountId)
        {
            string path = GetDbFilePath(rootFolder, searchEngineType, accountId);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            return BuildConnectionString(path);
        }

        public static string GetConnectionString(string rootFolder, Enum searchEngineType, long accountId)
        {
            return GetConnectionString(rootFolder, Convert.ToInt32(searchEngineType, CultureInfo.InvariantCulture), accountId);
        }

        /// <summary>
        /// The schema version kept in SQLite's user_version (0 for a new file).
        /// </summary>
        public static int GetVersion(string connectionString)
        {
            return Convert.ToInt32(ExecuteScalar(connectionString, "pragma user_version", false), CultureInfo.InvariantCulture);
        }

        public static void SetVersion(string connectionString, int version)
        {
            ExecuteNonQuery(connectionString, "pragma user_version=" + version.ToString(CultureInfo.InvariantCulture));
        }

        public static int ExecuteNonQuery(string connectionString, string commandText, params object[] parameters)
        {
            int result = 0;
            Execute(connectionString, false, command =>
            {
                Prepare(command, commandText, parameters);
                result = command.ExecuteNonQuery();
            });
            return result;
        }

        /// <summary>
        /// Runs the statements in order in one transaction: all of them or none.
        /// </summary>
        public static void ExecuteNonQueries(string connectionString, IEnumerable<string> commandTexts)
        {
            Execute(connectionString, true, command =>
            {
                foreach (string commandText in commandTexts)
                {
                    command.CommandText = commandText;
                    command.ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// productLogFailed asks for a failure to be logged by the caller's product log; the
        /// exception is thrown either way.
        /// </summary>
        public static object ExecuteScalar(string connectionString, string commandText, bool productLogFailed, params object[] parameters)
        {
            object result = null;
            Execute(connectionString, false, command =>
            {
                Prepare(command, commandText, parameters);
                result = command.ExecuteScalar();
            });
            return result;
        }

        public static DataTable ExecuteTable(string connectionString, string commandText, bool productLogFailed, params object[] parameters)
        {
            var table = new DataTable();
            Execute(connectionString, false, command =>
            {
                Prepare(command, commandText, parameters);
                using (var reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
            });
            return table;
        }

        /// <summary>
        /// One value per row, made by read from the current row.
        /// </summary>
        public static IEnumerable<T> ReadValues<T>(string connectionString, string commandText, Func<IDataReader, T> read, params object[] parameters)
        {
            var values = new List<T>();
            Execute(connectionString, false, command =>
            {
                Prepare(command, commandText, parameters);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        values.Add(read(reader));
                    }
                }
            });
            return values;
        }

        /// <summary>
        /// The action gets the arguments and a command; with ExecuteTransaction all it does
        /// commits together, or nothing when it throws.
        /// </summary>
        public static void ExecuteTransaction(string connectionString, Action<IDbCommandProxy> action)
        {
            Execute(connectionString, true, action);
        }

        public static void ExecuteTransaction<T1>(string connectionString, Action<T1, IDbCommandProxy> action, T1 arg1)
        {
            Execute(connectionString, true, command => action(arg1, command));
        }

        public static void ReadMultiResult<T1>(string connectionString, Action<T1, IDbCommandProxy> action, T1 arg1)
        {
            Execute(connectionString, false, command => action(arg1, command));
        }

        public static void ExecuteTransaction<T1, T2>(string connectionString, Action<T1, T2, IDbCommandProxy> action, T1 arg1, T2 arg2)
        {
            Execute(connectionString, true, command => action(arg1, arg2, command));
        }

        public static void ReadMultiResult<T1, T2>(string connectionString, Action<T1, T2, IDbCommandProxy> action, T1 arg1, T2 arg2)
        {
            Execute(connectionString, false, command => action(arg1, arg2, command));
        }

        public static void ExecuteTransaction<T1, T2, T3>(string connectionString, Action<T1, T2, T3, IDbCommandProxy> action, T1 arg1, T2 arg2, T3 arg3)
        {
            Execute(connectionString, true, command => action(arg1, arg2, arg3, command));
        }

        public static void ReadMultiResult<T1, T2, T3>(string connectionString, Action<T1, T2, T3, IDbCommandProxy> action, T1 arg1, T2 arg2, T3 arg3)
        {
            Execute(connectionString, false, command => action(arg1, arg2, arg3, command));
        }

        public static void ExecuteTransaction<T1, T2, T3, T4>(string connectionString, Action<T1, T2, T3, T4, IDbCommandProxy> action, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            Execute(connectionString, true, command => action(arg1, arg2, arg3, arg4, command));
        }

        public static void ReadMultiResult<T1, T2, T3, T4>(string connectionString, Action<T1, T2, T3, T4, IDbCommandProxy> action, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            Execute(connectionString, false, command => action(arg1, arg2, arg3, arg4, command));
        }

        public static void ExecuteTransaction<T1, T2, T3, T4, T5>(string connectionString, Action<T1, T2, T3, T4, T5, IDbCommandProxy> action, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5)
        {
            Execute(connectionString, true, command => action(arg1, arg2, arg3, arg4, arg5, command));
        }

        public static void ReadMultiResult<T1, T2, T3, T4, T5>(string connectionString, Action<T1, T2, T3, T4, T5, IDbCommandProxy> action, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5)
        {
            Execute(connectionString, false, command => action(arg1, arg2, arg3, arg4, arg5, command));
        }

        public static void ExecuteTransaction<T1, T2, T3, T4, T5, T6>(string connectionString, Action<T1, T2, T3, T4, T5, T6, IDbCommandProxy> action, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6)
        {
            Execute(connectionString, true, command => action(arg1, arg2, arg3, arg4, arg5, arg6, command));
        }

        public static void ReadMultiResult<T1, T2, T3, T4, T5, T6>(string connectionString, Action<T1, T2, T3, T4, T5, T6, IDbCommandProxy> action, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6)
        {
            Execute(connectionString, false, command => action(arg1, arg2, arg3, arg4, arg5, arg6, command));
        }

        public static void ExecuteTransaction<T1, T2, T3, T4, T5, T6, T7>(string connectionString, Action<T1, T2, T3, T4, T5, T6, T7, IDbCommandProxy> action, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7)
        {
            Execute(connectionString, true, command => action(arg1, arg2, arg3, arg4, arg5, arg6, arg7, command));
        }

        public static void ReadMultiResult<T1, T2, T3, T4, T5, T6, T7>(string connectionString, Action<T1, T2, T3, T4, T5, T6, T7, IDbCommandProxy> action, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7)
        {
            Execute(connectionString, false, command => action(arg1, arg2, arg3, arg4, arg5, arg6, arg7, command));
        }

        private static void Prepare(IDbCommandProxy command, string commandText, object[] parameters)
        {
            command.CommandText = commandText;
            command.Parameters.Clear();
            if (parameters != null)
            {
                foreach (object value in parameters)
                {
                    var parameter = MakeParam();
                    parameter.Value = value ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
            }
        }

        private static void Execute(string connectionString, bool inTransaction, Action<IDbCommandProxy> action)
        {
            using (var connection = SQLiteConnectionManager.GetConnection(connectionString))
            {
                using (var command = connection.CreateCommand(inTransaction ? DbOperationMode.Write : DbOperationMode.Normal))
                {
                    if (!inTransaction)
                    {
                        action(command);
                        return;
                    }
                    using (var transaction = connection.BeginTransaction())
                    {
                        command.Transaction = transaction;
                        action(command);
                        transaction.Commit();
                    }
                }
            }
        }
    }
}
