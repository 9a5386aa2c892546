using System;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// Carries the new state of the header checkbox of a DataGridViewCheckBoxHeaderCell.
    /// </summary>
    public class DataGridViewCheckboxHeaderEventArgs : EventArgs
    {
        public bool CheckedState { get; set; }
    }
}
