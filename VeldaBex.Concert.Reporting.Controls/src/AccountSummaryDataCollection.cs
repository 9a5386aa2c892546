/*
 * Holds the grid rows for one account, along with the account's id, name, culture, search engine
 * type and icon, and a Checked flag. The constructor copies the engine type and icon from the
 * SearchEngineParam, stores the remaining arguments, copies the rows into a new list and sets
 * Checked to true. Only Checked can be changed later, but the row list is handed out by reference,
 * so callers can add or remove rows through AccountSummaryItems.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjects;
using System.Globalization;
using System.Drawing;

namespace VeldaBex.Concert.Reporting.Controls
{
    public class AccountSummaryDataCollection
    {
        private List<AccountSummaryDataItem> accountSummaryItems;//Data Item in the grid.
        /// <summary>
        /// Constructor
        /// </summary>
        public AccountSummaryDataCollection(
            SearchEngineParam param,
            long accountId,
            string accountName,
            System.Globalization.CultureInfo cultureInfo,
            IEnumerable<AccountSummaryDataItem> dataItems)
        {
            // param must not be null, because it is dereferenced here before anything else is
            // stored.
            this.SearchEngineType = param.SearchEngineType;
            this.SearchEngineLog = param.Icon;
            this.AccountID = accountId;
            this.AccountName = accountName;
            this.CultureInfo = cultureInfo;
            // ToList copies the sequence, so later changes to the caller's source do not show up
            // here. A null dataItems throws ArgumentNullException from LINQ.
            this.accountSummaryItems = dataItems.ToList();
            // New collections start shown on the grid.
            this.Checked = true;
        }


        /// <summary>
        /// SearchEngineType
        /// </summary>
        public SearchEngineType SearchEngineType
        {
            get;
            private set;
        }


        public Image SearchEngineLog
        {
            get;
            private set;
        }

        /// <summary>
        ///  AccountName
        /// </summary>
        public string AccountName
        {
            get;
            private set;
        }

        /// <summary>
        ///  AccountID
        /// </summary>
        public long AccountID
        {
            get;
            private set;
        }

        /// <summary>
        ///  Checked to indicate whether show on this account on the grid row.
        /// </summary>
        public bool Checked { get; set; }

        /// <summary>
        /// Culture information for current account.
        /// </summary>
        public CultureInfo CultureInfo
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns the live list, not a copy. The constructor always assigns a list, so the null
        /// branch only covers the field being null for some other reason.
        /// </summary>
        public List<AccountSummaryDataItem> AccountSummaryItems
        {
            get
            {
                if (accountSummaryItems == null)
                {
                    accountSummaryItems = new List<AccountSummaryDataItem>();
                }
                return accountSummaryItems;
            }
        }
    }
}
