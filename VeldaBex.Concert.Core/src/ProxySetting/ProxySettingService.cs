/*
 * Process-wide holder for the proxy provider: Default creates the single instance on its first
 * read, and Provider stays null until a caller assigns one.
 */
namespace VeldaBex.Concert.Core.ProxySetting
{
    /// <summary>
    /// This class provides proxy service.
    /// </summary>
    public sealed class ProxySettingService
    {
        static ProxySettingService instance;

        private ProxySettingService()
        {

        }

        public static ProxySettingService Default
        {
            get
            {
                if (instance == null)
                {
                    instance = new ProxySettingService();
                }
                return instance;
            }
        }

        public IProxySettingProvider Provider { get; set; }
    }
}
