/*
 * Abstract base holding static converters that normalise text values before they are written out
 * as XML. Both methods dereference their argument, so a null input throws NullReferenceException.
 */
using System.Xml.Serialization;
using System;

namespace VeldaBex.Concert.SEMObjects
{
    public abstract class SEMObjectFormatterFile
    {
        #region Public Methods

        #region convert to xml methods
        
        /// <summary>
        /// change "-" to empty string
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static string ConverNullValue(string values)
        {
            // Only an exact, case-sensitive "-" becomes empty; " -" or "--" pass through
            // unchanged.
            if (values.Equals("-"))
                return string.Empty;
            else
                return values;
        }



        /// <summary>
        /// convert "false" to 0
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static string ConvertBoolValue(string values)
        {
            // Anything other than "false" in any casing, including empty or "no", maps to "1".
            values = values.ToLower();
            if (values.Equals("false"))
                return "0";
            else
                return "1";
        }

        #endregion
      
        #endregion
    }
}
