namespace VeldaBex.Concert.Connector.Providers
{
    /// <summary>
    /// Which objects of an account IExportAccountDataProvider.ExportAccount writes out.
    /// </summary>
    public enum ExportAccountRange
    {
        Default = 0,
        All = 1,
        CampaignAndAdGroup = 2,
    }
}
