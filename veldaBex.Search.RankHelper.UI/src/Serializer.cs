using System;
using System.IO;
using System.Xml.Serialization;

namespace veldaBex.Search.RankHelper.UI
{
    /// <summary>
    /// Reads objects from their XML text.
    /// </summary>
    public static class Serializer
    {
        public static object Deserialize(Type type, string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }
    }
}
