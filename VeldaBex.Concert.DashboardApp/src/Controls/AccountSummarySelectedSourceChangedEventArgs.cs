using System;
using System.Collections.Generic;
using VeldaBex.Concert.Reporting.Controls;

namespace VeldaBex.Concert.DashboardApp.Controls
{
    /// <summary>
    /// The account summaries of the rows selected in the summary grid.
    /// </summary>
    public class AccountSummarySelectedSourceChangedEventArgs : EventArgs
    {
        public AccountSummarySelectedSourceChangedEventArgs(List<AccountSummaryDataCollection> selectedData)
        {
            SelectedData = selectedData;
        }

        public List<AccountSummaryDataCollection> SelectedData { get; private set; }
    }
}
