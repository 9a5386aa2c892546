/*
 * Static lookup of localized message strings from the resources embedded under AFSMessage's full
 * type name, using either a shared culture or an explicit one.
 */
using System.Text;
using System.Resources;
using System.Globalization;

namespace VeldaBex.Hosting.Messager
{
    internal partial class AFSMessage
    {
        public partial class Keys
        {
            private Keys() { }
            /// <summary>
            /// Resources are resolved from the assembly that defines AFSMessage, with AFSMessage's
            /// full type name as the base name.
            /// </summary>
            static ResourceManager resourceManager = new ResourceManager(typeof(AFSMessage).FullName, typeof(AFSMessage).Module.Assembly);
            /// <summary>
            /// Null means ResourceManager falls back to the current thread's UI culture. The value
            /// is static, so setting it affects every caller.
            /// </summary>
            static CultureInfo _culture = null;
            public static CultureInfo Culture
            {
                get { return _culture; }
                set { _culture = value; }
            }
            public static string GetString(string key)
            {
                // ResourceManager returns null when the key is missing for this culture and its
                // fallbacks.
                return resourceManager.GetString(key, _culture);
            }
            public static string GetString(string key, CultureInfo culture)
            {
                return resourceManager.GetString(key, culture);
            }
        }
    }
}
