/*
 * Creates a SqlitTempTableObject, whose constructor already creates and fills the temp table;
 * disposing it drops the table.
 */
namespace VeldaBex.SEMObjectManagement
{
    using System.Data.SQLite;
    using VeldaBex.SEMObjects;

    public static class SqliteTempTableManager
    {
        public static SqlitTempTableObject CreateTempTable(SQLiteConnection conn, SEMObjectDetailType objType)
        {
            return new SqlitTempTableObject(conn, objType);
        }
    }
}
