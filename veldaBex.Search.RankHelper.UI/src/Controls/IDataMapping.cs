namespace veldaBex.Search.RankHelper.UI.Controls
{
    /// <summary>
    /// Sets up the grid's columns for the table bound to it.
    /// </summary>
    public interface IDataMapping
    {
        void Map(DevGridView view);
    }
}
