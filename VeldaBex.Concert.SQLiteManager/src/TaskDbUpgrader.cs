/*
 * Brings each per-task SQLite database up to schema version 2. UpgradeTaskDbs reads every task id
 * from the common database, builds that task's connection string and passes it to CheckForUpgrade,
 * which reads the stored version. At version 0 it creates the task and log schemas, marks both as
 * version 1 and calls itself again; the version-1 path then adds the columns listed in
 * UpgradeFrom1To2 and stores version 2. A database already at 2, or reporting a higher version, is
 * left untouched.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.Common;
using System.IO;

namespace VeldaBex.Concert.SQLiteManager
{
    /// <summary>
    /// 任务库升级器
    /// </summary>
    public class TaskDbUpgrader
    {
        /// <summary>
        /// This is the target schema version. CheckForUpgrade compares the stored version against
        /// it and writes it back after an upgrade.
        /// </summary>
        private int newVersion = 2;

        /// <summary>
        /// 检测库的版本
        /// </summary>
        /// <returns></returns>
        private static int CheckVersion(string connectionString)
        {
            //取出数据库的文件路径
            string datasource = SQLiteHelper.GetDataSource(connectionString);
            //任务文件所在的目录
            string dir = Path.GetDirectoryName(datasource);
            // The folder that holds the database file is created first, so the version is read
            // only once that directory exists.
            CommonDbHelper.EnsureDirectory(dir);
            return SQLiteHelper.GetVersion(connectionString);                
        }
        /// <summary>
        /// 检测是否需要升级
        /// </summary>
        /// <param name="connectionString"></param>
        public void CheckForUpgrade(string connectionString)
        {
            // Only connection strings whose path contains db, tasks and task_ joined with the
            // platform's path separator are handled; any other database returns at once.
            if (!connectionString.Contains(Path.Combine(Path.Combine("db", "tasks"), "task_"))) return;
            int version = CheckVersion(connectionString);
            if (version != newVersion)
            {
                if (version < newVersion)
                {
                    #region 新建
                    if (version == 0)// NEW CREATE
                    {  //新建库
                        // Worked path for a new file: Create sets version 1, the recursive call
                        // then sees 1 < 2, runs Upgrade and sets version 2, and this call returns
                        // without setting the version itself.
                        Create(connectionString);
                        //升级
                        CheckForUpgrade(connectionString);
                        return;
                    }
                    #endregion
                    //升级
                    Upgrade(connectionString, version);
                    //设置版本号
                    SQLiteHelper.SetVersion(connectionString, newVersion);
                }
            }
            else 
            {
                if (version == 0)// NEW CREATE
                {  //新建库
                    Create(connectionString);
                    //升级
                    CheckForUpgrade(connectionString);
                    return;
                }
            } 
        }

        /// <summary>
        /// 升级
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="version"></param>
        private void Upgrade(string connectionString,int version)
        {
            // Only version 1 has an upgrade step; the caller writes the target version after this
            // returns.
            if (version == 1)
            {
                UpgradeFrom1To2(connectionString);
                version = 2;
            }
        }
        /// <summary>
        /// 建库
        /// </summary>
        /// <param name="connectionString"></param>
        private void Create(string connectionString)
        {
            SQLiteHelper.ExecuteNonQueries(connectionString, DbConstants.TaskDdl);
            //创建日志库
            string logconn = connectionString.Replace(Path.Combine("tasks", "task_"), Path.Combine("tasks", "log_"));
            SQLiteHelper.ExecuteNonQueries(logconn, DbConstants.TaskLogDdl);
            // Both databases are stamped version 1 only after their DDL has run.
            SQLiteHelper.SetVersion(connectionString, 1);
            SQLiteHelper.SetVersion(logconn, 1);
            
        }

        private void UpgradeFrom1To2(string connectionString)
        {
            // The device, local-bid and mobile-position columns the task DAL reads and writes.
            UpgradeHelper.AddColumns(connectionString, new[] {
                new ColumnInfo("tblTask", "DeviceType", "int not null default (1)"),
                new ColumnInfo("tblTask", "IsLocalBid", "bit not null default 0"),
                new ColumnInfo("tblKeyword", "CompetitorDomain", "TEXT NOT NULL DEFAULT (' ')"),
                new ColumnInfo("tblKeyword", "MPositionType", "int not null default (-1)"),
                new ColumnInfo("tblKeyword", "MCurrentPosition", "int"),
                new ColumnInfo("tblKeyword", "AdvertisementDistribution", "int") });
        }
        public void UpgradeTaskDbs()
        {
            // The ids come from tblTask in the common database, one upgrade check per task.
            long[] tasks=GetTaskList(CommonDbHelper.TaskCommonDb);

            foreach (long taskId in tasks)
            { 
                string constr=CommonDbHelper.GetTaskConnectionString(taskId);
                CheckForUpgrade(constr);                
            }
        }

        private static long[] GetTaskList(string connectionString)
        {
            // The first column of each row is read as a 64-bit id; the query takes no parameters.
            var results = SQLiteHelper.ReadValues<long>(connectionString, "select id from tblTask", p=> 
                {
                    return p.GetInt64(0); }
                , new object[0]);

            return results.ToArray(); 
        }
    }
}
