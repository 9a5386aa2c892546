/*
 * Adds a task-tree refresh shortcut and three nested types to the partial AutoPositionMainForm.
 * BarItemBindModel pairs any value with a display caption. SecuritySyncAccountProviderAdapter
 * serves the security layer's ISyncAccountProvider calls through an IAdvertiserProvider: it copies
 * each user record and its account records into new objects, then hands them to the provider.
 * ExecutionFlag declares bit flags on a uint.
 */
using VeldaBex.Concert.AutoBidStrategyBase;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.AutoPosition.UI.Controls;
using VeldaBex.Concert.CrawlEngine.Crawler;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Permission;
using VeldaBex.Concert.PermissionManagement.SEMUserManagement;
using VeldaBex.Concert.Fenvitor.Connector.LocalProvider;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SynchronizationApp;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Hosting.MembershipModel;
using VeldaBex.Shared;
using VeldaBex.Threading;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Security;
using System.Windows.Forms;
namespace VeldaBex.Concert.AutoPosition.UI
{
    public partial class AutoPositionMainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// 立即刷新任务树
        /// </summary>
        private void RefreshTaskTreeNow()
        {
            // The refresh is handed straight to taskTree.RefreshTaskTree; nothing here delays or
            // batches it.
            this.taskTree.RefreshTaskTree();
        }

        /// <summary>
        /// Lets a list hold any object while showing a readable label. ToString returns the
        /// caption, so anything that displays items through ToString shows that label, and Value
        /// returns the original object. Both fields are set once in the constructor and never
        /// change.
        /// </summary>
        private class BarItemBindModel
        {
            private object _value;
            private string _caption;

            public BarItemBindModel(object value, string caption)
            {
                _value = value;
                _caption = caption;
            }

            public override string ToString()
            {
                return _caption;
            }

            public object Value
            {
                get
                {
                    return _value;
                }
            }
        }

        #region Security

        /// <summary>
        /// Implements the provider of AdvertiserProvider adaption of synchronising accounts.
        /// </summary>
        private class SecuritySyncAccountProviderAdapter : VeldaBex.Concert.Security.ISyncAccountProvider
        {
            /// <summary>
            /// The instance of AdvertiserProvider implementation.
            /// </summary>
            private VeldaBex.Concert.Connector.Providers.IAdvertiserProvider provider;

            /// <summary>
            /// Initializes a new instance of the <see cref="SecuritySyncAccountProviderAdapter"/> class.
            /// </summary>
            /// <param name="provider">An instance of AdvertiserProvider implementation.</param>
            /// <exception cref="InvalidOperationException">If the specified provider is a null reference.</exception>
            public SecuritySyncAccountProviderAdapter(VeldaBex.Concert.Connector.Providers.IAdvertiserProvider provider)
            {
                // Rejects a null provider up front, so SyncAccounts can call it without a check.
                // The exception type is InvalidOperationException, not ArgumentNullException, so
                // callers catching by type must match it.
                if (provider == null)
                {
                    throw new InvalidOperationException("The adapted provider cann");
                }

                this.provider = provider;
            }

            /// <summary>
            /// Synchronizes the SEM Accounts from the specific advertiser.
            /// </summary>
            /// <param name="advertiser">The advertiser of which accounts is to be synchronized.</param>
            /// <returns>The result of syncing.</returns>
            public IDictionary<int, IEnumerable<long>> SyncAccounts(AdvertiserDefinition advertiser)
            {
                // A null advertiser returns an empty dictionary without calling the provider at
                // all.
                if (advertiser != null)
                {
                    // Prepare the user informations.
                    List<SEMUserInfo> userInfos = new List<SEMUserInfo>();
                    var userInfosOrigin = advertiser.SEMUserInfos;
                    // A null SEMUserInfos is treated as no users, so the provider still receives
                    // the advertiser's Id with an empty array.
                    if (userInfosOrigin != null)
                    {
                        foreach (var item in userInfosOrigin)
                        {
                            // Each user is copied rather than passed through, so the provider
                            // works on objects separate from the advertiser's own list.
                            userInfos.Add(this.Copy(item));
                        }
                    }

                    // Sync.
                    return this.provider.SyncAccounts(advertiser.Id, userInfos.ToArray());
                }
                else
                {
                    return new Dictionary<int, IEnumerable<long>>(); ;
                }
            }

            /// <summary>
            /// Copies the model of a user information.
            /// </summary>
            /// <param name="userInfo">The user information in security hosting.</param>
            /// <returns>The copy of the specified user information.</returns>
            private SEMUserInfo Copy(SEMUserInfo userInfo)
            {
                // A null input still produces a new, empty SEMUserInfo, so the result is never
                // null; in that case AccountInfos is left unassigned.
                SEMUserInfo userInfoCopy = new SEMUserInfo();
                if (userInfo != null)
                {
                    userInfoCopy.UserId = userInfo.UserId;
                    userInfoCopy.UserName = userInfo.UserName;
                    userInfoCopy.Password = userInfo.Password;
                    userInfoCopy.SearchEngineId = userInfo.SearchEngineId;
                    userInfoCopy.Token = userInfo.Token;
                    userInfoCopy.CustomerId = userInfo.CustomerId;
                    userInfoCopy.AdvertiserId = userInfo.AdvertiserId;

                    // Copy children nodes: account informations.
                    List<SEMAccountInfo> accountInfosCopy = new List<SEMAccountInfo>();
                    var accountInfos = userInfo.AccountInfos;
                    if (accountInfos != null)
                    {
                        SEMAccountInfo accountCopy;
                        foreach (var item in accountInfos)
                        {
                            accountCopy = this.Copy(item);
                            // The account Copy overload does not set a parent, so this line points
                            // each copied account at the new user copy and not at the original
                            // user.
                            accountCopy.ParentUserInfo = userInfoCopy; // Set reference to parent node.
                            accountInfosCopy.Add(accountCopy);
                        }
                    }

                    // For a non-null user whose AccountInfos is null or empty, this assigns an
                    // empty array rather than null.
                    userInfoCopy.AccountInfos = accountInfosCopy.ToArray();
                }

                return userInfoCopy;
            }

            /// <summary>
            /// Copies the model of a account information.
            /// </summary>
            /// <param name="accountInfo">The information of an account owned by a user.</param>
            /// <returns>The copy of the specified account information.</returns>
            private SEMAccountInfo Copy(SEMAccountInfo accountInfo)
            {
                // A null input likewise returns an empty SEMAccountInfo. ParentUserInfo is never
                // set here and is left for the caller to assign.
                SEMAccountInfo accountInfoCopy = new SEMAccountInfo();
                if (accountInfo != null)
                {
                    accountInfoCopy.AccountId = accountInfo.AccountId;
                    accountInfoCopy.AccountName = accountInfo.AccountName;
                    accountInfoCopy.AdvertiserId = accountInfo.AdvertiserId;
                    accountInfoCopy.CustomerId = accountInfo.CustomerId;
                    accountInfoCopy.LastUpdateTime = accountInfo.LastUpdateTime;
                    accountInfoCopy.Operation = accountInfo.Operation;
                    accountInfoCopy.ParentId = accountInfo.ParentId;
                    accountInfoCopy.SearchEngineId = accountInfo.SearchEngineId;
                }

                return accountInfoCopy;
            }
        }

        #endregion

        /// <summary>
        /// Each member is a single bit, so members can be combined with bitwise OR. The uint base
        /// type is needed because Continus, 2147483648, is the top bit and lies outside int's
        /// range.
        /// </summary>
        [Flags]
        private enum ExecutionFlag : uint
        {
            System = 1u,
            Display = 2u,
            Continus = 2147483648u,
        }
    }
}
