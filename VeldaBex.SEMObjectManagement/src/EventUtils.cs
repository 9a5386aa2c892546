using System;

namespace VeldaBex.SEMObjectManagement
{
    internal static class EventUtils
    {
        /// <summary>
        /// Raises the event when it has handlers; does nothing otherwise.
        /// </summary>
        public static void Fire<T>(EventHandler<T> handler, object sender, T e) where T : EventArgs
        {
            if (handler != null)
            {
                handler(sender, e);
            }
        }
    }
}
