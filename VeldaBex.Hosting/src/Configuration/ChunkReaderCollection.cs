using System.Configuration;

namespace VeldaBex.Hosting.Configuration
{
    /// <summary>
    /// One chunk reader: the configuration name of a chunkable contract and the channel pool its
    /// chunks are fetched through.
    /// </summary>
    public class ChunkReaderSettings : ConfigurationElement
    {
        [ConfigurationProperty("name", IsKey = true, IsRequired = true)]
        public string Name
        {
            get { return (string)base["name"]; }
            set { base["name"] = value; }
        }

        [ConfigurationProperty("channelPoolConfiguration", IsRequired = true)]
        public string ChannelPoolConfiguration
        {
            get { return (string)base["channelPoolConfiguration"]; }
            set { base["channelPoolConfiguration"] = value; }
        }
    }

    [ConfigurationCollection(typeof(ChunkReaderSettings))]
    public class ChunkReaderCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ChunkReaderSettings();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ChunkReaderSettings)element).Name;
        }

        /// <summary>
        /// Null for an unknown contract name.
        /// </summary>
        public new ChunkReaderSettings this[string name]
        {
            get { return (ChunkReaderSettings)BaseGet(name); }
        }
    }
}
