/*
 * Turns values into text for storage and reads such text back into objects and arrays. GetDBXml
 * and GetDBString share the branch order null, bool, enum, other value type, string array and then
 * any other class. The last branch is written as XML through cached XmlSerializer instances or as
 * ServiceStack TypeSerializer text, and string output can be HTML attribute encoded.
 * GetObjectFromXml, GetObjectFromString, GetStringArray, GetArray and GetIntArray do the reverse,
 * with lists split on the comma separator.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml.Serialization;
using System.IO;
using ServiceStack.Text;
using XmlSerializer = System.Xml.Serialization.XmlSerializer;

namespace VeldaBex.Concert.SEMObjects
{
    public static class XmlEncodingUtility
    {
        /// <summary>
        /// Used both for splitting and for joining string arrays, so an element that contains a
        /// comma comes back as two elements: {"a,b"} becomes "a,b" and then {"a","b"}.
        /// </summary>
        public const char defaultSplitter = ',';

        /// <summary>
        /// Reads and adds are both done under the lock on the dictionary.
        /// </summary>
        private static Dictionary<Type, XmlSerializer> serializerLookup = new Dictionary<Type, XmlSerializer>(100);

        /// <summary>
        /// Looks the type up under the lock. On a miss it locks again and rechecks, because another
        /// thread may have added the type between the two locks. If Add throws and the type is now
        /// present, the stored serializer is returned; otherwise the exception propagates.
        /// </summary>
        public static XmlSerializer GetXmlSerializer(Type type)
        {
            XmlSerializer serializer;
            bool found;

            lock (serializerLookup)
            {
                found = serializerLookup.TryGetValue(type, out serializer);
            }

            if (!found)
            {
                lock (serializerLookup)
                {
                    if (!serializerLookup.TryGetValue(type, out serializer))
                    {
                        serializer = new XmlSerializer(type);

                        try
                        {
                            serializerLookup.Add(type, serializer);
                        }
                        catch
                        {
                            if (!serializerLookup.TryGetValue(type, out serializer))
                            {
                                throw;
                            }
                        }
                    }
                }
            }

            return serializer;
        }

        /// <summary>
        /// Null or empty input gives null; malformed XML throws from XmlSerializer.
        /// </summary>
        public static T GetObjectFromXml<T>(string xml) where T : class
        {
            if (string.IsNullOrEmpty(xml))
            {
                return default(T);
            }

            XmlSerializer serial = GetXmlSerializer(typeof(T));

            using (StringReader sr = new StringReader(xml))
            {
                return serial.Deserialize(sr) as T;
            }
        }

        /// <summary>
        /// Null or empty input gives null; any other text is parsed by ServiceStack's
        /// TypeSerializer, the reverse of the class branch in GetDBString.
        /// </summary>
        public static T GetObjectFromString<T>(string str) where T : class
        {
            if (string.IsNullOrEmpty(str))
            {
                return default(T);
            }

            return TypeSerializer.DeserializeFromString<T>(str);
        }

        /// <summary>
        /// Null or empty input gives null, not an empty array, and empty segments are kept: "a,,b"
        /// gives three items, the middle one empty.
        /// </summary>
        public static string[] GetStringArray(string flatString)
        {
            if (!string.IsNullOrEmpty(flatString))
            {
                return flatString.Split(defaultSplitter);
            }

            return null;
        }

        /// <summary>
        /// Each piece goes through Convert.ChangeType, so "1,2,3" read as int gives {1,2,3}. A
        /// piece that cannot convert, such as the empty one in "1,,2", throws.
        /// </summary>
        public static T[] GetArray<T>(string flatString)
        {
            if (string.IsNullOrEmpty(flatString))
            {
                return null;
            }

            string[] strArray = flatString.Split(defaultSplitter);
            int length = strArray.Length;

            T[] array = new T[length];

            for (int i = 0; i < length; i++)
            {
                array[i] = (T)Convert.ChangeType(strArray[i], typeof(T));
            }

            return array;
        }

        public static int[] GetIntArray(string flatString)
        {
            if (string.IsNullOrEmpty(flatString))
            {
                return null;
            }

            string[] strArray = flatString.Split(defaultSplitter);
            int length = strArray.Length;

            int[] array = new int[length];

            for (int i = 0; i < length; i++)
            {
                // Convert.ToInt32 parses each piece; surrounding spaces are accepted, but an empty
                // piece throws FormatException.
                array[i] = Convert.ToInt32(strArray[i]);
            }

            return array;
        }

        #region Encode Object

        public static string GetDBXml(object myObj)
        {
            return GetDBXml(myObj, true);
        }

        public static string GetDBString(object myObj)
        {
            return GetDBString(myObj, true);
        }

        /// <summary>
        /// Null is returned unchanged, and longer text is cut to its first maxLen characters, so
        /// ("abcdef", 3) gives "abc".
        /// </summary>
        public static string TrimString(string original, int maxLen)
        {
            if (original == null)
            {
                return original;
            }

            if (original.Length <= maxLen)
            {
                return original;
            }

            return original.Substring(0, maxLen);
        }

        /// <summary>
        /// get xml encode
        /// </summary>
        /// <param name="myObj"></param>
        /// <returns></returns>
        public static string GetDBXml(object myObj, bool encodingAsAttribute)
        {
            if (myObj == null)
            {
                return string.Empty;
            }

            string str = null;

            // Bools and enums return before the encoding step, so they are never
            // attribute-encoded.
            if (myObj is bool)
            {
                return (bool)myObj ? "1" : "0";
            }

            if (myObj is string)
            {
                str = (string)myObj;
            }
            else
            {
                Type type = myObj.GetType();

                // Enums are written as their integer value, so a member with value 3 gives "3".
                if (type.IsEnum)
                {
                    return Convert.ToInt32(myObj).ToString();
                }

                if (!type.IsClass)
                {
                    str = myObj.ToString();
                }
                else if (type == typeof(string[]))
                {
                    // An empty string array joins to null, which becomes an empty string here.
                    string[] stringArray = myObj as string[];

                    str = ObjectListUtility.ConvertListToString<string>(stringArray, defaultSplitter);

                    if (str == null)
                    {
                        str = string.Empty;
                    }
                }
                else
                {
                    XmlSerializer serializer = GetXmlSerializer(type);

                    using (StringWriter sw = new StringWriter())
                    {
                        serializer.Serialize(sw, myObj);
                        str = sw.ToString();
                    }
                }
            }

            // Attribute encoding escapes markup characters and turns apostrophes into &#39;, so
            // a'b&c becomes a&#39;b&amp;c.
            if (encodingAsAttribute)
            {
                return HttpUtility.HtmlAttributeEncode(str).Replace("'", "&#39;");
            }

            return str;
        }

        /// <summary>
        /// Mirrors GetDBXml branch for branch. The difference is that other classes are written
        /// with ServiceStack's TypeSerializer, and that text is returned without attribute encoding
        /// even when encodingAsAttribute is true.
        /// </summary>
        public static string GetDBString(object myObj, bool encodingAsAttribute)
        {
            if (myObj == null)
            {
                return string.Empty;
            }

            string str = null;

            if (myObj is bool)
            {
                return (bool)myObj ? "1" : "0";
            }

            if (myObj is string)
            {
                str = (string)myObj;
            }
            else
            {
                Type type = myObj.GetType();

                if (type.IsEnum)
                {
                    return Convert.ToInt32(myObj).ToString();
                }

                if (!type.IsClass)
                {
                    str = myObj.ToString();
                }
                else if (type == typeof(string[]))
                {
                    string[] stringArray = myObj as string[];

                    str = ObjectListUtility.ConvertListToString<string>(stringArray, defaultSplitter);

                    if (str == null)
                    {
                        str = string.Empty;
                    }
                }
                else
                {
                    str = TypeSerializer.SerializeToString(myObj);

                    encodingAsAttribute = false;
                }
            }


            if (encodingAsAttribute)
            {
                return HttpUtility.HtmlAttributeEncode(str).Replace("'", "&#39;");
            }

            return str;
        }

        #endregion Encode Object

        /// <summary>
        /// A missing value gives the literal text "null"; otherwise the result is "1" or "0".
        /// </summary>
        public static string ConvertNullableBooleanToString(Nullable<bool> val)
        {
            if (!val.HasValue)
            {
                return "null";
            }
            else if (!val.Value)
            {
                return "0";
            }
            else
            {
                return "1";
            }
        }

        /// <summary>
        /// Maps true to 1 and false to 0, and keeps a missing value as null.
        /// </summary>
        public static Nullable<int> ConvertNullableBoolean(Nullable<bool> val)
        {
            if (!val.HasValue)
            {
                return null;
            }

            return val.Value ? 1 : 0;
        }

        /// <summary>
        /// "1" and "0" are checked first, then "true" in any casing. Any other text, including null
        /// and "false", gives false.
        /// </summary>
        public static bool ConvertToBoolean(string str)
        {
            if (str == "1")
            {
                return true;
            }
            else if (str == "0")
            {
                return false;
            }
            else
            {
                return string.Compare(str, "true", StringComparison.InvariantCultureIgnoreCase) == 0;
            }
        }
    }
}
