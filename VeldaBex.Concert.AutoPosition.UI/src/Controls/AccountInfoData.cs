/*
 * Wraps a SEMAccountInfo for display and reads its account name through. Status, login, expiry and
 * days-left values are held separately and set by callers.
 */
using System;
namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    using VeldaBex.Hosting.MembershipModel;

    public class AccountInfoData
    {
        SEMAccountInfo account;
        /// <summary>
        /// The account is not null-checked, and AccountName dereferences it.
        /// </summary>
        public AccountInfoData(SEMAccountInfo account)
        {
            this.account = account;
        }

        public SEMAccountInfo Account
        {
            get
            {
                return account;
            }
        }


        public string AccountName
        {
            get
            {
                return account.AccountName;
            }
        }


        /// <summary>
        /// IsActive and DaysLeft are plain strings set by callers; nothing here derives them from
        /// the dates.
        /// </summary>
        public string IsActive { get; set; }

        public DateTime FirstLogin { get; set; }

        public DateTime ExpireTime { get; set; }

        public string DaysLeft { get; set; }
    }

}
