/*
 * Object statuses, numbered 0 through 6.
 */
namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public enum FenvitorObjectStatus
    {
        ENABLE,
        PAUSE,
        DISENABLE,

        Deleted = 3,

        Ok = 4,

        /// <summary>
        /// Pause is 5, a separate value from PAUSE = 1.
        /// </summary>
        Pause = 5,

        Special = 6
    }
}
