/*
 * Manages an advertiser's search-engine users, accounts and agencies. It fetches advertisers from
 * a remote management service over a pooled channel, tidies their version values and parent links,
 * and hides expired organization advertisers. It checks credentials for each search-engine type.
 * It passes creates, updates and deletes to a local objects provider found in
 * SingleObjectContainer under the engine type's name. Local writes go through
 * TryGetLocalISEMObjectsProvider, so a missing provider makes them do nothing instead of throwing.
 * Credential checks instead turn a missing provider into a ServiceException.
 */
using VeldaBex.ApplicationServices;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Hosting.MembershipModel;
using VeldaBex.Hosting.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Authentication;

using VeldaBex.Concert.Fenvitor.DradaLia;
using veldaBex.UsageTracking;
using VeldaBex.Concert.PermissionManagement.Exceptions;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Fenvitor.EvriTo;

namespace VeldaBex.Concert.PermissionManagement.SEMUserManagement
{

    public class AdvertiserClientProvider
    {
        /// <summary>
        /// Returns the single instance held by NestedSingleton. The constructor is public and the
        /// class has no instance fields, so any separately made instance behaves the same.
        /// </summary>
        public static AdvertiserClientProvider Instance
        {
            get
            {
                return NestedSingleton.instance;
            }
        }

        public AdvertiserClientProvider()
        {
        }

        /// <summary>
        /// 通过AdvertiserManagementService获得advertiser相关信息
        /// </summary>
        public IEnumerable<AdvertiserDefinition> GetAdvertisers(long userId)
        {
            // Starts as an empty array, so if the channel callback never assigns it, the method
            // returns an empty sequence and not null.
            var advertisers = new AdvertiserDefinition[0];
            // These flags ask the service to include accounts and account security and to leave
            // out campaigns. accountSecurity also gates the parent-link fix-up below.
            bool includeAccount = true;

            bool accountSecurity = true;
            bool includeCampaign = false;
            ChannelPoolWrapper<IAdvertiserManagementService>.Using("AdvertiserManagementService", chan =>
            {
                advertisers = chan.GetAdvertisers(userId, includeAccount, accountSecurity, includeCampaign).ToArray();
            });
            // 绑定advertiser和SEMUserInfo之间的父子关系，使account和SEMUserInfo以及advertiser的关系自动被设置
            if (accountSecurity && advertisers.Any())
            {
                
                foreach (AdvertiserDefinition adv in advertisers)
                {
                    // An unset version (0) and the Agency_DR version are both rewritten to
                    // VeldaBex_Agency, so callers only ever see the one agency version for these.
                    if (adv.AdvertiserVersion == 0 || adv.AdvertiserVersion == AdvertiserVersion.VeldaBex_Agency_DR)
                    {
                        adv.AdvertiserVersion = AdvertiserVersion.VeldaBex_Agency;
                    }

                    foreach (var userInfo in adv.SEMUserInfos)
                    {
                        foreach (var account in userInfo.AccountInfos)
                        {
                            account.ParentUserInfo = userInfo;
                        }
                    }
                }                               
            }
            // Where is deferred, so ServerDateTime is read each time the result is enumerated. An
            // organization advertiser whose ExpireTo is at or before server time is dropped. One
            // with a null ExpireTo, and every non-organization advertiser, is kept.
            return advertisers.Where(p =>
            {
                if (p.AdvertiserVersion == AdvertiserVersion.VeldaBex_Organization && p.ExpireTo != null)
                {
                    return ((DateTime)(p as AdvertiserDefinition).ExpireTo) > SecurityService.Default.ServerDateTime;
                }
                return true;
            }
            );
        }

        /// <summary>
        /// Validates the user's credentials for its engine type and returns the given accounts that
        /// the current advertiser already holds by name. Any other engine type throws
        /// NotSupportedException.
        /// </summary>
        public IEnumerable<SEMAccountInfo> AddSEMAccounts(long advertiserId, SEMUserInfo semUserInfo, IEnumerable<SEMAccountInfo> accountInfos)
        {
            IEnumerable<SEMAccountBase> accounts = null;

            switch (semUserInfo.SearchEngineId)
            {
                case (int)SearchEngineType.FenvitorNative:
                    CheckPassword(semUserInfo);
                    break;
                case (int)SearchEngineType.FenvitorOnline:
                    CheckPassword(semUserInfo);
                    break;
                case (int)SearchEngineType.Fenvitor:
                case (int)SearchEngineType.BaiduApi:
                    accounts = CheckPassword(semUserInfo);
                    // For these two types the ID of the first account the login returns is copied
                    // onto the first requested account's AccountId and ParentId and onto the
                    // user's UserId. For example, a login returning an account with ID 42 sets all
                    // three to 42. An empty login result leaves them unchanged.
                    if (accounts.Count() > 0)
                    {
                        accountInfos.FirstOrDefault().AccountId = accounts.FirstOrDefault().ID;
                        accountInfos.FirstOrDefault().ParentId = accounts.FirstOrDefault().ID;
                        semUserInfo.UserId = accounts.FirstOrDefault().ID;
                    }
                    break;
                default:
                    throw new NotSupportedException(semUserInfo.SearchEngineId.ToString());
            }
            // Also deferred: AccountName is compared with Equals against CurrentAdvertiser's
            // SEMAccountInfos at enumeration time, not when this method returns.
            var myAccountInfos = accountInfos.Where(acc =>
                SecurityService.Default.CurrentAdvertiser.SEMAccountInfos.Any(a => a.AccountName.Equals(acc.AccountName))
            );
            return myAccountInfos;
        }


        /// <summary>
        /// 删除本地视图中被删除的账户
        /// </summary>
        /// <param name="user">删除此用户，因为每次删除账户必须删除此账户所在的account表</param>
        public void DeleteSEMAccounts(long advertiserId, int searchEngineId, IEnumerable<long> accountIds, SEMUserInfo user)
        {
            ISEMObjectsProvider objectProvider = null;
            // Does nothing when accountIds is null or empty or no local provider exists. The
            // provider is picked from the user's SearchEngineId.
            if (accountIds!=null && accountIds.Any() && TryGetLocalISEMObjectsProvider((SearchEngineType)user.SearchEngineId, out objectProvider))
            {
                objectProvider.DeleteAccounts(accountIds);
                // Accounts are removed first, then the parent user record identified by the
                // ParentId of the user's first AccountInfo.
                objectProvider.DeleteUsers(new long[] { user.AccountInfos[0].ParentId });
            }
        }

        /// <summary>
        /// Only validates the credentials and changes nothing. It throws ServiceException on bad
        /// credentials and NotSupportedException on an unknown engine type.
        /// </summary>
        public void UpdateSEMUser(long advertiserId, SEMUserInfo semUserInfo, SEMAccountInfo account)
        {
            switch (semUserInfo.SearchEngineId)
            {
                case (int)SearchEngineType.FenvitorNative:
                    CheckPassword(semUserInfo);
                    break;
                case (int)SearchEngineType.FenvitorOnline:
                     CheckPassword(semUserInfo);
                     break;
                case (int)SearchEngineType.Fenvitor:
                case (int)SearchEngineType.BaiduApi:
                   CheckPassword(semUserInfo);
                    break;
                default:
                    throw new NotSupportedException(semUserInfo.SearchEngineId.ToString());
            }
        }

        /// <summary>
        /// Accepts three engine types and returns the sync provider's verdict. Unlike the user
        /// methods, the plain Fenvitor type is rejected here with NotSupportedException.
        /// </summary>
        public bool UpdateSEMAgency(SEMObjectBase semAgency)
        {
            switch (semAgency.SearchEngineID)
            {
                case SearchEngineType.FenvitorNative:
                    return CheckAgencyPassword(semAgency);
                case SearchEngineType.FenvitorOnline:
                    return CheckAgencyPassword(semAgency);
                case SearchEngineType.BaiduApi:
                    return CheckAgencyPassword(semAgency);
                default:
                    throw new NotSupportedException(semAgency.SearchEngineID.ToString());
            }
        }

        public bool CheckAgencyPassword(SEMObjectBase agency)
        {
            switch (agency.SearchEngineID)
            {
                case SearchEngineType.FenvitorNative:
                    // The sync provider is resolved with the enum member's name as its key, the
                    // same scheme GetLocalISEMObjectsProvider uses.
                    return SingleObjectContainer.Instance.Get<IObjectsSyncProvider>(agency.SearchEngineID.ToString()).CheckAgencyInfo(agency);
                case SearchEngineType.FenvitorOnline:
                    return SingleObjectContainer.Instance.Get<IObjectsSyncProvider>(agency.SearchEngineID.ToString()).CheckAgencyInfo(agency);
                case SearchEngineType.BaiduApi:
                    return SingleObjectContainer.Instance.Get<IObjectsSyncProvider>(agency.SearchEngineID.ToString()).CheckAgencyInfo(agency);
                default:
                    // Not reached through UpdateSEMAgency, which has already rejected other types
                    // with NotSupportedException.
                    throw new NotImplementedException();
            }
        }

        public void AddAccount(IEnumerable<SEMAccountBase> accountList, SEMUserBase user )
        {
            ISEMObjectsProvider objectProvider = null;
            // Skipped entirely when the user is null, the list is null or empty, or no local
            // provider exists for the user's engine.
            if (user != null && accountList != null && accountList.Any() && TryGetLocalISEMObjectsProvider(user.SearchEngineID, out objectProvider))
            {
                // The user is created first, then the accounts are created under that user.
                objectProvider.CreateUser(user);
                objectProvider.CreateAccounts(user, accountList);
            }
        }

        public void UpdateLocalUser(SEMUserBase user)
        {
            ISEMObjectsProvider objectProvider = null;
            if (user != null && TryGetLocalISEMObjectsProvider(user.SearchEngineID, out objectProvider))
            {
                // Silently skipped when the user is null or its engine has no local provider.
                objectProvider.UpdatedUser(user);
            }
        }

        public void UpdateLocalAgency(SEMObjectBase agency)
        {
            ISEMObjectsProvider objectProvider = null;
            if (agency != null && TryGetLocalISEMObjectsProvider(agency.SearchEngineID, out objectProvider))
            {
                objectProvider.UpdatedAgency(agency);
            }
        }

        /// <summary>
        /// The account as the local provider of its search engine holds it; null without one.
        /// </summary>
        public SEMAccountBase GetAccountInfo(SEMAccountInfo account)
        {
            ISEMObjectsProvider objectProvider = null;
            if (account != null && TryGetLocalISEMObjectsProvider((SearchEngineType)account.SearchEngineId, out objectProvider))
            {
                // Looks the account up by its AccountId in the provider for the account's engine
                // type.
                return objectProvider.GetAccount(account.AccountId);
            }
            return null;
        }

        public void DeleteAccountDBFile(SearchEngineType type, long[] ids)
        {
            ISEMObjectsProvider objectProvider = null;
            if (ids != null && ids.Any() && TryGetLocalISEMObjectsProvider(type, out objectProvider))
            {
                // Uses PermanentlyDeleteAccounts, unlike DeleteSEMAccounts, which calls
                // DeleteAccounts and also removes the parent user.
                objectProvider.PermanentlyDeleteAccounts(ids);
            }
        }

        /// <summary>
        /// Any exception from the container lookup, such as an engine with no registration, becomes
        /// false with a null result. A lookup that returns null also gives false.
        /// </summary>
        public static bool TryGetLocalISEMObjectsProvider(SearchEngineType searchEngineType, out ISEMObjectsProvider result)
        {
            try
            {
                result = GetLocalISEMObjectsProvider(searchEngineType);
            }
            catch
            {
                result = null;
            }
            return result != null;
        }

        public static ISEMObjectsProvider GetLocalISEMObjectsProvider(SearchEngineType searchEngineType)
        {
            // The key is the enum member's name, so SearchEngineType.FenvitorOnline is looked up
            // as "FenvitorOnline".
            return SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(searchEngineType.ToString());
        }

        /// <summary>
        /// Gives the same message for a missing provider and for rejected credentials, so callers
        /// cannot tell the two apart. A non-null but empty result is returned as is.
        /// </summary>
        private IEnumerable<SEMAccountBase> CheckPassword(SEMUserInfo user)
        {
            ISEMObjectsProvider provider;
            if (TryGetLocalISEMObjectsProvider((SearchEngineType)user.SearchEngineId, out provider))
            {
                var result = provider.GetLoginUserInfo(user.UserName, user.Password);
                if (result == null)
                {
                    throw new ServiceException("用户名或密码错误！");
                }
                return result;
            }
            throw new ServiceException("用户名或密码错误！");
        }

        private static class NestedSingleton
        {
            /// <summary>
            /// The runtime initializes this static readonly field once during type initialization,
            /// so every Instance read sees the same object.
            /// </summary>
            internal static readonly AdvertiserClientProvider instance = new AdvertiserClientProvider();
            
        }
    }
}
