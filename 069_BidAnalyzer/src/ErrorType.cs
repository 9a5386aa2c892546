namespace BidAnalyzer
{
    public enum ErrorType
    {
        /// <summary>
        /// Default value; a result that has no error keeps this.
        /// </summary>
        UnKnow,
        LogsWrong,
        OverUpperLimit,
        CheckWrong,
        OverLowerLimit,
    }
}
