/*
 * Event data carrying one or more selected objects. The single-item constructor wraps its argument
 * in a one-element array, so Item and Items read from the same array.
 */
using System;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjectManagement
{
    public class SelectedItemEventArgs : EventArgs
    {
        private SEMObjectBase[] selectedItems;

        public SelectedItemEventArgs(SEMObjectBase item)
        {
            selectedItems = new SEMObjectBase[] { item };
        }

        /// <summary>
        /// Stores the caller's array itself, so later changes to that array show through Items.
        /// </summary>
        public SelectedItemEventArgs(SEMObjectBase[] items)
        {
            selectedItems = items;
        }

        public SEMObjectBase Item
        {
            // Returns the first element, or null when the array is null or empty.
            get
            {
                if (selectedItems != null && selectedItems.Length >= 1)
                    return selectedItems[0];
                else
                    return null;
            }
        }

        public SEMObjectBase[] Items
        {
            get { return selectedItems; }
        }
    }
}
