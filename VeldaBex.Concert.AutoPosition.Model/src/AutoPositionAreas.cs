using System.Collections.Generic;

namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 竞价地域：AreaId 与抓取排名时使用的地域名称。
    /// The ids are the platform's region codes (the same codes the Phoenix region mapping uses).
    /// </summary>
    public class AutoPositionAreas
    {
        /// <summary>
        /// Area id of a task that bids in the user's current area rather than a chosen one.
        /// </summary>
        public const int CurrentAreaCode = 0;

        private static readonly Dictionary<int, string> names = new Dictionary<int, string>
        {
            { 1, "北京" }, { 2, "上海" }, { 3, "天津" }, { 4, "广东" }, { 5, "福建" }, { 7, "日本" },
            { 8, "海南" }, { 9, "安徽" }, { 10, "贵州" }, { 11, "甘肃" }, { 12, "广西" }, { 13, "河北" },
            { 14, "河南" }, { 15, "黑龙江" }, { 16, "湖北" }, { 17, "湖南" }, { 18, "吉林" }, { 19, "江苏" },
            { 20, "江西" }, { 21, "辽宁" }, { 22, "内蒙古" }, { 23, "宁夏" }, { 24, "青海" }, { 25, "山东" },
            { 26, "山西" }, { 27, "陕西" }, { 28, "四川" }, { 29, "西藏" }, { 30, "新疆" }, { 31, "云南" },
            { 32, "浙江" }, { 33, "重庆" }, { 34, "香港" }, { 35, "台湾" }, { 36, "澳门" }, { 37, "其他国家" }
        };

        public AutoPositionAreas(int areaId)
        {
            AreaId = areaId;
        }

        public int AreaId { get; private set; }

        /// <summary>
        /// The area's name, or an empty string for an id that is not in the table.
        /// </summary>
        public string DisplayName
        {
            get
            {
                string name;
                return names.TryGetValue(AreaId, out name) ? name : string.Empty;
            }
        }
    }
}
