using VeldaBex.Concert.Static;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    /// <summary>
    /// Phoenix settings from the program's appSettings.
    /// </summary>
    internal static class PhoenixServiceSettings
    {
        /// <summary>
        /// Whether downloaded report files are deleted once loaded; on unless the setting
        /// "RemovePhoenixPerfFiles" is "false".
        /// </summary>
        public static bool RemovePhoenixPerfFiles
        {
            get { return !string.Equals(ServiceSettings.Get("RemovePhoenixPerfFiles"), "false", System.StringComparison.OrdinalIgnoreCase); }
        }
    }
}
