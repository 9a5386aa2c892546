using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;

namespace VeldaBex.Concert.Conversions.Providers
{
    /// <summary>
    /// The conversion manager the program registers in its object container.
    /// </summary>
    public static class ConversionManageProvider
    {
        public static IConversionManageProvider Instance
        {
            get { return SingleObjectContainer.Instance.Get<IConversionManageProvider>(); }
        }
    }
}
