/*
 * Defines the configuration section that names the default tracking-ID provider and lists the
 * configured providers. Both properties read and write the base ConfigurationSection's value
 * store.
 */
using System.Configuration;
using VeldaBex.Hosting.TrackingPublisher;

namespace VeldaBex.Hosting.Configuration
{
    public class TrackingIDManagerSection : ConfigurationSection
    {
        /// <summary>
        /// These constants are the XML attribute and element names in the config file. The property
        /// attributes and the indexer calls must use the same keys.
        /// </summary>
        private const string defaultProviderName = "defaultTrackingIDProvider";
        private const string defaultProviderValue = "sqlTrackingIDProvider";
        private const string providers = "trackingIDProviders";

        [StringValidator(MinLength = 1)]
        [ConfigurationProperty(defaultProviderName, DefaultValue = defaultProviderValue, IsRequired = true)]
        public string DefaultTrackingIDProvider
        {
            get { return (string)base[defaultProviderName]; }
            set { base[defaultProviderName] = value; }
        }

        [ConfigurationProperty(providers)]
        public ProviderSettingsCollection TrackingIDProviders
        {
            get { return (ProviderSettingsCollection)base[providers]; }
            set { base[providers] = value; }
        }
    }
}
