using VeldaBex.Concert.Static;

namespace VeldaBex.Concert.Core.Services
{
    /// <summary>
    /// Version texts shown in the About panel.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// The program version cut to its first three parts, e.g. 2.1.0 for 2.1.0.345.
        /// </summary>
        public static string GetDisplayedAppVersion()
        {
            string[] parts = ProgramInfo.GetAppVersion().Split('.');
            return string.Join(".", parts, 0, parts.Length > 3 ? 3 : parts.Length);
        }

        /// <summary>
        /// The full four-part version, in brackets.
        /// </summary>
        public static string GetVersionInfo()
        {
            return "(" + ProgramInfo.GetAppVersion() + ")";
        }
    }
}
