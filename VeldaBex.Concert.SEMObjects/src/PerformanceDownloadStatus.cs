namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// Steps of a performance report download, as SEMPerformanceDownloader reports them.
    /// </summary>
    public enum PerformanceDownloadStatus
    {
        Start = 0,
        Downloaded = 1,
        Decompressed = 2,
        Preprocessed = 3,
        Uploaded = 4,
        Finish = 5,
        Failed = 6,
        Canceled = 7,
    }
}
