/*
 * Runs a delegate on the thread that owns a control and returns its result. From another thread,
 * SafeInvoke marshals a call to itself through BeginInvoke and blocks on EndInvoke, so the
 * re-entered call takes the direct branch. A control with no handle yet, or one already disposed
 * on its own thread, gives null without running the delegate.
 */
using System;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation
{
    public static class ControlExtend
    {
        private delegate object SafeInvokeCallback(Control control, Delegate method, params object[] parameters);            

        public static object SafeInvoke(this Control control, Delegate method, params object[] parameters)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            if (control.InvokeRequired)
            {
                IAsyncResult asyncResult = null;

                try
                {
                    asyncResult = control.BeginInvoke(new SafeInvokeCallback(SafeInvoke), control, method, parameters);
                }
                catch (InvalidOperationException)
                {
                    // It could be ok to ignore this exception, because this is a control which
                    // handle has not been created.
                }

                if(asyncResult != null)
                    return control.EndInvoke(asyncResult);
            }
            else
            {
                // A disposed control is skipped quietly, so null also comes back here.
                if (!control.IsDisposed)
                {
                    return method.DynamicInvoke(parameters);
                }
            }
            return null;
        }
    }
}
