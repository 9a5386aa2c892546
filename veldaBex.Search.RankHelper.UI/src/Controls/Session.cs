using System.Data;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    /// <summary>
    /// Data of the current session; SessionKeywordInfo is the keyword table, null until loaded.
    /// </summary>
    public static class Session
    {
        public static DataTable SessionKeywordInfo { get; set; }
    }
}
