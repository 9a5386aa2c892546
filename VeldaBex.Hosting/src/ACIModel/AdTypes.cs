namespace VeldaBex.Hosting.ACIModel
{
    /// <summary>
    /// Values are fixed from 0 and should stay stable if they are stored or sent.
    /// </summary>
    public enum AdTypes
    {
        /// <summary>
        /// 付费广告
        /// </summary>
        PaidSearch = 0,
        /// <summary>
        /// 自然搜索
        /// </summary>
        NaturalSearch
    }
}
