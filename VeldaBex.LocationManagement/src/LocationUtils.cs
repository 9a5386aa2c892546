/*
 * Builds database file names, lists the database files in the folder that LocationInstance
 * computes, and creates that folder when it is missing, so a first listing returns an empty array
 * instead of failing.
 */
using System.IO;

namespace VeldaBex.LocationManagement
{
    public static class LocationUtils
    {
        private const string NameConnector = "_";

        private const string DefaultSearchEngineName = "Unknown";
        
        private const string DBFilePrefix = "FC_";

        public static void EnsureDirectory(string location)
        {
            if (!Directory.Exists(location))
            {
                Directory.CreateDirectory(location);
            }
        }

        public static string[] GetUsedDBFullNames()
        {
            // Returns full paths of every *.s3db file directly in PathUsedDB.
            return LocationUtils.GetFiles(LocationInstance.PathUsedDB, LocationInstance.FileTypeDB);
        }

        public static string[] GetFiles(string path, string fileType)
        {
            LocationUtils.EnsureDirectory(path);

            return Directory.GetFiles(path, fileType);

        }

        public static string GetUniqueUsedDBFullName(string dbName)
        {
            return GetUniqueFullName(LocationInstance.PathUsedDB, dbName);
        }

        public static string GetUniqueFullName(string location, string name)
        {
            string extension = Path.GetExtension(name);
            string newNameWithoutExtension = Path.GetFileNameWithoutExtension(name);
            string fullname = Path.Combine(location, name);
            // The counter starts at 1, so the first clash adds "_1". For example, if "a.s3db" and
            // "a_1.s3db" both exist, the result is "a_2.s3db"; a free name comes back unchanged.
            int idx = 1;
            while (File.Exists(fullname))
            {
                fullname = Path.Combine(location, newNameWithoutExtension + LocationUtils.NameConnector + idx++ + extension);
            }

            return fullname;
        }

        public static string GetDBFileName(string accountID)
        {
            // For example, account ID "42" gives "FC_42.s3db".
            return DBFilePrefix + accountID + LocationInstance.ExtensionDB;
        }
    }
}
