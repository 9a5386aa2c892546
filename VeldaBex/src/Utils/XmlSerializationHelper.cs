/*
 * Converts objects to and from XML text with XmlSerializer, using the object's runtime type when
 * serializing and a caller-given type when deserializing. A null object yields an empty string,
 * and a null type or text yields null.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace VeldaBex.Utils
{
    public class XmlSerializationHelper
    {
        #region XmlSerialize
        /// <summary>
        /// Serializes the specified object.
        ///  将给定的对象序列化
        /// </summary>
		/// <param name="obj">The object.</param>
        /// <returns>XML string.</returns>
        public static string XmlSerialize(object obj)
        {
            if (obj != null)
            {
                XmlSerializer xmlSer = new XmlSerializer(obj.GetType());
                StringBuilder sb = new StringBuilder();
                // The StringWriter writes straight into sb, so sb holds the full XML after the
                // writer is disposed.
                using (StringWriter sw = new StringWriter(sb))
                {
                    // StringWriter reports UTF-16, so the emitted XML declaration names utf-16.
                    xmlSer.Serialize(sw, obj);
                }
                return sb.ToString();
            }

            return string.Empty;
        } 
        #endregion XmlSerialize

        #region XmlDeserialize
        /// <summary>
        ///  Xmls the deserialize.
        /// </summary>
        /// <returns>Source Type.</returns>
		/// <remarks>
		/// <pre>
		/// 1.Deserialize xml string to object
		/// </pre>
		/// </remarks>
        public static object XmlDeserialize(Type objType, string xmlDoc)
        {
            if (xmlDoc != null && objType != null)
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities.
                xmlDocument.XmlResolver = null;
                // Malformed text throws XmlException here.
                xmlDocument.LoadXml(xmlDoc);
                // Reading from the root element skips the declaration and any prolog.
                XmlNodeReader xr = new XmlNodeReader(xmlDocument.DocumentElement);
                XmlSerializer xmlSer = new XmlSerializer(objType);

                // Returns object, so callers cast to objType; a root element the serializer does
                // not expect throws InvalidOperationException.
                return xmlSer.Deserialize(xr);
            }

            return null;
        } 
        #endregion XmlDeserialize
    }
}
