/*
 * Holds the application's chosen culture. GetLanguageString gives its name, or "en-US" when none
 * is set. UpdateCultureInfo applies it to the calling thread's formatting and UI cultures and does
 * nothing while it is null.
 */
using System.Globalization;
using System.Threading;

namespace VeldaBex.Shared
{
    public static class LocalizationEngine
    {
        #region Properties

        public static CultureInfo CultureInfo { get; set; }

        #endregion Properties

        #region Public Methods

        public static string GetLanguageString()
        {
            return CultureInfo != null ? CultureInfo.Name : "en-US";
        }

        public static void UpdateCultureInfo()
        {
            if (CultureInfo != null)
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo;
                Thread.CurrentThread.CurrentUICulture = CultureInfo;
            }
        }

        #endregion Public Methods
    }
}
