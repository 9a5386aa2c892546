/*
 * Holds the Win32 extended style flag for tool windows and imports two user32 window-lookup
 * functions.
 */
using System;


using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Windows.Forms.Design;


namespace VeldaBex.Shared.MenuManage
{
    public static class NativeMethods
    {
        public const int WS_EX_TOOLWINDOW = 128;

        /// <summary>
        /// Returns the handle of the focused window in the calling thread's message queue, or
        /// IntPtr.Zero if there is none.
        /// </summary>
        [DllImport("user32", ExactSpelling = true, CharSet = CharSet.Auto)]
        internal static extern IntPtr GetFocus();
        [DllImport("user32", CharSet = CharSet.Auto)]
        internal static extern IntPtr GetParent(IntPtr hWnd);
    }
}
