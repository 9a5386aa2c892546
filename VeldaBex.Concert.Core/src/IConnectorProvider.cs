namespace VeldaBex.Concert.Core
{
    /// <summary>
    /// Marks an app that is a connector; ConnectorService finds connectors among the cached apps.
    /// </summary>
    public interface IConnectorProvider : IApp
    {
    }
}
