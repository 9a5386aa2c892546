/*
 * Stores, for each engine type, a sandbox flag, a timeout and two addresses, Url and SandBoxUrl.
 * The section holds a single default collection, so the engine elements sit directly inside the
 * section element rather than under a named child. Each EngineSandBoxElement carries five required
 * attributes. Both classes register their properties in static constructors and return those
 * shared collections from their Properties overrides, and UseSandBoxConstants repeats the
 * attribute names as string constants.
 */
using System;
using System.Configuration;
using VeldaBex.Configuration;
using VeldaBex.Shared.ConfigManage;

namespace VeldaBex.OptionConfig
{
    public class EngineSandBoxSection : ConfigurationSection
    {
        static ConfigurationProperty enginesProp;
        static ConfigurationPropertyCollection properties;

        static EngineSandBoxSection()
        {
            // A null name with IsDefaultCollection makes this the section's default collection,
            // read from child elements placed straight under the section. The element tag and key
            // handling come from EngineSandBoxElementCollection.
            enginesProp = new ConfigurationProperty(null,
                typeof(EngineSandBoxElementCollection),
                null, ConfigurationPropertyOptions.IsDefaultCollection);

            properties = new ConfigurationPropertyCollection();
            properties.Add(enginesProp);
        }

        public EngineSandBoxSection()
        {
        }

        [ConfigurationProperty("", IsRequired = false,
            Options = ConfigurationPropertyOptions.IsDefaultCollection)]
        public EngineSandBoxElementCollection AllMappings
        {
            get
            {
                // Indexing by the property object rather than by a name reaches the nameless
                // default collection.
                return (EngineSandBoxElementCollection)base[enginesProp];
            }
        }

        protected override ConfigurationPropertyCollection Properties
        {
            get
            {
                return properties;
            }
        }
    }

    public sealed class EngineSandBoxElement : ConfigurationElement
    {
        static ConfigurationProperty typeProp;
        static ConfigurationProperty useSandBoxProp;
        static ConfigurationProperty timeOutProp;
        static ConfigurationProperty url;
        static ConfigurationProperty sandBoxUrl;
        static ConfigurationPropertyCollection properties;

        static EngineSandBoxElement()
        {
            // IsRequired makes loading fail when the attribute is missing. The defaults given here
            // therefore only seed an element built in code before its values are assigned.
            typeProp = new ConfigurationProperty("type", typeof(string), string.Empty,
                ConfigurationPropertyOptions.IsRequired);

            useSandBoxProp = new ConfigurationProperty("useSandBox", typeof(bool), true,
                ConfigurationPropertyOptions.IsRequired);

            timeOutProp = new ConfigurationProperty("timeOut", typeof(int), 0,
                ConfigurationPropertyOptions.IsRequired);

            url = new ConfigurationProperty("Url", typeof(string), string.Empty,
                ConfigurationPropertyOptions.IsRequired);

            sandBoxUrl = new ConfigurationProperty("SandBoxUrl", typeof(string), string.Empty,
                ConfigurationPropertyOptions.IsRequired);

            properties = new ConfigurationPropertyCollection();
            properties.Add(typeProp);
            properties.Add(useSandBoxProp);
            properties.Add(timeOutProp);
            properties.Add(url);
            properties.Add(sandBoxUrl);
        }

        public EngineSandBoxElement()
        {
        }

        [ConfigurationProperty("type", IsRequired = true, IsKey = true)]
        public string Type
        {
            get
            {
                return (string)base[typeProp];
            }
            set
            {
                base[typeProp] = value;
            }
        }

        [ConfigurationProperty("useSandBox", IsRequired = true)]
        public bool UseSandBox
        {
            get
            {
                return (bool)base[useSandBoxProp];
            }
            set
            {
                base[useSandBoxProp] = value;
            }
        }

        [ConfigurationProperty("timeOut", IsRequired = true)]
        public int TimeOut
        {
            get
            {
                return (int)base[timeOutProp];
            }
            set
            {
                base[timeOutProp] = value;
            }
        }

        [ConfigurationProperty("Url", IsRequired = true)]
        public string Url
        {
            get
            {
                // this[...] and base[...] reach the same ConfigurationElement indexer here, since
                // the class defines no indexer of its own.
                return (string)this[url];
            }
            set
            {
                this[url] = value;
            }
        }

        [ConfigurationProperty("SandBoxUrl", IsRequired = true)]
        public string SandBoxUrl
        {
            get
            {
                return (string)this[sandBoxUrl];
            }
            set
            {
                this[sandBoxUrl] = value;
            }
        }

        protected override ConfigurationPropertyCollection Properties
        {
            get
            {
                return properties;
            }
        }
    }


    internal class UseSandBoxConstants : ConfigConstants
    {
        /// <summary>
        /// Type_Prop, UseSandBox_Prop, TimeOut_Prop, Engine_Url and Engine_SandBoxUrl match the
        /// attribute names registered in EngineSandBoxElement, letter case included. A rename must
        /// change both places.
        /// </summary>
        internal const string Type_Prop = "type";
        internal const string UseSandBox_Prop = "useSandBox";
        internal const string TimeOut_Prop = "timeOut";
        internal const string Engine_Name = "SearchEngine";
        internal const string Engine_Url = "Url";
        internal const string Engine_SandBoxUrl = "SandBoxUrl";
    }
}
