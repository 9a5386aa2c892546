/*
 * Turns flat delimited strings into arrays or database-encoded strings, and writes tab-separated
 * values to a stream. Each static converter splits its input and keeps only fields 0, 2, 4 and so
 * on, then either returns them or passes them to XmlEncodingUtility.GetDBString.
 */
namespace VeldaBex.Concert.SEMObjects
{
    using System;
    using System.IO;

    public abstract class SEMSogouFormatterFile : SEMObjectFormatterFile
    {
        protected SEMSogouFormatterFile()
        {
        }

        public static string ConvertInt32ArrayXML(string flatString, char[] splitString)
        {
            // Without a "|" the input is read as a single number, so "3.7" parses as a float and
            // truncates to 3.
            if (!flatString.Contains("|"))
            {
                if (string.IsNullOrEmpty(flatString))
                {
                    return null;
                }
                return XmlEncodingUtility.GetDBString(new int[] { (int) float.Parse(flatString) });
            }
            string[] strArray = flatString.Split(splitString);
            if (strArray.Length <= 1)
            {
                return null;
            }
            // Keeps every other field: "5|a|7" splits into 3 parts, giving (3+1)/2 = 2 values, 5
            // and 7.
            int[] v = new int[(strArray.Length + 1) / 2];
            for (int i = 0; i < ((strArray.Length + 1) / 2); i++)
            {
                v[i] = int.Parse(strArray[i * 2]);
            }
            return XmlEncodingUtility.GetDBString(v);
        }

        public static string[] ConvertStringArray(string flatString, char[] splitString)
        {
            string[] strArray = flatString.Split(splitString);
            if (strArray.Length <= 1)
            {
                return null;
            }
            string[] strArray2 = new string[(strArray.Length + 1) / 2];
            for (int i = 0; i < ((strArray.Length + 1) / 2); i++)
            {
                strArray2[i] = strArray[i * 2];
            }
            return strArray2;
        }

        public static string ConvertStringXML(string flatString, char[] splitString)
        {
            string[] strArray = flatString.Split(splitString);
            if (strArray.Length <= 1)
            {
                // A single field with no delimiter goes through ConverNullValue instead of being
                // encoded.
                return SEMObjectFormatterFile.ConverNullValue(strArray[0]);
            }
            string[] v = new string[(strArray.Length + 1) / 2];
            for (int i = 0; i < ((strArray.Length + 1) / 2); i++)
            {
                v[i] = strArray[i * 2];
            }
            return XmlEncodingUtility.GetDBString(v);
        }

        public static void SwWrite(StreamWriter sw, string value, bool isBreak)
        {
            sw.Write(value);
            // Putting a tab after each value keeps a row's fields tab-separated.
            if (isBreak)
            {
                sw.Write("\t");
            }
        }
    }
}
