/*
 * Supplies empty Create and Upgrade bodies, so a derived upgrader that overrides neither changes
 * no schema, yet AnyUpdates still records its version.
 */
using VeldaBex.Concert.Data;

namespace VeldaBex.Concert.DbUpgradeManager
{
    public abstract class AccountDbUpgraderBase : DbUpgraderBase
    {
        protected override void Create(IDbCommandProxy command)
        {
        }

        protected override void Upgrade(int oldVersion, IDbCommandProxy command)
        {

        }
    }
}
