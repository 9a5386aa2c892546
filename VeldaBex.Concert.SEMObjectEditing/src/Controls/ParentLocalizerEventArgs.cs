using System;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    /// <summary>
    /// Data of ParentLocalizerEventHandler.
    /// </summary>
    public class ParentLocalizerEventArgs : EventArgs
    {
    }
}
