/*
 * Exposes 298 message lookups as static read-only properties. Each property passes a string
 * literal identical to its own name to AFSMessage.Keys.GetString and returns the result. This
 * gives callers compile-checked names while the lookup itself stays string-based. A static Culture
 * property reads and writes AFSMessage.Keys.Culture, and the getters pass no culture of their own,
 * so setting Culture before reading a message is the only way this class offers to steer the
 * culture. Nothing is cached: every property read makes a fresh GetString call, and every member
 * declared here is static.
 */
namespace VeldaBex.Shared.MessageTranslator {
    /// <summary>
    ///   Provides strongly-typed access to localizable messages.
    /// </summary>
    internal partial class AFSMessage {
        
        /// <summary>
        /// Protected, so code outside the class and its derived types cannot create an instance.
        /// Nothing needs one, since every member declared here is static and is reached through the
        /// type name, as in AFSMessage.A11001001.
        /// </summary>
        protected AFSMessage() {
        }

#region CultureInfo Static Functions

        /// <summary>
        /// Culture setting shared by every message getter below. Both accessors forward straight to
        /// AFSMessage.Keys.Culture, so this property stores no value of its own and always reports
        /// whatever AFSMessage.Keys.Culture returns at that moment.
        /// </summary>
        public static System.Globalization.CultureInfo Culture {
            get {
                // Returns the current value from Keys on each read; no copy is kept here, so two
                // reads separated by a set can give different results.
                return AFSMessage.Keys.Culture;
            }
            set {
                // The value is forwarded without any check, so whatever CultureInfo the caller
                // supplies reaches Keys.Culture as given. Because the getters below take no
                // culture argument, setting this before reading a message is the only way shown
                // here to influence which culture GetString works with. A message string the
                // caller already read keeps the text it was given, since strings are immutable.
                AFSMessage.Keys.Culture = value;
            }
        }
#endregion

#region Retrieval string in each kind of Language.
        
        /// <summary>
        /// First of 83 properties, A11001001 through A11001083, numbered without gaps. Every getter
        /// in the class has this shape: it hands a string literal equal to its own property name to
        /// AFSMessage.Keys.GetString and returns the result unchanged, with no fallback, formatting
        /// or caching added here. For this property the key sent is "A11001001".
        /// </summary>
        public static string A11001001 {
            get {
                // The literal, not the property name, decides which entry is fetched. A misspelled
                // property name at a call site fails to compile, but a mistyped literal here still
                // compiles and quietly asks for a different key, so the name and the literal must
                // be kept identical by hand.
                return AFSMessage.Keys.GetString("A11001001");
            }
        }

        /// <summary>
        /// Read-only like every message property: there is no setter, so callers can fetch text
        /// through these properties but can never replace it through this class.
        /// </summary>
        public static string A11001002 {
            get {
                return AFSMessage.Keys.GetString("A11001002");
            }
        }

        public static string A11001003 {
            get {
                return AFSMessage.Keys.GetString("A11001003");
            }
        }

        public static string A11001004 {
            get {
                return AFSMessage.Keys.GetString("A11001004");
            }
        }

        public static string A11001005 {
            get {
                return AFSMessage.Keys.GetString("A11001005");
            }
        }

        public static string A11001006 {
            get {
                return AFSMessage.Keys.GetString("A11001006");
            }
        }

        public static string A11001007 {
            get {
                return AFSMessage.Keys.GetString("A11001007");
            }
        }

        public static string A11001008 {
            get {
                return AFSMessage.Keys.GetString("A11001008");
            }
        }

        public static string A11001009 {
            get {
                return AFSMessage.Keys.GetString("A11001009");
            }
        }

        public static string A11001010 {
            get {
                return AFSMessage.Keys.GetString("A11001010");
            }
        }

        public static string A11001011 {
            get {
                return AFSMessage.Keys.GetString("A11001011");
            }
        }

        public static string A11001012 {
            get {
                return AFSMessage.Keys.GetString("A11001012");
            }
        }

        public static string A11001013 {
            get {
                // Each getter is an independent call. Reading A11001013 never touches A11001012 or
                // A11001014, so the order in which a caller reads messages does not affect the
                // results, apart from any change made to Culture between reads.
                return AFSMessage.Keys.GetString("A11001013");
            }
        }

        public static string A11001014 {
            get {
                return AFSMessage.Keys.GetString("A11001014");
            }
        }

        public static string A11001015 {
            get {
                return AFSMessage.Keys.GetString("A11001015");
            }
        }

        public static string A11001016 {
            get {
                return AFSMessage.Keys.GetString("A11001016");
            }
        }

        public static string A11001017 {
            get {
                return AFSMessage.Keys.GetString("A11001017");
            }
        }

        public static string A11001018 {
            get {
                return AFSMessage.Keys.GetString("A11001018");
            }
        }

        public static string A11001019 {
            get {
                return AFSMessage.Keys.GetString("A11001019");
            }
        }

        public static string A11001020 {
            get {
                return AFSMessage.Keys.GetString("A11001020");
            }
        }

        public static string A11001021 {
            get {
                return AFSMessage.Keys.GetString("A11001021");
            }
        }

        public static string A11001022 {
            get {
                return AFSMessage.Keys.GetString("A11001022");
            }
        }

        public static string A11001023 {
            get {
                return AFSMessage.Keys.GetString("A11001023");
            }
        }

        public static string A11001024 {
            get {
                return AFSMessage.Keys.GetString("A11001024");
            }
        }

        public static string A11001025 {
            get {
                return AFSMessage.Keys.GetString("A11001025");
            }
        }

        public static string A11001026 {
            get {
                return AFSMessage.Keys.GetString("A11001026");
            }
        }

        public static string A11001027 {
            get {
                return AFSMessage.Keys.GetString("A11001027");
            }
        }

        public static string A11001028 {
            get {
                return AFSMessage.Keys.GetString("A11001028");
            }
        }

        public static string A11001029 {
            get {
                return AFSMessage.Keys.GetString("A11001029");
            }
        }

        public static string A11001030 {
            get {
                return AFSMessage.Keys.GetString("A11001030");
            }
        }

        public static string A11001031 {
            get {
                return AFSMessage.Keys.GetString("A11001031");
            }
        }

        public static string A11001032 {
            get {
                return AFSMessage.Keys.GetString("A11001032");
            }
        }

        public static string A11001033 {
            get {
                return AFSMessage.Keys.GetString("A11001033");
            }
        }

        public static string A11001034 {
            get {
                return AFSMessage.Keys.GetString("A11001034");
            }
        }

        public static string A11001035 {
            get {
                return AFSMessage.Keys.GetString("A11001035");
            }
        }

        public static string A11001036 {
            get {
                return AFSMessage.Keys.GetString("A11001036");
            }
        }

        public static string A11001037 {
            get {
                return AFSMessage.Keys.GetString("A11001037");
            }
        }

        public static string A11001038 {
            get {
                return AFSMessage.Keys.GetString("A11001038");
            }
        }

        public static string A11001039 {
            get {
                return AFSMessage.Keys.GetString("A11001039");
            }
        }

        public static string A11001040 {
            get {
                return AFSMessage.Keys.GetString("A11001040");
            }
        }

        /// <summary>
        /// Each read calls GetString again, so code that reads the same message inside a loop
        /// repeats the lookup on every pass. Storing the returned string in a local once avoids the
        /// repeated calls, and it also pins the text to the culture in effect at that first read.
        /// </summary>
        public static string A11001041 {
            get {
                return AFSMessage.Keys.GetString("A11001041");
            }
        }

        public static string A11001042 {
            get {
                return AFSMessage.Keys.GetString("A11001042");
            }
        }

        public static string A11001043 {
            get {
                return AFSMessage.Keys.GetString("A11001043");
            }
        }

        public static string A11001044 {
            get {
                return AFSMessage.Keys.GetString("A11001044");
            }
        }

        public static string A11001045 {
            get {
                return AFSMessage.Keys.GetString("A11001045");
            }
        }

        public static string A11001046 {
            get {
                return AFSMessage.Keys.GetString("A11001046");
            }
        }

        public static string A11001047 {
            get {
                return AFSMessage.Keys.GetString("A11001047");
            }
        }

        public static string A11001048 {
            get {
                return AFSMessage.Keys.GetString("A11001048");
            }
        }

        public static string A11001049 {
            get {
                return AFSMessage.Keys.GetString("A11001049");
            }
        }

        public static string A11001050 {
            get {
                return AFSMessage.Keys.GetString("A11001050");
            }
        }

        public static string A11001051 {
            get {
                return AFSMessage.Keys.GetString("A11001051");
            }
        }

        public static string A11001052 {
            get {
                return AFSMessage.Keys.GetString("A11001052");
            }
        }

        public static string A11001053 {
            get {
                return AFSMessage.Keys.GetString("A11001053");
            }
        }

        public static string A11001054 {
            get {
                return AFSMessage.Keys.GetString("A11001054");
            }
        }

        public static string A11001055 {
            get {
                return AFSMessage.Keys.GetString("A11001055");
            }
        }

        public static string A11001056 {
            get {
                return AFSMessage.Keys.GetString("A11001056");
            }
        }

        public static string A11001057 {
            get {
                return AFSMessage.Keys.GetString("A11001057");
            }
        }

        public static string A11001058 {
            get {
                return AFSMessage.Keys.GetString("A11001058");
            }
        }

        public static string A11001059 {
            get {
                return AFSMessage.Keys.GetString("A11001059");
            }
        }

        public static string A11001060 {
            get {
                return AFSMessage.Keys.GetString("A11001060");
            }
        }

        public static string A11001061 {
            get {
                return AFSMessage.Keys.GetString("A11001061");
            }
        }

        public static string A11001062 {
            get {
                return AFSMessage.Keys.GetString("A11001062");
            }
        }

        public static string A11001063 {
            get {
                return AFSMessage.Keys.GetString("A11001063");
            }
        }

        public static string A11001064 {
            get {
                return AFSMessage.Keys.GetString("A11001064");
            }
        }

        public static string A11001065 {
            get {
                return AFSMessage.Keys.GetString("A11001065");
            }
        }

        public static string A11001066 {
            get {
                return AFSMessage.Keys.GetString("A11001066");
            }
        }

        public static string A11001067 {
            get {
                return AFSMessage.Keys.GetString("A11001067");
            }
        }

        public static string A11001068 {
            get {
                return AFSMessage.Keys.GetString("A11001068");
            }
        }

        public static string A11001069 {
            get {
                return AFSMessage.Keys.GetString("A11001069");
            }
        }

        public static string A11001070 {
            get {
                return AFSMessage.Keys.GetString("A11001070");
            }
        }

        public static string A11001071 {
            get {
                return AFSMessage.Keys.GetString("A11001071");
            }
        }

        public static string A11001072 {
            get {
                return AFSMessage.Keys.GetString("A11001072");
            }
        }

        public static string A11001073 {
            get {
                return AFSMessage.Keys.GetString("A11001073");
            }
        }

        public static string A11001074 {
            get {
                return AFSMessage.Keys.GetString("A11001074");
            }
        }

        public static string A11001075 {
            get {
                return AFSMessage.Keys.GetString("A11001075");
            }
        }

        public static string A11001076 {
            get {
                return AFSMessage.Keys.GetString("A11001076");
            }
        }

        public static string A11001077 {
            get {
                return AFSMessage.Keys.GetString("A11001077");
            }
        }

        public static string A11001078 {
            get {
                return AFSMessage.Keys.GetString("A11001078");
            }
        }

        public static string A11001079 {
            get {
                return AFSMessage.Keys.GetString("A11001079");
            }
        }

        public static string A11001080 {
            get {
                return AFSMessage.Keys.GetString("A11001080");
            }
        }

        public static string A11001081 {
            get {
                return AFSMessage.Keys.GetString("A11001081");
            }
        }

        public static string A11001082 {
            get {
                return AFSMessage.Keys.GetString("A11001082");
            }
        }

        /// <summary>
        /// Last of the first run. The next property jumps from A11001083 to A11002001: the middle
        /// three digits move on to a new run and the final three restart at 001.
        /// </summary>
        public static string A11001083 {
            get {
                return AFSMessage.Keys.GetString("A11001083");
            }
        }

        /// <summary>
        /// Run of 6 properties, A11002001 to A11002006. As elsewhere, reading AFSMessage.A11002004
        /// calls Keys.GetString("A11002004") and returns exactly what that call yields.
        /// </summary>
        public static string A11002001 {
            get {
                return AFSMessage.Keys.GetString("A11002001");
            }
        }

        public static string A11002002 {
            get {
                return AFSMessage.Keys.GetString("A11002002");
            }
        }

        public static string A11002003 {
            get {
                return AFSMessage.Keys.GetString("A11002003");
            }
        }

        public static string A11002004 {
            get {
                return AFSMessage.Keys.GetString("A11002004");
            }
        }

        public static string A11002005 {
            get {
                return AFSMessage.Keys.GetString("A11002005");
            }
        }

        public static string A11002006 {
            get {
                return AFSMessage.Keys.GetString("A11002006");
            }
        }

        /// <summary>
        /// Run of 28 properties, A11003001 through A11003028, contiguous. Where a getter sits in
        /// the file has no effect on lookup, because nothing in the code uses the order of
        /// declaration; only the literal inside each getter matters.
        /// </summary>
        public static string A11003001 {
            get {
                return AFSMessage.Keys.GetString("A11003001");
            }
        }

        public static string A11003002 {
            get {
                return AFSMessage.Keys.GetString("A11003002");
            }
        }

        public static string A11003003 {
            get {
                return AFSMessage.Keys.GetString("A11003003");
            }
        }

        public static string A11003004 {
            get {
                return AFSMessage.Keys.GetString("A11003004");
            }
        }

        public static string A11003005 {
            get {
                return AFSMessage.Keys.GetString("A11003005");
            }
        }

        public static string A11003006 {
            get {
                return AFSMessage.Keys.GetString("A11003006");
            }
        }

        public static string A11003007 {
            get {
                return AFSMessage.Keys.GetString("A11003007");
            }
        }

        public static string A11003008 {
            get {
                return AFSMessage.Keys.GetString("A11003008");
            }
        }

        public static string A11003009 {
            get {
                return AFSMessage.Keys.GetString("A11003009");
            }
        }

        public static string A11003010 {
            get {
                return AFSMessage.Keys.GetString("A11003010");
            }
        }

        public static string A11003011 {
            get {
                return AFSMessage.Keys.GetString("A11003011");
            }
        }

        public static string A11003012 {
            get {
                return AFSMessage.Keys.GetString("A11003012");
            }
        }

        public static string A11003013 {
            get {
                return AFSMessage.Keys.GetString("A11003013");
            }
        }

        public static string A11003014 {
            get {
                return AFSMessage.Keys.GetString("A11003014");
            }
        }

        public static string A11003015 {
            get {
                return AFSMessage.Keys.GetString("A11003015");
            }
        }

        public static string A11003016 {
            get {
                return AFSMessage.Keys.GetString("A11003016");
            }
        }

        public static string A11003017 {
            get {
                return AFSMessage.Keys.GetString("A11003017");
            }
        }

        public static string A11003018 {
            get {
                return AFSMessage.Keys.GetString("A11003018");
            }
        }

        public static string A11003019 {
            get {
                return AFSMessage.Keys.GetString("A11003019");
            }
        }

        public static string A11003020 {
            get {
                return AFSMessage.Keys.GetString("A11003020");
            }
        }

        public static string A11003021 {
            get {
                return AFSMessage.Keys.GetString("A11003021");
            }
        }

        public static string A11003022 {
            get {
                return AFSMessage.Keys.GetString("A11003022");
            }
        }

        public static string A11003023 {
            get {
                return AFSMessage.Keys.GetString("A11003023");
            }
        }

        public static string A11003024 {
            get {
                return AFSMessage.Keys.GetString("A11003024");
            }
        }

        public static string A11003025 {
            get {
                return AFSMessage.Keys.GetString("A11003025");
            }
        }

        public static string A11003026 {
            get {
                return AFSMessage.Keys.GetString("A11003026");
            }
        }

        public static string A11003027 {
            get {
                return AFSMessage.Keys.GetString("A11003027");
            }
        }

        public static string A11003028 {
            get {
                return AFSMessage.Keys.GetString("A11003028");
            }
        }

        /// <summary>
        /// Run of 33 properties, A11004001 to A11004033. These getters do no work until they are
        /// read, so the lookup for a given key happens only when that particular property is
        /// accessed, not when any other member of the class is used.
        /// </summary>
        public static string A11004001 {
            get {
                return AFSMessage.Keys.GetString("A11004001");
            }
        }

        public static string A11004002 {
            get {
                return AFSMessage.Keys.GetString("A11004002");
            }
        }

        public static string A11004003 {
            get {
                return AFSMessage.Keys.GetString("A11004003");
            }
        }

        public static string A11004004 {
            get {
                return AFSMessage.Keys.GetString("A11004004");
            }
        }

        public static string A11004005 {
            get {
                return AFSMessage.Keys.GetString("A11004005");
            }
        }

        public static string A11004006 {
            get {
                return AFSMessage.Keys.GetString("A11004006");
            }
        }

        public static string A11004007 {
            get {
                return AFSMessage.Keys.GetString("A11004007");
            }
        }

        public static string A11004008 {
            get {
                return AFSMessage.Keys.GetString("A11004008");
            }
        }

        public static string A11004009 {
            get {
                return AFSMessage.Keys.GetString("A11004009");
            }
        }

        public static string A11004010 {
            get {
                return AFSMessage.Keys.GetString("A11004010");
            }
        }

        public static string A11004011 {
            get {
                return AFSMessage.Keys.GetString("A11004011");
            }
        }

        public static string A11004012 {
            get {
                return AFSMessage.Keys.GetString("A11004012");
            }
        }

        public static string A11004013 {
            get {
                return AFSMessage.Keys.GetString("A11004013");
            }
        }

        public static string A11004014 {
            get {
                return AFSMessage.Keys.GetString("A11004014");
            }
        }

        public static string A11004015 {
            get {
                return AFSMessage.Keys.GetString("A11004015");
            }
        }

        public static string A11004016 {
            get {
                return AFSMessage.Keys.GetString("A11004016");
            }
        }

        public static string A11004017 {
            get {
                return AFSMessage.Keys.GetString("A11004017");
            }
        }

        public static string A11004018 {
            get {
                return AFSMessage.Keys.GetString("A11004018");
            }
        }

        public static string A11004019 {
            get {
                return AFSMessage.Keys.GetString("A11004019");
            }
        }

        public static string A11004020 {
            get {
                return AFSMessage.Keys.GetString("A11004020");
            }
        }

        public static string A11004021 {
            get {
                return AFSMessage.Keys.GetString("A11004021");
            }
        }

        public static string A11004022 {
            get {
                return AFSMessage.Keys.GetString("A11004022");
            }
        }

        public static string A11004023 {
            get {
                return AFSMessage.Keys.GetString("A11004023");
            }
        }

        public static string A11004024 {
            get {
                return AFSMessage.Keys.GetString("A11004024");
            }
        }

        public static string A11004025 {
            get {
                return AFSMessage.Keys.GetString("A11004025");
            }
        }

        public static string A11004026 {
            get {
                return AFSMessage.Keys.GetString("A11004026");
            }
        }

        public static string A11004027 {
            get {
                return AFSMessage.Keys.GetString("A11004027");
            }
        }

        public static string A11004028 {
            get {
                return AFSMessage.Keys.GetString("A11004028");
            }
        }

        public static string A11004029 {
            get {
                return AFSMessage.Keys.GetString("A11004029");
            }
        }

        public static string A11004030 {
            get {
                return AFSMessage.Keys.GetString("A11004030");
            }
        }

        public static string A11004031 {
            get {
                return AFSMessage.Keys.GetString("A11004031");
            }
        }

        public static string A11004032 {
            get {
                return AFSMessage.Keys.GetString("A11004032");
            }
        }

        public static string A11004033 {
            get {
                return AFSMessage.Keys.GetString("A11004033");
            }
        }

        /// <summary>
        /// Run of 7 properties, A11005001 to A11005007. The returned string is whatever GetString
        /// yields for this key. This class does not inspect it, trim it, compare it with other
        /// messages or substitute anything for it.
        /// </summary>
        public static string A11005001 {
            get {
                return AFSMessage.Keys.GetString("A11005001");
            }
        }

        public static string A11005002 {
            get {
                return AFSMessage.Keys.GetString("A11005002");
            }
        }

        public static string A11005003 {
            get {
                return AFSMessage.Keys.GetString("A11005003");
            }
        }

        public static string A11005004 {
            get {
                return AFSMessage.Keys.GetString("A11005004");
            }
        }

        public static string A11005005 {
            get {
                return AFSMessage.Keys.GetString("A11005005");
            }
        }

        public static string A11005006 {
            get {
                return AFSMessage.Keys.GetString("A11005006");
            }
        }

        public static string A11005007 {
            get {
                return AFSMessage.Keys.GetString("A11005007");
            }
        }

        /// <summary>
        /// Run of 21 properties, A11006001 to A11006021. For example, after AFSMessage.Culture =
        /// new CultureInfo("fr-FR"), that culture has already been forwarded to Keys.Culture. A
        /// later read of A11006010 then simply calls Keys.GetString("A11006010"); which text comes
        /// back is decided inside Keys, not here.
        /// </summary>
        public static string A11006001 {
            get {
                return AFSMessage.Keys.GetString("A11006001");
            }
        }

        public static string A11006002 {
            get {
                return AFSMessage.Keys.GetString("A11006002");
            }
        }

        public static string A11006003 {
            get {
                return AFSMessage.Keys.GetString("A11006003");
            }
        }

        public static string A11006004 {
            get {
                return AFSMessage.Keys.GetString("A11006004");
            }
        }

        public static string A11006005 {
            get {
                return AFSMessage.Keys.GetString("A11006005");
            }
        }

        public static string A11006006 {
            get {
                return AFSMessage.Keys.GetString("A11006006");
            }
        }

        public static string A11006007 {
            get {
                return AFSMessage.Keys.GetString("A11006007");
            }
        }

        public static string A11006008 {
            get {
                return AFSMessage.Keys.GetString("A11006008");
            }
        }

        public static string A11006009 {
            get {
                return AFSMessage.Keys.GetString("A11006009");
            }
        }

        public static string A11006010 {
            get {
                return AFSMessage.Keys.GetString("A11006010");
            }
        }

        public static string A11006011 {
            get {
                return AFSMessage.Keys.GetString("A11006011");
            }
        }

        public static string A11006012 {
            get {
                return AFSMessage.Keys.GetString("A11006012");
            }
        }

        public static string A11006013 {
            get {
                return AFSMessage.Keys.GetString("A11006013");
            }
        }

        public static string A11006014 {
            get {
                return AFSMessage.Keys.GetString("A11006014");
            }
        }

        public static string A11006015 {
            get {
                return AFSMessage.Keys.GetString("A11006015");
            }
        }

        public static string A11006016 {
            get {
                return AFSMessage.Keys.GetString("A11006016");
            }
        }

        public static string A11006017 {
            get {
                return AFSMessage.Keys.GetString("A11006017");
            }
        }

        public static string A11006018 {
            get {
                return AFSMessage.Keys.GetString("A11006018");
            }
        }

        public static string A11006019 {
            get {
                return AFSMessage.Keys.GetString("A11006019");
            }
        }

        public static string A11006020 {
            get {
                return AFSMessage.Keys.GetString("A11006020");
            }
        }

        public static string A11006021 {
            get {
                return AFSMessage.Keys.GetString("A11006021");
            }
        }

        /// <summary>
        /// Run of 6 properties, A11007001 to A11007006. AFSMessage is declared internal, so these
        /// getters are reachable only from code in the same assembly, or from an assembly it grants
        /// internal access to.
        /// </summary>
        public static string A11007001 {
            get {
                return AFSMessage.Keys.GetString("A11007001");
            }
        }

        public static string A11007002 {
            get {
                return AFSMessage.Keys.GetString("A11007002");
            }
        }

        public static string A11007003 {
            get {
                return AFSMessage.Keys.GetString("A11007003");
            }
        }

        public static string A11007004 {
            get {
                return AFSMessage.Keys.GetString("A11007004");
            }
        }

        public static string A11007005 {
            get {
                return AFSMessage.Keys.GetString("A11007005");
            }
        }

        public static string A11007006 {
            get {
                return AFSMessage.Keys.GetString("A11007006");
            }
        }

        /// <summary>
        /// Largest run after the first: 51 properties, A11008001 to A11008051. To add a message to
        /// this run, copy one getter, give it the next free name, such as A11008052, and put the
        /// same text in its literal. No other place in this file lists the keys, so nothing else
        /// here needs updating.
        /// </summary>
        public static string A11008001 {
            get {
                return AFSMessage.Keys.GetString("A11008001");
            }
        }

        public static string A11008002 {
            get {
                return AFSMessage.Keys.GetString("A11008002");
            }
        }

        public static string A11008003 {
            get {
                return AFSMessage.Keys.GetString("A11008003");
            }
        }

        public static string A11008004 {
            get {
                return AFSMessage.Keys.GetString("A11008004");
            }
        }

        public static string A11008005 {
            get {
                return AFSMessage.Keys.GetString("A11008005");
            }
        }

        public static string A11008006 {
            get {
                return AFSMessage.Keys.GetString("A11008006");
            }
        }

        public static string A11008007 {
            get {
                return AFSMessage.Keys.GetString("A11008007");
            }
        }

        public static string A11008008 {
            get {
                return AFSMessage.Keys.GetString("A11008008");
            }
        }

        public static string A11008009 {
            get {
                return AFSMessage.Keys.GetString("A11008009");
            }
        }

        public static string A11008010 {
            get {
                return AFSMessage.Keys.GetString("A11008010");
            }
        }

        public static string A11008011 {
            get {
                return AFSMessage.Keys.GetString("A11008011");
            }
        }

        public static string A11008012 {
            get {
                return AFSMessage.Keys.GetString("A11008012");
            }
        }

        public static string A11008013 {
            get {
                return AFSMessage.Keys.GetString("A11008013");
            }
        }

        public static string A11008014 {
            get {
                return AFSMessage.Keys.GetString("A11008014");
            }
        }

        public static string A11008015 {
            get {
                return AFSMessage.Keys.GetString("A11008015");
            }
        }

        public static string A11008016 {
            get {
                return AFSMessage.Keys.GetString("A11008016");
            }
        }

        public static string A11008017 {
            get {
                return AFSMessage.Keys.GetString("A11008017");
            }
        }

        public static string A11008018 {
            get {
                return AFSMessage.Keys.GetString("A11008018");
            }
        }

        public static string A11008019 {
            get {
                return AFSMessage.Keys.GetString("A11008019");
            }
        }

        public static string A11008020 {
            get {
                return AFSMessage.Keys.GetString("A11008020");
            }
        }

        public static string A11008021 {
            get {
                return AFSMessage.Keys.GetString("A11008021");
            }
        }

        public static string A11008022 {
            get {
                return AFSMessage.Keys.GetString("A11008022");
            }
        }

        public static string A11008023 {
            get {
                return AFSMessage.Keys.GetString("A11008023");
            }
        }

        public static string A11008024 {
            get {
                return AFSMessage.Keys.GetString("A11008024");
            }
        }

        /// <summary>
        /// The key each property asks for is a constant fixed at compile time, so it cannot vary
        /// between reads. Anything that makes the same property return different text on different
        /// reads has to come from Keys, such as the Culture it holds.
        /// </summary>
        public static string A11008025 {
            get {
                return AFSMessage.Keys.GetString("A11008025");
            }
        }

        public static string A11008026 {
            get {
                return AFSMessage.Keys.GetString("A11008026");
            }
        }

        public static string A11008027 {
            get {
                return AFSMessage.Keys.GetString("A11008027");
            }
        }

        public static string A11008028 {
            get {
                return AFSMessage.Keys.GetString("A11008028");
            }
        }

        public static string A11008029 {
            get {
                return AFSMessage.Keys.GetString("A11008029");
            }
        }

        public static string A11008030 {
            get {
                return AFSMessage.Keys.GetString("A11008030");
            }
        }

        public static string A11008031 {
            get {
                return AFSMessage.Keys.GetString("A11008031");
            }
        }

        public static string A11008032 {
            get {
                return AFSMessage.Keys.GetString("A11008032");
            }
        }

        public static string A11008033 {
            get {
                return AFSMessage.Keys.GetString("A11008033");
            }
        }

        public static string A11008034 {
            get {
                return AFSMessage.Keys.GetString("A11008034");
            }
        }

        public static string A11008035 {
            get {
                return AFSMessage.Keys.GetString("A11008035");
            }
        }

        public static string A11008036 {
            get {
                return AFSMessage.Keys.GetString("A11008036");
            }
        }

        public static string A11008037 {
            get {
                return AFSMessage.Keys.GetString("A11008037");
            }
        }

        public static string A11008038 {
            get {
                return AFSMessage.Keys.GetString("A11008038");
            }
        }

        public static string A11008039 {
            get {
                return AFSMessage.Keys.GetString("A11008039");
            }
        }

        public static string A11008040 {
            get {
                return AFSMessage.Keys.GetString("A11008040");
            }
        }

        public static string A11008041 {
            get {
                return AFSMessage.Keys.GetString("A11008041");
            }
        }

        public static string A11008042 {
            get {
                return AFSMessage.Keys.GetString("A11008042");
            }
        }

        public static string A11008043 {
            get {
                return AFSMessage.Keys.GetString("A11008043");
            }
        }

        public static string A11008044 {
            get {
                return AFSMessage.Keys.GetString("A11008044");
            }
        }

        public static string A11008045 {
            get {
                return AFSMessage.Keys.GetString("A11008045");
            }
        }

        public static string A11008046 {
            get {
                return AFSMessage.Keys.GetString("A11008046");
            }
        }

        public static string A11008047 {
            get {
                return AFSMessage.Keys.GetString("A11008047");
            }
        }

        public static string A11008048 {
            get {
                return AFSMessage.Keys.GetString("A11008048");
            }
        }

        public static string A11008049 {
            get {
                return AFSMessage.Keys.GetString("A11008049");
            }
        }

        public static string A11008050 {
            get {
                return AFSMessage.Keys.GetString("A11008050");
            }
        }

        /// <summary>
        /// Last of the A11008 run; the next getter begins the A11009 run at 001.
        /// </summary>
        public static string A11008051 {
            get {
                return AFSMessage.Keys.GetString("A11008051");
            }
        }

        /// <summary>
        /// Run of 28 properties, A11009001 to A11009028. Removing one of these getters breaks
        /// compilation at every call site that names it, so unused or renamed messages show up as
        /// build errors rather than at run time.
        /// </summary>
        public static string A11009001 {
            get {
                return AFSMessage.Keys.GetString("A11009001");
            }
        }

        public static string A11009002 {
            get {
                return AFSMessage.Keys.GetString("A11009002");
            }
        }

        public static string A11009003 {
            get {
                return AFSMessage.Keys.GetString("A11009003");
            }
        }

        public static string A11009004 {
            get {
                return AFSMessage.Keys.GetString("A11009004");
            }
        }

        public static string A11009005 {
            get {
                return AFSMessage.Keys.GetString("A11009005");
            }
        }

        public static string A11009006 {
            get {
                return AFSMessage.Keys.GetString("A11009006");
            }
        }

        public static string A11009007 {
            get {
                return AFSMessage.Keys.GetString("A11009007");
            }
        }

        public static string A11009008 {
            get {
                return AFSMessage.Keys.GetString("A11009008");
            }
        }

        public static string A11009009 {
            get {
                return AFSMessage.Keys.GetString("A11009009");
            }
        }

        public static string A11009010 {
            get {
                return AFSMessage.Keys.GetString("A11009010");
            }
        }

        public static string A11009011 {
            get {
                return AFSMessage.Keys.GetString("A11009011");
            }
        }

        public static string A11009012 {
            get {
                return AFSMessage.Keys.GetString("A11009012");
            }
        }

        public static string A11009013 {
            get {
                return AFSMessage.Keys.GetString("A11009013");
            }
        }

        public static string A11009014 {
            get {
                return AFSMessage.Keys.GetString("A11009014");
            }
        }

        public static string A11009015 {
            get {
                return AFSMessage.Keys.GetString("A11009015");
            }
        }

        public static string A11009016 {
            get {
                return AFSMessage.Keys.GetString("A11009016");
            }
        }

        public static string A11009017 {
            get {
                return AFSMessage.Keys.GetString("A11009017");
            }
        }

        public static string A11009018 {
            get {
                return AFSMessage.Keys.GetString("A11009018");
            }
        }

        public static string A11009019 {
            get {
                return AFSMessage.Keys.GetString("A11009019");
            }
        }

        public static string A11009020 {
            get {
                return AFSMessage.Keys.GetString("A11009020");
            }
        }

        public static string A11009021 {
            get {
                return AFSMessage.Keys.GetString("A11009021");
            }
        }

        public static string A11009022 {
            get {
                return AFSMessage.Keys.GetString("A11009022");
            }
        }

        public static string A11009023 {
            get {
                return AFSMessage.Keys.GetString("A11009023");
            }
        }

        public static string A11009024 {
            get {
                return AFSMessage.Keys.GetString("A11009024");
            }
        }

        public static string A11009025 {
            get {
                return AFSMessage.Keys.GetString("A11009025");
            }
        }

        public static string A11009026 {
            get {
                return AFSMessage.Keys.GetString("A11009026");
            }
        }

        public static string A11009027 {
            get {
                return AFSMessage.Keys.GetString("A11009027");
            }
        }

        public static string A11009028 {
            get {
                return AFSMessage.Keys.GetString("A11009028");
            }
        }

        /// <summary>
        /// Run of 12 properties, A11010001 to A11010012. The middle digits are now 010, so the
        /// prefix reads A11010. A literal typed with a digit dropped, such as "A1110001", would
        /// still compile, so each literal should be checked against its property name character by
        /// character.
        /// </summary>
        public static string A11010001 {
            get {
                return AFSMessage.Keys.GetString("A11010001");
            }
        }

        public static string A11010002 {
            get {
                return AFSMessage.Keys.GetString("A11010002");
            }
        }

        public static string A11010003 {
            get {
                return AFSMessage.Keys.GetString("A11010003");
            }
        }

        public static string A11010004 {
            get {
                return AFSMessage.Keys.GetString("A11010004");
            }
        }

        public static string A11010005 {
            get {
                return AFSMessage.Keys.GetString("A11010005");
            }
        }

        public static string A11010006 {
            get {
                return AFSMessage.Keys.GetString("A11010006");
            }
        }

        public static string A11010007 {
            get {
                return AFSMessage.Keys.GetString("A11010007");
            }
        }

        public static string A11010008 {
            get {
                return AFSMessage.Keys.GetString("A11010008");
            }
        }

        public static string A11010009 {
            get {
                return AFSMessage.Keys.GetString("A11010009");
            }
        }

        public static string A11010010 {
            get {
                return AFSMessage.Keys.GetString("A11010010");
            }
        }

        public static string A11010011 {
            get {
                return AFSMessage.Keys.GetString("A11010011");
            }
        }

        public static string A11010012 {
            get {
                return AFSMessage.Keys.GetString("A11010012");
            }
        }

        /// <summary>
        /// Run of 10 properties, A11011001 to A11011010, following the same name-equals-key rule as
        /// every other getter.
        /// </summary>
        public static string A11011001 {
            get {
                return AFSMessage.Keys.GetString("A11011001");
            }
        }

        public static string A11011002 {
            get {
                return AFSMessage.Keys.GetString("A11011002");
            }
        }

        public static string A11011003 {
            get {
                return AFSMessage.Keys.GetString("A11011003");
            }
        }

        public static string A11011004 {
            get {
                return AFSMessage.Keys.GetString("A11011004");
            }
        }

        public static string A11011005 {
            get {
                return AFSMessage.Keys.GetString("A11011005");
            }
        }

        public static string A11011006 {
            get {
                return AFSMessage.Keys.GetString("A11011006");
            }
        }

        public static string A11011007 {
            get {
                return AFSMessage.Keys.GetString("A11011007");
            }
        }

        public static string A11011008 {
            get {
                return AFSMessage.Keys.GetString("A11011008");
            }
        }

        public static string A11011009 {
            get {
                return AFSMessage.Keys.GetString("A11011009");
            }
        }

        public static string A11011010 {
            get {
                return AFSMessage.Keys.GetString("A11011010");
            }
        }

        /// <summary>
        /// Final run of 13 properties, A11012001 to A11012013. This brings the total to 298 message
        /// getters across twelve runs, with counts of 83, 6, 28, 33, 7, 21, 6, 51, 28, 12, 10 and
        /// 13.
        /// </summary>
        public static string A11012001 {
            get {
                return AFSMessage.Keys.GetString("A11012001");
            }
        }

        public static string A11012002 {
            get {
                return AFSMessage.Keys.GetString("A11012002");
            }
        }

        public static string A11012003 {
            get {
                return AFSMessage.Keys.GetString("A11012003");
            }
        }

        public static string A11012004 {
            get {
                return AFSMessage.Keys.GetString("A11012004");
            }
        }

        public static string A11012005 {
            get {
                return AFSMessage.Keys.GetString("A11012005");
            }
        }

        public static string A11012006 {
            get {
                return AFSMessage.Keys.GetString("A11012006");
            }
        }

        public static string A11012007 {
            get {
                return AFSMessage.Keys.GetString("A11012007");
            }
        }

        public static string A11012008 {
            get {
                return AFSMessage.Keys.GetString("A11012008");
            }
        }

        public static string A11012009 {
            get {
                return AFSMessage.Keys.GetString("A11012009");
            }
        }

        public static string A11012010 {
            get {
                return AFSMessage.Keys.GetString("A11012010");
            }
        }

        public static string A11012011 {
            get {
                return AFSMessage.Keys.GetString("A11012011");
            }
        }

        public static string A11012012 {
            get {
                return AFSMessage.Keys.GetString("A11012012");
            }
        }

        /// <summary>
        /// Last getter in the class. Like every other one, it returns Keys.GetString applied to its
        /// own name, here "A11012013", using whatever culture Keys holds at the moment of the read.
        /// </summary>
        public static string A11012013 {
            get {
                return AFSMessage.Keys.GetString("A11012013");
            }
        }
#endregion

    }
}
