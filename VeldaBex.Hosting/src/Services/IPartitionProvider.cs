/*
 * Contract for building connection strings and downloader paths from a template plus ids, and for
 * trace file settings.
 */
namespace VeldaBex.Hosting.Services
{
    public interface IPartitionProvider
    {
        /// <summary>
        /// The id is nullable, so callers may pass no id at all.
        /// </summary>
        string GetConnectionString(string template, System.Nullable<long> id);

        string GetConnectionStringByAccount(string template, long accountId, int searchEngineId);

        string GetDownloaderPath(string template, long accountId, int searchEngineId);

        // Get connection string according to database name
        string GetConnectionString(string dbName);

        string GetTraceFilePath();

        int GetFlushInterval();
    }
}
