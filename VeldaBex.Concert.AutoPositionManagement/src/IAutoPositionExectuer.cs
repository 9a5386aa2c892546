/*
 * Declares a parameterless Execute contract for auto-position executors.
 */
namespace VeldaBex.Concert.AutoPositionManagement
{
    interface IAutoPositionExectuer
    {
        void Execute();
    }

}
