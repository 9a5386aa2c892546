/*
 * Builds per-account performance summaries for the current advertiser. GetAccountSummaryData
 * collects every managed account from all registered object providers and groups the accounts by
 * search engine. For each engine named in the caller's parameters, it requests one daily ad-group
 * report per account from that engine's report provider. Each result row becomes an
 * AccountSummaryDataItem holding impressions, clicks, cost, date, and a count and revenue for each
 * conversion taken from the prefixed columns. Each account's items are wrapped in a collection
 * tagged with the account's ID, name and currency culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.DateRange;
using VeldaBex.Hosting.Services.PersistenceService;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;

namespace VeldaBex.Concert.DashboardApp.Controls
{
    internal class DashboardProvider
    {
        /// <summary>
        /// Lazily yields one reader per account, finding the report provider by the string name of
        /// the engine ID. Facebook accounts are skipped and produce no reader.
        /// </summary>
        private static IEnumerable<AFSCommandResultReader> GetBasicAccountReport(DateTime startDay, DateTime endDay, IEnumerable<SEMObjectBase> accounts)
        {
            foreach (SEMObjectBase account in accounts)
            {
                if (account.SearchEngineID == SearchEngineType.FACEBOOK)
                    continue;
                var Provider = SingleObjectContainer.Instance.Get<IReportsProvider>(account.SearchEngineID.ToString());
                yield return Provider.GetBasicAccountReport(startDay,
                    endDay,
                    DateTimeGranularity.Day,
                    DateRangeInfoType.ADGROUP,
                    GetTrackingProvider(account),
                    new[] { account.ID },
                    null);
            }
        }

        private static IEnumerable<SEMObjectBase> GetAccounts()
        {
            // With no current advertiser the sequence is empty, so the summary list comes back
            // empty.
            if (SecurityService.Default.CurrentAdvertiser != null)
            {
                IEnumerable<ISEMObjectsProvider> providers= SingleObjectContainer.Instance.GetRegistrationObjects<ISEMObjectsProvider>();
                foreach (ISEMObjectsProvider Provider in providers)
                {
                    IEnumerable<SEMAccountBase> accounts = Provider.GetManagedAccounts(null);
                    foreach (SEMAccountBase account in accounts)
                        yield return account;
                }
            }
        }

        private static TrackingProviderType GetTrackingProvider(SEMObjectBase account)
        {
            // The account argument is not consulted; every report asks for Google Analytics
            // tracking.
            return TrackingProviderType.GoogleAnalytics;
        }
        /// <summary>
        /// Get the performance data group by engine.
        /// </summary>
        public static List<AccountSummaryDataCollection> GetAccountSummaryData(IEnumerable<SearchEngineParam> parameters, DateTime startDay, DateTime endDay)
        {
            List<AccountSummaryDataCollection> outputs = new List<AccountSummaryDataCollection>();
            IEnumerable<SEMObjectBase> accounts = GetAccounts();

            var groups = accounts.GroupBy(semObj => semObj.SearchEngineID);
            IEnumerable<AFSCommandResultReader> readers;
            foreach (var group in groups)
            {
                // Engines that have accounts but no matching parameter are skipped entirely, so no
                // report is requested for them.
                if (parameters.Any(p => p.SearchEngineType == group.Key))
                {
                    // ToList makes all report requests for the group up front, so the finally
                    // block below can dispose each opened reader even if reading one of them
                    // fails.
                    readers = GetBasicAccountReport(startDay, endDay, group).ToList();
                    try
                    {
                        for (int j = 0; j < readers.Count(); j++)
                        {
                            var reader = readers.ElementAt(j);
                            List<AccountSummaryDataItem> items = new List<AccountSummaryDataItem>();
                            while (reader.Read())
                            {
                                var item = BuildDataItem(parameters.First(p => p.SearchEngineType == group.Key), reader);
                                items.Add(item);
                            }
                            // The j-th reader is paired with the j-th account of the group by
                            // position. The account is cast to SEMAccountBase to read its
                            // currency.
                            outputs.Add(new AccountSummaryDataCollection(
                                parameters.First(p => p.SearchEngineType == group.Key),
                                 group.ElementAt(j).ID,
                                group.ElementAt(j).Name,
                                SEMObjectCurrencyEngine.GetCultureInfoByCurrency((group.ElementAt(j) as SEMAccountBase).Currency), items));
                        }
                    }
                    finally
                    {
                        foreach (var openReader in readers)
                            openReader.Dispose();
                    }
                }
            }

            return outputs;
        }

        private static AccountSummaryDataItem BuildDataItem(SearchEngineParam param, AFSCommandResultReader reader)
        {
            object obj;

            AccountSummaryDataItem item = new AccountSummaryDataItem(param);
            obj = reader["impressions"];
            // DBNull metric values are converted as 0, so a row with no clicks still yields an
            // item.
            item.Impressions += Convert.ToInt64(obj == DBNull.Value ? 0 : obj);
            obj = reader["clicks"];
            item.Clicks += Convert.ToInt64(obj == DBNull.Value ? 0 : obj);
            obj = reader["totalcost"];
            item.TotalCost += Convert.ToDecimal(obj == DBNull.Value ? 0 : obj);
            item.Date = Convert.ToDateTime(reader["date"]);


            // Any non-null column whose name starts with c_ (conversion count) or r_ (conversion
            // revenue) is stored under its conversion ID; all other columns are ignored.
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (!reader.IsDBNull(i))
                {
                    string name = reader.GetName(i);
                    if (!string.IsNullOrEmpty(name))
                    {
                        if (name.StartsWith("c_") || name.StartsWith("r_"))
                        {
                            SetConversionObject(item, name, reader[i]);
                        }
                    }
                }
            }
            return item;
        }

        private static void SetConversionObject(AccountSummaryDataItem performanceObject, string fieldName, object field)
        {
            long id = GetConversionId(fieldName);

            SEMConversionStats conversion = null;
            // Count and revenue columns with the same ID share one SEMConversionStats, so c_12 and
            // r_12 fill the Count and Revenue of the same entry.
            if (!performanceObject.ConversionStats.TryGetValue(id, out conversion))
            {
                conversion = new SEMConversionStats { ConversionId = id };
                performanceObject.ConversionStats.Add(id, conversion);
            }
            if (fieldName.StartsWith("c_"))
            {
                conversion.Count = Convert.ToInt64(field);
            }
            else if (fieldName.StartsWith("r_"))
            {
                conversion.Revenue = Convert.ToDecimal(field);
            }
        }

        private static long GetConversionId(string text)
        {
            long result;
            // Takes everything after the first underscore, so c_12 gives 12. Text that does not
            // parse leaves result at 0, so all such columns land on conversion ID 0.
            int lableIndex = text.IndexOf('_');
            string value = text.Substring(lableIndex + 1);
            long.TryParse(value, out result);
            return result;
        }
    }
}
