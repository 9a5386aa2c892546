/*
 * Pushes advertiser users and accounts into per-engine object providers and forwards campaign
 * permission changes to a remote management service. SyncAccounts converts each incoming user and
 * account with ConvertSEMUser and ConvertSEMAccount, then checks a cached connection string for
 * each account. Accounts that have one update their user through the engine's provider. Accounts
 * without one are queued and created, user first, in a second pass. Providers are resolved by
 * engine name from SingleObjectContainer, and the Fenvitor provider is also fetched inside
 * ConvertSEMUser for Fenvitor users. The permission methods keep no state and each makes one
 * pooled service call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Hosting.Services;
using VeldaBex.ApplicationServices;
using VeldaBex.Hosting.MembershipModel;
using VeldaBex.Concert.SQLiteManager;


namespace VeldaBex.Concert.Crossover.Connector.LocalProvider
{
    /// <summary>
    /// Holds no fields, so each call works only from its arguments, the connection string cache and
    /// the container's providers.
    /// </summary>
    [AppInfo("09e98f48-ee7b-49be-a2e0-29141db6f4c6", "AdvertiserProvider", "1.0", "veldaBex LLC")]
    public class AdvertiserProvider : AppBase, IAdvertiserProvider
    {
        #region IAdvertiserProvider 成员

        /// <summary>
        /// For non-empty input, returns exactly three entries, keyed by the Phoenix, Sogou and
        /// Fenvitor engine ids. Each lists every account id seen for that engine, whether it was
        /// updated or queued. For example, one Fenvitor user with accounts 7 and 8, where only 8
        /// has a cached connection string, yields Fenvitor → [7, 8] with the other two lists empty,
        /// one UpdatedUser call, and one create for account 7.
        /// </summary>
        IDictionary<int, IEnumerable<long>> IAdvertiserProvider.SyncAccounts(long advertiserId, IEnumerable<SEMUserInfo> semUserInfos)
        {
            Dictionary<int, IEnumerable<long>> results = new Dictionary<int, IEnumerable<long>>();
            if (semUserInfos == null || !semUserInfos.Any())
            {
                // Null or empty input returns a map with no engine keys at all, not three empty
                // lists, and no provider is resolved.
                return results;
            }

            // Each engine's provider is looked up when one of its accounts needs it: this program
            // registers only the Fenvitor catalog, so users of that engine alone need no other.
            var phoenixProvider = new Lazy<ISEMObjectsProvider>(() => SingleObjectContainer.Instance.Get<ISEMObjectsProvider>("Phoenix"));
            var sogouProvider = new Lazy<ISEMObjectsProvider>(() => SingleObjectContainer.Instance.Get<ISEMObjectsProvider>("Sogou"));
            ISEMObjectsProvider fenvitorProvider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>("Fenvitor");
            // The two pending lists grow together. Each queued account adds its user again, so a
            // user with several unsynced accounts appears several times, and the second pass takes
            // only the first user that matches by ID.
            List<SEMObjectBase> un_phoenixusers = new List<SEMObjectBase>();
            List<SEMObjectBase> un_phoenixaccounts = new List<SEMObjectBase>();
            List<long> phoenixIds = new List<long>();
            List<long> sogouIds = new List<long>();
            List<long> fenvitorIds = new List<long>();

            foreach (var semUserInfo in semUserInfos)
            {
                // The user is converted once per user info, and that same object is reused for all
                // of its accounts.
                SEMObjectBase user = ConvertSEMUser(semUserInfo);
                foreach (var accountInfo in semUserInfo.AccountInfos)
                {
                    // The engine is taken from the user info's engine id, not from the account info.
                    if (semUserInfo.SearchEngineId == (int)SearchEngineType.Phoenix)
                    {
                        SEMObjectBase phoenixaccount = ConvertSEMAccount((int)SearchEngineType.Phoenix, accountInfo);
                        string phoenixconnectionString = ConnectionStringsCache.Get_Phoenix(accountInfo.AccountId);
                        phoenixIds.Add(accountInfo.AccountId);
                        // A null or empty connection string means the account has no local store
                        // yet, so the user and account are queued for creation instead of updating
                        // the user.
                        if (string.IsNullOrEmpty(phoenixconnectionString))
                        {
                            un_phoenixusers.Add(user);
                            un_phoenixaccounts.Add(phoenixaccount);
                        }
                        else
                        {
                            // UpdatedUser runs once per account that already has a connection
                            // string, so a user with three such accounts is updated three times.
                            phoenixProvider.Value.UpdatedUser(user as SEMUserBase);
                        }
                    }
                    else if (semUserInfo.SearchEngineId == (int)SearchEngineType.Sogou)
                    {
                        SEMObjectBase sogouaccount = ConvertSEMAccount((int)SearchEngineType.Sogou, accountInfo);
                        string sogouconnectionString = ConnectionStringsCache.Get_Sogou(accountInfo.AccountId);
                        sogouIds.Add(accountInfo.AccountId);
                        if (string.IsNullOrEmpty(sogouconnectionString))
                        {
                            un_phoenixusers.Add(user);
                            un_phoenixaccounts.Add(sogouaccount);
                        }
                        else
                        {
                            sogouProvider.Value.UpdatedUser(user as SEMUserBase);
                        }
                    }
                    else if (semUserInfo.SearchEngineId == (int)SearchEngineType.Fenvitor)
                    {
                        SEMObjectBase qihuaccount = ConvertSEMAccount((int)SearchEngineType.Fenvitor, accountInfo);
                        string qihuconnectionString = ConnectionStringsCache.Get_Fenvitor(accountInfo.AccountId);
                        fenvitorIds.Add(accountInfo.AccountId);
                        if (string.IsNullOrEmpty(qihuconnectionString))
                        {
                            un_phoenixusers.Add(user);
                            un_phoenixaccounts.Add(qihuaccount);
                        }
                        else
                        {
                            fenvitorProvider.UpdatedUser(user as SEMUserBase);
                        }
                    }
                }
            }

            if (un_phoenixaccounts.Any())
            {
                // Creation starts only after every update in the first loop. Each queued account
                // finds its user by matching the account's ParentID, copied from
                // SEMAccountInfo.ParentId, against the user's ID. If no user matches, the account
                // is skipped without error.
                foreach (var account in un_phoenixaccounts)
                {
                    // Here the engine is read from the converted account object rather than from
                    // the user info.
                    if (account.SearchEngineID == SearchEngineType.Phoenix)
                    {
                        SEMUserBase user = un_phoenixusers.Where(obj => obj.ID == account.ParentID).FirstOrDefault() as SEMUserBase;
                        if (user != null)
                        {
                            // CreateUser is called for every queued account, before CreateAccounts
                            // adds just that one account under the user.
                            phoenixProvider.Value.CreateUser(user);
                            phoenixProvider.Value.CreateAccounts(user, new SEMAccountBase[] { account as SEMAccountBase });
                        }
                    }
                    else if (account.SearchEngineID == SearchEngineType.Sogou)
                    {
                        SEMUserBase user = un_phoenixusers.Where(obj => obj.ID == account.ParentID).FirstOrDefault() as SEMUserBase;
                        if (user != null)
                        {
                            sogouProvider.Value.CreateUser(user);
                            sogouProvider.Value.CreateAccounts(user, new SEMAccountBase[] { account as SEMAccountBase });
                        }
                    }
                    else if (account.SearchEngineID == SearchEngineType.Fenvitor)
                    {
                        SEMUserBase user = un_phoenixusers.Where(obj => obj.ID == account.ParentID).FirstOrDefault() as SEMUserBase;
                        if (user != null)
                        {
                            fenvitorProvider.CreateUser(user);
                            fenvitorProvider.CreateAccounts(user, new SEMAccountBase[] { account as SEMAccountBase });
                        }
                    }
                }
            }

            // Keys are added even for empty lists, so after any non-empty call a caller can index
            // all three engines.
            results.Add((int)SearchEngineType.Phoenix, phoenixIds);
            results.Add((int)SearchEngineType.Sogou, sogouIds);
            results.Add((int)SearchEngineType.Fenvitor, fenvitorIds);

            return results;
        }

        public void AddCampaignPermission(long advertiserId, int searchEngineid, long accountId, IEnumerable<long> campaignIds)
        {
            // Takes a pooled client for the endpoint named AdvertiserManagementService and
            // forwards all four arguments unchanged.
            ChannelPoolWrapper<IAdvertiserManagementService>.Using(
                "AdvertiserManagementService",
                1,
                client =>
                {
                    client.AddCampaignPermission(advertiserId, searchEngineid, accountId, campaignIds);
                });
        }

        public void DeleteCampaignPermission(long advertiserId, int searchEngineid, long accountId, IEnumerable<long> campaignIds)
        {
            // Uses the same pooled endpoint as AddCampaignPermission but calls the service's
            // delete operation with the same arguments.
            ChannelPoolWrapper<IAdvertiserManagementService>.Using(
                "AdvertiserManagementService",
                1,
                client =>
                {
                    client.DeleteCampaignPermission(advertiserId, searchEngineid, accountId, campaignIds);
                });
        }

        #endregion

        /// <summary>
        /// Builds a Fenvitor or Phoenix user marked as Syncing. Any other engine id returns a default
        /// FenvitorUser with none of these fields set.
        /// </summary>
        public static SEMObjectBase ConvertSEMUser(SEMUserInfo semUserInfo)
        {

            if (semUserInfo.SearchEngineId == (int)SearchEngineType.Fenvitor)
            {
                FenvitorUser user = new FenvitorUser(semUserInfo.UserId);
                user.ID = semUserInfo.UserId;
                user.Name = semUserInfo.UserName;
                user.Password = semUserInfo.Password;
                user.DevToken = semUserInfo.Token;
                user.LocalState = SEMObjectState.Syncing;
                user.LocalStatus = SEMObjectStatus.Default;

                ISEMObjectsProvider provider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>("Fenvitor");
                // The agency is looked up by CustomerId among those the Fenvitor provider already
                // holds. When one is found, its DevToken is overwritten with the incoming token
                // before it is linked.
                FenvitorAgency parentAgency = provider.GetAgencys().FirstOrDefault(a => a.ID == semUserInfo.CustomerId) as FenvitorAgency;
                if (parentAgency != null)
                {
                    parentAgency.DevToken = semUserInfo.Token;
                }

                // When no agency matched, ParentAgency stays null, but ParentID is still set to
                // CustomerId, so the user keeps its link to the agency by id.
                user.ParentAgency = parentAgency;
                user.ParentID = semUserInfo.CustomerId;

                return user;
            }

            if (semUserInfo.SearchEngineId == (int)SearchEngineType.Phoenix)
            {
                // Only the constructor receives UserId. Unlike the Fenvitor branch, no parent id
                // or agency is set here.
                PhoenixUser user = new PhoenixUser(semUserInfo.UserId);
                user.UserName = semUserInfo.UserName;
                user.Password = semUserInfo.Password;
                user.Token = semUserInfo.Token;
                user.LocalState = SEMObjectState.Syncing;
                user.LocalStatus = SEMObjectStatus.Default;
                return user;
            }

            return new FenvitorUser();
        }

        /// <summary>
        /// Only Fenvitor and Phoenix accounts are converted. Any other engine id throws
        /// NotSupportedException, with the id as the message.
        /// </summary>
        public static SEMObjectBase ConvertSEMAccount(int searchEngineId, SEMAccountInfo accountInfo)
        {

            if (searchEngineId == (int)SearchEngineType.Fenvitor)
            {
                FenvitorAccount account = new FenvitorAccount(accountInfo.AccountId);
                account.Name = accountInfo.AccountName;
                // SyncAccounts compares this ParentID with user IDs when it creates queued
                // accounts, so it must equal the owning user's id.
                account.ParentID = accountInfo.ParentId;
                account.LocalState = SEMObjectState.Syncing;
                account.LocalStatus = SEMObjectStatus.Default;

                return account;
            }

            if (searchEngineId == (int)SearchEngineType.Phoenix)
            {
                // Unlike the Fenvitor account, no Name is copied from the account info.
                PhoenixAccount account = new PhoenixAccount(accountInfo.AccountId);
                account.ParentID = accountInfo.ParentId;
                account.LocalState = SEMObjectState.Syncing;
                account.LocalStatus = SEMObjectStatus.Default;
                return account;
            }

            throw new NotSupportedException(searchEngineId.ToString());
        }
    }
}
