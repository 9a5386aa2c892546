using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace VeldaBex.Shared
{
    /// <summary>
    /// Provide methods to (de)serialize and object to/from byte[] with binary serializer.
    /// </summary>
    public static class BinarySerializerUtil
    {
        /// <summary>
        /// Serialize an object to byte[].
        /// </summary>
        /// <typeparam name="T">the type of the object to serialize. cannot be null and must be serializable.</typeparam>
        /// <param name="obj">the object to serialize.</param>
        /// <returns>the serialized result, byte[].</returns>
        public static byte[] Serialize<T>(T obj)
        {
            IFormatter serializer = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, obj);
                // ToArray copies only the bytes written, not the stream's unused buffer capacity,
                // so the result is exactly the serialized payload.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Deserialize an object with given byte[].
        /// </summary>
        /// <typeparam name="T">object type.</typeparam>
        /// <param name="stream">the serialized data, byte[].</param>
        /// <returns>deserialized data.</returns>
        public static T Deserialize<T>(byte[] stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("Object type cannot be null");
            }

            IFormatter serializer = new BinaryFormatter();
            using (MemoryStream s = new MemoryStream(stream))
            {
                // An empty array makes the formatter throw SerializationException, and data
                // holding a type other than T throws InvalidCastException at the cast.
                return (T)serializer.Deserialize(s);
            }
        }
    }
}
