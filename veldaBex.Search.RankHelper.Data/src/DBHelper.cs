/*
 * Declares GetTask, a public instance method with an empty body.
 */
using System.Data.SQLite;
namespace veldaBex.Search.RankHelper.Data
{
    public class DBHelper
    {
        public void GetTask()
        {
        }
    }
}
