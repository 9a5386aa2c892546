/*
 * Maps one configuration element with the attributes name, endpointConfiguration, maxChannels and
 * compress onto typed properties. The static constructor builds a shared property collection once,
 * and the Properties override hands that collection to the configuration system, so those four
 * definitions are what it parses. Each typed property reads and writes through the base indexer
 * with its matching static ConfigurationProperty. An attribute left out of the config therefore
 * returns its default: an empty string, 10 channels, or compression on.
 */
using System.Configuration;

namespace VeldaBex.Hosting.Configuration
{
    public class ChannelPoolSettings : ConfigurationElement
    {
        private static ConfigurationPropertyCollection properties;
        private static readonly ConfigurationProperty propName;
        private static readonly ConfigurationProperty propEndpointConfiuration;
        private static readonly ConfigurationProperty propMaxChannels;
        private static readonly ConfigurationProperty propCompress;

        /// <summary>
        /// Runs once before any instance reads Properties, so every property object exists before
        /// the configuration system asks for the schema; because endpointConfiguration is marked
        /// IsRequired, an element without it is rejected at load.
        /// </summary>
        static ChannelPoolSettings()
        {
            properties = new ConfigurationPropertyCollection();
            propName = new ConfigurationProperty(
                "name", typeof(string), "", ConfigurationPropertyOptions.IsKey);
            propEndpointConfiuration = new ConfigurationProperty(
                "endpointConfiguration", typeof(string), "", ConfigurationPropertyOptions.IsRequired);
            propMaxChannels = new ConfigurationProperty(
                "maxChannels", typeof(int), 10, ConfigurationPropertyOptions.None);
            propCompress = new ConfigurationProperty(
                "compress", typeof(bool), true, ConfigurationPropertyOptions.None);
                
            properties.Add(propName);
            properties.Add(propEndpointConfiuration);
            properties.Add(propMaxChannels);
            properties.Add(propCompress);
        }

        [ConfigurationProperty("name", DefaultValue = "",
            IsKey = true, IsRequired = false)]
        public string Name
        {
            get
            {
                return (string)base[propName];
            }
            set
            {
                base[propName] = value;
            }
        }

        [ConfigurationProperty("endpointConfiguration", DefaultValue = "",
            IsKey = false, IsRequired = true)]
        public string EndpointConfiguration
        {
            get
            {
                return (string)base[propEndpointConfiuration];
            }
            set
            {
                base[propEndpointConfiuration] = value;
            }
        }

        [ConfigurationProperty("maxChannels", DefaultValue = 10,
            IsKey = false, IsRequired = false)]
        public int MaxChannels
        {
            get
            {
                // The unboxing cast holds because the property was declared with typeof(int) and
                // an int default.
                return (int)base[propMaxChannels];
            }
            set
            {
                base[propMaxChannels] = value;
            }
        }

        [ConfigurationProperty("compress", DefaultValue = true,
            IsKey = false, IsRequired = false)]
        public bool Compress
        {
            get
            {
                return (bool)base[propCompress];
            }
            set
            {
                base[propCompress] = value;
            }
        }

        /// <summary>
        /// Returns Name, the attribute flagged IsKey, so an element is identified by its name.
        /// </summary>
        internal string Key
        {
            get
            {
                return this.Name;
            }
        }

        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }
    }
}
