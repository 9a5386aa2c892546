/*
 * Two event argument types, carrying a settable string or an arbitrary object.
 */
using System;

namespace VeldaBex.Concert.Core
{
    public class TextEventArgs : EventArgs
    {
        public string Text { get; set; }
    }

    public class TagEventArgs : EventArgs
    {
        public object Tag { get; set; }
    }
}
