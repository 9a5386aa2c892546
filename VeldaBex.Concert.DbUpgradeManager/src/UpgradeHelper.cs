using System.Data;
using VeldaBex.Concert.Data;

namespace VeldaBex.Concert.SQLiteManager
{
    internal static partial class UpgradeHelper
    {
        public static void AddColumn(IDbCommandProxy command, ColumnInfo column)
        {
            if (column != null)
            {
                // 如果有这一列就不添加
                bool exsitsColumn = false;
                command.CommandText = string.Format("pragma table_info({0})",column.TableName);
                // The using block closes the reader before the same command is reused for the
                // ALTER TABLE statement.
                using (var reader = command.ExecuteReader())
                {
                    int ordinal = reader.GetOrdinal("name");
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(ordinal))
                        {
                            string tempColumnName = reader.GetString(ordinal);
                            // The match ignores case, so an existing "devicetype" counts as
                            // "DeviceType" and no duplicate is added.
                            if (string.Compare(tempColumnName, column.ColumnName, System.StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                exsitsColumn = true;
                                break;
                            }
                        }
                    }

                }
                if (!exsitsColumn)
                {
                    command.CommandText = string.Concat("alter table ", column.TableName, " add column ", column.ColumnName, " ", column.ColumnType, ";");
                    command.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// The result is converted to an int; a SQLite database whose user_version was never set
        /// reports 0.
        /// </summary>
        internal static int GetVersion(IDbCommandProxy command)
        {
            command.CommandText = "pragma user_version";
            object value = command.ExecuteScalar();
            return System.Convert.ToInt32(value);
        }

        internal static void SetVersion(IDbCommandProxy command, int newVersion)
        {
            command.CommandText = string.Format("pragma user_version={0}", newVersion);
            command.ExecuteNonQuery();
        }
    }
}
