namespace VeldaBex.Hosting.RuleModel
{
    /// <summary>
    /// Fail and Success are outcomes. The values 2 to 4 are notice levels in rising severity.
    /// </summary>
    public enum RuleSetSeverity
    {
        Fail = 0,
        Success = 1,
        /// <summary>
        /// 普通提示：灰色
        /// </summary>
        Normal = 2,
        /// <summary>
        /// 次要提示：黄色
        /// </summary>
        Urgent = 3,
        /// <summary>
        /// 重要提示：红色
        /// </summary>
        Critical = 4

    }
}
