namespace VeldaBex.Concert.Connector.Providers
{
    /// <summary>
    /// Keys of the counts IImportAccountDataProvider.GetImportInfo returns; its callers name no
    /// member.
    /// </summary>
    public enum ImportAccountInfoType
    {
    }
}
