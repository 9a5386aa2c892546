/*
 * Describes a configuration section with two required child collections: the channelPools readers
 * and the mergeHandlers provider settings. The static constructor builds the property descriptors
 * once. The Properties override gives that collection to the configuration system, and both
 * getters read their values back through the same descriptors. When the section is fetched,
 * GetRuntimeObject makes it read-only and returns the instance itself.
 */
using System.Configuration;


namespace VeldaBex.Hosting.Configuration
{
	public class ChunkReaderSection: ConfigurationSection
	{
        #region Constructors
      
        static ChunkReaderSection()
        {
            propReaders = new ConfigurationProperty(channelPools, typeof(ChunkReaderCollection), null, ConfigurationPropertyOptions.IsRequired);
            propHandlers = new ConfigurationProperty(mergeHandlers, typeof(ProviderSettingsCollection), null, ConfigurationPropertyOptions.IsRequired);

            properties = new ConfigurationPropertyCollection();
            properties.Add(propReaders);
            properties.Add(propHandlers);

        }

        #endregion  

        #region Properties

        [ConfigurationProperty(channelPools, IsRequired = true)]
        public ChunkReaderCollection ChunkReaders
        {
            get
            {
                return (ChunkReaderCollection) base[propReaders];				
            }
        }
        [ConfigurationProperty(mergeHandlers, IsRequired = true)]
        public ProviderSettingsCollection MergeHandlers
        {
            get
            {
                return (ProviderSettingsCollection) base[propHandlers];
            }
        }
        #endregion

		#region Configuration Overrides Methods

		protected override ConfigurationPropertyCollection Properties
		{
			get {
				return properties; 
			}
		}

		protected override object GetRuntimeObject()
		{
			SetReadOnly();
			return this;
		}

		#endregion

        const string channelPools = "channelPools";
        const string mergeHandlers = "mergeHandlers";

        #region Configuration Declarations
        static readonly ConfigurationProperty propReaders;
        static readonly ConfigurationProperty propHandlers;

        
        /// <summary>
        /// Static field initializers run before the static constructor body, so the constructor
        /// overwrites this null before any instance reads it.
        /// </summary>
        static ConfigurationPropertyCollection properties = null;

        #endregion
	}
}
