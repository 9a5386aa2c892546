using System;
using System.Runtime.InteropServices;

namespace VeldaBex.Search.Presentation
{
    /// <summary>
    /// Windows version checks and the user32 messages the themed controls send. Off Windows there
    /// is no user32, so SendMessage does nothing there.
    /// </summary>
    public static class Win32
    {
        public const int WM_SETREDRAW = 0x000B;
        public const int WM_PRINTCLIENT = 0x0318;
        public const int PRF_CLIENT = 0x0004;
        public const int TV_FIRST = 0x1100;
        public const int TVM_SETBKCOLOR = TV_FIRST + 29;
        public const int TVM_SETEXTENDEDSTYLE = TV_FIRST + 44;
        public const int TVS_EX_DOUBLEBUFFER = 0x0004;

        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        public static bool IsWinXP
        {
            get { return IsWindows && Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor >= 1; }
        }

        public static bool IsWinVista
        {
            get { return IsWindows && Environment.OSVersion.Version.Major >= 6; }
        }

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            if (!IsWindows)
            {
                return IntPtr.Zero;
            }
            return NativeSendMessage(hWnd, msg, wParam, lParam);
        }
    }
}
