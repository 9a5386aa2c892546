/*
 * Keeps the process-wide list of user objects and the per-account database files behind them.
 * GetAllUsers loads the list once by running one user query per used database file and caching
 * each returned object, and it returns the live list itself, so callers see later changes. AddUser
 * copies the standard database to a new file for an account, and DeleteUser closes and deletes a
 * user's file. ConnectionManager maps accounts and users to file paths, and changes to the list
 * and files happen under syncRoot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using VeldaBex.LocationManagement;
using VeldaBex.OptionConfig;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    internal static class SEMUserManager
    {
        static readonly object syncRoot = new object();
        
        private static List<SEMObjectBase> currentUsers;

        public static IEnumerable<SEMObjectBase> GetAllUsers()
        {
            if (currentUsers == null)
            {
                lock (syncRoot)
                {
                    if (currentUsers == null)
                    {
                        LoadAllUsers();
                    }
                }
            }
            return currentUsers;
        }

        /// <summary>
        /// 删除单个用户
        /// </summary>
        /// <param name="user"></param>
        public static void DeleteUser(SEMUserBase user)
        {
            lock (syncRoot)
            {
                InternalDeleteUser(user);
            }
        }

        /// <summary>
        ///  删除用户
        /// </summary>
        /// <param name="users"></param>
        public static void DeleteUsers(IEnumerable<SEMUserBase> users)
        {
            lock (syncRoot)
            {
                foreach (var item in users)
                {
                    InternalDeleteUser(item);
                }
            }
        }

        /// <summary>
        /// 新增用户
        /// </summary>
        /// <param name="user"></param>
        /// <param name="account"></param>
        public static void AddUser(SEMUserBase user, SEMAccountBase account)
        {
            string dbFullName;
            lock (syncRoot)
            {
                //此时你应该保证userName和UserID是唯一的
                //根据user创建一个新的数据库.
                dbFullName = LocationUtils.GetUniqueUsedDBFullName(GetDBFileName(user,account));
                // Registers the new path for the account ID, so connection lookups for this
                // account resolve to it.
                ConnectionManager.AddDBFullName(account.ID, dbFullName);
                // File.Copy does not overwrite, so it throws if a file already exists at that
                // path.
                File.Copy(LocationInstance.FullNameStandardDB, dbFullName);//拷贝标准数据库到用户目录
                // GetAllUsers must have run first, because currentUsers is only created by
                // LoadAllUsers.
                currentUsers.Add(user);
            }
        }

        public static bool CloseConnection(SEMAccountBase account)
        {
            return SQLiteConnectionPoolManager.CloseConnection(ConnectionManager.GetConnectionString(account));
        }

        private static void InternalDeleteUser(SEMUserBase user)
        {
            // The file path is looked up from the user's first child. Closing the pool connection
            // built from that path first keeps the file from being held open when it is deleted.
            string dbFullName = ConnectionManager.GetDBFullName(user.Children.FirstOrDefault());
            SQLiteConnectionPoolManager.CloseConnection("Data Source=" + dbFullName);
            File.Delete(dbFullName); //删除用户
            currentUsers.Remove(user);
            ConnectionManager.RemoveDBFullName(user);
        }

        private static void LoadAllUsers()
        {
            IEnumerable<SEMObjectQueryAllUserCommand> commands = GetQueryUserCommands();
            // No used database files means an empty list rather than null, so the null check in
            // GetAllUsers stops further reloads.
            if (commands.Count() == 0)
            {
                currentUsers = new List<SEMObjectBase>();
                return;
            }
            currentUsers = GetAllUsers(commands);
        }

        private static List<SEMObjectBase> GetAllUsers(IEnumerable<SEMObjectQueryAllUserCommand> commands)
        {
            ISEMObjectCacheService objectCache = SEMObjectManagementManager.Manager.ObjectCache;
            var result = new List<SEMObjectBase>(commands.Count());
            foreach (var command in commands)
            {
                var objList = (SEMObjectManagementManager.Manager.DataService
                    .ExecuteReader(command).Result as IEnumerable<object>);
                string connectionString = command.GetConnectionString();
                // Strips the prefix that CreateQueryUserCommands added; for example, "Data
                // Source=u1.db" gives "u1.db".
                string dbFullName = connectionString.Substring("Data Source=".Length);
                foreach (var obj in objList)
                {
                    SEMObjectBase item = obj as SEMObjectBase;
                    // Only objects for which AddDBFullName returns true are cached and returned,
                    // and only they have their children reloaded.
                    if (ConnectionManager.AddDBFullName(item, dbFullName))
                    {
                        objectCache.Add(obj);
                        result.Add(item);
                        item.ReloadAllChildren();
                    }
                    SQLiteConnectionPoolManager.CloseConnection(connectionString);
                }
            }
            return result;
        }

        private static IEnumerable<SEMObjectQueryAllUserCommand> GetQueryUserCommands()
        {
            string[] usedDBFullNames = LocationUtils.GetUsedDBFullNames();
            if (usedDBFullNames.Length == 0)
            {
                // Returns an empty array rather than null, so LoadAllUsers can count it.
                return new SEMObjectQueryAllUserCommand[0];
            }
            return CreateQueryUserCommands(usedDBFullNames);
        }
        private static IEnumerable<SEMObjectQueryAllUserCommand> CreateQueryUserCommands(string[] dbFullNames)
        {
            var result = new List<SEMObjectQueryAllUserCommand>(dbFullNames.Length);
            // Creates one query command per file, each for the same search engine type, with a
            // "Data Source=" connection string to that file.
            foreach (var dbFullName in dbFullNames)
            {
                //创建命令
                result.Add(new SEMObjectQueryAllUserCommand(SearchEngineType.Baidu, "Data Source=" + dbFullName));
            }
            return result;
        }

        /// <summary>
        /// 得到User对应数据库的文件名
        /// </summary>
        /// <param name="user"></param>
        /// <param name="account"></param>
        /// <returns></returns>
        private static string GetDBFileName(SEMUserBase user, SEMAccountBase account)
        {
            // The name comes from the account ID alone.
            return LocationUtils.GetDBFileName(account.ID.ToString());
        }
    }
}
