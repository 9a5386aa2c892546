using System.Configuration;

namespace VeldaBex.Concert.Static
{
    /// <summary>
    /// The program's settings from the appSettings of its config file.
    /// </summary>
    public static class ServiceSettings
    {
        /// <summary>
        /// Null when the key is not set.
        /// </summary>
        public static string Get(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// The folder that downloaded performance report files are written to, under the per-user
        /// data folder.
        /// </summary>
        public static string PerfFileDownladPath
        {
            get { return Application.GetGenericPath("PerformanceFiles"); }
        }
    }
}
