/*
 * Supplies SQL text fragments for SQLite queries over the Phoenix tables: select-lists for
 * performance statistics, per-object-type column lists, and table names, each chosen by
 * SEMObjectDetailType. Callers splice these strings into their own SELECT statements. GetColumns
 * and GetTableByDetailType cover the same six detail types. Unknown types fall back to "*" and an
 * empty table name respectively.
 */
using System;
using VeldaBex.Concert.SEMObjects;

namespace veldaBex.Search.RankHelper.Data
{
    public static class PhoenixDBHelper
    {
        /// <summary>
        /// 取在线数据的统计列
        /// </summary>
        public static string GetPerfColumnsAjax()
        {
            // Renames the raw Show/Click/Cost/Conversion columns and derives ratios row by row;
            // each CASE returns 0 when the divisor is 0. Casting to real avoids SQLite integer
            // division: Click 5, Show 200 gives CTR 0.025 instead of 0.
            return @" Show as Impressions, 
                         Click as Clicks,
                         Cost as TotalCost, 
                         case Click when 0 then 0 else Cost/Click end as CPC,
                         case Show when 0 then 0 else cast(Click as real)/Show end as CTR,
                         0.0 as AveragePosition,
                         0.0 as Revenue,
                         Conversion as Conversions,
                         case Click when 0 then 0 else cast(Conversion as real)/Click end as ConversionRate,
                         case Conversion when 0 then 0 else Cost/Conversion end as CostPerConversion";
        }
        /// <summary>
        /// 取统计列
        /// </summary>
        public static string GetPerfColumns()
        {
            // Aggregate form, meant to run with a GROUP BY. NULLs count as 0, and ratios are
            // computed from the sums, not averaged per row. AveragePosition is
            // impression-weighted: TotalPosition 300 over Impressions 100 gives 3.0.
            return @"sum(ifnull(Impressions,0)) as Impressions,sum(ifnull(Clicks,0)) as Clicks,sum(ifnull(TotalCost,0)) as TotalCost,
                                 case sum(ifnull(clicks,0)) when 0 then 0 else sum(cast(TotalCost as real)) / sum(ifnull(Clicks,0)) end as CPC,
                                 case sum(ifnull(Impressions,0)) when 0 then 0 else sum(cast(Clicks as real)) / sum(ifnull(Impressions,0)) end as CTR,
                                 case sum(ifnull(Impressions,0)) when 0 then 0 else sum(cast(TotalPosition as real)) / sum(ifnull(Impressions,0)) end as AveragePosition,
                                 0.0 as Revenue,
                                 Sum(ifnull(Conversions,0)) as Conversions,
                                 case sum(ifnull(clicks,0)) when 0 then 0 else sum(cast(conversions as real)) / sum(ifnull(clicks,0)) end as ConversionRate,
                                 case sum(ifnull(Conversions,0)) when 0 then 0 else sum(cast(TotalCost as decimal(18,6))) / sum(ifnull(Conversions,0)) end as CostPerConversion";
        }
        public static string GetColumns(SEMObjectDetailType objectDetailType)
        {
            // Detail types outside the six listed select every column.
            string columns = "*";
            switch (objectDetailType)
            {
                case SEMObjectDetailType.PhxUser:
                    columns = userColumns;
                    break;
                case SEMObjectDetailType.PhxAccount:
                    columns = accountColumns;
                    break;
                case SEMObjectDetailType.PhxCampaign:
                    columns = campaignColumns;
                    break;
                case SEMObjectDetailType.PhxAdGroup:
                    columns = adGroupColumns;
                    break;
                case SEMObjectDetailType.PhxKeyword:
                    // Replace is case-sensitive and hits each "Price" substring; in keywordColumns
                    // only the Price column matches. A keyword with no own price then shows
                    // MaxPrice.
                    columns = keywordColumns.Replace("Price", "ifnull(price,MaxPrice) as price");
                    break;
                case SEMObjectDetailType.PhxAd:
                    columns = adColumns;
                    break;
            }
            return columns;
        }
        public static string GetTableByDetailType(SEMObjectDetailType objectDetailType)
        {
            switch (objectDetailType)
            {
                case SEMObjectDetailType.PhxUser:
                    return "tblPhoenixUser";

                case SEMObjectDetailType.PhxAccount:
                    return "tblPhoenixAccount";

                case SEMObjectDetailType.PhxCampaign:
                    return "tblPhoenixCampaign";

                case SEMObjectDetailType.PhxAdGroup:
                    return "tblPhoenixAdGroup";

                case SEMObjectDetailType.PhxAd:
                    return "tblPhoenixAd";

                case SEMObjectDetailType.PhxKeyword:
                    return "tblPhoenixKeyword";
                // An empty name here produces invalid SQL if spliced into a FROM clause, so
                // callers must pass one of the six types.
                default:
                    return string.Empty;
            }
        }



        /// <summary>
        /// datetime(...,'unixepoch') turns stored Unix seconds into UTC text in the form YYYY-MM-DD
        /// HH:MM:SS. The leading and trailing spaces let the lists be spliced directly between SQL
        /// keywords.
        /// </summary>
        static string accountColumns = " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,RegionTarget,ExcludeIp,datetime(StartDate,'unixepoch') AS StartDate,datetime(LastDownloadDate,'unixepoch') AS LastDownloadDate,Quota,RQuota,Balance,Cost,Payment,OpenDomains,Type,PhoenixAccountId ";
        static string campaignColumns = " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Status,Pause,Name,Budget,RegionTarget,Schedule,ShowProb,ExcludeIp,ExcludeWord,PhoenixAccountId ";
        static string adGroupColumns = " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Status,Pause,Name,MaxPrice,ExcludeWord,PhoenixAccountId ";
        static string adColumns = " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,CampaignId,Status,Pause,Title,Description1,Description2,LinkUrl,ShowUrl,PhoenixAccountId ";
        static string keywordColumns = " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,CampaignId,Status,Pause,Keyword,MatchType,Price,QualityScore,LinkUrl,PhoenixAccountId ";
        static string userColumns = " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,UserName,Password,Token,Id,ParentId,Question,Answer ";
    }
}
