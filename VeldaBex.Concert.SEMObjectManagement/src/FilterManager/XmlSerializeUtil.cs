using System.IO;
using System.Xml.Serialization;

namespace VeldaBex.Concert.SEMObjectManagement.FilterManager
{
    /// <summary>
    /// Reads and writes one object as an XML file.
    /// </summary>
    public static class XmlSerializeUtil<T>
    {
        public static T Load(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static void Save(T obj, string path)
        {
            using (var stream = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, obj);
            }
        }
    }
}
