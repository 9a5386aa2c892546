/*
 * Holds the enums that report filters, sorting, report levels and tracking providers use;
 * FilterType, Bracket, TargetType and FilterComparer drive how ReportFilter builds its text.
 */
namespace VeldaBex.Concert.SEMObjectManagement
{
    public enum FilterLogicalOperator
    {
        And,
        Or,
    }

    public enum FilterType
    {
        /// <summary>
        /// ReportFilter builds its text from the items for Customer and returns the stored Value
        /// for Automatic.
        /// </summary>
        Customer,
        Automatic
    }

    public enum Bracket
    {
        None,
        Left,
        Right,
    }

    public enum EPerformanceType
    {
        Day,
        Month
    }

    public enum TargetType
    {
        /// <summary>
        /// Members start at 1 instead of 0, so default(TargetType) matches neither member.
        /// </summary>
        Report = 1,
        Editing = 2,
    }

    public enum SortOrders
    {
        Asc = 1,
        Desc =2,
        /// <summary>
        /// These aliases share the same values, so Asc equals Ascending and Desc equals Descending.
        /// </summary>
        Ascending = Asc,
        Descending = Desc
    }

    public enum ReportFilterDirection
    {
        No,
        Has,
    }

    public enum FilterComparer
    {
        Equal,
        Bigger,
        BiggerEqual,
        Less,
        LessEqual,
        NotEqual,
        LeftLike,
        RightLike,
        MiddleLike,
        Is,
        IsNot,
        In,
    }

    public enum ReportTypes
    {
        /// <summary>
        /// Account to Keyword have the values 0 to 4, which Zero to Four repeat; WebSite is 5 and
        /// has no numeric alias.
        /// </summary>
        Account,
        Campaign,
        AdGroup,
        Ad,
        Keyword,
        WebSite,
        // The names the local report providers use for the same levels.
        Zero = Account,
        One = Campaign,
        Two = AdGroup,
        Three = Ad,
        Four = Keyword,
    }

    public enum OrderDirection
    {
        ASC,
        DESC,
    }

	public enum TrackingProviderType
	{
		DorlaNo,
		Google,
		AdCenter,
		Facebook,
		Phoenix,
		Default,
		GoogleTrack,
		MSN,
		Yandex,
		GoogleContentNetwork,
		None,
		Yahoo,
		Baidu,
		GoogleAnalytics,
		SFN,
		HsDynamicTracking,
		Fenvitor,
	}
}
