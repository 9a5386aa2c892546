namespace VeldaBex.Concert.Fenvitor.EvriTo
{
    /// <summary>
    /// 描述了报表中的类型是推广助手关键词还是推广助手创意
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// 表示推广助手关键词报表
        /// </summary>
        Keyword = 1,
        /// <summary>
        /// 表示推广助手创意报表
        /// </summary>
        Ad = 2
    }
}
