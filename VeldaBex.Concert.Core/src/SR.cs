namespace VeldaBex.Concert.Core {
    using System.Reflection;
    using System.Resources;
    using System.Globalization;

    internal class SR {

        protected SR () { }

        /// <summary>
        /// Sets the culture for every resource lookup in this class, shared across all threads.
        /// </summary>
        public static CultureInfo Culture {
            get { return Keys.Culture; }
            set { Keys.Culture = value; }
        }

        /// <summary>
        ///   Looks up a localized string similar to Custom content has not binding to a control. Please invoke OnExtendContainer method to process..
        /// </summary>
        public static string CustomContentNullParentControlException {
            get {
                return Keys.GetString(Keys.CustomContentNullParentControlException);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MonitorFolder.
        /// </summary>
        public static string MonitorFolder {
            get {
                return Keys.GetString(Keys.MonitorFolder);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Custom content with id {0} is not found..
        /// </summary>
        public static string CustomContentNotFoundException (System.Guid id) {
            // The id is formatted into the localized text with the current culture, not with
            // Culture.
            return Keys.GetString(Keys.CustomContentNotFoundException, id);
        }

        /// <summary>
        ///   Looks up a localized string similar to Connector with id {0} is not found.
        /// </summary>
        public static string ConnectorNotFoundException (System.Guid id) {
            return Keys.GetString(Keys.ConnectorNotFoundException, id);
        }

        /// <summary>
        ///   Looks up a localized string similar to Navigator with id {0} is not found.
        /// </summary>
        public static string NavigatorNotFoundException (System.Guid id) {
            return Keys.GetString(Keys.NavigatorNotFoundException, id);
        }

        /// <summary>
        /// Key constants must equal the resource names in the assembly's resource file; GetString
        /// returns null for an unknown key.
        /// </summary>
        public class Keys {

            /// <summary>
            ///   Looks up a localized string similar to Custom content with id {0} is not found..
            /// </summary>
            public const string CustomContentNotFoundException = "CustomContentNotFoundException";

            /// <summary>
            ///   Looks up a localized string similar to Connector with id {0} is not found.
            /// </summary>
            public const string ConnectorNotFoundException = "ConnectorNotFoundException";

            /// <summary>
            ///   Looks up a localized string similar to Navigator with id {0} is not found.
            /// </summary>
            public const string NavigatorNotFoundException = "NavigatorNotFoundException";

            /// <summary>
            ///   Looks up a localized string similar to Custom content has not binding to a control. Please invoke OnExtendContainer method to process..
            /// </summary>
            public const string CustomContentNullParentControlException = "CustomContentNullParentControlException";

            /// <summary>
            ///   Looks up a localized string similar to MonitorFolder.
            /// </summary>
            public const string MonitorFolder = "MonitorFolder";

            private Keys () {  }

            /// <summary>
            /// Looks up resources by SR's full type name, so the resource file has to use that
            /// name.
            /// </summary>
            private static ResourceManager resourceManager = new ResourceManager(typeof(SR).FullName, typeof(SR).Module.Assembly);
            /// <summary>
            /// Null means lookups follow the current UI culture.
            /// </summary>
            private static CultureInfo _culture = null;

            public static CultureInfo Culture {
                get { return _culture; }
                set { _culture = value; }
            }

            public static string GetString (string key) {
                return resourceManager.GetString(key, _culture);
            }

            public static string GetString (string key, object arg0) {
                // A missing resource gives null here and string.Format then throws.
                return string.Format(CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0);
            }

        }
    }
}
