// Stand-in for DevExpress.Data.Filtering.Helpers (commercial, not available): filter clause kinds.
namespace DevExpress.Data.Filtering.Helpers
{
    public enum ClauseType
    {
        Equals, DoesNotEqual, Greater, GreaterOrEqual, Less, LessOrEqual, Between, NotBetween, Contains, DoesNotContain,
        BeginsWith, EndsWith, Like, NotLike, IsNull, IsNotNull, AnyOf, NoneOf, IsNullOrEmpty, IsNotNullOrEmpty,
        IsBeyondThisYear, IsLaterThisYear, IsLaterThisMonth, IsNextWeek, IsLaterThisWeek, IsTomorrow, IsToday, IsYesterday,
        IsEarlierThisWeek, IsLastWeek, IsEarlierThisMonth, IsEarlierThisYear, IsPriorThisYear
    }

    public enum FilterColumnClauseClass { Generic, String, Blob, DateTime, Lookup, EQ }
}
