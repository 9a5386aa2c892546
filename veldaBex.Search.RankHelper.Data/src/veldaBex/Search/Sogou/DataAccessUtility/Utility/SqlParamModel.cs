/*
 * Holds one SQL statement and its SQLite parameters, the same pairing SqlPara carries.
 */
using System.Data.SQLite;
namespace veldaBex.Search.Sogou.DataAccessUtility.Utility
{
    public class SqlParamModel
    {
        public string StrSql
        {
            get;
            set;
        }
        public SQLiteParameter[] parameters
        {
            get;
            set;
        }
    }
}
