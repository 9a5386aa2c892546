using System;

namespace VeldaBex.Concert.Design
{
    /// <summary>
    /// Arguments of CustomDateRangeEventHandler.
    /// </summary>
    public class CustomDateRangeEventArgs : EventArgs
    {
    }
}
