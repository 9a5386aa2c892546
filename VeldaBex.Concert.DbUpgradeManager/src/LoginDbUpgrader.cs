
/*
 * Manages the login database's tblPhoenixUser schema in the same way as CommonDbUpgrader. The
 * constructor stores the connection string and the target version 62, Create builds the user
 * table, and Upgrade walks a version number from 1 up to 62 one block at a time. Only the version
 * 41 block changes the database: it adds the Question and Answer columns. Every other block just
 * moves the number to the next value the chain tests.
 */
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SQLiteManager;



namespace VeldaBex.Concert.DbUpgradeManager
{
    public sealed class LoginDbUpgrader : DbUpgraderBase
    {
        /// <summary>
        /// Target version, written to the inherited _newVersion; the chain's last block steps 61 to
        /// 62, which equals this value.
        /// </summary>
        private const int __VERSION__ = 62;

        /// <summary>
        /// Includes Question and Answer directly, so a table created here already has the two
        /// columns that the version 41 step adds to older tables; DbConstants.LoginDbDdl has
        /// neither column.
        /// </summary>
        private const string __CREATE_TABLE_PHOENIX_USER__ = "create table if not exists tblPhoenixUser(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,UserName text not null,Password text not null,Token text not null,Id bigint primary key not null,ParentId bigint not null,Question text,Answer text);";

        public LoginDbUpgrader(string connectionString)
        {
            _connectionString = connectionString;
            _newVersion = __VERSION__;
        }

        protected override void Create(IDbCommandProxy command)
        {
            command.CommandText = __CREATE_TABLE_PHOENIX_USER__;

            command.ExecuteNonQuery();

        }

        /// <summary>
        /// Example: a database at version 1 passes 11, 21, 31, 33, 37 and 38 without any SQL, gets
        /// the two columns at 41, then continues through 43, 47, 48 and on to 62. A value the chain
        /// never tests, such as 52, changes nothing.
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

            if (oldVersion == 41)   //against old version, just need to add columns
            {
                // Each call passes a ColumnInfo naming the table, the new column and its type
                // text; Question is added before Answer.
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixUser", "Question", "text"));
                UpgradeHelper.AddColumn(command, new ColumnInfo("tblPhoenixUser", "Answer", "text"));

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
