/*
 * Keeps a process-wide map from account id to database full name, guarded by one lock, and builds
 * "Data Source=" connection strings from it. GetKey resolves each SEM object to its account id, so
 * all objects under one account share one entry. A name must be registered with AddDBFullName
 * before GetConnectionString or GetDBFullName is called for any object of that account.
 */
using System.Collections.Generic;

using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.SEMObjects
{
    public static class ConnectionManager
    {
        #region Public Methods

        public const string ConnectionStringPrefix = "Data Source=";

        public static string GetConnectionString(SEMObjectBase semObj)
        {
            return ConnectionStringPrefix + GetDBFullName(semObj);
        }

        public static bool AddDBFullName(SEMObjectBase semObj, string dbFullName)
        {
            return AddDBFullName(GetKey(semObj), dbFullName);
        }

        public static string GetDBFullName(SEMObjectBase semObj)
        {
            string dbFullName;
            lock (syncRoot)
            {
                // The Dictionary indexer throws KeyNotFoundException when the account has no
                // registered name. GetKey runs inside the lock here, so any GetParent walk happens
                // while the lock is held.
                dbFullName = fullNameMapping[GetKey(semObj)];
            }
            return dbFullName;
        }

        /// <summary>
        /// The first registration wins. A second call for the same account returns false and leaves
        /// the stored name unchanged.
        /// </summary>
        public static bool AddDBFullName(long accountID, string dbFullName)
        {
            bool retval;
            lock (syncRoot)
            {
                if (!fullNameMapping.ContainsKey(accountID))
                {
                    fullNameMapping.Add(accountID, dbFullName);
                    retval = true;
                }
                else
                {
                    retval = false;
                }
            }
            return retval;
        }

        public static void RemoveDBFullName(SEMObjectBase semObj)
        {
            lock (syncRoot)
            {
                fullNameMapping.Remove(GetKey(semObj));
            }
        }

        /// <summary>
        /// Account objects use their own ID. Other objects use AccountId when it is 1 or more.
        /// Otherwise the Account ancestor returned by GetParent supplies the key.
        /// </summary>
        private static long GetKey(SEMObjectBase semObj)
        {
            if (semObj.ObjectType == SEMObjectType.Account)
            {
                return semObj.ID;
            }

            if (semObj.AccountId >= 1)
            {
                return semObj.AccountId;
            }

            return semObj.GetParent(SEMObjectType.Account).ID;
        }

        #endregion // Public Methods

        #region Members

        private static readonly object syncRoot = new object();
        private static Dictionary<long, string> fullNameMapping = new Dictionary<long, string>(4);

        #endregion // Members
    }
}
