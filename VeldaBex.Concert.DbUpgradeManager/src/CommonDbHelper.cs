/*
 * Resolves where the shared SQLite databases and the per-task database files live, and builds
 * connection strings for them. The common database's connection string is read once, when the
 * class is first used. Its file's folder is the root, and a "tasks" subfolder holds TaskCommon
 * plus one task_N and one log_N file per task. DeleteTask removes one task's pair of files.
 * DeleteRedundantTaskFile reads the task ids stored in TaskCommon and deletes the files of any
 * other task that has a leftover journal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.SQLiteManager
{
    public static class CommonDbHelper
    {
        #region Private fields

        public const string Suffix = ".db";
        private static string commonDbConnectionString;
        #endregion

        #region Constructor

        static CommonDbHelper()
        {
            // Runs once per application domain, so later changes to the "CommonDB" setting are not
            // seen by CommonDb, DbRootFolder or CurrentVersion; LoginDb and AutoPositionDb, by
            // contrast, read their setting on every access.
            commonDbConnectionString = ConnectionStrings.Get("CommonDB");
        }

        #endregion

        #region Public static methods for user to acces database

        public static string CommonDb
        {
            get
            {
                return commonDbConnectionString;
            }
        }

        public static string LoginDb
        {
            get
            {
                return ConnectionStrings.Get("LoginDB");
            }
        }

        public static string AutoPositionDb
        {
            get
            {
                return ConnectionStrings.Get("AutoPositionDB");
            }
        }
        public static string DbRootFolder
        {
            get
            {
                // The root is the directory that holds the common database file itself, so every
                // task path below depends on that data source.
                return Path.GetDirectoryName(CommonDbDataSource);
            }
        }

        public static string TaskFolder
        {
            get
            {
                string path = Path.Combine(DbRootFolder, "tasks");
                // The folder is created on demand at every access, so callers building task paths
                // never need to create it first.
                CommonDbHelper.EnsureDirectory(path);
                return path;
            }
        }

        public static string TaskCommonDb
        {
            get
            {
                // The file is named TaskCommon with no extension, matching the extension-less
                // task_ and log_ names built by GetFilePath.
                string path = Path.Combine(TaskFolder, "TaskCommon");
                return GetConnectionString(path);
            }
        }

        public static int CurrentVersion
        {
            get
            {
                // The cached value only ever rises: if the file reports 5 and later 3, this keeps
                // returning 5, but a later 7 replaces it.
                var version = SQLiteHelper.GetVersion(commonDbConnectionString);
                if (currentVersion == null || version > currentVersion.Value)
                {
                    currentVersion = version;
                }
                return currentVersion.Value;
            }
        }
        /// <summary>
        /// Holds the highest version read so far; it is null until CurrentVersion is first read.
        /// </summary>
        private static int? currentVersion;

        public static string CommonDbDataSource
        {
            get
            {
                return SQLiteHelper.GetDataSource(commonDbConnectionString);
            }
        }

        #endregion

        #region Internal static helper methods 

        internal static void EnsureDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        #endregion

        #region Connectionstring getter

        public static string GetConnectionString(string dataSource)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder
            {
                DataSource = dataSource
            };
            return builder.ConnectionString;
        }

        #endregion

        #region various Helper method

        private static string GetFilePath(long taskId, FileType type)
        {
            // Enum names double as file prefixes, so task 42 maps to "task_42" and its log to
            // "log_42" inside the tasks folder.
            string filename = type.ToString() + taskId;
            return Path.Combine(TaskFolder, filename);
        }

        private static string GetFilePathJournal(long taskId, FileType type)
        {
            return Path.Combine(TaskFolder, type.ToString() + taskId + "-journal");
        }

        public static string GetTaskConnectionString(long taskId)
        {
            string dataSource = CommonDbHelper.GetFilePath(taskId, FileType.task_);
            return GetConnectionString(dataSource);
        }
        public static string GetTaskLogConnectionString(long taskId)
        {
            string dataSource = CommonDbHelper.GetFilePath(taskId, FileType.log_);
            return GetConnectionString(dataSource);
        }
        public static bool TryGetTaskConnectionString(long taskId, out string connectionString)
        {
            string dataSource = CommonDbHelper.GetFilePath(taskId, FileType.task_);
            // Checking the file first keeps a missing task from yielding a connection string,
            // which could otherwise let SQLite create an empty file on open.
            if (!File.Exists(dataSource))
            {
                connectionString = null;
                return false;
            }
            connectionString = SQLiteHelper.BuildConnectionString(dataSource, 3, false, false, false);
            return true;
        }
        public static bool TryGetTaskLogConnectionString(long taskId, out string connectionString)
        {
            string dataSource = CommonDbHelper.GetFilePath(taskId, FileType.log_);
            if (!File.Exists(dataSource))
            {
                connectionString = null;
                return false;
            }
            connectionString = SQLiteHelper.BuildConnectionString(dataSource, 3, false, false, false);
            return true;
        }

        #endregion

        #region delete action

        public static void DeleteTask(long taskId)
        {
            string dataSource = CommonDbHelper.GetFilePath(taskId, FileType.task_);
            string dataSourceLog = CommonDbHelper.GetFilePath(taskId, FileType.log_);
            string connectionString = GetTaskConnectionString(taskId);
            string connectionstringLog = GetTaskLogConnectionString(taskId);


            // Setting the delete journal mode and then running an empty exclusive transaction
            // requires an exclusive lock on each file before File.Delete removes it.
            SQLiteHelper.ExecuteNonQuery(connectionString, @"pragma journal_mode=delete;begin exclusive;commit;");
            SQLiteHelper.ExecuteNonQuery(connectionstringLog, @"pragma journal_mode=delete;begin exclusive;commit;");
            File.Delete(dataSource);
            File.Delete(dataSourceLog);
        }

       public static void DeleteRedundantTaskFile()
        {
            // Any failure while reading tblTask or listing the folder is swallowed, so this
            // cleanup never throws to its caller.
            try
            {
                // The start time is taken once, so files created while the method runs are kept by
                // the CreationTime check below.
                DateTime currentTime = DateTime.Now;
                List<string> taskId = new List<string>();
                List<string> filesToDelete = new List<string>();
                string taskfolder = TaskFolder;
                DirectoryInfo directoryInfo = new DirectoryInfo(taskfolder);

                using (DbConnectionWrapper<SQLiteConnection> conn = SQLiteConnectionManager.GetConnection(CommonDbHelper.TaskCommonDb))
                {
                    using (IDbCommandProxy command = conn.CreateCommand(DbOperationMode.Normal))
                    {
                        command.CommandText = "SELECT Id FROM tblTask ";
                        using (IDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Ids become strings so they can be compared directly with the
                                // digits the regex captures from file names.
                                string id = reader.GetInt32(0).ToString();
                                taskId.Add(id);
                            }
                        }
                    }
                }

                foreach (FileInfo fileInfo in directoryInfo.GetFiles("task_*", SearchOption.TopDirectoryOnly))
                {
                    // Only journal files select a task, so a task with task_N and log_N but no
                    // task_N-journal left behind is never touched here. For example,
                    // task_7-journal with no row 7 in tblTask queues task_7, log_7, task_7-journal
                    // and log_7-journal.
                    Regex reg = new Regex(@"task_(?<Target>\d*)-journal");
                    var match = reg.Match(fileInfo.Name);
                    if (match.Success)
                    {
                        if (!taskId.Contains(match.Groups["Target"].ToString()))
                        {
                            if(fileInfo.CreationTime<currentTime)
                            {
                                // Adding the enum to a string uses its name, giving "task_7", the
                                // same form GetFilePath builds.
                                string task1 = FileType.task_ + match.Groups["Target"].ToString();
                                string log1 = FileType.log_ + match.Groups["Target"].ToString();
                                string task2 = FileType.task_ + match.Groups["Target"].ToString() + "-journal";
                                string log2 = FileType.log_ + match.Groups["Target"].ToString() + "-journal";
                                filesToDelete.Add(task1);
                                filesToDelete.Add(log1);
                                filesToDelete.Add(task2);
                                filesToDelete.Add(log2);
                            }
                           
                        }
                    }
                }

                foreach (string fileName in filesToDelete)
                {
                    string fileNameForDelete = Path.Combine(taskfolder, fileName);
                    if (File.Exists(fileNameForDelete))
                    {
                        // A file that cannot be deleted, such as one still open elsewhere, is
                        // skipped, and the other queued files are still tried.
                        try
                        {
                            File.Delete(fileNameForDelete);
                        }
                        catch
                        {
                            continue;
                        }

                    }
                }
            }
            catch
            {

            }

        }
 
        #endregion

        /// <summary>
        /// Member names are used verbatim as file-name prefixes, so renaming one changes which
        /// files every path method and the cleanup find.
        /// </summary>
        private enum FileType
        {
            task_ = 0,
            log_ = 1,
        }
    }
}
