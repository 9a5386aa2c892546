using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    /// <summary>
    /// Checks of domains typed into the competitor settings, and their error display.
    /// </summary>
    public static class DomainUtils
    {
        private static readonly Regex DomainPattern = new Regex(@"^([a-z0-9]([a-z0-9\-]*[a-z0-9])?\.)+[a-z]{2,}$", RegexOptions.IgnoreCase);

        public static bool ValidValidateDomain(string domain)
        {
            return DomainPattern.IsMatch(domain);
        }

        /// <summary>
        /// Shows the error over owner. Null means it was dealt with; callers rethrow otherwise.
        /// </summary>
        public static Exception HandleException(IWin32Window owner, Exception ex)
        {
            MessageBox.Show(owner, ex.Message, SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }
    }
}
