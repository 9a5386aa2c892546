/*
 * Maps a group of <SearchEngine> configuration elements to EngineSandBoxElement objects, keyed by
 * each element's Type value. The configuration system calls CreateNewElement and GetElementKey
 * while it reads the section. Callers then find entries by position or by Type string, or check
 * for one with ContainsKey.
 */
namespace VeldaBex.OptionConfig
{
    using System;
    using System.Configuration;

    public class EngineSandBoxElementCollection : ConfigurationElementCollection
    {
        public void Add(EngineSandBoxElement element)
        {
            this.BaseAdd(element);
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new EngineSandBoxElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // The cast throws InvalidCastException for any other element type. The Type value
            // becomes the key used by the string indexer and ContainsKey.
            return ((EngineSandBoxElement)element).Type;
        }

        public bool ContainsKey(string key)
        {
            bool found = false;
            // Linear scan using ordinal, case-sensitive string equality, so "Web" does not match
            // "web".
            foreach (string str in this.BaseGetAllKeys())
            {
                if (str == key)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        public override ConfigurationElementCollectionType CollectionType
        {
            get
            {
                // BasicMap means the XML lists items directly, with no add/remove/clear
                // directives.
                return ConfigurationElementCollectionType.BasicMap;
            }
        }

        protected override string ElementName
        {
            get
            {
                return "SearchEngine";
            }
        }

        public EngineSandBoxElement this[int index]
        {
            get
            {
                return (EngineSandBoxElement)this.BaseGet(index);
            }
            set
            {
                // Removing first keeps two entries from sharing one position; an empty slot is
                // simply inserted into.
                if (this.BaseGet(index) != null)
                {
                    this.BaseRemoveAt(index);
                }
                this.BaseAdd(index, value);
            }
        }

        public EngineSandBoxElement this[string name]
        {
            get
            {
                return (EngineSandBoxElement)this.BaseGet(name);
            }
        }
    }
}
