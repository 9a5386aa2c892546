/*
 * Turns values into the flat strings stored in the database and reads XML back into objects. Bools
 * become "0" or "1", enums become their integer values, string arrays are joined with
 * defaultSplitter, other classes are XML-serialized, and everything else uses ToString.
 * XmlSerializer instances are cached per type in serializerLookup, which both GetDBXml and
 * GetObjectFromXml share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace VeldaBex.SEMObjects
{
    public static class XmlEncodingUtility
    {
        #region Visibility

        /// <summary>
        /// The first read and the recheck after a miss both hold the lock. This creates one
        /// serializer per type, because XmlSerializer construction is expensive.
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
                    // Another thread may have added the type between the two locks. Without this
                    // recheck, Add would throw for a duplicate key. Constructing the serializer
                    // inside the lock also makes other first-time lookups wait.
                    if (!serializerLookup.TryGetValue(type, out serializer))
                    {
                        serializer = new XmlSerializer(type);
                        serializerLookup.Add(type, serializer);
                    }
                }
            }
            return serializer;
        }

        public static T GetObjectFromXml<T>(string xml) where T : class
        {
            // A null or empty input yields null without calling the serializer. The as cast also
            // yields null if the XML holds a different type, and malformed XML makes Deserialize
            // throw.
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }

            XmlSerializer serializer = GetXmlSerializer(typeof(T));
            using (StringReader xmlReader = new StringReader(xml))
            {
                return serializer.Deserialize(xmlReader) as T;
            }
        }

        public static string[] GetStringArray(string flatString)
        {
            // This is the reverse of the string[] branch of GetDBXml. An empty or null input
            // returns null rather than an empty array. So an empty array written by GetDBXml comes
            // back as null, and so does an array holding only one empty string, since both are
            // written as "".
            if (!string.IsNullOrEmpty(flatString))
            {
                return flatString.Split(defaultSplitter);
            }

            return null;
        }

        public static string GetDBXml(object myObj)
        {
            return GetDBXml(myObj, true);
        }

        public static string TrimString(string original, int maxLen)
        {
            if (original == null)
            {
                return original;
            }

            // maxLen must not be negative. With a negative maxLen every non-null string takes this
            // branch and Substring throws.
            if (original.Length > maxLen)
            {
                return original.Substring(0, maxLen);
            }

            return original;
        }

        public static string GetDBXml(object myObj, bool encodingAsAttribute)
        {
            // The checks run in order: null, bool, enum, class types other than string, and then
            // everything else.
            if (myObj == null)
            {
                return string.Empty;
            }

            string retval = null;
            if (myObj is bool)
            {
                if ((bool)myObj == false)
                {
                    return "0";
                }
                else
                {
                    return "1";
                }
            }

            //If the type is enum, convert it to int, the constant value.
            if (myObj.GetType().IsEnum)
            {
                // Convert.ToInt32 stores the enum's numeric value, so renaming an enum member does
                // not change the stored text but renumbering it does.
                return Convert.ToInt32(myObj).ToString();
            }

            if (myObj.GetType().IsClass && !(myObj is string))
            {
                if (myObj.GetType() == typeof(string[]))
                {
                    string[] strings = myObj as string[];
                    retval = ObjectListUtility.ConvertListToString<string>(strings, defaultSplitter);
                    if (retval == null)
                    {
                        retval = string.Empty;
                    }
                }
                else
                {
                    XmlSerializer serializer = GetXmlSerializer(myObj.GetType());
                    using (StringWriter xmlWriter = new StringWriter())
                    {
                        serializer.Serialize(xmlWriter, myObj);
                        retval = xmlWriter.ToString();
                    }
                }
            }
            else
            {
                // Strings pass through unchanged. Numbers and other value types use ToString with
                // the current culture.
                retval = myObj.ToString();
            }
            return retval;
        }

        public static int? ConvertNullableBoolean(bool? val)
        {
            if (!val.HasValue)
            {
                return null;
            }
            else
            {
                return val.Value ? 1 : 0;
            }
        }

        #endregion // Utilities     

        #region Constants

        /// <summary>
        /// This is character code 7. ConvertListToString and GetStringArray use it to join and
        /// split string arrays, so both directions must keep the same value.
        /// </summary>
        public const char defaultSplitter = (char)7;

        #endregion

        #region Members 

        private static Dictionary<Type, XmlSerializer> serializerLookup = new Dictionary<Type, XmlSerializer>(100);

        #endregion // Members
    }
}
