/*
 * Declares a single parameterless AnyUpdates operation with no return value.
 */
namespace VeldaBex.Concert.DbUpgradeManager
{
    public interface IDbUpgrader
    {
        void AnyUpdates();
    }
}
