namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 重复关键词的判断依据
    /// </summary>
    public enum DuplicateFilterType
    {
        Valid,
        QualityScore,
        CurrentPCPrice,
        MatchType,
        Clicks,
        Impressions
    }

    /// <summary>
    /// 重复关键词中移除哪一方
    /// </summary>
    public enum DuplicateRemoveMode
    {
        RemoveLowerValue,
        RemoveGreaterValue
    }

    /// <summary>
    /// 一条去重规则：判断依据与移除方式
    /// </summary>
    public class DuplicateFilterTypeInfo
    {
        public DuplicateFilterTypeInfo(DuplicateFilterType filterType, DuplicateRemoveMode duplicateRemoveMode)
        {
            FilterType = filterType;
            DuplicateRemoveMode = duplicateRemoveMode;
        }

        public DuplicateFilterType FilterType { get; private set; }

        public DuplicateRemoveMode DuplicateRemoveMode { get; private set; }
    }
}
