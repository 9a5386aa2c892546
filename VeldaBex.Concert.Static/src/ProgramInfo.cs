using System;
using System.Reflection;

namespace VeldaBex.Concert.Static
{
    /// <summary>
    /// Facts about the running program: its version, folder and operating system.
    /// </summary>
    public static class ProgramInfo
    {
        /// <summary>
        /// The version of the program's executable.
        /// </summary>
        public static string GetAppVersion()
        {
            return Assembly.GetEntryAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// The program's base folder.
        /// </summary>
        public static string GetAppDictionary()
        {
            return Application.ApplicationBase;
        }

        public static string GetOSVersion()
        {
            return Environment.OSVersion.ToString();
        }
    }
}
