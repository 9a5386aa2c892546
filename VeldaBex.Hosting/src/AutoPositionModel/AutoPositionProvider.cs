/*
 * Provider-model base class whose subclasses implement a single per-advertiser request method.
 */
using System.Configuration.Provider;

namespace VeldaBex.Hosting.AutoPositionModel
{
    public abstract class AutoPositionProvider : ProviderBase
    {
        public abstract void AutoInitializeRequest(long advertiserId);
    }
}
