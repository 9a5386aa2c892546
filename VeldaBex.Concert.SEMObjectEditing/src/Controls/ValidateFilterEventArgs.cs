/*
 * Carries a filter name and filter string in an event, and lets a handler report back through the
 * mutable CanSave and ErrorMsg.
 */
using System;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public class ValidateFilterEventArgs : EventArgs
    {
        private string filterName = null;

        private string filterString = null;

        /// <summary>
        /// Defaults to true, so a handler must clear it to block the save.
        /// </summary>
        private bool canSave = true;

        private string errorMsg = null;

        /// <summary>
        /// Starts in the permissive state, with saving allowed and no error message.
        /// </summary>
        public ValidateFilterEventArgs(string filterName, string filterString) : this(filterName, filterString, true, null)
        {
        }

        public ValidateFilterEventArgs(string filterName, string filterString, bool canSave, string errorMsg)
        {
            this.filterName = filterName;
            this.filterString = filterString;
            this.canSave = canSave;
            this.errorMsg = errorMsg;
        }

        public string FilterName
        {
            // Null is stored as given but read back as an empty string, so this getter never
            // returns null; FilterString and ErrorMsg behave the same way.
            get { return this.filterName == null ? string.Empty : this.filterName; }
            set { this.filterName = value; }

        }

        public string FilterString
        {
            get { return this.filterString == null ? string.Empty : this.filterString; }
            set { this.filterString = value; }
        }

        public bool CanSave
        {
            get { return this.canSave; }
            set { this.canSave = value; }
        }

        public string ErrorMsg
        {
            get { return this.errorMsg == null ? string.Empty : this.errorMsg; }
            set { this.errorMsg = value; }
        }
    }
}
