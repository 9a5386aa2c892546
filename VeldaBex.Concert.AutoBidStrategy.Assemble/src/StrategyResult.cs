namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    /// <summary>
    /// GetFindTask 的结果
    /// </summary>
    public enum StrategyResult
    {
        //达到某种工序的能力的条件（需要分析）
        Analyzer = 0,
        //不符合某种工序的条件（跳过分析）
        Skip = 1,
    }
}
