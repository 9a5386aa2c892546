/*
 * Looks up localized exception messages. Each static property on SR passes its key to
 * Keys.GetString, which reads from a ResourceManager bound to the resource set named after SR's
 * full type name in SR's assembly. SR.Culture and Keys.Culture share one static field, so setting
 * either changes every later lookup.
 */
namespace VeldaBex.ApplicationServices {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class SR {
        
        /// <summary>
        /// A protected constructor blocks direct instantiation but still allows subclassing.
        /// </summary>
        protected SR() {
        }

        /// <summary>
        ///   Overrides the current CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return global::VeldaBex.ApplicationServices.SR.Keys.Culture;
            }
            set {
				SR.Keys.Culture = value;
            }
        }
        
        /// <summary>
        /// Each property name matches its key constant in Keys; a key absent from the resources
        /// yields null rather than an exception.
        /// </summary>
        public static string FieldCountException {
            get {
                return SR.Keys.GetString("FieldCountException");
            }
        }
        
        public static string IsClosedException {
            get {
                return SR.Keys.GetString("IsClosedException");
            }
        }

        public static string AccountLockedException {
            get {
                return SR.Keys.GetString("AccountLockedException");
            }
        }

        public static string PermissionDeniedException {
            get {
                return SR.Keys.GetString("PermissionDeniedException");
            }
        }

        public static string CannotFindObjectException {
            get {
                return SR.Keys.GetString("CannotFindObjectException");
            }
        }

        public class Keys {
			public const string FieldCountException = "FieldCountException";
			public const string IsClosedException = "IsClosedException";
			public const string AccountLockedException = "AccountLockedException";
			public const string PermissionDeniedException = "PermissionDeniedException";
			public const string CannotFindObjectException = "CannotFindObjectException";
            private Keys () {}
            /// <summary>
            /// Created once, when Keys is first used; the base name must match the embedded
            /// resource name, or lookups throw.
            /// </summary>
            private static global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager(typeof(SR).FullName, typeof(SR).Module.Assembly);

			/// <summary>
			/// Null makes the ResourceManager use the calling thread's current UI culture.
			/// </summary>
			private static global::System.Globalization.CultureInfo _culture = null;

            public static global::System.Globalization.CultureInfo Culture {
                get { return _culture; }
                set { _culture = value; }
            }

            public static string GetString(string key) {
                return resourceManager.GetString(key, _culture);
            }
        }
    }
}
