using System;
using System.Runtime.InteropServices;

namespace veldaBex.Search.RankHelper.UI.Comm
{
    /// <summary>
    /// Closes a message box that would get in the way of a login dialog.
    /// </summary>
    public static class RankHelperShowBoxHelper
    {
        private const int WM_CLOSE = 0x0010;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Asks the top-level window titled caption, if any, to close. False when it is there and
        /// the request could not be posted.
        /// </summary>
        public static bool KillMessageBox(string caption)
        {
            IntPtr ptr = FindWindow(null, caption);
            return ptr == IntPtr.Zero || PostMessage(ptr, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
        }
    }
}
