/*
 * Caches the launcher's interface strings in a static dictionary that the type initializer fills
 * once. It first reads them through a provider created in a separate domain by SRProxy. If
 * anything there throws, it reads them again from LocalSRProvider. It also records the configured
 * string-set name from the "CurrentSR" app setting, or "Default" when that setting is absent.
 * SaveCurrent writes the name back using the same proxy-first, local-fallback order.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace VeldaBex.Concert.StringProxy
{
    public class StringContainer
    {
        private static string CurrentSR = "CurrentSR";
        private static string DefaultSR = "Default";

        private static Dictionary<string, string> dic = new Dictionary<string, string>();

        static StringContainer()
        {
            try
            {
                using (SRProxy proxy = new SRProxy())
                {
                    ISRProvider sr = proxy.CreateProvider();
                    BufferResource(sr);
                }  
            }
            catch
            {
                BufferResource(new LocalSRProvider());
            }

            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(typeof(StringContainer).Assembly.Location);
            System.Configuration.KeyValueConfigurationElement element = config.AppSettings.Settings[CurrentSR];
            current = element == null ? DefaultSR : element.Value;
        }

        private static void BufferResource(ISRProvider provider)
        {
            // Cleared first, so a fallback after a partial load starts from empty instead of
            // failing on a duplicate key.
            dic.Clear();
            AppendSR(provider,"AgreementAccept");
            AppendSR(provider,"AgreementDecline");
            AppendSR(provider,"AgreementText");
            AppendSR(provider,"Backup");
            AppendSR(provider,"CheckingMessage");
            AppendSR(provider,"CopyFiles");
            AppendSR(provider,"DownloadingMessage");
            AppendSR(provider,"Error");
            AppendSR(provider,"Information");
            AppendSR(provider,"LoadingMessage");
            AppendSR(provider,"LoadingSRMessage");
            AppendSR(provider,"NotifierClose");
            AppendSR(provider,"NotifierText");
            AppendSR(provider,"UpdatingMessage");
            AppendSR(provider, "UpgradeCompleted_Restart");
            AppendSR(provider, "UpgradeFailed");
            AppendSR(provider, "UpgradeServerMaintained");
            AppendSR(provider, "UpgradeTimeout");
        }

        private static void AppendSR(ISRProvider provider, string key)
        {
            dic.Add(key, provider.GetString(key));
        }

        private static string current;
        public static string Current
        {
            get { return StringContainer.current; }
        }

        /// <summary>
        /// Returns null for an unknown key or a null entry. Otherwise the entry is used as a
        /// composite format template: a template such as "{0} of {1}" with 2 and 5 gives "2 of 5".
        /// </summary>
        public static string GetString(string name, params object[] args)
        {
            if (dic.ContainsKey(name))
            {
                string result = dic[name];
                if (result != null)
                {
                    return string.Format(result, args);
                }
            }
            return null;
        }

        public static void SaveCurrent()
        {
            try
            {
                using (SRProxy proxy = new SRProxy())
                {
                    proxy.CreateProvider().SaveConfig(Current);
                }
            }
            catch
            {
                new LocalSRProvider().SaveConfig(Current);
            }
        }
    }
}
