using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Connector.Providers
{
    /// <summary>
    /// Interface to be used to import data to account.
    /// </summary>
	public interface IImportAccountDataProvider
	{
        /// <summary>
        /// event that will be triggered when the progress changes in providers.
        /// </summary>
        event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        /// <summary>
        /// Import data to account.
        /// </summary>
        /// <param name="accountId"> Id of account to be imported. </param>
        void ImportDataToAccount(long accountId);

        /// <summary>
        /// Get the summary information of what's the importing file have.
        /// </summary>
        /// <param name="dataType">Third party data type of import file. </param>
        /// <param name="filePath">File path of imported file. </param>
	    Dictionary<ImportAccountInfoType, int> GetImportInfo(ThirdPartyDataType dataType, string filePath);
	}
}
