/*
 * Brings one SQLite database up to the version held by the derived class, running the create
 * script on a new file and the upgrade script on an older one. The version check, the schema work
 * and the version stamp all share one command and one transaction.
 */
using System.Data.Common;
using VeldaBex.Concert.Data;

using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.DbUpgradeManager
{
    public abstract class DbUpgraderBase : IDbUpgrader
    {
        /// <summary>
        /// Both fields are filled by the derived class's constructor before AnyUpdates runs.
        /// </summary>
        protected string _connectionString;
        protected int _newVersion;

        protected abstract void Create(IDbCommandProxy command);

        protected abstract void Upgrade(int oldVersion, IDbCommandProxy command);

        public void AnyUpdates()
        {
            using (var conn = SQLiteConnectionManager.GetConnection(_connectionString))
            {
                using (var command = conn.CreateCommand(DbOperationMode.Write))
                {
                    int version = UpgradeHelper.GetVersion(command);

                    // A database already at or above the target version is left alone, so calling
                    // AnyUpdates again is harmless.
                    if (version < _newVersion)
                    {
                        using (DbTransaction transaction = conn.BeginTransaction())
                        {
                            // Version 0 is treated as a database with no schema yet, so it gets
                            // the full create script instead of an upgrade.
                            if (version == 0)
                            {
                                Create(command);
                            }
                            else
                            {
                                Upgrade(version, command);
                            }
                            // The stamp is written inside the same transaction, so if Create or
                            // Upgrade throws, disposing the uncommitted transaction rolls back
                            // both the schema changes and the version.
                            UpgradeHelper.SetVersion(command, _newVersion);

                            transaction.Commit();
                        }
                    }
                }
            }
        }
    }
}
