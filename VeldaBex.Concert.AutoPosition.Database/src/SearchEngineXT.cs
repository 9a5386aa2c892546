using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AutoPosition.Database
{
    /// <summary>
    /// Codes the Phoenix material download writes: the object and search engine ids that
    /// ObjectExtensionUtils.ExtractDestinationURL takes, and the local status values of a row.
    /// </summary>
    public static class SearchEngineXT
    {
        public static class Common
        {
            public static class QueueTasks
            {
                public static class TaskTypeEnum
                {
                    public const int PhoenixKeyword = (int)SEMObjectDetailType.PhoenixKeyword;
                }
            }

            public static class MediaTypes
            {
                public static class AdUnitTypeEnum
                {
                    public const int Creative = (int)SearchEngineType.Phoenix;
                }
            }

            public enum UnitStatus
            {
                UnitNormal = 0,
                UnitInConflict = SEMObjectServerStatus.Conflict
            }

            public enum ObjectDownloadState
            {
                DownloadSuccessful = 0
            }
        }
    }
}
