/*
 * Pairs a keyword with its popularity value, both as strings, so it can be sent as a data contract
 * or through the binary [Serializable] path.
 */
namespace VeldaBex.Hosting.KeywordResearch
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// AdLab关键词热度结果
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/")]
    public class AdLabKeywordPopularDegreesResult
    {
        /// <summary>
        /// 初始化<see cref="AdLabKeywordPopularDegreesResult"/>类型的新实例
        /// </summary>
        public AdLabKeywordPopularDegreesResult()
        {
        }

        /// <summary>
        /// 初始化<see cref="AdLabKeywordPopularDegreesResult"/>类型的新实例
        /// </summary>
        /// <param name="keyword">关键词</param>
        /// <param name="popularDegrees">关键词对应热度</param>
        public AdLabKeywordPopularDegreesResult(string keyword, string popularDegrees)
        {
            // Both values are stored as given with no checks. The parameterless constructor leaves
            // both properties null, for a serializer or an object initializer to fill.
            this.Keyword = keyword;
            this.PopularDegrees = popularDegrees;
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
    }
}
