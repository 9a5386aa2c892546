/*
 * Time zone choice: US is 0 and CN follows as 1.
 */
namespace VeldaBex.Hosting.DateRange
{
    public enum TimeArea
    {
        US =0,
        CN
    }
}
