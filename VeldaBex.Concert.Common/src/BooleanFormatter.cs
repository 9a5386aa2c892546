using System;

namespace VeldaBex.Concert.Common
{
    /// <summary>
    /// Boolean opération formatter
    /// </summary>
    public class BooleanFormatter : IFormatProvider, ICustomFormatter
    {
        private string trueString;
        private string falseString;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="trueString">The string which represents the boolean true</param>
        /// <param name="falseString">The string which represents the boolean false</param>
        public BooleanFormatter(string trueString, string falseString)
        {
            // Both strings are stored as given; null is accepted and is then returned as the
            // formatted text.
            this.trueString = trueString;
            this.falseString = falseString;
        }

        #region IFormatProvider Members
        /// <summary>
        /// Returns an instance of the formatter object.
        /// </summary>
        /// <param name="type">A type object which represents the
        /// destination's data type (aka type required by the format?)</param>
        /// <returns>An instance of formatter object.</returns>
        public object GetFormat(Type type)
        {
            // The same instance serves as provider and formatter whatever type is asked for, so
            // String.Format uses Format for every argument, not just booleans.
            return this;
        }
        #endregion

        #region ICustomFormatter Members

        /// <summary>
        /// Format the object
        /// </summary>
        /// <param name="formatString">The format string</param>
        /// <param name="arg">The object to be formatted</param>
        /// <param name="formatProvider">An instance of IFormatProvider which
        /// contains more info about source object.</param>
        /// <returns>The formatted string</returns>
        public string Format(string formatString, object arg,
          IFormatProvider formatProvider)
        {
            // Convert.ToBoolean throws on a null-free value that cannot convert, such as a
            // non-boolean string; a null arg converts to false and yields falseString. The format
            // string and provider are ignored.
            bool v = Convert.ToBoolean( arg);
            if (v)
            {
                return trueString;
            }
            else
            {
                return falseString;
            }
        }

        #endregion
    }
}
