namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// 替换文本配置
    /// </summary>
    public interface IReplaceTextConfig
    {
        /// <summary>
        /// 原始文本
        /// </summary>
        string OriginalText { get; }
        /// <summary>
        /// 替换文本
        /// </summary>
        string ReplaceText { get; }
        /// <summary>
        /// 属性名称
        /// </summary>
        string PropertyName { get; }
        /// <summary>
        /// 匹配大小写
        /// </summary>
        bool MatchCase { get; }
        /// <summary>
        /// 匹配整个字符串
        /// </summary>
        bool MatchWholeWord { get; }
        /// <summary>
        /// 创建新的
        /// </summary>
        bool CreateNew { get; }
    }
}
