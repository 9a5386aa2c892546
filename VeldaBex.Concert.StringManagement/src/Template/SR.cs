/*
 * Looks up strings by name through one shared SR instance, created on the first lookup. It can
 * also fill the string's placeholders from arguments. Its lookup path is a Business subfolder
 * under the base path.
 */
using System.IO;

namespace VeldaBex.Concert.StringManagement.Template {
    public class SR : BusinessSR {
        static SR obj;

        public static string GetString(string name){
            if (obj == null) {
                obj = new SR();                
            }
            return obj.GetStringCore(name);
        }
        /// <summary>
        /// Returns null for a null name or a failed lookup, so string.Format never gets a null
        /// format.
        /// </summary>
        public static string GetString(string name, params object[] args) {
            if (name == null)
                return null;
            name = GetString(name);
            if (name == null)
                return name;
            return string.Format(name, args);
        }
        public override string GetPath() {
            return Path.Combine(base.GetPath(), "Business");
        }
    }
}
