using System;
using System.IO;
using System.Deployment.Application;

namespace VeldaBex.LocationManagement
{
    public static class LocationInstance
    {
        //During installation, following 2 setting files should not be installed to customer's PC to prevent lost.
        public const string QuickEditSettings = "Settings.dat";
        public const string UserFilter = "UserFilter.dat";

        public const string ExtensionDB = ".s3db";
        public const string FileTypeDB = "*.s3db";

        public const string FileNameStandardDB = "BaiduSEM.s3db";

        //Data Folder
        public const string FolderNameDB = "DB";

        //DB Update Folder
        public const string FolderNameDBUpdate = "DBUpdate";

        public const string FolderNameBaiduEditor = "BaiduEditor";

        public const string FolderNameOnlineMessage = "OnlineMessage";

        public static readonly string PathDataFile;
        public static readonly string PathDBUpdate;

        //User's custom setting folder
        public static readonly string PathCustomerSetting;
        public static readonly string PathUsedDB;
        public static readonly string FullNameOriginalDB;
        public static readonly string FullNameStandardDB;

        /// <summary>
        /// The order matters: PathCustomerSetting and PathDataFile must be set before the paths
        /// combined from them. Reading any member runs this once and creates the per-user folder as
        /// a side effect.
        /// </summary>
        static LocationInstance()
        {
            //user custom setting
            PathCustomerSetting = GetGenaralUserFolder("");

            // Under ClickOnce the deployment data folder holds the shipped data; otherwise the
            // executable folder is used. The trailing backslash is trimmed so every path built
            // from it has one separator form.
            PathDataFile = DeploymentDataDirectory() ?? AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');
           
            //DB Update Folder under Data Folder.
            PathDBUpdate =  Path.Combine(PathDataFile, FolderNameDBUpdate);

            //DB Folder
            PathUsedDB = Path.Combine(PathCustomerSetting, FolderNameDB);

            
            // Shipped copy under the data folder's DB subfolder, separate from the per-user
            // PathUsedDB.
            FullNameOriginalDB = Path.Combine(Path.Combine(PathDataFile, FolderNameDB), FileNameStandardDB);
            //Original BaiduSEM.s3db inside DBUpdate folder
            FullNameStandardDB = Path.Combine(PathDBUpdate, FileNameStandardDB);
            
        }

        /// <summary>
        /// The ClickOnce data folder, or null when not network-deployed. A runtime without
        /// ClickOnce (Mono) cannot compile ClickOnceDataDirectory, which counts as not deployed.
        /// </summary>
        private static string DeploymentDataDirectory()
        {
            try
            {
                return ClickOnceDataDirectory();
            }
            catch (TypeLoadException)
            {
                return null;
            }
        }

        private static string ClickOnceDataDirectory()
        {
            return ApplicationDeployment.IsNetworkDeployed ? ApplicationDeployment.CurrentDeployment.DataDirectory.TrimEnd('\\') : null;
        }

        //folder name : Sub folder
        public static string GetGenaralUserFolder(string folderName)
        {
            // Per-user root under local application data, so files here stay with the machine
            // profile and are not roamed.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), FolderNameBaiduEditor);
            string path;

            // If no folderName passed in, returns BaiduEditorFolder
            if (!string.IsNullOrEmpty(folderName))
            {
                // A null or empty folderName gives the root itself; otherwise a subfolder.
                path = Path.Combine(folder, folderName);
            }
            else
            {
                path = folder;
            }

            // Create the path if it does not exist.
            if (!Directory.Exists(path))
            {
                // CreateDirectory also builds any missing parent folders.
                Directory.CreateDirectory(path);
            }

            // Return the folder.
            return path;
        }
    }
}
