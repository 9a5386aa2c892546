namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// Step of the auto-position upload that a gathered error belongs to; passed to
    /// AutoPositionCheckError as its error code.
    /// </summary>
    public enum ProcessType
    {
        UpdatePause = 1,

        AdGroupRelate = 2,

        KeywordRelate = 3
    }
}
