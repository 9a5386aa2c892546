using System;
using System.Runtime.InteropServices;

namespace VeldaBex.AutoUpdate
{
    internal static class ExternUtils
    {
        public const int WM_CLOSE = 0x10;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Closes the first top-level window whose title is the given caption, such as an open message box.
        /// </summary>
        public static void KillMessageBox(string caption)
        {
            IntPtr ptr = FindWindow(null, caption);
            if (ptr != IntPtr.Zero)
            {
                PostMessage(ptr, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
        }
    }
}
