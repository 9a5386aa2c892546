using System;
using System.IO;

namespace VeldaBex.Shared
{
    /// <summary>
    /// Shared paths of the program: the per-user data folder that holds logs and layouts, and the
    /// registry key of the installed add-in.
    /// </summary>
    public static class VeldaBexConstants
    {
        /// <summary>
        /// Registry key under HKEY_CURRENT_USER whose "Version" value holds the installed version.
        /// </summary>
        public const string AddinRegisterPath = @"Software\VeldaBex\Concert";

        /// <summary>
        /// The per-user data folder of the program; it is created when missing.
        /// </summary>
        public static string GetGenericPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VeldaBex");
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// A sub folder of the per-user data folder; it is created when missing.
        /// </summary>
        public static string GetGenericPath(string folder)
        {
            string path = Path.Combine(GetGenericPath(), folder);
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
