/*
 * A cancelable event argument with no data beyond the inherited Cancel flag.
 */
using System.ComponentModel;

namespace VeldaBex.Concert.Handlers
{
    public class CancelActionEventArgs : CancelEventArgs
    {
        public CancelActionEventArgs()
        {
        }
    }
}
