namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 关键词状态（与 Fenvitor 平台的关键词状态码相同：0 启用，1 暂停，11 已删除）
    /// </summary>
    public enum KeywordStatus
    {
        Active = 0,
        OnHold = 1,
        Delete = 11
    }

    /// <summary>
    /// 关键词匹配方式（0 精确，1 短语，2 广泛）
    /// </summary>
    public enum MatchType
    {
        Exact = 0,
        Phrase = 1,
        Broad = 2
    }
}
