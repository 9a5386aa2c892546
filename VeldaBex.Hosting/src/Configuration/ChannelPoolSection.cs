using System.Configuration;

namespace VeldaBex.Hosting.Configuration
{
    /// <summary>
    /// The channelPools section: one &lt;add name="…" endpointConfiguration="…" maxChannels="…"
    /// compress="…"/&gt; per pool, each naming a client endpoint of system.serviceModel.
    /// </summary>
    public class ChannelPoolSection : ConfigurationSection
    {
        [ConfigurationProperty("", IsDefaultCollection = true)]
        public ChannelPoolSettingsCollection ChannelPools
        {
            get { return (ChannelPoolSettingsCollection)base[""]; }
        }
    }

    [ConfigurationCollection(typeof(ChannelPoolSettings))]
    public class ChannelPoolSettingsCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ChannelPoolSettings();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ChannelPoolSettings)element).Key;
        }

        /// <summary>
        /// Null for an unknown name.
        /// </summary>
        public new ChannelPoolSettings this[string name]
        {
            get { return (ChannelPoolSettings)BaseGet(name); }
        }
    }
}
