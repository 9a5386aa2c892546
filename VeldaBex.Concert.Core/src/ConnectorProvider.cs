
/*
 * Gives connector providers AppBase app behaviour while typing them as IConnectorProvider.
 */
namespace VeldaBex.Concert.Core
{
    public abstract class ConnectorProvider : AppBase, IConnectorProvider
    {
    }
}
