/*
 * Lists the error codes a result can carry; FindResult.Error keeps the first member, UnKnow, when
 * no branch sets it, as on a normal Succeed.
 */
namespace BidAnalyzer
{
    public enum ErrorType
    {
        UnKnow,
        /// <summary>
        /// BidManager uses only LogsWrong, OverUpperLimit and OverLowerLimit, for repeated
        /// inconsistent reports, upper-limit failures and lower-limit stops.
        /// </summary>
        LogsWrong,
        OverUpperLimit,
        CheckWrong,
        OverLowerLimit,
        // Errors of the strategy chain, the crawl and the bid upload.
        PriceProtection,
        CrawlError,
        TooManyRequests,
        NoChange,
        NoImpression,
        TaskFailed,
        PositionRange,
        InvalidArea,
        UploadFaild,
        NoParticiple,
        DailyLimit,
        Success,
        NoNeedAdjust,
        CreativesNotFound,
        KeywordsNotFound,
        IndexLow,
        InputValidError,
        Rejected,
        AdGroupIdNotChange,
        CounterRun,
        IndexNoIter,
        Budget,
        DataError,
        Normal,
        FenvitorMonery,
        FenvitorSucceeded,
        NoPositiion,
        HasPositiionButPriceTooHigh,
        UpperLimit,
        LowerLimit,
        ApiError,
        KeywordNotReadly,
        KeywordNotReadlyButBidSet,
        OverTheMinLimit,
        OverTheLimit,
        PositionIsNotFound,
        NoError,
    }
}
