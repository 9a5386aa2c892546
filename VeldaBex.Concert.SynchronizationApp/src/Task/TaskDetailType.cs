using System.Threading.Tasks;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    /// <summary>
    /// Members take values 0 to 11 in declaration order, so inserting or reordering them changes
    /// stored numbers.
    /// </summary>
    public enum TaskDetailType
    {
        DownloadAccounts,
        DownloadCampaigns,
        DownloadAdGroups,
        DownloadPerformance,
        DownloadConversions,
        DownloadAccountsQualityScore,
        UploadAccounts,
        UploadCampaigns,
        UploadAdGroups,
        UploadKeywords,
        UploadSimpleObjects,
        UploadTextAds
    }
}
