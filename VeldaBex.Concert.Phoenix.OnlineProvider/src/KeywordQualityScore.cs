namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    /// <summary>
    /// 质量度
    /// </summary>
    public enum KeywordQualityScore : int
    {
        Unknown = 0,

        Average = 1,

        Best = 2,

        AveragePerfect = 4,

        Perfect = 5,

        AngularMonitoringExpression = 6,

        AngularMonitoringRange = 7,

        AngularMonitoringScope = 8,

        DynamicMonitoringRange = 9,

        DynamicMonitoringScope = 10
    }
}
