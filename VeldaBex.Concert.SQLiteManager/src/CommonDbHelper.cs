/*
 * Locates the SQLite databases of the application: the common database from the "CommonDB"
 * connection string, and per-task data and log files in a tasks folder beside it. The static
 * constructor stores the common connection string. The root folder, the tasks folder and every
 * task path are derived from its data source. The tasks folder is created on first use and cached,
 * and the Try methods check that a task file exists before returning a connection string.
 */
using System;
using System.IO;

using VeldaBex.Concert.Static;

namespace VeldaBex.Concert.SQLiteManager
{
    public static class CommonDbHelper
    {
        public const string Suffix = ".db";

        static string commonDbConnectionString;
        /// <summary>
        /// Cached tasks folder path; stays empty until TaskFolder is first read.
        /// </summary>
        static string taskFolder;

        /// <summary>
        /// Highest version read so far; null until CurrentVersion is first read.
        /// </summary>
        static int? currentVersion;

        public static string CommonDb { get { return commonDbConnectionString; } }
        public static string LoginDb { get { return ConnectionStrings.Get("LoginDB"); } }
        public static string AutoPositionDb { get { return ConnectionStrings.Get("AutoPositionDB"); } }

        public static string DbRootFolder { get { return Path.GetDirectoryName(CommonDbDataSource); } }
        public static string TaskFolder { 
            get {
                // On first access the path is built and the directory created. Later reads return
                // the cached path without checking the disk, so a folder removed afterwards is not
                // recreated by this property.
                if (String.IsNullOrEmpty(taskFolder))
                {
                    taskFolder = Path.Combine(DbRootFolder, "tasks");
                    EnsureDirectory(taskFolder);

                    return taskFolder;
                }

                return taskFolder;
            }
        }

        public static string TaskCommonDb
        {
            get
            {
                var c = Path.Combine(TaskFolder, "TaskCommon.db");
                return SQLiteHelper.BuildConnectionString(c, 3, false, false, false);
            }
        }

        public static string CommonDbDataSource { get { return SQLiteHelper.GetDataSource(commonDbConnectionString); } }

        public static int CurrentVersion 
        { 
            get 
            {
                var version = SQLiteHelper.GetVersion(commonDbConnectionString);
                // The version is read on every call, but the highest value seen is kept, so the
                // result never goes down within the process: with 5 cached, a read of 4 still
                // returns 5 and a read of 6 returns 6.
                if (currentVersion == null || ((currentVersion != null) && (version > currentVersion.Value)))
                {
                    currentVersion = version;
                }
                return currentVersion.Value;
            } 
        }

        static CommonDbHelper() 
        {
            commonDbConnectionString = ConnectionStrings.Get("CommonDB");
        }

        internal static void EnsureDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Task files get no extension: task id 42 maps to task_42 inside the tasks folder, and the
        /// log file to log_42.
        /// </summary>
        public static string GetTaskFile(long taskId)
        {
            var fileName = "task_" + taskId;
            return Path.Combine(TaskFolder, fileName); 
        }

        public static string GetTaskLogFile(long taskId)
        {
            var fileName = "log_" + taskId;
            return Path.Combine(TaskFolder, fileName);
        }

        public static string GetTaskConnectionString(long taskId)
        {
            var fileName = GetTaskFile(taskId);
            return SQLiteHelper.BuildConnectionString(fileName, 3, false, false, false);
        }

        public static string GetTaskLogConnectionString(long taskId)
        {
            var fileName = GetTaskLogFile(taskId);
            return SQLiteHelper.BuildConnectionString(fileName, 3, false, false, false);
        }

        /// <summary>
        /// Returns false and a null connection string when the task file does not exist, so callers
        /// can tell a missing task apart from an existing one without opening it.
        /// </summary>
        public static bool TryGetTaskConnectionString(long taskId, out string connectionString )
        {
            var fileName = GetTaskFile(taskId);
            if (!File.Exists(fileName))
            {
                connectionString = null;
                return false;
            }

            connectionString = SQLiteHelper.BuildConnectionString(fileName, 3, false, false, false);
            return true;
        }

        public static bool TryGetTaskLogConnectionString(long taskId, out string connectionString)
        {
            var fileName = GetTaskLogFile(taskId);
            if (!File.Exists(fileName))
            {
                connectionString = null;
                return false;
            }

            connectionString = SQLiteHelper.BuildConnectionString(fileName, 3, false, false, false);
            return true;
        }

        /// <summary>
        /// Reading TaskFolder through GetTaskFile makes sure the folder exists, and File.Delete
        /// does nothing for a missing file in an existing folder, so a task with only one of its
        /// two files can still be deleted.
        /// </summary>
        public static void DeleteTask(long taskId)
        {
            var taskFile = GetTaskFile(taskId);
            var taskLog = GetTaskLogFile(taskId);

            File.Delete(taskFile);
            File.Delete(taskLog);
        }
    }
}
