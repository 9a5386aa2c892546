namespace Veldabex.Crawler.ParseEngine
{
    /// <summary>
    /// 爬虫搜索引擎类型
    /// </summary>
    public enum CrawlSearchEngineTypes
    {
        /// <summary>
        /// 百度
        /// </summary>
        Baidu = 1,
        /// <summary>
        /// 谷歌
        /// </summary>
        Google = 2,
        /// <summary>
        /// 搜狗
        /// </summary>
        SoGou = 3,
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = int.MaxValue,
    }

    /// <summary>
    /// 搜索排位和推广位类型
    /// </summary>
    public enum PostionType
    {
        /// <summary>
        /// 自然
        /// </summary>
        Nature = -1,
        /// <summary>
        /// 百度旁侧
        /// </summary>
        Promotion = 1,
        /// <summary>
        /// 百度顶部
        /// </summary>
        Top = 2,
        /// <summary>
        /// 百度右侧
        /// </summary>
        Right = 3,
        /// <summary>
        /// 百度品牌专区
        /// </summary>
        BrandPromotion = 4,
        /// <summary>
        /// 百度医疗
        /// </summary>
        BaiduHealth = 5,
        /// <summary>
        /// 搜狗左侧
        /// </summary>
        SoGouLeft = 6,
        /// <summary>
        /// 搜狗右侧
        /// </summary>
        SoGouRight = 7,
        /// <summary>
        /// 搜狗品牌专区
        /// </summary>
        SoGouBrand = 8,
        /// <summary>
        /// 搜狗自然
        /// </summary>
        SoGouNature = 9,

        /// <summary>
        /// 搜狗底部自然
        /// </summary>
        Bottom=10,

        /// <summary>
        /// 显示网址（解析规则中的字段名）
        /// </summary>
        DisplayURL = 11,
        // The parsers read the enum names as field names of their rules, so each name below
        // keeps a value of its own: an alias would change the name an existing value prints as.
        /// <summary>
        /// 搜狗顶部
        /// </summary>
        TOP_SOGOU = 12,
        /// <summary>
        /// 左侧
        /// </summary>
        Left = 13,
        /// <summary>
        /// 顶部
        /// </summary>
        TOP = 14,
        /// <summary>
        /// 搜狗自然
        /// </summary>
        Natural_Sogou = 15,
    }
}
