using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.DateRange;
using VeldaBex.Hosting.Services.PersistenceService;
using SR = VeldaBex.Concert.StringManagement.Common.SR;

namespace VeldaBex.Concert.Reporting
{
    /// <summary>
    /// Performance of the objects of one account, read from the basic reports of a reports
    /// provider. Sums are read from the report columns; CTR, CPC, conversion rate and cost per
    /// conversion are computed from the sums.
    /// </summary>
    public abstract class USAPerformanceProvider : IPerformance
    {
        private static readonly string[] Indicators =
            { "Impressions", "Clicks", "CTR", "CPC", "TotalCost", "Conversions", "ConversionRate", "CostPerConversion" };

        protected USAPerformanceProvider(IReportsProvider provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            ReportsProvider = provider;
        }

        protected IReportsProvider ReportsProvider { get; private set; }

        protected abstract CultureInfo GetAccountCulture(long accountId);

        protected abstract TrackingProviderType TrackingProvider { get; }

        public abstract IDictionary<SEMObjectDetailType, int> GetDescendantStatusAndCount(long accountId, SEMObjectDetailType objectDetailType, long objectId);

        public IEnumerable<StatisticsItem> GetStatistics(Target target, DateTime startDate, DateTime endDate)
        {
            var days = ReadDays(target, startDate, endDate);
            var total = new DayValues();
            foreach (var day in days.Values)
            {
                total.Add(day);
            }

            CultureInfo culture = GetCulture(target);
            var result = new List<StatisticsItem>();
            foreach (string indicator in Indicators)
            {
                var daily = EachDay(startDate, endDate).Select(d => days.ContainsKey(d) ? days[d].Get(indicator) : 0.0).ToList();
                var item = new StatisticsItem(indicator, GetText(indicator), GetValueFormat(indicator), null);
                item.CultureInfo = culture;
                item.Total = total.Get(indicator);
                item.Average = daily.Count == 0 ? 0.0 : daily.Average();
                item.Last = daily.Count > 0 ? daily[daily.Count - 1] : 0.0;
                item.Last1 = daily.Count > 1 ? daily[daily.Count - 2] : 0.0;
                result.Add(item);
            }

            return result;
        }

        public DataTable GetTotalStatistics(Target target, DateTime startDate, DateTime endDate)
        {
            AFSCommandResultReader reader = ReadReport(target, startDate, endDate, DateTimeGranularity.Summary);
            var table = new DataTable();
            if (reader == null)
            {
                return table;
            }

            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i);
                if (!table.Columns.Contains(name))
                {
                    table.Columns.Add(name, reader.GetFieldType(i));
                }
            }

            while (reader.Read())
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    row[reader.GetName(i)] = reader.GetValue(i);
                }
                table.Rows.Add(row);
            }

            return table;
        }

        public ParentChildrenItemCollection<string, DateTime, double> GetPerformance(Target target, DateTime startDate, DateTime endDate, string[] items)
        {
            var days = ReadDays(target, startDate, endDate);
            var result = new ParentChildrenItemCollection<string, DateTime, double>();
            foreach (string item in items ?? new string[0])
            {
                var values = EachDay(startDate, endDate).Select(d => new ItemValue<DateTime, double>(d, days.ContainsKey(d) ? days[d].Get(item) : 0.0));
                result.Add(new ParentChildrenItem<string, DateTime, double>(item, GetText(item), values));
            }

            return result;
        }

        /// <summary>
        /// The reports hold no quality scores, so the collection is empty.
        /// </summary>
        public virtual ItemValueCollection<string, double> GetQualityScoreReportData(SEMObjectBase semObject)
        {
            return new ItemValueCollection<string, double>();
        }

        private CultureInfo GetCulture(Target target)
        {
            for (Target t = target; t != null; t = t.Parent)
            {
                if (t.CultureInfo != null)
                {
                    return t.CultureInfo;
                }
            }

            return GetAccountCulture(GetAccountId(target));
        }

        private static long GetAccountId(Target target)
        {
            for (Target t = target; t != null; t = t.Parent)
            {
                if ((t.Type == SEMObjectType.SEMAccount || t.Type == SEMObjectType.Account) && t.Id.HasValue)
                {
                    return t.Id.Value;
                }
            }

            throw new ArgumentException("The target has no account.", "target");
        }

        private static long[] GetParentIds(Target target, params SEMObjectType[] types)
        {
            for (Target t = target.Parent; t != null; t = t.Parent)
            {
                if (types.Contains(t.Type) && t.Id.HasValue)
                {
                    return new[] { t.Id.Value };
                }
            }

            return null;
        }

        /// <summary>
        /// The report of the target's object type under its parents; with a total granularity the
        /// rows are the target's TopCount best by its OrderKey.
        /// </summary>
        protected virtual AFSCommandResultReader ReadReport(Target target, DateTime startDate, DateTime endDate, DateTimeGranularity granularity)
        {
            long accountId = GetAccountId(target);
            long[] accountIds = new[] { accountId };
            long[] ids = target.Id.HasValue ? new[] { target.Id.Value } : null;
            long[] campaignIds = GetParentIds(target, SEMObjectType.Campaign);
            long[] adGroupIds = GetParentIds(target, SEMObjectType.AdGroup, SEMObjectType.CreativeGroup);
            long[] conversionIds = Target.DisplayConversionsTypeExtension == null ? null : new[] { Target.DisplayConversionsTypeExtension.Id };
            bool top = granularity == DateTimeGranularity.Summary;
            int topCount = target.TopCount;
            string orderBy = string.IsNullOrEmpty(target.OrderKey) ? "Impressions" : target.OrderKey;
            string direction = target.SortOrder == SortOrders.Asc ? "asc" : "desc";
            const DateRangeInfoType range = DateRangeInfoType.CUSTOM_DATE;

            switch (target.Type)
            {
                case SEMObjectType.SEMAccount:
                case SEMObjectType.Account:
                    return top
                        ? ReportsProvider.GetBasicAccountReport(startDate, endDate, granularity, range, TrackingProvider, accountIds, topCount, orderBy, direction, conversionIds)
                        : ReportsProvider.GetBasicAccountReport(startDate, endDate, granularity, range, TrackingProvider, accountIds, conversionIds);
                case SEMObjectType.Campaign:
                case SEMObjectType.FenvitorCampaign:
                    return top
                        ? ReportsProvider.GetBasicCampaignReport(accountId, startDate, endDate, granularity, range, TrackingProvider, accountIds, ids, topCount, orderBy, direction, conversionIds)
                        : ReportsProvider.GetBasicCampaignReport(accountId, startDate, endDate, granularity, range, TrackingProvider, accountIds, ids, conversionIds);
                case SEMObjectType.AdGroup:
                case SEMObjectType.CreativeGroup:
                case SEMObjectType.FenvitorAdGroup:
                    return top
                        ? ReportsProvider.GetBasicAdGroupReport(accountId, startDate, endDate, granularity, range, TrackingProvider, accountIds, campaignIds, ids, topCount, orderBy, direction, conversionIds)
                        : ReportsProvider.GetBasicAdGroupReport(accountId, startDate, endDate, granularity, range, TrackingProvider, accountIds, campaignIds, ids, conversionIds);
                case SEMObjectType.KeyWord:
                case SEMObjectType.FenvitorKeyword:
                    return top
                        ? ReportsProvider.GetBasicKeywordReport(accountId, startDate, endDate, granularity, range, TrackingProvider, accountIds, campaignIds, adGroupIds, ids, topCount, orderBy, direction, conversionIds)
                        : ReportsProvider.GetBasicKeywordReport(accountId, startDate, endDate, granularity, range, TrackingProvider, accountIds, campaignIds, adGroupIds, ids, conversionIds);
                default:
                    return top
                        ? ReportsProvider.GetBasicAdReport(accountId, startDate, endDate, granularity, range, TrackingProvider, accountIds, campaignIds, adGroupIds, ids, topCount, orderBy, direction, conversionIds)
                        : ReportsProvider.GetBasicAdReport(accountId, startDate, endDate, granularity, range, TrackingProvider, accountIds, campaignIds, adGroupIds, ids, conversionIds);
            }
        }

        /// <summary>
        /// The daily report of the target summed per day.
        /// </summary>
        private Dictionary<DateTime, DayValues> ReadDays(Target target, DateTime startDate, DateTime endDate)
        {
            var days = new Dictionary<DateTime, DayValues>();
            AFSCommandResultReader reader = ReadReport(target, startDate, endDate, DateTimeGranularity.Daily);
            if (reader == null)
            {
                return days;
            }

            while (reader.Read())
            {
                DateTime date = Convert.ToDateTime(reader["date"]).Date;
                DayValues day;
                if (!days.TryGetValue(date, out day))
                {
                    day = new DayValues();
                    days.Add(date, day);
                }

                day.Impressions += ToDouble(reader["impressions"]);
                day.Clicks += ToDouble(reader["clicks"]);
                day.TotalCost += ToDouble(reader["totalcost"]);
                day.Conversions += ToDouble(reader["conversions"]);
            }

            return days;
        }

        private static double ToDouble(object value)
        {
            return value == null || value == DBNull.Value ? 0.0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        private static IEnumerable<DateTime> EachDay(DateTime startDate, DateTime endDate)
        {
            for (DateTime d = startDate.Date; d <= endDate.Date; d = d.AddDays(1))
            {
                yield return d;
            }
        }

        private static string GetText(string indicator)
        {
            switch (indicator)
            {
                case "Impressions": return SR.GetString(SR.USAPerformanceProvider.Impressions);
                case "Clicks": return SR.GetString(SR.USAPerformanceProvider.Clicks);
                case "CTR": return SR.GetString(SR.USAPerformanceProvider.CTR);
                case "CPC": return SR.GetString(SR.USAPerformanceProvider.CPC);
                case "TotalCost": return SR.GetString(SR.USAPerformanceProvider.TotalCost);
                case "Conversions": return SR.GetString(SR.USAPerformanceProvider.Conversions);
                case "ConversionRate": return SR.GetString(SR.USAPerformanceProvider.ConversionRate);
                case "CostPerConversion": return SR.GetString(SR.USAPerformanceProvider.CPA);
                default: return indicator;
            }
        }

        private static string GetValueFormat(string indicator)
        {
            switch (indicator)
            {
                case "CTR":
                case "ConversionRate":
                    return "{0:P2}";
                case "CPC":
                case "TotalCost":
                case "CostPerConversion":
                    return "{0:C2}";
                default:
                    return "{0:N0}";
            }
        }

        private class DayValues
        {
            public double Impressions;
            public double Clicks;
            public double TotalCost;
            public double Conversions;

            public void Add(DayValues other)
            {
                Impressions += other.Impressions;
                Clicks += other.Clicks;
                TotalCost += other.TotalCost;
                Conversions += other.Conversions;
            }

            public double Get(string indicator)
            {
                switch (indicator)
                {
                    case "Impressions": return Impressions;
                    case "Clicks": return Clicks;
                    case "TotalCost": return TotalCost;
                    case "Conversions": return Conversions;
                    case "CTR": return Impressions == 0 ? 0.0 : Clicks / Impressions;
                    case "CPC": return Clicks == 0 ? 0.0 : TotalCost / Clicks;
                    case "ConversionRate": return Clicks == 0 ? 0.0 : Conversions / Clicks;
                    case "CostPerConversion": return Conversions == 0 ? 0.0 : TotalCost / Conversions;
                    default: return 0.0;
                }
            }
        }
    }
}
