/*
 * A configuration section whose single property is an unnamed default collection of formatters, so
 * formatter elements sit directly inside the section element. The static constructor builds that
 * property set once. Properties hands it back to the configuration system for every instance.
 */
using System.Configuration;

namespace VeldaBex.Concert.SEMObjects
{
    public class SEMObjectFormatterSection : ConfigurationSection 
	{
        private static readonly ConfigurationProperty propFormatters;
        private static ConfigurationPropertyCollection properties;

        static SEMObjectFormatterSection() 
        {
            propFormatters = new ConfigurationProperty(null,
                                    typeof(SEMObjectFormatterCollection), null,
                                    ConfigurationPropertyOptions.IsDefaultCollection);

            properties = new ConfigurationPropertyCollection();
            properties.Add(propFormatters);
        }

        [ConfigurationProperty("", Options = ConfigurationPropertyOptions.IsDefaultCollection)]
        public SEMObjectFormatterCollection Formatters 
        {
            get 
            {
                return (SEMObjectFormatterCollection)base[propFormatters];
            }
        }

        protected override ConfigurationPropertyCollection Properties 
        {
            get 
            {
                return properties;
            }
        }

        /// <summary>
        /// ConfigurationManager.GetSection returns this object, so marking it read-only first keeps
        /// callers from changing the loaded formatter settings.
        /// </summary>
        protected override object GetRuntimeObject() 
        {
            SetReadOnly();
            return this;
        }
    }
}
