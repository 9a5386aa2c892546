/*
 * Static converters that turn flattened, separator-joined cell text into string arrays or into
 * database XML strings via XmlEncodingUtility.GetDBString. They share one splitting rule: only the
 * even-indexed pieces after the split are kept, so the values at indices 0, 2, 4 are read and the
 * pieces between them are skipped. ToXML serializes any object with XmlSerializer.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace VeldaBex.Concert.SEMObjects
{
    public abstract class SEMPhoenixFormatterFile : SEMObjectFormatterFile
    {
        #region convert to xml methods
        /// <summary>
        /// convert like "320022400,3,true,0,,true,false,true,|320079168,3,true,0,,true,false,true,|"
        /// to a string array
        /// </summary>
        /// <param name="flatString"></param>
        /// <param name="splitString"></param>
        /// <returns></returns>
        public static string[] ConvertStringArray(string flatString, char[] splitString)
        {
            // A null flatString throws NullReferenceException here.
            string[] tempString = flatString.Split(splitString);
            // Text with no separator yields one piece, and the method returns null.
            if (tempString.Length <= 1)
                return null;
               
            // Example: "1|2|3" split on '|' gives three pieces, and (3 + 1) / 2 = 2 slots receive
            // pieces 0 and 2, "1" and "3".
            string[] arrayValue = new string[(tempString.Length + 1) / 2];

            for (int i = 0; i < (tempString.Length + 1) / 2; i++)
                arrayValue[i] = tempString[i * 2];

            return arrayValue;
        }
        /// <summary>
        /// Convert Int32Array values from phoenix excel to DB xmlstring
        /// </summary>
        /// <param name="flatString"></param>
        /// <param name="splitString"></param>
        /// <returns></returns>
        public static string ConvertInt32ArrayXML(string flatString, char[] splitString)
        {
            // This test looks for a literal '|' regardless of the splitString argument.
            if (!flatString.Contains("|"))
            {
                // A value containing '-' anywhere returns null.
                if (flatString.Contains("-"))
                    return null;
                else
                {
                    // float.Parse uses the current culture and the cast truncates, so "3.7"
                    // becomes 3. Non-numeric text throws FormatException.
                    int[] valueArray = new int[] { (int)(float.Parse(flatString)) };
                    return XmlEncodingUtility.GetDBString(valueArray);
                }
            }
            else
            {
                string[] tempString = flatString.Split(splitString);

                if (tempString.Length <= 1)
                    return null;
                int[] arrayValue = new int[(tempString.Length + 1) / 2];


                for (int i = 0; i < (tempString.Length + 1) / 2; i++)
                    arrayValue[i] = Int32.Parse(tempString[i * 2]);

                return XmlEncodingUtility.GetDBString(arrayValue);
            }

        }

        /// <summary>
        /// Convert string values from phoenix excel to DB xmlstring.
        /// </summary>
        /// <param name="flatString"></param>
        /// <param name="splitString"></param>
        /// <returns></returns>
        public static string ConvertStringXML(string flatString, char[] splitString)
        {
            string[] tempString = flatString.Split(splitString);
            // A single piece skips the XML step and passes through ConverNullValue, so "-" becomes
            // an empty string.
            if (tempString.Length <= 1)
                return SEMObjectFormatterFile.ConverNullValue(tempString[0]);

            string[] arrayValue = new string[(tempString.Length + 1) / 2];


            for (int i = 0; i < (tempString.Length + 1) / 2; i++)
                arrayValue[i] = tempString[i * 2];

            return XmlEncodingUtility.GetDBString(arrayValue);
        }
        #endregion

        #region Serializer Methods
        /// <summary>
        /// Serializer
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string ToXML(Object item)
        {
            // Serializes using the runtime type. A null item throws NullReferenceException at
            // GetType.
            XmlSerializer formatter = new XmlSerializer(item.GetType());
            using (StringWriter XSW = new StringWriter())
            {
                formatter.Serialize(XSW, item);
                return XSW.ToString();
            }
        }
        #endregion
    }
}
