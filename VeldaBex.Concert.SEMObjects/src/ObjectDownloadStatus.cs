namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// Status carried by UpdateObjDownloaderStatusEvent; its callers name no member.
    /// </summary>
    public enum ObjectDownloadStatus
    {
    }
}
