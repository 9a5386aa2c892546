using System;
using System.Windows.Forms;

namespace SetupUtils
{
    /// <summary>
    /// This class allows to wrap HWND object from a foreign process as an IWin32Window,
    /// which can be consumed by Windows Forms API methods, e.g. ShowDialog().
    /// </summary>
    public class WindowWrapper : IWin32Window
    {
        /// <summary>
        /// The handle to an external window.
        /// </summary>
        private IntPtr _hwnd;
        /// <summary>
        /// Initializes a new instance of the WindowWrapper class.
        /// </summary>
        /// <param name="handle">Handle to the external window.</param>
        public WindowWrapper(IntPtr handle)
        {
            // Stores the handle as given; no check is made that it refers to a live window, and a
            // zero handle is passed through unchanged.
            _hwnd = handle;
        }

        /// <summary>
        /// Provides the Win32 Handle to the external window.
        /// </summary>
        public IntPtr Handle
        {
            // Returned to Windows Forms as the owner, so a dialog shown with this wrapper stays in
            // front of the foreign window.
            get { return _hwnd; }
        }
    }
}
