using System;
using System.Collections.Generic;
using System.Data;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Connector.Providers
{
    /// <summary>
    /// Interface to be used to get SEM objects data of an account.
    /// </summary>
    public interface IExportAccountDataProvider
    {
        /// <summary>
        /// event that will be triggered when the progress changes in providers.
        /// </summary>
        event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        /// <summary>
        /// Export data of account.
        /// </summary>
        /// <param name="accountId">
        /// Id of the account to be exported.
        /// </param>
        /// <param name="exportRange">
        /// The options that you want to export the account (partial export or export all)
        /// </param>
        /// <returns>
        /// A DataTable object contains all of the data of the object in account. 
        /// </returns>
        DataTable ExportAccount(long accountId, ExportAccountRange exportRange);

        /// <summary>
        /// Export data of account.
        /// </summary>
        /// <param name="accountId">
        /// Id of the account to be exported.
        /// </param>
        /// <param name="campaignIdList">
        /// list of specified campaignId to be exported.
        /// </param>
        /// <param name="adGroupIdList">
        /// list of specified adgroupId to be exported. 
        /// </param>
        /// <param name="exportRange">
        /// The option that you want to extend to export keyword, CVE, destinationurl etc. 
        /// </param>
        /// <returns>
        /// A DataTable object contains all of the data of the object in account. 
        /// </returns>
        DataTable ExportAccount(long accountId, IEnumerable<long> campaignIdList, IEnumerable<long> adGroupIdList, ExportAccountRange exportRange);
    }
}
