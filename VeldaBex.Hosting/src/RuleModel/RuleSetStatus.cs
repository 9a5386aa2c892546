/*
 * Rule set state: disabled 0, enabled 1, finished 2.
 */
namespace VeldaBex.Hosting.RuleModel
{
    public enum RuleSetStatus
    {
        Disabled=0,
        Enabled=1,
        Finished=2
    }
}
