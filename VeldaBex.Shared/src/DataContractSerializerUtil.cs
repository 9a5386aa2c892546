using System.Runtime.Serialization;
using System.IO;
using System.Xml;

namespace VeldaBex.Shared
{
    /// <summary>
    /// Provide methods to (de)serialize and object to/from string with data contract serializer.
    /// </summary>
    public static class DataContractSerializerUtil
    {
        /// <summary>Serialize an object to string.</summary>
        /// <typeparam name="T">the type of the object to serialize. cannot be null and must be serializable.</typeparam>
        /// <param name="obj">the object to serialize.</param>
        /// <returns>the serialized result, string.</returns>
        public static string Serialize<T>(T obj)
        {
            // The serializer is built for T, not for obj's runtime type, so a derived instance
            // that is not declared as a known type makes WriteObject throw SerializationException.
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            using (StringWriter sw = new StringWriter())
            {
                using (XmlTextWriter writer = new XmlTextWriter(sw))
                {
                    serializer.WriteObject(writer, obj);
                    return sw.ToString();
                }
            }
        }

        /// <summary>Deserialize an object with given string.</summary>
        /// <typeparam name="T">object type.</typeparam>
        /// <param name="data">the serialized data, string.</param>
        /// <returns>deserialized data.</returns>
        public static T Deserialize<T>(string data)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            // A null string throws ArgumentNullException here, before any parsing.
            using (StringReader sr = new StringReader(data))
            {
                using (XmlTextReader reader = new XmlTextReader(sr))
                {
                    // Input that carries a DTD is rejected with an XmlException, and with no
                    // resolver nothing outside the string is fetched while reading.
                    reader.DtdProcessing = DtdProcessing.Prohibit;
                    reader.XmlResolver = null;
                    return (T)serializer.ReadObject(reader);
                }
            }
        }
    }
}
