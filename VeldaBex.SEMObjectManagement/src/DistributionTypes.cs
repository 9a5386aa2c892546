namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// Which traffic the statistics cover: all, search results only, or placements only.
    /// </summary>
    public enum DistributionTypes
    {
        All,
        Search,
        Placement
    }
}
