/*
 * Reads type mappings from an application configuration section and registers them in a container.
 * Each element's from and to type names are resolved with Type.GetType and turned into a
 * TypeMapping. Each mapping is then passed to RegisterMapping in the order the collection lists
 * them.
 */
using System;
using System.Configuration;

namespace VeldaBex.ObjectContainer.Configuration
{
    public class SectionConfigurator : ConfigurationSection, IConfigurator
    {
        [ConfigurationCollection(typeof(MappingElement))]
        [ConfigurationProperty("mappings")]
        public MappingElementCollection Mappings
        {
            get
            {
                return (MappingElementCollection)this["mappings"];
            }
        }

        protected virtual Mapping ConvertToMapping(MappingElement element)
        {
            // Type.GetType returns null for a name it cannot resolve, and the TypeMapping
            // constructor then throws ArgumentNullException.
            Type from = Type.GetType(element.From);
            Type to = Type.GetType(element.To);

            // A name that is empty or only whitespace, such as "  ", becomes null, so the mapping
            // counts as unnamed.
            string name = element.Name != null && element.Name.Trim().Length != 0 ? element.Name :
                                                                                     null;

            return new TypeMapping(from, to, name);
        }

        public void ApplyConfiguration(IObjectContainer container)
        {
            // A null container is ignored rather than rejected.
            if (container == null)
                return;

            foreach (MappingElement mapping in Mappings)
                container.RegisterMapping(ConvertToMapping(mapping));
        }
    }
}
