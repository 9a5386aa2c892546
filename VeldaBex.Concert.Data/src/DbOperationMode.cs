namespace VeldaBex.Concert.Data
{
    /// <summary>
    /// What a command made by DbConnectionWrapper.CreateCommand is for; names differing only in
    /// case are the same mode.
    /// </summary>
    public enum DbOperationMode
    {
        Default = 0,
        DEFAULT = Default,
        Normal = 1,
        Read = 2,
        ReadOnly = 3,
        READONLY = ReadOnly,
        Query = 4,
        Select = 5,
        Write = 6,
        Update = 7,
        Change = 8,
        ReadWrite = 9,
        ReadWriteWithTrans = 10,
        ReadWriteNoneTrans = 11,
        NoTransaction = 12,
        WriteWithoutTransaction = 13,
        AutoReleaseReaderWhenConnectionNotClose = 14,
        Sugar = 15,
    }
}
