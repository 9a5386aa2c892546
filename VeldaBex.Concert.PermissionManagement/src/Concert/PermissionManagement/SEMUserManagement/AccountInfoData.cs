/*
 * Wraps an SEMAccountInfo for display in the account list. Name, last update time and search
 * engine text are read from the wrapped account on every get. Cost, balance, quota, allowed
 * domain, agency and days left are settable values held only here. GetSearchEngineText is static,
 * so it can turn a numeric engine id into display text without an instance.
 */
namespace VeldaBex.Concert.PermissionManagement.SEMUserManagement
{
    using System;
    using VeldaBex.Hosting.MembershipModel;

    public class AccountInfoData
    {
        private readonly SEMAccountInfo account;

        public AccountInfoData(SEMAccountInfo account)
        {
            this.account = account;
        }
        public SEMAccountInfo Account
        {
            get
            {
                return this.account;
            }
        }

        public string AccountName
        {
            get
            {
                return this.account.AccountName;
            }
        }

        public string SearchEngineText
        {
            get
            {
                // The id is read from the wrapped account on each call, so a null account given to
                // the constructor makes this and the other read-through properties throw.
                return GetSearchEngineText(account.SearchEngineId);
            }
        }

        public double TotalCost { get; set; }
        public double Balance { get; set; }
        public int RQuota { get; set; }

        public DateTime LastUpdateTime
        {
            get
            {
                return this.account.LastUpdateTime;
            }
        }

        public string AllowDomain { get; set; }
        public string AgencyName { get; set; }

        public static string GetSearchEngineText(int searchEngineId)
        {
            int id = searchEngineId; 
            // Only ids 4, 6 and 7 have text; any other id, including 0 or a negative value,
            // returns an empty string rather than failing.
            switch (id)
            {
                case 4:
                    return "百度";
                case 6:
                    return "搜狗";
                case 7:
                    return "360";
                default:
                    return string.Empty;
            }

        }
        public string DaysLeft { get; set; }
    }
}
