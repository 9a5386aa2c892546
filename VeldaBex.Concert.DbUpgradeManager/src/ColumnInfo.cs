/*
 * Holds the table name, column name and SQL type text of one column; UpgradeHelper.AddColumn reads
 * these to test for the column and then add it.
 */
namespace VeldaBex.Concert.DbUpgradeManager
{
    internal sealed class ColumnInfo
    {
        public ColumnInfo(string tableName, string name,string type)
        {
            TableName= tableName;
            ColumnName = name;
            ColumnType = type;
        }

        public string TableName { get; private set; }

        public string ColumnName { get; private set; }

        public string ColumnType { get; private set; }
    }
}
