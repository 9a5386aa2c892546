/*
 * Declares advertiser operations: syncing search-engine user infos into accounts and adding or
 * removing campaign permissions for an advertiser's account.
 */
using VeldaBex.Concert.Core;
using VeldaBex.Hosting.MembershipModel;
using System.Collections.Generic;
namespace VeldaBex.Concert.Connector.Providers
{
    public interface IAdvertiserProvider : IConnectorProvider, IApp
    {
        /// <summary>
        /// The result is keyed by int, the same type the permission methods use for searchEngineid,
        /// and each key maps to a sequence of long ids.
        /// </summary>
        IDictionary<int, IEnumerable<long>> SyncAccounts(long advertiserId, IEnumerable<SEMUserInfo> semUserInfos);
        void AddCampaignPermission(long advertiserId, int searchEngineid, long accountId, IEnumerable<long> campaignIds);
        void DeleteCampaignPermission(long advertiserId, int searchEngineid, long accountId, IEnumerable<long> campaignIds);
    }
}
