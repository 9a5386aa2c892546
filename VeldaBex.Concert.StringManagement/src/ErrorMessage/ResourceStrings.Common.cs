/*
 * Resolves error-message strings through one lazily created SR instance derived from BusinessSR,
 * whose GetPath adds an ErrorMessage folder to the base path. The params overload returns null for
 * a null key or null text, and otherwise applies string.Format.
 */
using System.IO;
namespace VeldaBex.Concert.StringManagement.ErrorMessage {
    public class SR : BusinessSR {
        public const string AAA = "AAA";
        private static SR obj;
        public static string GetString(string name) {
            if (obj == null) {
                obj = new SR();
            }
            return obj.GetStringCore(name);
        }
        public static string GetString(string name, params object[] args) {
            if (name == null) {
                return null;
            }
            string format = GetString(name);
            if (format == null) {
                return null;
            }
            return string.Format(format, args);
        }
        public override string GetPath() {
            return Path.Combine(base.GetPath(), "ErrorMessage");
        }
        public SR() {
        }
        /// <summary>
        /// Each value equals its member name with no group prefix, unlike the Group_Member keys in
        /// the Framework SR.
        /// </summary>
        public class ErrorMessages {
            public const string InputEditor_Validation_Currency = "InputEditor_Validation_Currency";
            public const string InputEditor_Validation_Int64_Currency = "InputEditor_Validation_Int64_Currency";
        }
    }
}
