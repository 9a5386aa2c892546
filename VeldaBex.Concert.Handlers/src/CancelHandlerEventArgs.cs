/*
 * Cancelable event argument; OnCancelChanged passes the current Cancel value to any
 * FireCancelChanged subscribers and does nothing when there are none.
 */
using System;
using System.ComponentModel;

namespace VeldaBex.Concert.Handlers
{
    public class CancelHandlerEventArgs : CancelEventArgs
    {
        public event Action<bool> FireCancelChanged;

        void OnCancelChanged()
        {
            if (FireCancelChanged != null)
            {
                FireCancelChanged(Cancel);
            }
        }
    }
}
