/*
 * Holds one extracted keyword with its URL and its popularity value, all as strings. It can be
 * sent as a data contract or through the binary [Serializable] path.
 */
namespace VeldaBex.Hosting.KeywordResearch
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// AdLab关键词提取结果
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/")]
    public class AdLabKeywordExtractionResult
    {
        /// <summary>
        /// 初始化<see cref="AdLabKeywordExtractionResult"/>类型的新实例
        /// </summary>
        public AdLabKeywordExtractionResult()
        {
        }

        /// <summary>
        /// 初始化<see cref="AdLabKeywordExtractionResult"/>类型的新实例
        /// </summary>
        /// <param name="keyword">关键词</param>
        /// <param name="url">对应的URL</param>
        /// <param name="popularDegrees">关键词对应热度</param>
        public AdLabKeywordExtractionResult(string keyword, string url, string popularDegrees)
        {
            // Parameter order differs from assignment order: the second argument is the URL and
            // the third is the popularity value. All three are stored as given, null included.
            this.Keyword = keyword;
            // Popularity is kept as a string, so a caller that needs a number has to parse it.
            this.PopularDegrees = popularDegrees;
            this.Url = url;
        }

        /// <summary>
        /// 获取或者设置关键词
        /// </summary>
        [DataMember]
        public string Keyword
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或者设置关键词对应热度
        /// </summary>
        [DataMember]
        public string PopularDegrees
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或者设置关键词所对应的URL
        /// </summary>
        [DataMember]
        public string Url
        {
            get;
            set;
        }
    }
}
