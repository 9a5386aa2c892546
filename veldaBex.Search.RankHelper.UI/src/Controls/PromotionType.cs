namespace veldaBex.Search.RankHelper.UI.Controls
{
    /// <summary>
    /// The ad platform whose data the keyword grid shows.
    /// </summary>
    public enum PromotionType
    {
        Phoenix
    }
}
