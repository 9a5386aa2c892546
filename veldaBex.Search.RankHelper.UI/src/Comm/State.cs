/*
 * Run state flag for the UI; Stop is zero, so a default value means stopped.
 */
namespace veldaBex.Search.RankHelper.UI.Comm
{
    internal enum State
    {
        Stop = 0,
        Active = 1
    }
}
