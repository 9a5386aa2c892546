/*
 * Defines a configuration section with two entries, each read and written through the
 * ConfigurationSection indexer under its element name: the name of the default auto-position
 * provider and a collection of provider settings.
 */
using System;
using System.Configuration;

namespace VeldaBex.Hosting.Configuration
{
    /// <summary>
    /// 一键排名配置
    /// </summary> 
    public class AutoPositionManagerSection : ConfigurationSection
    {
        /// <summary>
        /// 默认的一键排名提供者.
        /// </summary>
        private const string defaultProviderName = "defaultAutoPositionProvider";
        
        /// <summary>
        /// 默认的一键排名提供者名称.
        /// </summary>
        private const string defaultProviderValue = "autoPositionSQLProvider";

        /// <summary>
        /// 一键排名集合.
        /// </summary>
        private const string providers = "autoPositionProviders";

        /// <summary>
        /// 默认的一键排名提供者.
        /// </summary>        
        [ConfigurationProperty(defaultProviderName,
            DefaultValue = defaultProviderValue,
            Options = ConfigurationPropertyOptions.IsRequired)]
        [StringValidator(MinLength = 1)]
        public string DefaultAutoPositionProvider
        {
            get
            {
                // The indexer key must equal the name given in the ConfigurationProperty attribute
                // above, and StringValidator rejects an empty provider name.
                return (String)this[defaultProviderName];
            }
            set
            {
                this[defaultProviderName] = value;
            }
        }

        /// <summary>
        /// 一键排名集合.
        /// </summary>
        [ConfigurationProperty(providers)]
        public ProviderSettingsCollection AutoPositionProviders
        {
            get
            {
                // The cast yields the configured provider entries, each holding a name, a type and
                // extra parameters.
                return (ProviderSettingsCollection)this[providers];
            }
            set
            {
                this[providers] = value;
            }
        }
    }
}
