using System;
using System.Configuration;

namespace VeldaBex.ObjectContainer.Configuration
{
    /// <summary>
    /// The "mappings" collection of add elements. One service type may be mapped more than once,
    /// so the key is made of from, to and name together.
    /// </summary>
    public class MappingElementCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new MappingElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            MappingElement mapping = (MappingElement)element;
            return mapping.From + "|" + mapping.To + "|" + mapping.Name;
        }
    }
}
