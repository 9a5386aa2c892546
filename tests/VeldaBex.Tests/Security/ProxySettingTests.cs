using System;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Core.ProxySetting;
using VeldaBex.Concert.Shell.ProxySetting;
using Xunit;

namespace VeldaBex.Tests.Security
{
    /// <summary>
    /// The shell's proxy provider, as the options dialog uses it through ProxySettingService:
    /// a saved proxy is read back by a new provider from the user settings.
    /// </summary>
    public class ProxySettingTests
    {
        [Fact]
        public void SavedProxy_IsReadBackFromTheUserSettings()
        {
            string oldProxy = UserSettings.Instance.Get<string>("ProxyAll", null);
            string oldEnable = UserSettings.Instance.Get<string>("EnableProxy", null);
            try
            {
                new ProxySettingProvider().SaveProxy(new ProxySetting("http://proxy.example", 8080, "user", "secret", true));

                ProxySetting read = new ProxySettingProvider().ProxySetting;

                Assert.Equal(new object[] { "http://proxy.example", 8080, "user", "secret", true },
                    new object[] { read.ProxyUrl, read.ProxyPort, read.UserName, read.Password, read.EnableProxy });
            }
            finally
            {
                UserSettings.Instance.Set("ProxyAll", oldProxy);
                UserSettings.Instance.Set("EnableProxy", oldEnable);
                UserSettings.Instance.Save();
            }
        }
    }
}
