/*
 * Declares keyword URL syncing for an account, a lookup of creative URLs by ad group, and a
 * ProgressChanged event whose arguments carry a message, a total value and a current value.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace VeldaBex.Concert.Connector.Providers
{
    public interface IKeywordUrlSyncProvider
    {
        /// <summary>
        /// syncUrls is keyed by sequences, so under the default comparer two separately built
        /// sequences with equal ids are distinct keys.
        /// </summary>
        int SyncKeywords(long accountId, Dictionary<IEnumerable<long>, IEnumerable<string>> syncUrls);

        DataTable GetCreativeUrls(long accountId, IEnumerable<long> adGroupIds);

        event EventHandler<ProgressChangedEventArgs> ProgressChanged;
    }

    /// <summary>
    /// Shares its name with System.ComponentModel.ProgressChangedEventArgs, so a file that imports
    /// both namespaces must qualify it. Its values are fixed at construction.
    /// </summary>
    public class ProgressChangedEventArgs : EventArgs
    {
        public ProgressChangedEventArgs(string message, int totalValue, int currentValue)
        {
            this.Message = message;
            this.TotalValue = totalValue;
            this.CurrentValue = currentValue;
        }

        public int TotalValue { get; private set; }

        public int CurrentValue { get; private set; }

        public string Message { get; private set; }
    }
}
