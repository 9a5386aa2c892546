/*
 * Kinds of rule set, from AutoOptimization at 0 to AutoAPO at 5.
 */
namespace VeldaBex.Hosting.RuleModel
{
    public enum RuleSetTypes
    {
        AutoOptimization = 0,//自动优化
        AutoDownloadObject = 1,
        AutoDownloadPerformance = 2,
        AutoPosition = 3,
        AutoOptimizationWeb = 4,
        AutoAPO = 5
    }
}
