namespace VeldaBex.Concert.AutoPosition.Database
{
    /// <summary>
    /// Position class of a keyword; a smaller value is a better position. None is the stored
    /// default (-1) of tblKeyword.PositionType.
    /// </summary>
    public enum KeywordPositionType
    {
        None = -1,
        LessThanFirstPage = 0,
        Page1 = 1,
        Custom = 2
    }
}
