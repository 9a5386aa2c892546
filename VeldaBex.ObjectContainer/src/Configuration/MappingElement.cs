using System;
using System.Configuration;

namespace VeldaBex.ObjectContainer.Configuration
{
    /// <summary>
    /// One mapping in the "mappings" collection: the service type, the type that serves it, an
    /// optional name and, for catalogs, the assembly file that holds the target type.
    /// </summary>
    public class MappingElement : ConfigurationElement
    {
        [ConfigurationProperty("from")]
        public string From
        {
            get { return (string)this["from"]; }
        }

        [ConfigurationProperty("to")]
        public string To
        {
            get { return (string)this["to"]; }
        }

        [ConfigurationProperty("name")]
        public string Name
        {
            get { return (string)this["name"]; }
        }

        [ConfigurationProperty("toAssemblyFile")]
        public string ToAssemblyFile
        {
            get { return (string)this["toAssemblyFile"]; }
        }
    }
}
