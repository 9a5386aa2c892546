/*
 * Whether a rule set runs by day or over a date range.
 */
namespace VeldaBex.Hosting.RuleModel
{
    [System.SerializableAttribute()]
    public enum RuleSetDefinitionRunPeriodType
    {
        Day,
        DateRange
    }
}
