namespace veldaBex.UsageTracking
{
    /// <summary>
    /// Value sets of the usage tracking records, with the names their callers use.
    /// </summary>
    public static class UsageTrackingUtility
    {
        public enum TrackingProduct
        {
            Concert,
            ConLocalTaskRunEnd,
            ConLocalTaskQuit,
            FenvitorAutoBid,
            Fenvitor,
            BOE,
            EmpirePosition
        }

        public enum UsageTrackingActionType
        {
            Login,
            OpenForm,
            Remove,
            Download,
            Runing,
            AutoBidCreate,
            ExitSoftware
        }

        public enum UsageTrackingInterval
        {
            FiveMinutes
        }
    }
}
