namespace VeldaBex.Concert.Fenvitor.EvriTo
{
    /// <summary>
    /// 描述了报表中数据所在的层级
    /// </summary>
    public enum FenvitorReportLevel
    {
        /// <summary>
        /// 表示账户层级数据
        /// </summary>
        account = 1,
        /// <summary>
        /// 表示计划层级数据
        /// </summary>
        plan = 2,
        /// <summary>
        /// 表示分组层报表数据，不包含单元和用户两个层级
        /// </summary>
        group = 3
    }
}
