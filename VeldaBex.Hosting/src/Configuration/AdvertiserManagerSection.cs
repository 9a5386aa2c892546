/*
 * Reads the advertiser component's configuration section, which holds the name of the default
 * provider and a collection of provider settings. Both properties read and write through the base
 * ConfigurationSection indexer, keyed by the constant attribute names, so the configuration system
 * stores the values. When the defaultAdvertiserProvider attribute is absent, sqlAdvertiserProvider
 * applies as its default value. The string validator rejects an empty name.
 */
using System.Configuration;

namespace VeldaBex.Hosting.Configuration
{
    /// <summary>
    /// Advertiser 通用组件的配置信息
    /// </summary>
    public class AdvertiserManagerSection : ConfigurationSection
    {
        /// <summary>
        /// ConfigurationProperty 属性的名称
        /// </summary>
        private const string defaultProviderName = "defaultAdvertiserProvider";

        /// <summary>
        /// 默认的Provider实例名称 Key
        /// </summary>
        private const string defaultProviderValue = "sqlAdvertiserProvider";

        /// <summary>
        /// ProviderCollection 属性的名称
        /// </summary>
        private const string providers = "advertiserProviders";

        /// <summary>
        /// 默认的Provider实例名称 Key
        /// 如果不指定的话使用 sqlAdvertiserProvider
        /// </summary>
        [ConfigurationProperty(defaultProviderName, DefaultValue = defaultProviderValue, Options = ConfigurationPropertyOptions.IsRequired)]
        [StringValidator(MinLength = 1)]
        public string DefaultAdvertiserProvider
        {
            get { return (string)base[defaultProviderName]; }
            set { base[defaultProviderName] = value; }
        }

        /// <summary>
        /// 获取存储Provider的集合
        /// </summary>
        [ConfigurationProperty(providers)]
        public ProviderSettingsCollection AdvertiserProviders
        {
            // The configuration system fills this collection from the advertiserProviders element,
            // and each entry is a ProviderSettings with a name, a type and extra attributes.
            get { return (ProviderSettingsCollection)base[providers]; }
            set { base[providers] = value; }
        }
    }
}
