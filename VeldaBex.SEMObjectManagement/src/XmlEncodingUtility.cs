/*
 * Converts values to and from text for database use. It keeps a lock-guarded XmlSerializer for
 * each type, deserializes XML, and splits strings joined with a U+0007 separator. GetDBXml renders
 * a value as a SQL literal: null, 0/1, an integer, or a quoted string with single quotes doubled.
 * Both GetObjectFromXml and GetDBXml obtain their serializers through GetXmlSerializer.
 */
namespace VeldaBex.SEMObjectManagement
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using VeldaBex.SEMObjects;

    public static class XmlEncodingUtility
    {
        //The serializer utility implementation is slow slow slow, However, the cache it provides is absolutly necessary
        //The xmlserializer will be cached if it is constructed via constructor "XmlSerializer(Type type)", 
        //If you write XmlSerializer serializer = new XmlSerializer(typeof(SomeClass)); again in program, it will still be instanced from the very begining.

        private static Dictionary<Type, XmlSerializer> serializerLookup = new Dictionary<Type, XmlSerializer>(100);

        /// <summary>
        /// The same character joins string arrays in GetDBXml and splits them in GetStringArray, so
        /// the two stay compatible only while both use this constant.
        /// </summary>
        public const char defaultSplitter = '\u0007';

        public static XmlSerializer GetXmlSerializer(Type type)
        {
            XmlSerializer value;

            // The lookup and the insert share one lock because Dictionary does not support
            // concurrent writes. This also means only one serializer is ever built per type.
            lock (serializerLookup)
            {
                if (!serializerLookup.TryGetValue(type, out value))
                {
                    value = new XmlSerializer(type); //cache this in this library
                    serializerLookup.Add(type, value);
                }
            }

            return value;
        }

        public static T GetObjectFromXml<T>(String xml) where T : class
        {
            // Null or empty XML returns null without deserializing.
            if (String.IsNullOrEmpty(xml))
            {
                return default(T);
            }

            XmlSerializer serializer = GetXmlSerializer(typeof(T));
            using (StringReader sreader = new StringReader(xml))
            {
                return serializer.Deserialize(sreader) as T;
            }

        }

        public static string[] GetStringArray(string flatString)
        {
            if (String.IsNullOrEmpty(flatString))
            {
                return null;
            }

            return flatString.Split(XmlEncodingUtility.defaultSplitter);
        }

        public static string GetDBXml(object myObj)
        {
            return XmlEncodingUtility.GetDBXml(myObj, false);
        }

        public static string TrimString(string original, int maxLen)
        {
            if (original == null)
            {
                return original;
            }

            // Longer strings are cut to their first maxLen characters, so "abcdef" with maxLen 4
            // gives "abcd".
            if (original.Length > maxLen)
            {
                return original.Substring(0, maxLen);
            }

            return original;
        }

        public static string GetDBXml(object myObj, bool encodingAsAttribute)
        {
            if (myObj == null)
            {
                return "null";
            }

            String xml = null;

            // Booleans and enums come back unquoted: true as "1", false as "0", and an enum as its
            // Int32 value.
            if (myObj.GetType() == typeof(Boolean))
            {
                if (!(bool)myObj)
                {
                    return "0";
                }

                return "1";
            }

            if (myObj.GetType().IsEnum)
            {
                return Convert.ToInt32(myObj).ToString();
            }

            if (myObj.GetType() == typeof(DateTime))
            {
                // Dates are quoted with millisecond precision, for example
                // '2020-01-02T03:04:05.006'.
                return "'" + ((DateTime)myObj).ToString("yyyy-MM-ddTHH:mm:ss.fff") + "'";
            }

            // Strings skip this branch and go through ToString below. String arrays are joined
            // with the splitter, and every other reference type is XML-serialized.
            if (myObj.GetType().IsClass && !(myObj is string))
            {
                if (myObj.GetType() == typeof(String[]))
                {
                    var array = myObj as String[];
                    xml = ObjectListUtility.ConvertListToString(array, XmlEncodingUtility.defaultSplitter);

                    if (xml == null)
                    {
                        return "null";
                    }
                }
                else
                {
                    XmlSerializer xmlSerializer = GetXmlSerializer(myObj.GetType());
                    using (StringWriter writer = new StringWriter())
                    {
                        xmlSerializer.Serialize(writer, myObj);
                        xml = writer.ToString();
                    }
                }
            }
            else
            {
                // Value types not handled above, such as numbers, use ToString and are then
                // quoted, so 42 gives '42'.
                xml = myObj.ToString();
            }

            if (xml != null)
            {
                // Doubling single quotes keeps the text inside one SQL string literal, so it's
                // becomes 'it''s'.
                xml = "'" + xml.Replace("'", "''") + "'";
            }
            else
            {
                xml = "null";
            }

            return xml;

        }

        /// <summary>
        /// Maps null to null, true to 1 and false to 0.
        /// </summary>
        public static Int32? ConvertNullableBoolean(Boolean? val)
        {
            if (!val.HasValue)
            {
                return null;
            }

            return val.Value ? 1 : 0;
        }

    }
}
