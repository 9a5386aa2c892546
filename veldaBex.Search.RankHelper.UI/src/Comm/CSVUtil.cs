using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using veldaBex.Search.RankHelper.Entity;
using veldaBex.Search.RankHelper.UI.Controls;
using DevExpress.XtraTreeList.Nodes;

namespace veldaBex.Search.RankHelper.UI.Comm
{
    public class CSVUtil
    {
        /// <summary>
        /// Transition table. The row is the current state and the column is the input class from
        /// GetInputID (0 quote, 1 delimiter, 2 other), with column 3 for end of input.
        /// PerformAction then does the work of the state entered.
        /// </summary>
        static int[][] aActionDecider;
        static readonly char[] speicifyChars;

        static CSVUtil()
        {
            speicifyChars = new[] { '\"', ',', '\n', '\r' };

            aActionDecider = new int[9][];
            aActionDecider[0] = new[] { 2, 0, 1, 5 };
            aActionDecider[1] = new[] { 6, 0, 1, 5 };
            aActionDecider[2] = new[] { 4, 3, 3, 6 };
            aActionDecider[3] = new[] { 4, 3, 3, 6 };
            aActionDecider[4] = new[] { 2, 8, 6, 7 };
            aActionDecider[5] = new[] { 5, 5, 5, 5 };
            aActionDecider[6] = new[] { 6, 6, 6, 6 };
            aActionDecider[7] = new[] { 5, 5, 5, 5 };
            aActionDecider[8] = new[] { 0, 0, 0, 0 };
        }


        /// <summary>
        /// Returns an integer depening of character type and input character.
        ///   0-> Double quote
        ///   1-> Delimiter
        ///   2-> Non delimiter and non doublequote.
        /// </summary>
        /// <returns>It returns 0 for double quote</returns>
        /// <returns>It returns 1 for delimiter character</returns>
        /// <returns>It returns 2 for normal character</returns>
        /// <param name='chrInput'>
        /// It is the current chracter which is being parsed
        /// </param>
        /// <param name='delimiters'>
        /// It is the character array consisting of delimiter characters
        /// </param>
        static int GetInputID(char chrInput, char[] delimiters)
        {
            // Delimiters are checked first, so a quote listed as a delimiter splits fields instead
            // of quoting them.
            if (delimiters.Contains(chrInput))
            {
                return 1;
            }

            switch (chrInput)
            {
                case '\"':
                    return 0;

                default:
                    return 2;

            }
        }

        /// <summary>
        /// It takes the decision of current state and state transition based on input character.
        /// </summary>
        /// <returns>
        /// It returns nothing
        /// </returns>
        /// <param name='intCurrState'>
        /// It is the current state of the parser
        /// </param>
        /// <param name='chrInputChar'>
        /// Input character which caused this call
        /// </param>
        /// <param name='strElem'>
        /// String which stores currently parsed string
        /// </param>
        /// <param name='alParsedCsv'>
        /// A data structure which holds the array of parsed string out of
        ///  csv string
        /// </param>
        static void PerformAction(ref int intCurrState, char chrInputChar,
            ref StringBuilder strElem, ref IList<string> alParsedCsv)
        {

            string mystr = null;


            switch (intCurrState)
            {
                // Entered on a delimiter outside quotes. The field so far is emitted and the
                // delimiter itself is dropped.
                case 0:
                    mystr = strElem.ToString();

                    alParsedCsv.Add(mystr);
                    strElem = new StringBuilder();
                    break;

                case 1:

                case 3:

                // State 4 follows a quote inside a quoted field. That quote is kept for now and
                // removed by state 7 or 8 if it closes the field; a second quote moves to state 2
                // without appending, so a doubled quote leaves one.
                case 4:
                    strElem.Append(chrInputChar);
                    break;

                case 5:
                    mystr = strElem.ToString();

                    alParsedCsv.Add(mystr);
                    break;

                // Malformed input lands here and stays: a quote inside an unquoted field, text
                // after a closing quote, or an unclosed quote. The list is emptied, so the caller
                // gets no fields at all.
                case 6:
                    alParsedCsv.Clear();
                    break;

                case 7:
                    strElem.Remove(strElem.Length - 1, 1);
                    mystr = strElem.ToString();
                    alParsedCsv.Add(mystr);
                    strElem = new StringBuilder();
                    intCurrState = 5;
                    break;

                // A closing quote followed by a delimiter drops the quote, emits the field and
                // resumes in state 0.
                case 8:
                    strElem.Remove(strElem.Length - 1, 1);
                    mystr = strElem.ToString();
                    alParsedCsv.Add(mystr);
                    strElem = new StringBuilder();
                    intCurrState = 0;
                    break;
            }
        }

        /// <summary>
        /// It accepts csv string along with array of delimiters and parses the
        ///  string to return arraylist object.
        /// </summary>
        /// <returns>
        /// It returns arraylist which contains string array.
        /// Returned arraylist object contains all the parsed fields.
        /// </returns>
        /// <param name='strInputString'>
        /// This function accepts csv string as input string.
        /// </param>
        /// <param name='delimiters'>
        /// Array of delimiters which are user for the parsing.
        /// If csv string contains any other delimiter then instead of delimiter
        ///  it will rturn parse error.
        /// </param>

        public static IList<string> CSVParser(string strInputString, char[] delimiters)
        {
            //Set some constants and variables		    
            int i = 0;
            int iStringLen;
            StringBuilder strElem = new StringBuilder();
            IList<string> alParsedCSV = new List<string>();

            // A null input string throws here.
            iStringLen = strInputString.Length;
            StringBuilder tempAppend = strElem.Append("");

            int intCsvFileState = 0;
            // Example with ',': a,"b""c", yields a, b"c and an empty last field. Newlines are
            // ordinary characters unless passed as delimiters.
            for (i = 0; i < iStringLen; i++)
            {
                intCsvFileState = aActionDecider[intCsvFileState][
                    GetInputID(strInputString[i], delimiters)];
                PerformAction(ref intCsvFileState, strInputString[i], ref strElem, ref alParsedCSV);
            }

            /* Add post processing after parsing is over. */
            intCsvFileState = aActionDecider[intCsvFileState][3];
            PerformAction(ref intCsvFileState, char.MinValue, ref strElem, ref alParsedCSV);

            return (alParsedCSV);
        }


        public static string[] GetCSVFormatArray(string[] values)
        {
            // A null or empty array gives an empty array, and null elements become empty strings.
            if (values == null || values.Length == 0)
            {
                return new string[0];
            }

            int count = values.Length;
            string[] csvs = new string[count];
            for (int i = 0; i < count; i++)
            {
                csvs[i] = GetCSVFormanString(values[i]);
            }
            return csvs;
        }

        public static string GetCSVFormanString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            // The value is trimmed before escaping, so ` a"b ` becomes "a""b", and whitespace-only
            // input becomes empty.
            string result = value.Trim().Replace("\"", "\"\"");

            // Wraps the field only when it holds a quote, comma, CR or LF; other delimiters are
            // not considered.
            if (result.IndexOfAny(speicifyChars) >= 0)
            {
                result = "\"" + result + "\"";
            }

            return result;
        }
    }
}
