/*
 * Downloads campaign, ad group and keyword material for one campaign through providers built from
 * a cookie, and turns a performance time range into the start and end date strings those providers
 * take. DownloadBaiduSEMMaterial first calls ConvertTime. It then replaces planList with the
 * campaign info and, for each campaign, appends that campaign's ad groups to unitList and its
 * keywords to keywordList. When the ad group tree reports more than 18000 keywords for a campaign,
 * keywords are fetched in batches of ad groups instead of in one request. The file also holds an
 * enumeration of change kinds and a comparer that orders Failure values by position.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;
using com.phoenix.vLatest;
using VeldaBex.Concert.Phoenix.OnlineProvider;

using VeldaBex.Concert.Phoenix.OnlineProvider;
using static VeldaBex.Concert.Phoenix.OnlineProvider.CommEnum;
using System.Linq;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public sealed partial class PhoenixOnlineService : ISEMOnlineService
    {
        /// <summary>
        /// Change kinds are numbered from 1, with three per level: new, deleted and updated for
        /// campaigns (1 to 3), ad groups (4 to 6) and items (7 to 9).
        /// </summary>
        public enum ChangedOperator
        {
            NewCampaign = 1,
            DeletedCampaign = 2,
            UpdatedCampaign = 3,
            NewAdGroup = 4,
            DeletedAdGroup = 5,
            UpdatedAdGroup = 6,
            NewItem = 7,
            DeletedItem = 8,
            UpdatedItem = 9
        }

        #region Compare
        /// <summary>
        /// Orders Failure values ascending by position. The static constructor creates one shared
        /// instance, which Instance exposes.
        /// </summary>
        private class PosionCompare : IComparer<Failure>
        {
            public static PosionCompare Instance
            {
                get;
                private set;
            }

            static PosionCompare()
            {
                Instance = new PosionCompare();
            }

            public int Compare(Failure x, Failure y)
            {
                return x.position.CompareTo(y.position);
            }
        }
        #endregion

        #region ISEMOnlineService Members

        /// <summary>
        /// planList is overwritten, but unitList and keywordList are appended to, so the caller
        /// must pass non-null lists. Any exception from a provider or from parsing a count is
        /// rethrown to the caller.
        /// </summary>
        public void DownloadBaiduSEMMaterial(long accountId, string cookie, long campaignId, VeldaBex.Concert.Phoenix.OnlineProvider.CommEnum.PerformanceTimeRange timeRange, ref List<CampaignProperty> planList, ref List<AdgroupProperty> unitList, ref List<KeywordProperty> keywordList)
        {
            //通过api接口根据cookie不同，下载数据总量大于18000条的处理
            //获取计划中所有推广单元的关键词数量之和
            try
            {
                OnlineAccountProvider account = new OnlineAccountProvider(cookie);
                OnlineCampaignProvider onlineCampaignProvider = new OnlineCampaignProvider(cookie);
                OnlineAdgroupProvider onlineAdgroupProvider = new OnlineAdgroupProvider(cookie);
                OnlineKeywordProvider onlineKeywordProvider = new OnlineKeywordProvider(cookie);

                string startTime = "";
                string endTime = "";
                ConvertTime(ref startTime, ref endTime, timeRange);
                planList = onlineCampaignProvider.GetCampaignInfo(startTime, endTime, new long[] { campaignId });
                //查找planList关键词总数//查找计划里的关键词数量之和

                foreach (CampaignProperty cp in planList)
                {
                    List<AccountTreeProperty> accountTreeProperty = new List<AccountTreeProperty>();
                    // This is the ad group level tree for the campaign. Each node's SubMtlCount is
                    // summed as the keyword count, and that total decides whether batching is
                    // needed.
                    accountTreeProperty = account.GetAccountTree(TreeNodeLevel.Adgroup, cp.CampaignId, false);
                    unitList.AddRange(onlineAdgroupProvider.GetAdgroupInfo(startTime, endTime, new long[] { cp.CampaignId }));
                    // Parse throws for a null or non-numeric count. Sum over int throws
                    // OverflowException if the total passes Int32.MaxValue.
                    Int32 keywordSum = accountTreeProperty.Sum(p => Int32.Parse(p.SubMtlCount));

                    Console.WriteLine(keywordSum);

                    if (keywordSum > 18000)
                    {
                        List<long> adgroupIdList = new List<long>();
                        Int32 subKeywordCount = 0;
                        for (Int32 i = 0; i < accountTreeProperty.Count; i++)
                        {
                            // Batches are filled greedily, and each batch stays below 18000. For
                            // counts 10000, 9000 and 5000, at i=1 the first batch is flushed
                            // because 10000+9000 reaches 18000. The next batch then takes 9000 and
                            // 5000 (14000). The Count > 0 test lets one ad group with 18000 or
                            // more keywords form its own batch instead of looping forever.
                            if (adgroupIdList.Count > 0 && (subKeywordCount + int.Parse(accountTreeProperty[i].SubMtlCount)) >= 18000)
                            {
                                keywordList.AddRange(onlineKeywordProvider.GetKeywordInfo(startTime, endTime, null, adgroupIdList.ToArray()));
                                subKeywordCount = 0;
                                adgroupIdList.Clear();
                                // Stepping back makes the ad group that did not fit the first
                                // member of the next batch. Because i was lowered, the end-of-list
                                // check below cannot fire on this pass.
                                i--;
                            }
                            else
                            {
                                subKeywordCount = subKeywordCount + int.Parse(accountTreeProperty[i].SubMtlCount);
                                adgroupIdList.Add(accountTreeProperty[i].Id); //计算推广单元id
                            }
                            // Flushes the last partial batch once the final ad group has been
                            // added.
                            if ((i + 1) == accountTreeProperty.Count && adgroupIdList.Count > 0)
                            {
                                keywordList.AddRange(onlineKeywordProvider.GetKeywordInfo(startTime, endTime, null, adgroupIdList.ToArray()));
                                adgroupIdList.Clear();
                            }
                        }
                    }
                    else
                    {
                        // With 18000 or fewer keywords, one request by campaign id fetches them
                        // all, and null is passed for the ad group ids.
                        keywordList.AddRange(onlineKeywordProvider.GetKeywordInfo(startTime, endTime, new long[] { cp.CampaignId }, null));
                    }
                }

            }
            catch (Exception onlineException)
            {
                throw onlineException;
            }

        }

        #endregion

        #region time transfer
        /// <summary>
        /// Dates use local time in yyyy-MM-dd form. Every range except All ends yesterday. OneWeek
        /// spans today minus 7 through today minus 1, which is seven days. AddMonths clamps to the
        /// month's last day, so the 31st minus one month can land on the 30th or earlier. Unknown
        /// values behave like PreDay.
        /// </summary>
        public void ConvertTime(ref string startTime, ref string endTime, VeldaBex.Concert.Phoenix.OnlineProvider.CommEnum.PerformanceTimeRange timeRange)
        {
            // DateTime.Now is read once, so both ends of a range come from the same instant even
            // when the call runs across midnight.
            var dateNow = DateTime.Now;

            switch (timeRange)
            {
                case VeldaBex.Concert.Phoenix.OnlineProvider.CommEnum.PerformanceTimeRange.PreDay:
                    startTime = dateNow.AddDays(-1).ToString("yyyy-MM-dd");
                    endTime = dateNow.AddDays(-1).ToString("yyyy-MM-dd");
                    break;
                case VeldaBex.Concert.Phoenix.OnlineProvider.CommEnum.PerformanceTimeRange.OneWeek:
                    startTime = dateNow.AddDays(-7).ToString("yyyy-MM-dd");
                    endTime = dateNow.AddDays(-1).ToString("yyyy-MM-dd");
                    break;
                case VeldaBex.Concert.Phoenix.OnlineProvider.CommEnum.PerformanceTimeRange.OneMonth:
                    startTime = dateNow.AddMonths(-1).ToString("yyyy-MM-dd");
                    endTime = dateNow.AddDays(-1).ToString("yyyy-MM-dd");
                    break;
                case VeldaBex.Concert.Phoenix.OnlineProvider.CommEnum.PerformanceTimeRange.ThreeMonth:
                    startTime = dateNow.AddMonths(-3).ToString("yyyy-MM-dd");
                    endTime = dateNow.AddDays(-1).ToString("yyyy-MM-dd");
                    break;
                case VeldaBex.Concert.Phoenix.OnlineProvider.CommEnum.PerformanceTimeRange.All:
                    startTime = "";
                    endTime = "";
                    break;
                default:
                    startTime = dateNow.AddDays(-1).ToString("yyyy-MM-dd");
                    endTime = dateNow.AddDays(-1).ToString("yyyy-MM-dd");
                    break;
            }
        }
        #endregion
    }    
}
