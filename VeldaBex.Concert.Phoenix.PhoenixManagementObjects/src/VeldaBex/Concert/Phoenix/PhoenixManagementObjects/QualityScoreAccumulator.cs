namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// Keyword quality score values: the first digit is the star level, the second how hard the
    /// score is to raise. Three stars has a single value.
    /// </summary>
    public enum QualityScoreAccumulator
    {
        QualityScoreEasy1 = 11,

        QualityScoreNormal1 = 12,

        QualityScoreHard1 = 13,

        QualityScoreEasy2 = 21,

        QualityScoreHard2 = 22,

        QualityScoreEasy3 = 3
    }
}
