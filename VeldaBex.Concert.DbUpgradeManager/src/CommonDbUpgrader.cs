/*
 * Manages the schema of the common database, which holds tblAccounts and tblConversions. The
 * constructor stores the connection string and the target version 62 in inherited fields. Create
 * builds both tables on a fresh database, and Upgrade moves an older version number forward one
 * block at a time. Each block tests the value left by the block above it, so a database at 21 runs
 * the only block that issues SQL and then falls through every later block up to 62.
 */
using System;


using System.Linq;



using VeldaBex.Concert.Data;



namespace VeldaBex.Concert.DbUpgradeManager
{
    public sealed class CommonDbUpgrader : DbUpgraderBase
    {
        /// <summary>
        /// Target schema version, stored in the inherited _newVersion; the last block of Upgrade's
        /// chain steps 61 to 62, which equals this value.
        /// </summary>
        private const int __VERSION__ = 62;

        /// <summary>
        /// Fresh-install account table; Id is an INTEGER primary key, so SQLite uses it as the
        /// rowid. The text is the same as the first entry of DbConstants.CommonDbDdl.
        /// </summary>
        private const string __CREATE_TABLE_ACCOUNT__ = "create table if not exists tblAccounts (Id INTEGER primary key not null,AccountId bigint not null,SearchEngineId tinyint not null,CreatedAt integer,LastUpdateAt integer,Version integer not null);";
        /// <summary>
        /// ConversionId alone is the key, so inserting a conversion whose id already exists fails
        /// whatever its advertiser or group.
        /// </summary>
        private const string __CREATE_TABLE_CONVERSION__ = "CREATE TABLE if not exists tblConversions"
                                                           + "(AdvertiserId bigint not null,ConversionGroupId bigint not null, ConversionId bigint not null primary key,"
                                                           + "ConversionName text not null,CreatedAt integer not null);";

        public CommonDbUpgrader(string connectionString)
        {
            _connectionString = connectionString;
            _newVersion = __VERSION__;
        }

        /// <summary>
        /// Runs the two CREATE statements in order on one command object, setting CommandText
        /// before each ExecuteNonQuery; both use if not exists, so an existing table is left
        /// untouched.
        /// </summary>
        protected override void Create(IDbCommandProxy command)
        {
            command.CommandText = __CREATE_TABLE_ACCOUNT__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_CONVERSION__;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// oldVersion is a local copy, so reassigning it only decides which later blocks match.
        /// Example: 33 becomes 37, then 38, 41, 43, 47 and on to 62, with no SQL issued. A value
        /// outside the chain, such as 52, matches no block and changes nothing.
        /// </summary>
        protected override void Upgrade(int oldVersion, IDbCommandProxy command)
        {
            if (oldVersion == 1)
            {
                oldVersion = 11;
            }

            if (oldVersion == 11)
            {
                oldVersion = 21;
            }

            if (oldVersion == 21)
            {
                // Dropping any leftover tblAccounts1 first stops the plain CREATE TABLE below from
                // failing when a copy remains from an earlier run.
                command.CommandText = "drop table if exists tblAccounts1";
                command.ExecuteNonQuery();
                command.CommandText = "CREATE TABLE [tblAccounts1] (AccountId BIGINT NOT NULL,SearchEngineId INTEGER NOT NULL,CreatedAt INTEGER NOT NULL,CONSTRAINT [] PRIMARY KEY (AccountId ASC, SearchEngineId ASC));";
                command.ExecuteNonQuery();
                // Copies only AccountId and SearchEngineId and stamps CreatedAt with the current
                // Unix time in seconds from strftime; no other column of the old table is carried
                // over.
                command.CommandText = "insert into tblAccounts1 select distinct AccountId,SearchEngineId,strftime('%s','now') from tblAccounts;";
                command.ExecuteNonQuery();
                command.CommandText = "drop table tblAccounts;";
                command.ExecuteNonQuery();
                // Recreated with the same shape as tblAccounts1: no Id, LastUpdateAt or Version
                // columns, and (AccountId, SearchEngineId) as the key, unlike the fresh-install
                // text in __CREATE_TABLE_ACCOUNT__.
                command.CommandText = "CREATE TABLE [tblAccounts] (AccountId BIGINT NOT NULL,SearchEngineId INTEGER NOT NULL,CreatedAt INTEGER NOT NULL,CONSTRAINT [] PRIMARY KEY (AccountId ASC, SearchEngineId ASC));";
                command.ExecuteNonQuery();
                // With REPLACE, a key conflict during the copy-back does not abort the statement;
                // a later row with the same pair overwrites the earlier one.
                command.CommandText = "replace into tblAccounts select distinct AccountId,SearchEngineId,CreatedAt from tblAccounts1;";
                command.ExecuteNonQuery();
                command.CommandText = "drop table tblAccounts1;";
                command.ExecuteNonQuery();
                // Adds tblConversions to databases that predate it; if not exists makes this a
                // no-op when the table is already there.
                command.CommandText = "create table if not exists tblConversions"
                                      + "(AdvertiserId bigint not null,ConversionGroupId bigint not null, ConversionId bigint not null primary key,"
                                      + "ConversionName text not null,CreatedAt integer not null)";
                command.ExecuteNonQuery();

                // Jumps straight to 31, so the blocks from 31 onward run next in the same call.
                oldVersion = 31;
            }

            if (oldVersion == 31)
            {
                oldVersion = 33;
            }

            if (oldVersion == 33)
            {
                oldVersion = 37;
            }

            if (oldVersion == 37)
            {
                oldVersion++;
            }

            if (oldVersion == 38)
            {
                oldVersion = 41;
            }

            if (oldVersion == 41)
            {
                oldVersion = 43;
            }

            if (oldVersion == 43)
            {
                oldVersion = 47;
            }

            if (oldVersion == 47)
            {
                oldVersion++;
            }

            if (oldVersion == 48)
            {
                oldVersion++;
            }

            if (oldVersion == 49)
            {
                oldVersion++;
            }
            if (oldVersion == 50)
            {
                oldVersion++;
            }
            if (oldVersion == 51)
            {
                oldVersion = 53;
            }
            if (oldVersion == 53)
            {
                oldVersion++;
            }

            if (oldVersion == 54)
            {
                oldVersion++;
            }
            if (oldVersion == 55)
            {
                oldVersion++;
            }
            if (oldVersion == 56)
            {
                oldVersion++;
            }
            if (oldVersion == 57)
            {
                oldVersion++;
            }
            if (oldVersion == 58)
            {
                oldVersion++;
            }
            if (oldVersion == 59)
            {
                oldVersion++;
            }
            if (oldVersion == 60)
            {
                oldVersion++;
            }
            if (oldVersion == 61)
            {
                oldVersion++;
            }
        }
    }
}
