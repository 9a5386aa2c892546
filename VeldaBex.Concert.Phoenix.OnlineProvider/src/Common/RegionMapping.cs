/*
 * Converts a comma-separated list of region codes from one numbering scheme into a bracketed,
 * comma-joined list in another. The conversion uses a static lookup table that is built on first
 * use. ConvertAjaxRegionStringToAPIString looks up each input code in the table returned by
 * GetRegionMappingList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.Phoenix.OnlineProvider.Common
{
    /// <summary>
    /// One table row: a display name paired with the code for the same region in each of the two
    /// schemes.
    /// </summary>
    public class RegionMappingModel
    {
        public string Name { get; set; }
        public string AjaxRegion { get; set; }
        public string ApiRegion { get; set; }
    }
    public static class RegionMapping
    {
        /// <summary>
        /// Stays null until the first call to GetRegionMappingList fills it, and is then reused for
        /// the life of the process.
        /// </summary>
        private static List<RegionMappingModel> regionMappingList = null;


        /// <summary>
        /// For example, "1,2" gives "[1000,2000]". Empty entries are dropped, so ",1,,2," gives the
        /// same result. Duplicates are kept, so "1,1" gives "[1000,1000]". A null input throws on
        /// Split.
        /// </summary>
        public static string ConvertAjaxRegionStringToAPIString(string ajaxString)
        {
            string resultRegion = "[";
            string[] ajaxArray = ajaxString.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            // Each code is matched by exact string comparison against AjaxRegion. A code with no
            // entry makes FirstOrDefault return null, so reading ApiRegion throws
            // NullReferenceException. Whitespace around a code also causes a miss.
            resultRegion = resultRegion + string.Join(",", ajaxArray.Select(s => GetRegionMappingList().Where(r => r.AjaxRegion == s).FirstOrDefault().ApiRegion).ToArray<string>()) + "]";

            // Empty input, or input made only of commas, leaves just the two brackets. This case
            // is turned into an empty string rather than an empty list.
            if (resultRegion == "[]")
            {
                resultRegion = "";
            }
            return resultRegion;
        }
        /// <summary>
        /// Returns the same list instance on every call, so a caller that adds or removes rows
        /// changes every later conversion.
        /// </summary>
        public static List<RegionMappingModel> GetRegionMappingList()
        {
            if (regionMappingList == null)
            {
                // Most rows map a code to the same digits followed by three zeros, e.g. "13" to
                // "13000". The last two rows do not follow that pattern, so values must be read
                // from the table rather than computed.
                regionMappingList = new List<RegionMappingModel>();
                regionMappingList.Add(new RegionMappingModel() { Name = "北京", AjaxRegion = "1", ApiRegion = "1000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "天津", AjaxRegion = "3", ApiRegion = "3000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "河北", AjaxRegion = "13", ApiRegion = "13000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "山西", AjaxRegion = "26", ApiRegion = "26000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "内蒙古", AjaxRegion = "22", ApiRegion = "22000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "辽宁", AjaxRegion = "21", ApiRegion = "21000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "吉林", AjaxRegion = "18", ApiRegion = "18000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "黑龙江", AjaxRegion = "15", ApiRegion = "15000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "上海", AjaxRegion = "2", ApiRegion = "2000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "江苏", AjaxRegion = "19", ApiRegion = "19000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "浙江", AjaxRegion = "32", ApiRegion = "32000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "安徽", AjaxRegion = "9", ApiRegion = "9000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "福建", AjaxRegion = "5", ApiRegion = "5000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "江西", AjaxRegion = "20", ApiRegion = "20000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "山东", AjaxRegion = "25", ApiRegion = "25000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "河南", AjaxRegion = "14", ApiRegion = "14000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "湖北", AjaxRegion = "16", ApiRegion = "16000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "湖南", AjaxRegion = "17", ApiRegion = "17000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "广东", AjaxRegion = "4", ApiRegion = "4000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "海南", AjaxRegion = "8", ApiRegion = "8000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "广西", AjaxRegion = "12", ApiRegion = "12000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "重庆", AjaxRegion = "33", ApiRegion = "33000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "四川", AjaxRegion = "28", ApiRegion = "28000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "贵州", AjaxRegion = "10", ApiRegion = "10000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "云南", AjaxRegion = "31", ApiRegion = "31000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "西藏", AjaxRegion = "29", ApiRegion = "29000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "陕西", AjaxRegion = "27", ApiRegion = "27000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "甘肃", AjaxRegion = "11", ApiRegion = "11000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "青海", AjaxRegion = "24", ApiRegion = "24000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "宁夏", AjaxRegion = "23", ApiRegion = "23000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "新疆", AjaxRegion = "30", ApiRegion = "30000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "香港", AjaxRegion = "34", ApiRegion = "34000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "澳门", AjaxRegion = "36", ApiRegion = "36000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "台湾", AjaxRegion = "35", ApiRegion = "35000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "日本", AjaxRegion = "7", ApiRegion = "200000" });
                regionMappingList.Add(new RegionMappingModel() { Name = "其他国家", AjaxRegion = "37", ApiRegion = "300000" });
            }
            return regionMappingList;
        }
    }
}
