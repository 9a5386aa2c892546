using System;
using System.Collections.Generic;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    public sealed partial class ReportProvider : AppBase, IReportsProvider
    {
        /// <summary>
        /// The average per object of one level over the days from startDay to endDay, by metric
        /// name: TotalCost, Clicks and Impressions (the centre point of the point chart).
        /// </summary>
        public IDictionary<string, double> GetAveragePerformance(long accountId, DateTime startDay, DateTime endDay, SEMObjectDetailType objectType)
        {
            string level;
            switch (objectType)
            {
                case SEMObjectDetailType.PhoenixCampaign:
                case SEMObjectDetailType.Campaign:
                    level = "Campaign";
                    break;
                case SEMObjectDetailType.PhoenixAdGroup:
                case SEMObjectDetailType.AdGroup:
                    level = "AdGroup";
                    break;
                case SEMObjectDetailType.PhoenixAd:
                case SEMObjectDetailType.Ad:
                    level = "Ad";
                    break;
                default:
                    level = "Keyword";
                    break;
            }
            string sql = "select avg(TotalCost), avg(Clicks), avg(Impressions) from (select Id, sum(TotalCost) as TotalCost, sum(Clicks) as Clicks, sum(Impressions) as Impressions" +
                " from tblPerfPhoenix" + level + "_daily where Date >= strftime('%s', ?) and Date <= strftime('%s', ?) group by Id)";
            var result = new Dictionary<string, double> { { "TotalCost", 0 }, { "Clicks", 0 }, { "Impressions", 0 } };
            string connectionString = ConnectionStringsCache.Get_Phoenix(accountId);
            SQLiteHelper.ReadValues(connectionString, sql, reader =>
            {
                result["TotalCost"] = reader.IsDBNull(0) ? 0 : reader.GetDouble(0);
                result["Clicks"] = reader.IsDBNull(1) ? 0 : reader.GetDouble(1);
                result["Impressions"] = reader.IsDBNull(2) ? 0 : reader.GetDouble(2);
                return true;
            }, CuteHelper.FormatFilterDate(startDay), CuteHelper.FormatFilterDate(endDay));
            return result;
        }
    }
}
