/*
 * Declares syncing of a search engine's object tree. It reads account and campaign info straight
 * from the search engine, downloads accounts, campaigns and keyword quality, and uploads accounts,
 * campaigns, ad groups and leaf objects. The download and upload members return nothing, and
 * Cancel, ClearJobResult and GetJobStatus sit alongside them to control and page through job
 * details.
 */
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using System.Collections.Generic;
using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Concert.Connector.Providers
{
    public interface IObjectsSyncProvider : IConnectorProvider, IApp
    {
        #region Download
        /// <summary>
        /// Returns its results directly, unlike the void Download members.
        /// </summary>
        IEnumerable<SEMAccountBase> GetAccountInfoFromSearchEngine(SEMUserBase user);

        bool CheckAgencyInfo(SEMObjectBase agency);

        IEnumerable<SEMCampaignBase> GetCampaignInfoFromSearchEngine(SEMAccountBase account);

        void Cancel();

        void ClearJobResult();

        JobDetails GetJobStatus(int startIndex, int count);

        void DownloadAccounts(long advertiserId, SEMAccountBase parentAccount);

        void DownloadCampaigns(long advertiserId, SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns);

        /// <summary>
        /// Takes no advertiser id, unlike the other download members, and selects campaigns by a
        /// long[].
        /// </summary>
        void DownloadKeywordQualityAndStatus(SEMAccountBase parentAccount, long[] campaignIds);
        #endregion

        #region Upload
        void UploadAccounts(long advertiserId, SEMAccountBase account);

        void UploadCampaigns(long advertiserId, SEMAccountBase parentAccount, IEnumerable<SEMCampaignBase> campaigns);
        
        /// <summary>
        /// Takes an account id and loose ad groups, whereas UploadAdGroups takes the parent
        /// campaign object.
        /// </summary>
        void UploadSpecifiedAdGroups(long advertiserId, long accountId, IEnumerable<SEMAdGroupBase> adGroups);

        void UploadAdGroups(long advertiserId, SEMCampaignBase parentCampaign, IEnumerable<SEMAdGroupBase> adGroups);

        /// <summary>
        /// Takes only a parent object and uploads below it, with no advertiser or account id.
        /// </summary>
        void UploadLeafObjectsByParent(SEMObjectBase parent);
        #endregion
    }
}
