using System.Globalization;
using System.Threading;

namespace VeldaBex.Globalization
{
    public static class LocalizationEngine
    {
        private static CultureInfo cultureInfo;

        /// <summary>
        /// Gets or sets the culture information.
        /// </summary>
        /// <value>The culture information.</value>
        public static CultureInfo CultureInfo
        {
            get { return cultureInfo; }

            set { cultureInfo = value; }
        }

        /// <summary>
        /// Gets the language string.
        /// </summary>
        /// <returns></returns>
        public static string GetLanguageString()
        {
            // Falls back to "en-US" until a culture is assigned.
            return (cultureInfo != null) ? cultureInfo.Name : "en-US";
        }

        /// <summary>
        /// Updates the culture info.
        /// </summary>
        public static void UpdateCultureInfo()
        {
            // A null culture leaves the thread's cultures untouched.
            if(CultureInfo != null)
            {
                //根据给出的区域性信息更新应用程序当前区域性。
                Thread.CurrentThread.CurrentCulture = cultureInfo;
                // Only the calling thread changes; other threads keep their own cultures, so each
                // thread must call this itself.
                Thread.CurrentThread.CurrentUICulture = cultureInfo;
            }
        }
    }
}
