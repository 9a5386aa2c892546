namespace VeldaBex.PhoenixManagementObjects
{
    /// <summary>
    /// The kind of object an upload error code belongs to, as named in UploadErrorList.txt.
    /// </summary>
    public enum PhoenixUploadErrorType
    {
        System,
        Account,
        Plan,
        Unit,
        Keyword,
        Idea,
        Report
    }
}
