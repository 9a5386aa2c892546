namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// The XmlEncodingUtility conversions in the extension form the Phoenix formatters call.
    /// </summary>
    public static class XmlEncodingExtensions
    {
        public static string GetDBXml(this object myObj)
        {
            return XmlEncodingUtility.GetDBXml(myObj);
        }

        public static string GetDBString(this object myObj)
        {
            return XmlEncodingUtility.GetDBString(myObj);
        }

        public static string[] GetStringArray(this string flatString)
        {
            return XmlEncodingUtility.GetStringArray(flatString);
        }

        public static T[] GetArray<T>(this string flatString)
        {
            return XmlEncodingUtility.GetArray<T>(flatString);
        }

        public static T GetObjectFromString<T>(this string str) where T : class
        {
            return XmlEncodingUtility.GetObjectFromString<T>(str);
        }

        public static T GetObjectFromXml<T>(this string xml) where T : class
        {
            return XmlEncodingUtility.GetObjectFromXml<T>(xml);
        }
    }
}
