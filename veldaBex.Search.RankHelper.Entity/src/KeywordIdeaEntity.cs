namespace veldaBex.Search.RankHelper.Entity
{
    /// <summary>
    /// 关键词创意预览
    /// </summary>
    public class KeywordIdeaEntity
    {
        /// <summary>
        /// 关键词
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 显示地址
        /// </summary>
        public string DisplayUrl { get; set; }

        /// <summary>
        /// 访问地址
        /// </summary>
        public string LoadPage { get; set; }

        /// <summary>
        /// This class gives it no default, so it stays null until a caller assigns it, unlike the
        /// defaulted string properties on KeywordEntity.
        /// </summary>
        public string RedItem { get; set; }
    }
}
