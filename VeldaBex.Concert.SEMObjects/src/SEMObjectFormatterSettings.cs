/*
 * Defines a configuration element with a single string attribute, "type", which serves as its key.
 * It builds its property bag by hand in a static constructor instead of relying on attribute
 * reflection.
 */
namespace VeldaBex.Concert.SEMObjects
{
    using System.Configuration;

    public class SEMObjectFormatterSettings : ConfigurationElement 
    {
        /// <summary>
        /// Shared by every instance. It is filled once by the static constructor before any
        /// instance can read Properties.
        /// </summary>
        private static ConfigurationPropertyCollection properties;

        private static readonly ConfigurationProperty propType;
        
        static SEMObjectFormatterSettings()
        {
            // Initialize the property bag, and any static ConfigurationPropertys
            properties = new ConfigurationPropertyCollection();

            // IsKey makes "type" the identity of the element inside a configuration element
            // collection. The default is an empty string.
            propType = new ConfigurationProperty("type", typeof(string),
                "", ConfigurationPropertyOptions.IsKey);

            properties.Add(propType);
        }

        [ConfigurationProperty("type", Options = ConfigurationPropertyOptions.IsKey, DefaultValue = "")]
        public string Type
        {
            get { return (string)base[propType]; }
            set { base[propType] = value; }
        }

        internal string Key
        {
            // Returns the same value as Type. It gives collection code an internal name to look up
            // the element key by.
            get { return this.Type; }
        }

        // This is a key customization. It returns the initialized property bag.
        protected override ConfigurationPropertyCollection Properties
        {
            get
            {
                // Returning the prebuilt collection means the configuration system reads exactly
                // the properties added in the static constructor.
                return properties;
            }
        }
    }
}
