using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Data.Common;
using VeldaBex.Concert.Data;

namespace VeldaBex.Concert.SQLiteManager
{
    /// <summary>
    /// Describes one column to add; ColumnType is raw SQL type and constraint text that goes after
    /// the column name.
    /// </summary>
    internal sealed class ColumnInfo
    {
        public ColumnInfo(string tableName, string name, string type)
        {
            TableName = tableName;
            ColumnName = name;
            ColumnType = type;
        }

        public string TableName { get; private set; }
        public string ColumnName { get; private set; }
        public string ColumnType { get; private set; }
    }
    internal static partial class UpgradeHelper
    {

        public static void AddColumn(string connectionString, ColumnInfo column)
        {
            AddColumns(connectionString, new[] { column });
        }
        public static void AddColumns(string connectionString, IEnumerable<ColumnInfo> columns)
        {
            // A null or empty set returns without opening a connection.
            if (columns == null || !columns.Any())
            {
                return;
            }
            using (var dbConnection = SQLiteConnectionManager.GetConnection(connectionString))
            {
                using (var cmd = dbConnection.CreateCommand(DbOperationMode.Write))
                {
                    using (var transaction = dbConnection.BeginTransaction())
                    {
                        cmd.Transaction = transaction;

                        foreach (var column in columns)
                        {
                            if (column != null)
                            {
                                AddColumn(cmd, column.TableName, column.ColumnName, column.ColumnType);
                            }
                        }

                        transaction.Commit();
                    }
                }
            }
        }

        private static void AddColumn(IDbCommandProxy command, string tableName, string columnName, string columnType)
        {
            bool valueExists = false;

            command.CommandText = string.Format("pragma table_info({0})", tableName);
            using (IDataReader dr = command.ExecuteReader())
            {

                // table_info returns one row per column, with the column's name in its name field.
                var nameOrdinal = dr.GetOrdinal("name");
                while (dr.Read())
                {
                    if (!dr.IsDBNull(nameOrdinal))
                    {
                        var name = dr.GetString(nameOrdinal);
                        // Names match without regard to case, so DeviceType and devicetype count
                        // as the same column.
                        if (string.Compare(name, columnName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            valueExists = true;
                            break;
                        }
                    }
                }
            }
            if (!valueExists)
            {
                // The names and type are formatted straight into the SQL; for example, tblTask,
                // DeviceType and int not null default (1) give alter table tblTask add column
                // DeviceType int not null default (1);.
                command.CommandText= string.Format("alter table {0} add column {1} {2};",  tableName, columnName, columnType); ;
                command.ExecuteNonQuery();
            }
        }
    }
}
