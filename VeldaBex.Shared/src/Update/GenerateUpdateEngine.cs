/*
 * Provides one shared engine that reports the installed add-in version, read once from the current
 * user's registry key. It also has static helpers to swap in replacement updater files and to
 * check for an internet connection. Both lazily created values, the engine and the version, are
 * guarded by the same lock with a check before and after taking it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace VeldaBex.Shared.Update
{
    public class GenerateUpdateEngine
    {
        private const string serviceName = "UpdatingService";
        private const string updateProcessorName = "AutoUpdateProcesser.exe";
        /// <summary>
        /// Shared by Instance and CurrentVersion, so only one thread at a time can create either
        /// value.
        /// </summary>
        private static readonly object syncRoot = new object();
        private static GenerateUpdateEngine instance;
        private System.Version currentVersion;
        private bool isUpdate;

        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(
        int Description,
        int ReservedValue
        );


        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern int FindWindow(string ClassName, string WindowName);
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern IntPtr SetForegroundWindow(int hWnd);


        /// <summary>
        /// The GenerateUpdateEngine's instance. 
        /// </summary>
        public static GenerateUpdateEngine Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second check is needed because two threads can both pass the outer
                        // null check; only the first to take the lock creates the engine.
                        if (instance == null)
                            instance = new GenerateUpdateEngine();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Get current version
        /// </summary>
        public System.Version CurrentVersion
        {
            get
            {
                if (currentVersion == null)
                {
                    lock (syncRoot)
                    {
                        if (currentVersion == null)
                        {
                            // Cached after the first read, so a later change to the registry value
                            // is not picked up for the rest of the process.
                            currentVersion = GenerateUpdateEngine.GetVersionFromRegister();
                        }
                    }
                }
                return currentVersion;
            }
        }

        /// <summary>
        /// Replace auto-update processor file.
        /// </summary>
        static void ReplaceProcessorFile()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // Searches the base directory and every subdirectory, and matches any extension,
            // including names ending in ".New".
            string[] newFileNames = Directory.GetFiles(baseDir, "AutoUpdateProcesser.*", SearchOption.AllDirectories);
            if (newFileNames != null && newFileNames.Length > 0)
            {
                foreach (string newFile in newFileNames)
                {
                    if (newFile.EndsWith(".New"))
                    {
                        // For example, "AutoUpdateProcesser.exe.New" becomes
                        // "AutoUpdateProcesser.exe", which the copy then overwrites.
                        string origFileName = newFile.Substring(0, newFile.Length - ".New".Length);
                        File.Copy(newFile, origFileName, true);
                        // The delete runs only after the copy succeeds, so a failed copy leaves
                        // the ".New" file in place.
                        File.Delete(newFile);
                    }
                }
            }
        }

        static bool IsConnectInternet()
        {
            int i = 0;
            return InternetGetConnectedState(i, 0);
        }

        /// <summary>
        /// Get app version from register
        /// </summary>
        /// <returns></returns>
        public static System.Version GetVersionFromRegister()
        {
            RegistryKey key = null;
            string version = string.Empty;
            try
            {
                // The key is opened with write access even though it is only read; a missing key
                // leaves version empty.
                key = Registry.CurrentUser.OpenSubKey(VeldaBexConstants.AddinRegisterPath, true);
                if (key != null)
                    version= (key.GetValue("Version") ?? string.Empty).ToString();
            }
            finally
            {
                if (key != null)
                    key.Close();
            }            
            return new System.Version(string.IsNullOrEmpty(version) ? "1.0.0.0" : version);
        }
    }
}
