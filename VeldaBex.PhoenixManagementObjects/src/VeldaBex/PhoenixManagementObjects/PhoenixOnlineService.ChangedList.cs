using System;
using System.Collections.Generic;
using com.phoenix.v1;

namespace VeldaBex.PhoenixManagementObjects
{
    public sealed partial class PhoenixOnlineService
    {
        /// <summary>
        /// The items changed on the server since the account's last download, for an incremental
        /// download. The v1 proxies hold no operation that lists changed items, so this throws;
        /// SEMOnlineManager reports it as an error of the account, and a full (overwrite) download
        /// does not call it.
        /// </summary>
        public IEnumerable<ItemIdType> DownloadChangedList(SEMAccountBase account, IEnumerable<SEMCampaignBase> campaigns)
        {
            throw new NotSupportedException("The Phoenix v1 service offers no list of changed items.");
        }
    }
}
