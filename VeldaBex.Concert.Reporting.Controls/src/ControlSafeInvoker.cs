using System;
using System.Windows.Forms;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// Runs a function on a control's UI thread, directly when already on it.
    /// </summary>
    public static class ControlSafeInvoker
    {
        public static object SafeInvoke<TControl>(TControl control, Func<TControl, object> function)
            where TControl : Control
        {
            if (control.InvokeRequired)
            {
                return control.Invoke(new Func<object>(() => function(control)));
            }

            return function(control);
        }
    }
}
