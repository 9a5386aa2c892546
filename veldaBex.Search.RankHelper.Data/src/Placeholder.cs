/*
 * Declares an empty public class with no members.
 */
using System.Data.SQLite;
namespace veldaBex.Search.RankHelper.Data
{
    public class Placeholder
    {
    }
}
