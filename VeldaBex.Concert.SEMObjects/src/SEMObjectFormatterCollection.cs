using System.Configuration;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// The formatter entries of the "semObjectFormatters" section, keyed by their type.
    /// </summary>
    public class SEMObjectFormatterCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new SEMObjectFormatterSettings();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((SEMObjectFormatterSettings)element).Key;
        }
    }
}
