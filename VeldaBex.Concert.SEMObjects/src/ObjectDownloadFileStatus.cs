namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// Steps of an object download file, as the object sync providers report them.
    /// </summary>
    public enum ObjectDownloadFileStatus
    {
        CSVFileNotReady = 0,
        CSVFileReady = 1,
        CampaignFilePath = 2,
        CampaignLineFilePath = 3,
        CancelDownload = 4,
        Compiling = 5,
        Completed = 6,
        DataInsertToDBFailed = 7,
        DataInsertToDBSucceeded = 8,
        DecompressFileBegin = 9,
        DecompressFileError = 10,
        DecompressFileFinish = 11,
        Decompressed = 12,
        Decompressing = 13,
        DecompressionError = 14,
        DownloadError = 15,
        DownloadFinish = 16,
        Downloaded = 17,
        Fail = 18,
        Failed = 19,
        Formatted = 20,
        GetBefound = 21,
        GetSuccessed = 22,
        InsertFail = 23,
        InsertSuccess = 24,
        Inserting = 25,
        InsertionCompleted = 26,
        KeywordFilePath = 27,
        Parsing = 28,
        ProcessInsert = 29,
        Processed = 30,
        Requested = 31,
        Success = 32,
        UnCompressed = 33,
        Uncompressed = 34,
    }
}
