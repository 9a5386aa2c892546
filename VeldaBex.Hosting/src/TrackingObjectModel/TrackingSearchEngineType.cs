namespace VeldaBex.Hosting.TrackingObjectModel
{
    /// <summary>
    /// The values are sequential from 0 and do not match the bit values in
    /// UserQueryExpansion.SearchEngineType, so translate between the two explicitly.
    /// </summary>
    public enum TrackingSearchEngineType
    {
        /// <summary>
        /// Google账户
        /// </summary>
        Google = 0,
        /// <summary>
        /// Microsoft账户
        /// </summary>
        Microsoft = 1,
        /// <summary>
        /// Yahoo账户
        /// </summary>
        Yahoo = 2,
        /// <summary>
        /// 百度账户
        /// </summary>
        Baidu = 3,
        /// <summary>
        /// 凤凰账户
        /// </summary>
        Phoenix = 4
    }
}
