using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VeldaBex.Search.AdManagement
{
    /// <summary>
    /// Runs an event handler on the thread of the control it belongs to.
    /// </summary>
    public class EventHandlerForControl<T> where T : EventArgs
    {
        private readonly Control control;
        private readonly EventHandler<T> handler;

        public EventHandlerForControl(Control control, EventHandler<T> handler)
        {
            this.control = control;
            this.handler = handler;
        }

        /// <summary>
        /// Nothing runs once the control is disposed.
        /// </summary>
        public void EventHandler(object sender, T e)
        {
            if (control.IsDisposed)
            {
                return;
            }
            if (control.InvokeRequired)
            {
                control.Invoke(handler, sender, e);
            }
            else
            {
                handler(sender, e);
            }
        }
    }

    /// <summary>
    /// Calls into the Windows API that the editor's dialogs use.
    /// </summary>
    internal static class ExternUtils
    {
        private const int SC_CLOSE = 0xF060;
        private const int MF_DISABLED = 0x2;
        private const int MF_GRAYED = 0x1;

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, int bRevert);

        [DllImport("user32.dll")]
        private static extern int EnableMenuItem(IntPtr hMenu, int uIDEnableItem, int uEnable);

        /// <summary>
        /// Greys out the close button of the form's window.
        /// </summary>
        public static void DisableCloseButton(Form form)
        {
            IntPtr menuHandle = GetSystemMenu(form.Handle, 0);
            EnableMenuItem(menuHandle, SC_CLOSE, MF_GRAYED | MF_DISABLED);
        }
    }
}

namespace VeldaBex.Search.AdManagement.Controls
{
    public delegate void UpdateNodeHandler(SEMObjectBase semObj);
}

namespace VeldaBex.Search.Presentation
{
    /// <summary>
    /// The images of the theme as the editor's windows ask for them.
    /// </summary>
    public static class ThemeImageExtensions
    {
        public static Icon GetPixel16Icon(this Theme theme, string name)
        {
            Bitmap image = theme.GetPixel16Image(name) as Bitmap;
            return image == null ? null : Icon.FromHandle(image.GetHicon());
        }

        /// <summary>
        /// An image kept at its own size, such as a logo.
        /// </summary>
        public static Image GetNonstandardImage(this Theme theme, string name)
        {
            return theme.GetPixel32Image(name);
        }
    }

    /// <summary>
    /// The service through which the editor's dialogs find the window that owns them.
    /// </summary>
    public class DialogService
    {
        public DialogService(IntPtr ownerHandle)
        {
            this.OwnerHandle = ownerHandle;
        }

        public IntPtr OwnerHandle { get; private set; }
    }
}

namespace VeldaBex.Shared.Extension
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// True for a missing list or one without items.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this ICollection<T> items)
        {
            return items == null || items.Count == 0;
        }
    }
}
