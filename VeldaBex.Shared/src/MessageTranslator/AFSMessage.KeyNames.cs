/*
 * Declares AFSMessage.Keys, a class nested in AFSMessage that holds only public string constants,
 * and the text of each constant is identical to its own identifier. Nothing here runs at startup,
 * keeps state or depends on call order. Code in this assembly writes Keys.A11001001, and the
 * compiler puts the literal "A11001001" in that place. AFSMessage is internal, so these public
 * members can be reached only from inside this assembly, whatever their own modifier says.
 * Constants are found by name, not by position, so their scattered and partly unsorted declaration
 * order has no effect at compile or run time.
 */
using System.Windows.Forms;

namespace VeldaBex.Shared.MessageTranslator {
    internal partial class AFSMessage {
        #region KEYS
        public partial class Keys {
            /// <summary>
            /// A11001001 through A11001083 form an unbroken run of 83 constants, and the last three
            /// digits go up by one each time. Each is const, so a reference such as Keys.A11001042
            /// compiles to the literal "A11001042" at the call site. If a value here is edited, the
            /// change reaches a caller only when that caller is recompiled. For an internal class,
            /// that means a rebuild of this same assembly. Inside AFSMessage, the simple name Keys
            /// resolves to this nested class and not to System.Windows.Forms.Keys, because C# finds
            /// member types of the enclosing class before types imported by a using directive.
            /// </summary>
            public const string A11001001 = "A11001001";
            public const string A11001002 = "A11001002";
            public const string A11001003 = "A11001003";
            public const string A11001004 = "A11001004";
            public const string A11001005 = "A11001005";
            public const string A11001006 = "A11001006";
            public const string A11001007 = "A11001007";
            public const string A11001008 = "A11001008";
            public const string A11001009 = "A11001009";
            public const string A11001010 = "A11001010";
            public const string A11001011 = "A11001011";
            public const string A11001012 = "A11001012";
            public const string A11001013 = "A11001013";
            public const string A11001014 = "A11001014";
            public const string A11001015 = "A11001015";
            public const string A11001016 = "A11001016";
            public const string A11001017 = "A11001017";
            public const string A11001018 = "A11001018";
            public const string A11001019 = "A11001019";
            public const string A11001020 = "A11001020";
            public const string A11001021 = "A11001021";
            public const string A11001022 = "A11001022";
            public const string A11001023 = "A11001023";
            public const string A11001024 = "A11001024";
            public const string A11001025 = "A11001025";
            public const string A11001026 = "A11001026";
            public const string A11001027 = "A11001027";
            public const string A11001028 = "A11001028";
            public const string A11001029 = "A11001029";
            public const string A11001030 = "A11001030";
            public const string A11001031 = "A11001031";
            public const string A11001032 = "A11001032";
            public const string A11001033 = "A11001033";
            public const string A11001034 = "A11001034";
            public const string A11001035 = "A11001035";
            public const string A11001036 = "A11001036";
            public const string A11001037 = "A11001037";
            public const string A11001038 = "A11001038";
            public const string A11001039 = "A11001039";
            public const string A11001040 = "A11001040";
            public const string A11001041 = "A11001041";
            public const string A11001042 = "A11001042";
            public const string A11001043 = "A11001043";
            public const string A11001044 = "A11001044";
            public const string A11001045 = "A11001045";
            public const string A11001046 = "A11001046";
            public const string A11001047 = "A11001047";
            public const string A11001048 = "A11001048";
            public const string A11001049 = "A11001049";
            public const string A11001050 = "A11001050";
            public const string A11001051 = "A11001051";
            public const string A11001052 = "A11001052";
            public const string A11001053 = "A11001053";
            public const string A11001054 = "A11001054";
            public const string A11001055 = "A11001055";
            public const string A11001056 = "A11001056";
            public const string A11001057 = "A11001057";
            public const string A11001058 = "A11001058";
            public const string A11001059 = "A11001059";
            public const string A11001060 = "A11001060";
            public const string A11001061 = "A11001061";
            public const string A11001062 = "A11001062";
            public const string A11001063 = "A11001063";
            public const string A11001064 = "A11001064";
            public const string A11001065 = "A11001065";
            public const string A11001066 = "A11001066";
            public const string A11001067 = "A11001067";
            public const string A11001068 = "A11001068";
            public const string A11001069 = "A11001069";
            public const string A11001070 = "A11001070";
            public const string A11001071 = "A11001071";
            public const string A11001072 = "A11001072";
            public const string A11001073 = "A11001073";
            public const string A11001074 = "A11001074";
            public const string A11001075 = "A11001075";
            public const string A11001076 = "A11001076";
            public const string A11001077 = "A11001077";
            public const string A11001078 = "A11001078";
            public const string A11001079 = "A11001079";
            public const string A11001080 = "A11001080";
            public const string A11001081 = "A11001081";
            public const string A11001082 = "A11001082";
            public const string A11001083 = "A11001083";
            /// <summary>
            /// The fourth and fifth digits change from 01 to 02 here, and the three-digit suffix
            /// starts again at 001, giving six constants, 001 to 006. Grouping by prefix exists
            /// only in the text. The compiler records no grouping, so any code that handles a whole
            /// group, for example every value that starts with "A11002", must test the strings
            /// itself.
            /// </summary>
            public const string A11002001 = "A11002001";
            public const string A11002002 = "A11002002";
            public const string A11002003 = "A11002003";
            public const string A11002004 = "A11002004";
            public const string A11002005 = "A11002005";
            public const string A11002006 = "A11002006";
            /// <summary>
            /// Twenty-eight constants, A11003001 to A11003028, with no suffix skipped. Name and
            /// value match, so nameof(Keys.A11003005) and Keys.A11003005 give the same string
            /// "A11003005". Both are compile-time constants, so either can be used as a switch case
            /// label, an attribute argument or the initializer of another const.
            /// </summary>
            public const string A11003001 = "A11003001";
            public const string A11003002 = "A11003002";
            public const string A11003003 = "A11003003";
            public const string A11003004 = "A11003004";
            public const string A11003005 = "A11003005";
            public const string A11003006 = "A11003006";
            public const string A11003007 = "A11003007";
            public const string A11003008 = "A11003008";
            public const string A11003009 = "A11003009";
            public const string A11003010 = "A11003010";
            public const string A11003011 = "A11003011";
            public const string A11003012 = "A11003012";
            public const string A11003013 = "A11003013";
            public const string A11003014 = "A11003014";
            public const string A11003015 = "A11003015";
            public const string A11003016 = "A11003016";
            public const string A11003017 = "A11003017";
            public const string A11003018 = "A11003018";
            public const string A11003019 = "A11003019";
            public const string A11003020 = "A11003020";
            public const string A11003021 = "A11003021";
            public const string A11003022 = "A11003022";
            public const string A11003023 = "A11003023";
            public const string A11003024 = "A11003024";
            public const string A11003025 = "A11003025";
            public const string A11003026 = "A11003026";
            public const string A11003027 = "A11003027";
            public const string A11003028 = "A11003028";
            /// <summary>
            /// Thirty-three constants, A11004001 to A11004033, in order. A comparison with == or a
            /// switch on strings is ordinal and case-sensitive. So "a11004001", or "A11004001" with
            /// a trailing space, does not equal Keys.A11004001.
            /// </summary>
            public const string A11004001 = "A11004001";
            public const string A11004002 = "A11004002";
            public const string A11004003 = "A11004003";
            public const string A11004004 = "A11004004";
            public const string A11004005 = "A11004005";
            public const string A11004006 = "A11004006";
            public const string A11004007 = "A11004007";
            public const string A11004008 = "A11004008";
            public const string A11004009 = "A11004009";
            public const string A11004010 = "A11004010";
            public const string A11004011 = "A11004011";
            public const string A11004012 = "A11004012";
            public const string A11004013 = "A11004013";
            public const string A11004014 = "A11004014";
            public const string A11004015 = "A11004015";
            public const string A11004016 = "A11004016";
            public const string A11004017 = "A11004017";
            public const string A11004018 = "A11004018";
            public const string A11004019 = "A11004019";
            public const string A11004020 = "A11004020";
            public const string A11004021 = "A11004021";
            public const string A11004022 = "A11004022";
            public const string A11004023 = "A11004023";
            public const string A11004024 = "A11004024";
            public const string A11004025 = "A11004025";
            public const string A11004026 = "A11004026";
            public const string A11004027 = "A11004027";
            public const string A11004028 = "A11004028";
            public const string A11004029 = "A11004029";
            public const string A11004030 = "A11004030";
            public const string A11004031 = "A11004031";
            public const string A11004032 = "A11004032";
            public const string A11004033 = "A11004033";
            /// <summary>
            /// Seven constants, A11005001 to A11005007. The A11006 group follows with no blank line
            /// in between, so the group boundary shows only in the fourth and fifth digits.
            /// </summary>
            public const string A11005001 = "A11005001";
            public const string A11005002 = "A11005002";
            public const string A11005003 = "A11005003";
            public const string A11005004 = "A11005004";
            public const string A11005005 = "A11005005";
            public const string A11005006 = "A11005006";
            public const string A11005007 = "A11005007";
            /// <summary>
            /// Twenty-one constants, A11006001 to A11006021, with consecutive suffixes.
            /// </summary>
            public const string A11006001 = "A11006001";
            public const string A11006002 = "A11006002";
            public const string A11006003 = "A11006003";
            public const string A11006004 = "A11006004";
            public const string A11006005 = "A11006005";
            public const string A11006006 = "A11006006";
            public const string A11006007 = "A11006007";
            public const string A11006008 = "A11006008";
            public const string A11006009 = "A11006009";
            public const string A11006010 = "A11006010";
            public const string A11006011 = "A11006011";
            public const string A11006012 = "A11006012";
            public const string A11006013 = "A11006013";
            public const string A11006014 = "A11006014";
            public const string A11006015 = "A11006015";
            public const string A11006016 = "A11006016";
            public const string A11006017 = "A11006017";
            public const string A11006018 = "A11006018";
            public const string A11006019 = "A11006019";
            public const string A11006020 = "A11006020";
            public const string A11006021 = "A11006021";
            /// <summary>
            /// Six constants, A11007001 to A11007006.
            /// </summary>
            public const string A11007001 = "A11007001";
            public const string A11007002 = "A11007002";
            public const string A11007003 = "A11007003";
            public const string A11007004 = "A11007004";
            public const string A11007005 = "A11007005";
            public const string A11007006 = "A11007006";
            /// <summary>
            /// Fifty-one constants, A11008001 to A11008051, one of the longer unbroken runs in the
            /// A110 groups. A new key at the end of this run would take the next suffix, 052. If a
            /// name is declared a second time anywhere in Keys, the compiler rejects it as a
            /// duplicate member, so a clash cannot get past a build.
            /// </summary>
            public const string A11008001 = "A11008001";
            public const string A11008002 = "A11008002";
            public const string A11008003 = "A11008003";
            public const string A11008004 = "A11008004";
            public const string A11008005 = "A11008005";
            public const string A11008006 = "A11008006";
            public const string A11008007 = "A11008007";
            public const string A11008008 = "A11008008";
            public const string A11008009 = "A11008009";
            public const string A11008010 = "A11008010";
            public const string A11008011 = "A11008011";
            public const string A11008012 = "A11008012";
            public const string A11008013 = "A11008013";
            public const string A11008014 = "A11008014";
            public const string A11008015 = "A11008015";
            public const string A11008016 = "A11008016";
            public const string A11008017 = "A11008017";
            public const string A11008018 = "A11008018";
            public const string A11008019 = "A11008019";
            public const string A11008020 = "A11008020";
            public const string A11008021 = "A11008021";
            public const string A11008022 = "A11008022";
            public const string A11008023 = "A11008023";
            public const string A11008024 = "A11008024";
            public const string A11008025 = "A11008025";
            public const string A11008026 = "A11008026";
            public const string A11008027 = "A11008027";
            public const string A11008028 = "A11008028";
            public const string A11008029 = "A11008029";
            public const string A11008030 = "A11008030";
            public const string A11008031 = "A11008031";
            public const string A11008032 = "A11008032";
            public const string A11008033 = "A11008033";
            public const string A11008034 = "A11008034";
            public const string A11008035 = "A11008035";
            public const string A11008036 = "A11008036";
            public const string A11008037 = "A11008037";
            public const string A11008038 = "A11008038";
            public const string A11008039 = "A11008039";
            public const string A11008040 = "A11008040";
            public const string A11008041 = "A11008041";
            public const string A11008042 = "A11008042";
            public const string A11008043 = "A11008043";
            public const string A11008044 = "A11008044";
            public const string A11008045 = "A11008045";
            public const string A11008046 = "A11008046";
            public const string A11008047 = "A11008047";
            public const string A11008048 = "A11008048";
            public const string A11008049 = "A11008049";
            public const string A11008050 = "A11008050";
            public const string A11008051 = "A11008051";
            /// <summary>
            /// Twenty-eight constants, A11009001 to A11009028.
            /// </summary>
            public const string A11009001 = "A11009001";
            public const string A11009002 = "A11009002";
            public const string A11009003 = "A11009003";
            public const string A11009004 = "A11009004";
            public const string A11009005 = "A11009005";
            public const string A11009006 = "A11009006";
            public const string A11009007 = "A11009007";
            public const string A11009008 = "A11009008";
            public const string A11009009 = "A11009009";
            public const string A11009010 = "A11009010";
            public const string A11009011 = "A11009011";
            public const string A11009012 = "A11009012";
            public const string A11009013 = "A11009013";
            public const string A11009014 = "A11009014";
            public const string A11009015 = "A11009015";
            public const string A11009016 = "A11009016";
            public const string A11009017 = "A11009017";
            public const string A11009018 = "A11009018";
            public const string A11009019 = "A11009019";
            public const string A11009020 = "A11009020";
            public const string A11009021 = "A11009021";
            public const string A11009022 = "A11009022";
            public const string A11009023 = "A11009023";
            public const string A11009024 = "A11009024";
            public const string A11009025 = "A11009025";
            public const string A11009026 = "A11009026";
            public const string A11009027 = "A11009027";
            public const string A11009028 = "A11009028";
            /// <summary>
            /// Twelve constants, A11010001 to A11010012, and then ten constants in the A11011
            /// group, 001 to 010.
            /// </summary>
            public const string A11010001 = "A11010001";
            public const string A11010002 = "A11010002";
            public const string A11010003 = "A11010003";
            public const string A11010004 = "A11010004";
            public const string A11010005 = "A11010005";
            public const string A11010006 = "A11010006";
            public const string A11010007 = "A11010007";
            public const string A11010008 = "A11010008";
            public const string A11010009 = "A11010009";
            public const string A11010010 = "A11010010";
            public const string A11010011 = "A11010011";
            public const string A11010012 = "A11010012";
            /// <summary>
            /// Ten constants, A11011001 to A11011010. Each group so far starts its suffix at 001,
            /// and this pattern holds for every A110 group in this class.
            /// </summary>
            public const string A11011001 = "A11011001";
            public const string A11011002 = "A11011002";
            public const string A11011003 = "A11011003";
            public const string A11011004 = "A11011004";
            public const string A11011005 = "A11011005";
            public const string A11011006 = "A11011006";
            public const string A11011007 = "A11011007";
            public const string A11011008 = "A11011008";
            public const string A11011009 = "A11011009";
            public const string A11011010 = "A11011010";
            /// <summary>
            /// Twenty-four constants, A11012001 to A11012024.
            /// </summary>
            public const string A11012001 = "A11012001";
            public const string A11012002 = "A11012002";
            public const string A11012003 = "A11012003";
            public const string A11012004 = "A11012004";
            public const string A11012005 = "A11012005";
            public const string A11012006 = "A11012006";
            public const string A11012007 = "A11012007";
            public const string A11012008 = "A11012008";
            public const string A11012009 = "A11012009";
            public const string A11012010 = "A11012010";
            public const string A11012011 = "A11012011";
            public const string A11012012 = "A11012012";
            public const string A11012013 = "A11012013";
            public const string A11012014 = "A11012014";
            public const string A11012015 = "A11012015";
            public const string A11012016 = "A11012016";
            public const string A11012017 = "A11012017";
            public const string A11012018 = "A11012018";
            public const string A11012019 = "A11012019";
            public const string A11012020 = "A11012020";
            public const string A11012021 = "A11012021";
            public const string A11012022 = "A11012022";
            public const string A11012023 = "A11012023";
            public const string A11012024 = "A11012024";
            /// <summary>
            /// Groups 013 to 022 are small. Group 013 has one constant, 014 two, 015 three, 016
            /// six, 017 eight, 018 one, 019 two, 020 six, and 021 and 022 one each. Each group
            /// still starts at suffix 001.
            /// </summary>
            public const string A11013001 = "A11013001";
            public const string A11014001 = "A11014001";
            public const string A11014002 = "A11014002";
            public const string A11015001 = "A11015001";
            public const string A11015002 = "A11015002";
            public const string A11015003 = "A11015003";
            public const string A11016001 = "A11016001";
            public const string A11016002 = "A11016002";
            public const string A11016003 = "A11016003";
            public const string A11016004 = "A11016004";
            public const string A11016005 = "A11016005";
            public const string A11016006 = "A11016006";
            public const string A11017001 = "A11017001";
            public const string A11017002 = "A11017002";
            public const string A11017003 = "A11017003";
            public const string A11017004 = "A11017004";
            public const string A11017005 = "A11017005";
            public const string A11017006 = "A11017006";
            public const string A11017007 = "A11017007";
            public const string A11017008 = "A11017008";
            public const string A11018001 = "A11018001";
            public const string A11019001 = "A11019001";
            public const string A11019002 = "A11019002";
            public const string A11020001 = "A11020001";
            public const string A11020002 = "A11020002";
            public const string A11020003 = "A11020003";
            public const string A11020004 = "A11020004";
            public const string A11020005 = "A11020005";
            public const string A11020006 = "A11020006";
            public const string A11021001 = "A11021001";
            public const string A11022001 = "A11022001";
            /// <summary>
            /// Twenty-nine constants, A11023001 to A11023029, the longest run since group 012.
            /// </summary>
            public const string A11023001 = "A11023001";
            public const string A11023002 = "A11023002";
            public const string A11023003 = "A11023003";
            public const string A11023004 = "A11023004";
            public const string A11023005 = "A11023005";
            public const string A11023006 = "A11023006";
            public const string A11023007 = "A11023007";
            public const string A11023008 = "A11023008";
            public const string A11023009 = "A11023009";
            public const string A11023010 = "A11023010";
            public const string A11023011 = "A11023011";
            public const string A11023012 = "A11023012";
            public const string A11023013 = "A11023013";
            public const string A11023014 = "A11023014";
            public const string A11023015 = "A11023015";
            public const string A11023016 = "A11023016";
            public const string A11023017 = "A11023017";
            public const string A11023018 = "A11023018";
            public const string A11023019 = "A11023019";
            public const string A11023020 = "A11023020";
            public const string A11023021 = "A11023021";
            public const string A11023022 = "A11023022";
            public const string A11023023 = "A11023023";
            public const string A11023024 = "A11023024";
            public const string A11023025 = "A11023025";
            public const string A11023026 = "A11023026";
            public const string A11023027 = "A11023027";
            public const string A11023028 = "A11023028";
            public const string A11023029 = "A11023029";
            /// <summary>
            /// Groups 024 and 025 each have two constants, 001 and 002.
            /// </summary>
            public const string A11024001 = "A11024001";
            public const string A11024002 = "A11024002";
            public const string A11025001 = "A11025001";
            public const string A11025002 = "A11025002";
            /// <summary>
            /// Nineteen constants, A11026001 to A11026019.
            /// </summary>
            public const string A11026001 = "A11026001";
            public const string A11026002 = "A11026002";
            public const string A11026003 = "A11026003";
            public const string A11026004 = "A11026004";
            public const string A11026005 = "A11026005";
            public const string A11026006 = "A11026006";
            public const string A11026007 = "A11026007";
            public const string A11026008 = "A11026008";
            public const string A11026009 = "A11026009";
            public const string A11026010 = "A11026010";
            public const string A11026011 = "A11026011";
            public const string A11026012 = "A11026012";
            public const string A11026013 = "A11026013";
            public const string A11026014 = "A11026014";
            public const string A11026015 = "A11026015";
            public const string A11026016 = "A11026016";
            public const string A11026017 = "A11026017";
            public const string A11026018 = "A11026018";
            public const string A11026019 = "A11026019";
            /// <summary>
            /// Groups 027, 028, 029 and 030 each have a single constant with suffix 001. Group 031
            /// has five constants and group 032 one.
            /// </summary>
            public const string A11027001 = "A11027001";
            public const string A11028001 = "A11028001";
            public const string A11029001 = "A11029001";
            public const string A11030001 = "A11030001";
            public const string A11031001 = "A11031001";
            public const string A11031002 = "A11031002";
            public const string A11031003 = "A11031003";
            public const string A11031004 = "A11031004";
            public const string A11031005 = "A11031005";
            public const string A11032001 = "A11032001";
            /// <summary>
            /// Group 033 has three constants. Group 034, which follows, has twelve, 001 to 012.
            /// </summary>
            public const string A11033001 = "A11033001";
            public const string A11033002 = "A11033002";
            public const string A11033003 = "A11033003";
            public const string A11034001 = "A11034001";
            public const string A11034002 = "A11034002";
            public const string A11034003 = "A11034003";
            public const string A11034004 = "A11034004";
            public const string A11034005 = "A11034005";
            public const string A11034006 = "A11034006";
            public const string A11034007 = "A11034007";
            public const string A11034008 = "A11034008";
            public const string A11034009 = "A11034009";
            public const string A11034010 = "A11034010";
            public const string A11034011 = "A11034011";
            public const string A11034012 = "A11034012";
            /// <summary>
            /// Group 035 has eight constants. Group 036 has two, and groups 037 to 040 have one
            /// each.
            /// </summary>
            public const string A11035001 = "A11035001";
            public const string A11035002 = "A11035002";
            public const string A11035003 = "A11035003";
            public const string A11035004 = "A11035004";
            public const string A11035005 = "A11035005";
            public const string A11035006 = "A11035006";
            public const string A11035007 = "A11035007";
            public const string A11035008 = "A11035008";
            public const string A11036001 = "A11036001";
            public const string A11036002 = "A11036002";
            public const string A11037001 = "A11037001";
            public const string A11038001 = "A11038001";
            public const string A11039001 = "A11039001";
            public const string A11040001 = "A11040001";
            /// <summary>
            /// Group 041 has seven constants. Then come two-, one-, three-, three-, one- and
            /// two-constant groups for 042 to 047.
            /// </summary>
            public const string A11041001 = "A11041001";
            public const string A11041002 = "A11041002";
            public const string A11041003 = "A11041003";
            public const string A11041004 = "A11041004";
            public const string A11041005 = "A11041005";
            public const string A11041006 = "A11041006";
            public const string A11041007 = "A11041007";
            public const string A11042001 = "A11042001";
            public const string A11042002 = "A11042002";
            public const string A11043001 = "A11043001";
            public const string A11044001 = "A11044001";
            public const string A11044002 = "A11044002";
            public const string A11044003 = "A11044003";
            public const string A11045001 = "A11045001";
            public const string A11045002 = "A11045002";
            public const string A11045003 = "A11045003";
            public const string A11046001 = "A11046001";
            public const string A11047001 = "A11047001";
            public const string A11047002 = "A11047002";
            /// <summary>
            /// Seventy-two constants, A11048001 to A11048072, with no suffix skipped. Only the
            /// A11001 run is longer among the A110 groups.
            /// </summary>
            public const string A11048001 = "A11048001";
            public const string A11048002 = "A11048002";
            public const string A11048003 = "A11048003";
            public const string A11048004 = "A11048004";
            public const string A11048005 = "A11048005";
            public const string A11048006 = "A11048006";
            public const string A11048007 = "A11048007";
            public const string A11048008 = "A11048008";
            public const string A11048009 = "A11048009";
            public const string A11048010 = "A11048010";
            public const string A11048011 = "A11048011";
            public const string A11048012 = "A11048012";
            public const string A11048013 = "A11048013";
            public const string A11048014 = "A11048014";
            public const string A11048015 = "A11048015";
            public const string A11048016 = "A11048016";
            public const string A11048017 = "A11048017";
            public const string A11048018 = "A11048018";
            public const string A11048019 = "A11048019";
            public const string A11048020 = "A11048020";
            public const string A11048021 = "A11048021";
            public const string A11048022 = "A11048022";
            public const string A11048023 = "A11048023";
            public const string A11048024 = "A11048024";
            public const string A11048025 = "A11048025";
            public const string A11048026 = "A11048026";
            public const string A11048027 = "A11048027";
            public const string A11048028 = "A11048028";
            public const string A11048029 = "A11048029";
            public const string A11048030 = "A11048030";
            public const string A11048031 = "A11048031";
            public const string A11048032 = "A11048032";
            public const string A11048033 = "A11048033";
            public const string A11048034 = "A11048034";
            public const string A11048035 = "A11048035";
            public const string A11048036 = "A11048036";
            public const string A11048037 = "A11048037";
            public const string A11048038 = "A11048038";
            public const string A11048039 = "A11048039";
            public const string A11048040 = "A11048040";
            public const string A11048041 = "A11048041";
            public const string A11048042 = "A11048042";
            public const string A11048043 = "A11048043";
            public const string A11048044 = "A11048044";
            public const string A11048045 = "A11048045";
            public const string A11048046 = "A11048046";
            public const string A11048047 = "A11048047";
            public const string A11048048 = "A11048048";
            public const string A11048049 = "A11048049";
            public const string A11048050 = "A11048050";
            public const string A11048051 = "A11048051";
            public const string A11048052 = "A11048052";
            public const string A11048053 = "A11048053";
            public const string A11048054 = "A11048054";
            public const string A11048055 = "A11048055";
            public const string A11048056 = "A11048056";
            public const string A11048057 = "A11048057";
            public const string A11048058 = "A11048058";
            public const string A11048059 = "A11048059";
            public const string A11048060 = "A11048060";
            public const string A11048061 = "A11048061";
            public const string A11048062 = "A11048062";
            public const string A11048063 = "A11048063";
            public const string A11048064 = "A11048064";
            public const string A11048065 = "A11048065";
            public const string A11048066 = "A11048066";
            public const string A11048067 = "A11048067";
            public const string A11048068 = "A11048068";
            public const string A11048069 = "A11048069";
            public const string A11048070 = "A11048070";
            public const string A11048071 = "A11048071";
            public const string A11048072 = "A11048072";
            /// <summary>
            /// Nine constants in group 049 and six in group 050. Groups 051 and 052 have one
            /// constant each.
            /// </summary>
            public const string A11049001 = "A11049001";
            public const string A11049002 = "A11049002";
            public const string A11049003 = "A11049003";
            public const string A11049004 = "A11049004";
            public const string A11049005 = "A11049005";
            public const string A11049006 = "A11049006";
            public const string A11049007 = "A11049007";
            public const string A11049008 = "A11049008";
            public const string A11049009 = "A11049009";
            public const string A11050001 = "A11050001";
            public const string A11050002 = "A11050002";
            public const string A11050003 = "A11050003";
            public const string A11050004 = "A11050004";
            public const string A11050005 = "A11050005";
            public const string A11050006 = "A11050006";
            public const string A11051001 = "A11051001";
            public const string A11052001 = "A11052001";
            /// <summary>
            /// The group number goes from 052 straight to 060. The A11060 group runs from 001 to
            /// 050 without a skipped suffix, which makes 50 constants. A blank line between 044 and
            /// 045 has no meaning to the compiler.
            /// </summary>
            public const string A11060001 = "A11060001";
            public const string A11060002 = "A11060002";
            public const string A11060003 = "A11060003";
            public const string A11060004 = "A11060004";
            public const string A11060005 = "A11060005";
            public const string A11060006 = "A11060006";
            public const string A11060007 = "A11060007";
            public const string A11060008 = "A11060008";
            public const string A11060009 = "A11060009";
            public const string A11060010 = "A11060010";
            public const string A11060011 = "A11060011";
            public const string A11060012 = "A11060012";
            public const string A11060013 = "A11060013";
            public const string A11060014 = "A11060014";
            public const string A11060015 = "A11060015";
            public const string A11060016 = "A11060016";
            public const string A11060017 = "A11060017";
            public const string A11060018 = "A11060018";
            public const string A11060019 = "A11060019";
            public const string A11060020 = "A11060020";
            public const string A11060021 = "A11060021";
            public const string A11060022 = "A11060022";
            public const string A11060023 = "A11060023";
            public const string A11060024 = "A11060024";
            public const string A11060025 = "A11060025";
            public const string A11060026 = "A11060026";
            public const string A11060027 = "A11060027";
            public const string A11060028 = "A11060028";
            public const string A11060029 = "A11060029";
            public const string A11060030 = "A11060030";
            public const string A11060031 = "A11060031";
            public const string A11060032 = "A11060032";
            public const string A11060033 = "A11060033";
            public const string A11060034 = "A11060034";
            public const string A11060035 = "A11060035";
            public const string A11060036 = "A11060036";
            public const string A11060037 = "A11060037";
            public const string A11060038 = "A11060038";
            public const string A11060039 = "A11060039";
            public const string A11060040 = "A11060040";
            public const string A11060041 = "A11060041";
            public const string A11060042 = "A11060042";
            public const string A11060043 = "A11060043";
            public const string A11060044 = "A11060044";

            public const string A11060045 = "A11060045";
            public const string A11060046 = "A11060046";
            public const string A11060047 = "A11060047";
            public const string A11060048 = "A11060048";
            public const string A11060049 = "A11060049";
            public const string A11060050 = "A11060050";
            /// <summary>
            /// A new first-digit pattern starts: A15000000, then suffixes counting up from 001. The
            /// count is not complete: after 018 the next value is 020, and after 024 it is 095.
            /// Code that loops over these keys by building strings from a counter would therefore
            /// produce values that no constant here declares.
            /// </summary>
            public const string A15000000 = "A15000000";
            public const string A15000001 = "A15000001";
            public const string A15000002 = "A15000002";
            public const string A15000003 = "A15000003";
            public const string A15000004 = "A15000004";
            public const string A15000005 = "A15000005";
            public const string A15000006 = "A15000006";
            public const string A15000007 = "A15000007";
            public const string A15000008 = "A15000008";
            public const string A15000009 = "A15000009";
            public const string A15000010 = "A15000010";
            public const string A15000011 = "A15000011";
            public const string A15000012 = "A15000012";
            public const string A15000013 = "A15000013";
            public const string A15000014 = "A15000014";
            public const string A15000015 = "A15000015";
            public const string A15000016 = "A15000016";
            public const string A15000017 = "A15000017";
            public const string A15000018 = "A15000018";
            public const string A15000020 = "A15000020";
            public const string A15000021 = "A15000021";
            public const string A15000022 = "A15000022";
            public const string A15000023 = "A15000023";
            public const string A15000024 = "A15000024";
            /// <summary>
            /// From 095 to 105 the suffixes are consecutive, eleven constants. Then single values
            /// are skipped: 107 follows 105, and 109 follows 107.
            /// </summary>
            public const string A15000095 = "A15000095";
            public const string A15000096 = "A15000096";
            public const string A15000097 = "A15000097";
            public const string A15000098 = "A15000098";
            public const string A15000099 = "A15000099";
            public const string A15000100 = "A15000100";
            public const string A15000101 = "A15000101";
            public const string A15000102 = "A15000102";
            public const string A15000103 = "A15000103";
            public const string A15000104 = "A15000104";
            public const string A15000105 = "A15000105";
            public const string A15000107 = "A15000107";
            public const string A15000109 = "A15000109";
            /// <summary>
            /// From 110 to 119 the suffixes are consecutive. Then 121 follows, and the run
            /// continues to 133, after which 135 resumes it up to 158.
            /// </summary>
            public const string A15000110 = "A15000110";
            public const string A15000111 = "A15000111";
            public const string A15000112 = "A15000112";
            public const string A15000113 = "A15000113";
            public const string A15000114 = "A15000114";
            public const string A15000115 = "A15000115";
            public const string A15000116 = "A15000116";
            public const string A15000117 = "A15000117";
            public const string A15000118 = "A15000118";
            public const string A15000119 = "A15000119";
            public const string A15000121 = "A15000121";
            public const string A15000122 = "A15000122";
            public const string A15000123 = "A15000123";
            public const string A15000124 = "A15000124";
            public const string A15000125 = "A15000125";
            public const string A15000126 = "A15000126";
            public const string A15000127 = "A15000127";
            public const string A15000128 = "A15000128";
            public const string A15000129 = "A15000129";
            public const string A15000130 = "A15000130";
            public const string A15000131 = "A15000131";
            public const string A15000132 = "A15000132";
            public const string A15000133 = "A15000133";
            public const string A15000135 = "A15000135";
            public const string A15000136 = "A15000136";
            public const string A15000137 = "A15000137";
            public const string A15000138 = "A15000138";
            public const string A15000139 = "A15000139";
            public const string A15000140 = "A15000140";
            public const string A15000141 = "A15000141";
            public const string A15000142 = "A15000142";
            public const string A15000143 = "A15000143";
            public const string A15000144 = "A15000144";
            public const string A15000145 = "A15000145";
            public const string A15000146 = "A15000146";
            public const string A15000147 = "A15000147";
            public const string A15000148 = "A15000148";
            public const string A15000149 = "A15000149";
            public const string A15000150 = "A15000150";
            public const string A15000151 = "A15000151";
            public const string A15000152 = "A15000152";
            public const string A15000153 = "A15000153";
            public const string A15000154 = "A15000154";
            public const string A15000155 = "A15000155";
            public const string A15000156 = "A15000156";
            public const string A15000157 = "A15000157";
            public const string A15000158 = "A15000158";
            /// <summary>
            /// After 158 the sequence goes on at 161 and runs to 172, across a blank line between
            /// 169 and 170.
            /// </summary>
            public const string A15000161 = "A15000161";
            public const string A15000162 = "A15000162";
            public const string A15000163 = "A15000163";
            public const string A15000164 = "A15000164";
            public const string A15000165 = "A15000165";
            public const string A15000166 = "A15000166";
            public const string A15000167 = "A15000167";
            public const string A15000168 = "A15000168";
            public const string A15000169 = "A15000169";

            public const string A15000170 = "A15000170";
            public const string A15000171 = "A15000171";
            public const string A15000172 = "A15000172";
            /// <summary>
            /// The suffix goes from 172 to 181, then runs consecutively to 194 and jumps to 200.
            /// </summary>
            public const string A15000181 = "A15000181";
            public const string A15000182 = "A15000182";
            public const string A15000183 = "A15000183";
            public const string A15000184 = "A15000184";
            public const string A15000185 = "A15000185";
            public const string A15000186 = "A15000186";
            public const string A15000187 = "A15000187";
            public const string A15000188 = "A15000188";
            public const string A15000189 = "A15000189";
            public const string A15000190 = "A15000190";
            public const string A15000191 = "A15000191";
            public const string A15000192 = "A15000192";

            public const string A15000193 = "A15000193";
            public const string A15000194 = "A15000194";
            public const string A15000200 = "A15000200";
            public const string A15000201 = "A15000201";
            public const string A15000202 = "A15000202";

            /// <summary>
            /// From 203 to 228 most constants stand alone between blank lines. The suffixes are
            /// consecutive except that 215 is skipped between 214 and 216.
            /// </summary>
            public const string A15000203 = "A15000203";

            public const string A15000204 = "A15000204";

            public const string A15000205 = "A15000205";

            public const string A15000206 = "A15000206";

            public const string A15000207 = "A15000207";

            public const string A15000208 = "A15000208";

            public const string A15000209 = "A15000209";

            public const string A15000210 = "A15000210";

            public const string A15000211 = "A15000211";

            public const string A15000212 = "A15000212";

            public const string A15000213 = "A15000213";

            public const string A15000214 = "A15000214";
            public const string A15000216 = "A15000216";

            public const string A15000217 = "A15000217";

            public const string A15000218 = "A15000218";

            public const string A15000219 = "A15000219";

            public const string A15000220 = "A15000220";

            public const string A15000221 = "A15000221";

            public const string A15000222 = "A15000222";

            public const string A15000223 = "A15000223";

            public const string A15000224 = "A15000224";

            public const string A15000225 = "A15000225";

            public const string A15000226 = "A15000226";

            public const string A15000227 = "A15000227";

            public const string A15000228 = "A15000228";
            /// <summary>
            /// A15000800 is followed by keys whose fifth and sixth digits are 81, 82, 83, 84, 85
            /// and 86. Within each of these, the last two digits count up from 01: three, two, two,
            /// twelve, one and seven constants.
            /// </summary>
            public const string A15000800 = "A15000800";
            public const string A15008101 = "A15008101";
            public const string A15008102 = "A15008102";
            public const string A15008103 = "A15008103";

            public const string A15008201 = "A15008201";
            public const string A15008202 = "A15008202";
            public const string A15008301 = "A15008301";
            public const string A15008302 = "A15008302";

            public const string A15008401 = "A15008401";
            public const string A15008402 = "A15008402";
            public const string A15008403 = "A15008403";
            public const string A15008404 = "A15008404";
            public const string A15008405 = "A15008405";
            public const string A15008406 = "A15008406";
            public const string A15008407 = "A15008407";
            public const string A15008408 = "A15008408";
            public const string A15008409 = "A15008409";
            public const string A15008410 = "A15008410";
            public const string A15008411 = "A15008411";
            public const string A15008412 = "A15008412";
            public const string A15008501 = "A15008501";
            public const string A15008601 = "A15008601";
            public const string A15008602 = "A15008602";
            public const string A15008603 = "A15008603";
            public const string A15008604 = "A15008604";
            public const string A15008605 = "A15008605";
            public const string A15008606 = "A15008606";
            public const string A15008607 = "A15008607";

            /// <summary>
            /// A15009011 to A15009014, then A15009016. The suffix 015 is skipped.
            /// </summary>
            public const string A15009011 = "A15009011";
            public const string A15009012 = "A15009012";
            public const string A15009013 = "A15009013";
            public const string A15009014 = "A15009014";
            public const string A15009016 = "A15009016";

            /// <summary>
            /// A15090111 to A15090118 (eight constants) and A15090121 to A15090124 (four). The
            /// blank lines around them only separate the text visually.
            /// </summary>
            public const string A15090111 = "A15090111";
            public const string A15090112 = "A15090112";
            public const string A15090113 = "A15090113";
            public const string A15090114 = "A15090114";
            public const string A15090115 = "A15090115";
            public const string A15090116 = "A15090116";
            public const string A15090117 = "A15090117";
            public const string A15090118 = "A15090118";
            public const string A15090121 = "A15090121";
            public const string A15090122 = "A15090122";
            public const string A15090123 = "A15090123";
            public const string A15090124 = "A15090124";

            /// <summary>
            /// A15901111, then the tens 12, 13, 14 and 15 in the last three digits: 1121 to 1127,
            /// 1131 to 1134, 1141 to 1142 and 1151 to 1154. Further values in the same numeric
            /// range, such as A15901128 and A15901135, are declared later, so a reader searching in
            /// sorted order will not find them next to these.
            /// </summary>
            public const string A15901111 = "A15901111";
            public const string A15901121 = "A15901121";
            public const string A15901122 = "A15901122";
            public const string A15901123 = "A15901123";
            public const string A15901124 = "A15901124";
            public const string A15901125 = "A15901125";
            public const string A15901126 = "A15901126";
            public const string A15901127 = "A15901127";
            public const string A15901131 = "A15901131";
            public const string A15901132 = "A15901132";
            public const string A15901133 = "A15901133";
            public const string A15901134 = "A15901134";
            public const string A15901141 = "A15901141";
            public const string A15901142 = "A15901142";
            public const string A15901151 = "A15901151";
            public const string A15901152 = "A15901152";
            public const string A15901153 = "A15901153";
            public const string A15901154 = "A15901154";

            /// <summary>
            /// The A159019xx keys are laid out in blocks by their tens digit, one block per
            /// blank-line section. The blocks are 1910–1917, 1920–1925, 1930–1937, 1940 alone,
            /// 1950–1958, 1960–1968, 1970–1974, 1980–1989 and 1990–1996.
            /// </summary>
            public const string A15901910 = "A15901910";
            public const string A15901911 = "A15901911";
            public const string A15901912 = "A15901912";
            public const string A15901913 = "A15901913";
            public const string A15901914 = "A15901914";
            public const string A15901915 = "A15901915";
            public const string A15901916 = "A15901916";
            public const string A15901917 = "A15901917";

            public const string A15901920 = "A15901920";
            public const string A15901921 = "A15901921";
            public const string A15901922 = "A15901922";
            public const string A15901923 = "A15901923";
            public const string A15901924 = "A15901924";
            public const string A15901925 = "A15901925";

            public const string A15901930 = "A15901930";
            public const string A15901931 = "A15901931";
            public const string A15901932 = "A15901932";
            public const string A15901933 = "A15901933";
            public const string A15901934 = "A15901934";
            public const string A15901935 = "A15901935";
            public const string A15901936 = "A15901936";
            public const string A15901937 = "A15901937";

            public const string A15901940 = "A15901940";

            public const string A15901950 = "A15901950";
            public const string A15901951 = "A15901951";
            public const string A15901952 = "A15901952";
            public const string A15901953 = "A15901953";
            public const string A15901954 = "A15901954";
            public const string A15901955 = "A15901955";
            public const string A15901956 = "A15901956";
            public const string A15901957 = "A15901957";
            public const string A15901958 = "A15901958";

            public const string A15901960 = "A15901960";
            public const string A15901961 = "A15901961";
            public const string A15901962 = "A15901962";
            public const string A15901963 = "A15901963";
            public const string A15901964 = "A15901964";
            public const string A15901965 = "A15901965";
            public const string A15901966 = "A15901966";
            public const string A15901967 = "A15901967";
            public const string A15901968 = "A15901968";

            public const string A15901970 = "A15901970";
            public const string A15901971 = "A15901971";
            public const string A15901972 = "A15901972";
            public const string A15901973 = "A15901973";
            public const string A15901974 = "A15901974";

            public const string A15901980 = "A15901980";
            public const string A15901981 = "A15901981";
            public const string A15901982 = "A15901982";
            public const string A15901983 = "A15901983";
            public const string A15901984 = "A15901984";
            public const string A15901985 = "A15901985";
            public const string A15901986 = "A15901986";
            public const string A15901987 = "A15901987";
            public const string A15901988 = "A15901988";
            public const string A15901989 = "A15901989";

            public const string A15901990 = "A15901990";
            public const string A15901991 = "A15901991";
            public const string A15901992 = "A15901992";
            public const string A15901993 = "A15901993";
            public const string A15901994 = "A15901994";
            public const string A15901995 = "A15901995";
            public const string A15901996 = "A15901996";
            /// <summary>
            /// A25020012 is declared in the middle of A15 keys. The other A25 keys start much later
            /// with A25030001. This placement changes nothing for the compiler, but a text search
            /// is more reliable than scanning by eye when checking whether an A25 key exists.
            /// </summary>
            public const string A25020012 = "A25020012";
            /// <summary>
            /// A15447701 and A15447702 fall outside the A15000, A15008, A15009, A15090 and A15901
            /// patterns that come before them.
            /// </summary>
            public const string A15447701 = "A15447701";
            public const string A15447702 = "A15447702";
            /// <summary>
            /// A15901128 and A15901135 sit numerically between keys in the 1121–1127 and 1131–1134
            /// runs declared earlier. As with every const here, position has no effect and only the
            /// name matters.
            /// </summary>
            public const string A15901128 = "A15901128";

            public const string A15901135 = "A15901135";

            /// <summary>
            /// Ten consecutive constants, A15901166 to A15901175. They are followed by the
            /// stand-alone values 1613, 1614, 1668, 1814 and 1868.
            /// </summary>
            public const string A15901166 = "A15901166";
            public const string A15901167 = "A15901167";
            public const string A15901168 = "A15901168";
            public const string A15901169 = "A15901169";
            public const string A15901170 = "A15901170";
            public const string A15901171 = "A15901171";
            public const string A15901172 = "A15901172";
            public const string A15901173 = "A15901173";
            public const string A15901174 = "A15901174";
            public const string A15901175 = "A15901175";
            public const string A15901613 = "A15901613";
            public const string A15901614 = "A15901614";
            public const string A15901668 = "A15901668";
            public const string A15901814 = "A15901814";
            public const string A15901868 = "A15901868";

            /// <summary>
            /// Three constants, A20000001 to A20000003.
            /// </summary>
            public const string A20000001 = "A20000001";
            public const string A20000002 = "A20000002";
            public const string A20000003 = "A20000003";

            /// <summary>
            /// A21020011 is a single key. It is followed by the A21030 group, whose last two digits
            /// cluster as 01–02, 11–12, 21–24, 31–33 and 41–42, so the suffixes are not a plain
            /// count.
            /// </summary>
            public const string A21020011 = "A21020011";
            public const string A21030001 = "A21030001";
            public const string A21030002 = "A21030002";
            public const string A21030011 = "A21030011";
            public const string A21030012 = "A21030012";
            public const string A21030021 = "A21030021";
            public const string A21030022 = "A21030022";
            public const string A21030023 = "A21030023";
            public const string A21030024 = "A21030024";
            public const string A21030031 = "A21030031";
            public const string A21030032 = "A21030032";
            public const string A21030033 = "A21030033";
            public const string A21030041 = "A21030041";
            public const string A21030042 = "A21030042";

            /// <summary>
            /// A21030057 to A21030061 continue the A21030 group in a separate block after a jump
            /// from 042 to 057.
            /// </summary>
            public const string A21030057 = "A21030057";
            public const string A21030058 = "A21030058";
            public const string A21030059 = "A21030059";
            public const string A21030060 = "A21030060";
            public const string A21030061 = "A21030061";

            /// <summary>
            /// The A21040 group follows the same clustering as A21030 but with longer clusters:
            /// 01–02, 11–12, 21–24, 31–38 and 41–43.
            /// </summary>
            public const string A21040001 = "A21040001";
            public const string A21040002 = "A21040002";
            public const string A21040011 = "A21040011";
            public const string A21040012 = "A21040012";
            public const string A21040021 = "A21040021";
            public const string A21040022 = "A21040022";
            public const string A21040023 = "A21040023";
            public const string A21040024 = "A21040024";
            public const string A21040031 = "A21040031";
            public const string A21040032 = "A21040032";
            public const string A21040033 = "A21040033";
            public const string A21040034 = "A21040034";
            public const string A21040035 = "A21040035";
            public const string A21040036 = "A21040036";
            public const string A21040037 = "A21040037";
            public const string A21040038 = "A21040038";
            public const string A21040041 = "A21040041";
            public const string A21040042 = "A21040042";
            public const string A21040043 = "A21040043";

            /// <summary>
            /// The A21060 group is declared before A21050. Within it, 023, 022 and 021 appear in
            /// descending order between 014 and 031. Declaration order does not affect the values,
            /// so rearranging these lines is harmless.
            /// </summary>
            public const string A21060001 = "A21060001";
            public const string A21060002 = "A21060002";
            public const string A21060011 = "A21060011";
            public const string A21060012 = "A21060012";
            public const string A21060013 = "A21060013";
            public const string A21060014 = "A21060014";
            public const string A21060023 = "A21060023";
            public const string A21060022 = "A21060022";
            public const string A21060021 = "A21060021";
            public const string A21060031 = "A21060031";
            public const string A21060032 = "A21060032";


            /// <summary>
            /// The A21050 group clusters as 01–02, 11–14, 21–23, 31–33, 41–44 and 51–54. It is
            /// declared after A21060, so the A21 groups are not in ascending order in this file.
            /// </summary>
            public const string A21050001 = "A21050001";
            public const string A21050002 = "A21050002";
            public const string A21050011 = "A21050011";
            public const string A21050012 = "A21050012";
            public const string A21050013 = "A21050013";
            public const string A21050014 = "A21050014";
            public const string A21050021 = "A21050021";
            public const string A21050022 = "A21050022";
            public const string A21050023 = "A21050023";
            public const string A21050031 = "A21050031";
            public const string A21050032 = "A21050032";
            public const string A21050033 = "A21050033";
            public const string A21050041 = "A21050041";
            public const string A21050042 = "A21050042";
            public const string A21050043 = "A21050043";
            public const string A21050044 = "A21050044";
            public const string A21050051 = "A21050051";
            public const string A21050052 = "A21050052";
            public const string A21050053 = "A21050053";
            public const string A21050054 = "A21050054";

            /// <summary>
            /// A21080 is declared before A21070. It clusters as 01–04, 11–16, 21–23, 31–33 and
            /// 41–42.
            /// </summary>
            public const string A21080001 = "A21080001";
            public const string A21080002 = "A21080002";
            public const string A21080003 = "A21080003";
            public const string A21080004 = "A21080004";
            public const string A21080011 = "A21080011";
            public const string A21080012 = "A21080012";
            public const string A21080013 = "A21080013";
            public const string A21080014 = "A21080014";
            public const string A21080015 = "A21080015";
            public const string A21080016 = "A21080016";
            public const string A21080021 = "A21080021";
            public const string A21080022 = "A21080022";
            public const string A21080023 = "A21080023";
            public const string A21080031 = "A21080031";
            public const string A21080032 = "A21080032";
            public const string A21080033 = "A21080033";
            public const string A21080041 = "A21080041";
            public const string A21080042 = "A21080042";

            /// <summary>
            /// The A21070 and A21090 groups each have two constants, 001 and 002.
            /// </summary>
            public const string A21070001 = "A21070001";
            public const string A21070002 = "A21070002";

            public const string A21090001 = "A21090001";
            public const string A21090002 = "A21090002";

            /// <summary>
            /// The A25030 group uses suffixes 001, 002, 011, 012, 031 and 032. The 02x cluster that
            /// A21030 has does not appear here.
            /// </summary>
            public const string A25030001 = "A25030001";
            public const string A25030002 = "A25030002";
            public const string A25030011 = "A25030011";
            public const string A25030012 = "A25030012";
            public const string A25030031 = "A25030031";
            public const string A25030032 = "A25030032";

            /// <summary>
            /// The A25040 group clusters as 01–02, 11–12 and 21–23. A25060 follows with no blank
            /// line: 01–02, 11–15, 21–22 and 31–32.
            /// </summary>
            public const string A25040001 = "A25040001";
            public const string A25040002 = "A25040002";
            public const string A25040011 = "A25040011";
            public const string A25040012 = "A25040012";
            public const string A25040021 = "A25040021";
            public const string A25040022 = "A25040022";
            public const string A25040023 = "A25040023";
            public const string A25060001 = "A25060001";
            public const string A25060002 = "A25060002";
            public const string A25060011 = "A25060011";
            public const string A25060012 = "A25060012";
            public const string A25060013 = "A25060013";
            public const string A25060014 = "A25060014";
            public const string A25060015 = "A25060015";
            public const string A25060021 = "A25060021";
            public const string A25060022 = "A25060022";
            public const string A25060031 = "A25060031";
            public const string A25060032 = "A25060032";

            /// <summary>
            /// The A25050 group is declared after A25060. It clusters as 01–02, 11–18, 21–23,
            /// 31–33, 41–48 and 51–54.
            /// </summary>
            public const string A25050001 = "A25050001";
            public const string A25050002 = "A25050002";
            public const string A25050011 = "A25050011";
            public const string A25050012 = "A25050012";
            public const string A25050013 = "A25050013";
            public const string A25050014 = "A25050014";
            public const string A25050015 = "A25050015";
            public const string A25050016 = "A25050016";
            public const string A25050017 = "A25050017";
            public const string A25050018 = "A25050018";
            public const string A25050021 = "A25050021";
            public const string A25050022 = "A25050022";
            public const string A25050023 = "A25050023";
            public const string A25050031 = "A25050031";
            public const string A25050032 = "A25050032";
            public const string A25050033 = "A25050033";
            public const string A25050041 = "A25050041";
            public const string A25050042 = "A25050042";
            public const string A25050043 = "A25050043";
            public const string A25050044 = "A25050044";
            public const string A25050045 = "A25050045";
            public const string A25050046 = "A25050046";
            public const string A25050047 = "A25050047";
            public const string A25050048 = "A25050048";
            public const string A25050051 = "A25050051";
            public const string A25050052 = "A25050052";
            public const string A25050053 = "A25050053";
            public const string A25050054 = "A25050054";
            /// <summary>
            /// A30000000 starts the A30 keys. It is followed by A30101 and A30102 entries whose
            /// last three digits are 000, 001 and 002.
            /// </summary>
            public const string A30000000 = "A30000000";
            public const string A30101000 = "A30101000";
            public const string A30101001 = "A30101001";
            public const string A30102000 = "A30102000";
            public const string A30102001 = "A30102001";
            public const string A30102002 = "A30102002";

            /// <summary>
            /// A30201000 and A30202000 stand alone. The A30203 group clusters as 001–007, 011–017
            /// and 041–047, each cluster seven long.
            /// </summary>
            public const string A30201000 = "A30201000";
            public const string A30202000 = "A30202000";
            public const string A30203001 = "A30203001";
            public const string A30203002 = "A30203002";
            public const string A30203003 = "A30203003";
            public const string A30203004 = "A30203004";
            public const string A30203005 = "A30203005";
            public const string A30203006 = "A30203006";
            public const string A30203007 = "A30203007";
            public const string A30203011 = "A30203011";
            public const string A30203012 = "A30203012";
            public const string A30203013 = "A30203013";
            public const string A30203014 = "A30203014";
            public const string A30203015 = "A30203015";
            public const string A30203016 = "A30203016";
            public const string A30203017 = "A30203017";
            public const string A30203041 = "A30203041";
            public const string A30203042 = "A30203042";
            public const string A30203043 = "A30203043";
            public const string A30203044 = "A30203044";
            public const string A30203045 = "A30203045";
            public const string A30203046 = "A30203046";
            public const string A30203047 = "A30203047";

            /// <summary>
            /// A30203090 to A30203092 close the A30203 group for now. Then come A30204001 to
            /// A30204004 and A30205001 to A30205003.
            /// </summary>
            public const string A30203090 = "A30203090";
            public const string A30203091 = "A30203091";
            public const string A30203092 = "A30203092";
            public const string A30204001 = "A30204001";
            public const string A30204002 = "A30204002";
            public const string A30204003 = "A30204003";
            public const string A30204004 = "A30204004";
            public const string A30205001 = "A30205001";
            public const string A30205002 = "A30205002";
            public const string A30205003 = "A30205003";

            /// <summary>
            /// A30206000 to A30206002 are followed by A30301 keys stepping by ten. The 420–460
            /// values are declared before the 020–090 values, so the text is not in ascending
            /// order.
            /// </summary>
            public const string A30206000 = "A30206000";
            public const string A30206001 = "A30206001";
            public const string A30206002 = "A30206002";
            public const string A30301420 = "A30301420";
            public const string A30301430 = "A30301430";
            public const string A30301440 = "A30301440";
            public const string A30301450 = "A30301450";
            public const string A30301460 = "A30301460";
            public const string A30301020 = "A30301020";
            public const string A30301030 = "A30301030";
            public const string A30301040 = "A30301040";
            public const string A30301050 = "A30301050";
            public const string A30301060 = "A30301060";
            public const string A30301070 = "A30301070";
            public const string A30301080 = "A30301080";
            public const string A30301090 = "A30301090";
            /// <summary>
            /// The A30302 keys have the same shape as A30301: 420, 430, 440, 450 and 460 first,
            /// then 020 to 090 in steps of ten.
            /// </summary>
            public const string A30302420 = "A30302420";
            public const string A30302430 = "A30302430";
            public const string A30302440 = "A30302440";
            public const string A30302450 = "A30302450";
            public const string A30302460 = "A30302460";
            public const string A30302020 = "A30302020";
            public const string A30302030 = "A30302030";
            public const string A30302040 = "A30302040";
            public const string A30302050 = "A30302050";
            public const string A30302060 = "A30302060";
            public const string A30302070 = "A30302070";
            public const string A30302080 = "A30302080";
            public const string A30302090 = "A30302090";
            /// <summary>
            /// A30303 has only 420 and 020 here, in that order. The A30303001, A30303002 and
            /// A30303900 keys are declared further down.
            /// </summary>
            public const string A30303420 = "A30303420";
            public const string A30303020 = "A30303020";

            /// <summary>
            /// A30304000, A30401000 and A30402000 stand alone. The A30403 group then lists 020–090
            /// before 420–460, which is the reverse of the A30301 and A30302 groups.
            /// </summary>
            public const string A30304000 = "A30304000";
            public const string A30401000 = "A30401000";
            public const string A30402000 = "A30402000";
            public const string A30403020 = "A30403020";
            public const string A30403030 = "A30403030";
            public const string A30403040 = "A30403040";
            public const string A30403050 = "A30403050";
            public const string A30403060 = "A30403060";
            public const string A30403070 = "A30403070";
            public const string A30403080 = "A30403080";
            public const string A30403090 = "A30403090";
            public const string A30403420 = "A30403420";
            public const string A30403430 = "A30403430";
            public const string A30403440 = "A30403440";
            public const string A30403450 = "A30403450";
            public const string A30403460 = "A30403460";
            /// <summary>
            /// The A30404 group lists 020–090 and then 420–460 in steps of ten. It ends with 900,
            /// 901 and 902.
            /// </summary>
            public const string A30404020 = "A30404020";
            public const string A30404030 = "A30404030";
            public const string A30404040 = "A30404040";
            public const string A30404050 = "A30404050";
            public const string A30404060 = "A30404060";
            public const string A30404070 = "A30404070";
            public const string A30404080 = "A30404080";
            public const string A30404090 = "A30404090";
            public const string A30404420 = "A30404420";
            public const string A30404430 = "A30404430";
            public const string A30404440 = "A30404440";
            public const string A30404450 = "A30404450";
            public const string A30404460 = "A30404460";
            public const string A30404900 = "A30404900";
            public const string A30404901 = "A30404901";
            public const string A30404902 = "A30404902";

            /// <summary>
            /// From A30603000 to A30703000 each key stands alone between blank lines. The sixth and
            /// seventh digits are 03, 04, 05, 06 (with suffixes 001 to 004), 01, 02 and 03.
            /// </summary>
            public const string A30603000 = "A30603000";

            public const string A30604000 = "A30604000";

            public const string A30605000 = "A30605000";

            public const string A30606001 = "A30606001";

            public const string A30606002 = "A30606002";

            public const string A30606003 = "A30606003";

            public const string A30606004 = "A30606004";

            public const string A30701000 = "A30701000";

            public const string A30702000 = "A30702000";

            public const string A30703000 = "A30703000";
            /// <summary>
            /// A30303001 and A30303002 are declared after A30703000. Numerically they belong with
            /// the A30303 keys declared earlier.
            /// </summary>
            public const string A30303001 = "A30303001";
            public const string A30303002 = "A30303002";
            /// <summary>
            /// A30704000 to A30704003 are four consecutive constants.
            /// </summary>
            public const string A30704000 = "A30704000";
            public const string A30704001 = "A30704001";
            public const string A30704002 = "A30704002";
            public const string A30704003 = "A30704003";
            /// <summary>
            /// Eleven constants, A41000001 to A41000011.
            /// </summary>
            public const string A41000001 = "A41000001";
            public const string A41000002 = "A41000002";
            public const string A41000003 = "A41000003";
            public const string A41000004 = "A41000004";
            public const string A41000005 = "A41000005";
            public const string A41000006 = "A41000006";
            public const string A41000007 = "A41000007";
            public const string A41000008 = "A41000008";
            public const string A41000009 = "A41000009";
            public const string A41000010 = "A41000010";
            public const string A41000011 = "A41000011";
            /// <summary>
            /// Eight constants, A42000001 to A42000008.
            /// </summary>
            public const string A42000001 = "A42000001";
            public const string A42000002 = "A42000002";
            public const string A42000003 = "A42000003";
            public const string A42000004 = "A42000004";
            public const string A42000005 = "A42000005";
            public const string A42000006 = "A42000006";
            public const string A42000007 = "A42000007";
            public const string A42000008 = "A42000008";
            /// <summary>
            /// A30203008, A30203018 and A30203048 each add one more value to a cluster declared
            /// earlier: 008 after 007, 018 after 017 and 048 after 047. A30301900, A30302900 and
            /// A30303900 carry the same 900 ending as A30404900.
            /// </summary>
            public const string A30203008 = "A30203008";
            public const string A30203018 = "A30203018";
            public const string A30203048 = "A30203048";
            public const string A30301900 = "A30301900";
            public const string A30302900 = "A30302900";
            public const string A30303900 = "A30303900";

            /// <summary>
            /// The A12 keys start with A12000000, A12000100 and scattered values in the 1xx and 2xx
            /// ranges: 105–107, 113, 116 and 201–211. A blank line falls between 208 and 209, and
            /// the group ends with 512.
            /// </summary>
            public const string A12000000 = "A12000000";
            public const string A12000100 = "A12000100";
            public const string A12000105 = "A12000105";
            public const string A12000106 = "A12000106";
            public const string A12000107 = "A12000107";
            public const string A12000113 = "A12000113";
            public const string A12000116 = "A12000116";
            public const string A12000201 = "A12000201";
            public const string A12000202 = "A12000202";
            public const string A12000203 = "A12000203";
            public const string A12000204 = "A12000204";
            public const string A12000205 = "A12000205";
            public const string A12000206 = "A12000206";
            public const string A12000207 = "A12000207";
            public const string A12000208 = "A12000208";

            public const string A12000209 = "A12000209";
            public const string A12000210 = "A12000210";
            public const string A12000211 = "A12000211";
            public const string A12000512 = "A12000512";

            /// <summary>
            /// The A120010xx run starts at 001, skips 002, and then counts without gaps from 003 to
            /// 034.
            /// </summary>
            public const string A12001001 = "A12001001";
            public const string A12001003 = "A12001003";
            public const string A12001004 = "A12001004";
            public const string A12001005 = "A12001005";
            public const string A12001006 = "A12001006";
            public const string A12001007 = "A12001007";
            public const string A12001008 = "A12001008";
            public const string A12001009 = "A12001009";
            public const string A12001010 = "A12001010";
            public const string A12001011 = "A12001011";
            public const string A12001012 = "A12001012";
            public const string A12001013 = "A12001013";
            public const string A12001014 = "A12001014";
            public const string A12001015 = "A12001015";
            public const string A12001016 = "A12001016";
            public const string A12001017 = "A12001017";
            public const string A12001018 = "A12001018";
            public const string A12001019 = "A12001019";
            public const string A12001020 = "A12001020";
            public const string A12001021 = "A12001021";
            public const string A12001022 = "A12001022";
            public const string A12001023 = "A12001023";
            public const string A12001024 = "A12001024";
            public const string A12001025 = "A12001025";
            public const string A12001026 = "A12001026";
            public const string A12001027 = "A12001027";
            public const string A12001028 = "A12001028";
            public const string A12001029 = "A12001029";
            public const string A12001030 = "A12001030";
            public const string A12001031 = "A12001031";
            public const string A12001032 = "A12001032";
            public const string A12001033 = "A12001033";
            public const string A12001034 = "A12001034";

            /// <summary>
            /// The A120011xx keys run 100–111, 113–115, 117–123 and 129–130. The gaps are simply
            /// values that no constant here declares.
            /// </summary>
            public const string A12001100 = "A12001100";
            public const string A12001101 = "A12001101";
            public const string A12001102 = "A12001102";
            public const string A12001103 = "A12001103";
            public const string A12001104 = "A12001104";
            public const string A12001105 = "A12001105";
            public const string A12001106 = "A12001106";
            public const string A12001107 = "A12001107";
            public const string A12001108 = "A12001108";
            public const string A12001109 = "A12001109";
            public const string A12001110 = "A12001110";
            public const string A12001111 = "A12001111";

            public const string A12001113 = "A12001113";
            public const string A12001114 = "A12001114";
            public const string A12001115 = "A12001115";

            public const string A12001117 = "A12001117";
            public const string A12001118 = "A12001118";
            public const string A12001119 = "A12001119";
            public const string A12001120 = "A12001120";
            public const string A12001121 = "A12001121";
            public const string A12001122 = "A12001122";
            public const string A12001123 = "A12001123";
            public const string A12001129 = "A12001129";
            public const string A12001130 = "A12001130";


            /// <summary>
            /// The A120012xx keys run 200–202, 205, 208–214, 216–237 and 239–241. After a blank
            /// line they continue with 242–245, 248 and 249.
            /// </summary>
            public const string A12001200 = "A12001200";
            public const string A12001201 = "A12001201";
            public const string A12001202 = "A12001202";
            public const string A12001205 = "A12001205";
            public const string A12001208 = "A12001208";
            public const string A12001209 = "A12001209";
            public const string A12001210 = "A12001210";
            public const string A12001211 = "A12001211";
            public const string A12001212 = "A12001212";
            public const string A12001213 = "A12001213";
            public const string A12001214 = "A12001214";
            public const string A12001216 = "A12001216";
            public const string A12001217 = "A12001217";
            public const string A12001218 = "A12001218";
            public const string A12001219 = "A12001219";
            public const string A12001220 = "A12001220";
            public const string A12001221 = "A12001221";
            public const string A12001222 = "A12001222";
            public const string A12001223 = "A12001223";
            public const string A12001224 = "A12001224";
            public const string A12001225 = "A12001225";
            public const string A12001226 = "A12001226";
            public const string A12001227 = "A12001227";
            public const string A12001228 = "A12001228";
            public const string A12001229 = "A12001229";
            public const string A12001230 = "A12001230";
            public const string A12001231 = "A12001231";
            public const string A12001232 = "A12001232";
            public const string A12001233 = "A12001233";
            public const string A12001234 = "A12001234";
            public const string A12001235 = "A12001235";
            public const string A12001236 = "A12001236";
            public const string A12001237 = "A12001237";
            public const string A12001239 = "A12001239";
            public const string A12001240 = "A12001240";
            public const string A12001241 = "A12001241";

            public const string A12001242 = "A12001242";
            public const string A12001243 = "A12001243";
            public const string A12001244 = "A12001244";
            public const string A12001245 = "A12001245";

            public const string A12001248 = "A12001248";

            public const string A12001249 = "A12001249";

            /// <summary>
            /// The A120013xx keys are the densest A12 range. After 300, 301 and 302 they run
            /// 303–315, 318–330, 331–350, 353–359, 362–368 and 370–383.
            /// </summary>
            public const string A12001300 = "A12001300";
            public const string A12001301 = "A12001301";

            public const string A12001302 = "A12001302";

            public const string A12001303 = "A12001303";
            public const string A12001304 = "A12001304";
            public const string A12001305 = "A12001305";
            public const string A12001306 = "A12001306";
            public const string A12001307 = "A12001307";
            public const string A12001308 = "A12001308";
            public const string A12001309 = "A12001309";
            public const string A12001310 = "A12001310";
            public const string A12001311 = "A12001311";
            public const string A12001312 = "A12001312";
            public const string A12001313 = "A12001313";
            public const string A12001314 = "A12001314";
            public const string A12001315 = "A12001315";

            public const string A12001318 = "A12001318";
            public const string A12001319 = "A12001319";
            public const string A12001320 = "A12001320";
            public const string A12001321 = "A12001321";
            public const string A12001322 = "A12001322";
            public const string A12001323 = "A12001323";
            public const string A12001324 = "A12001324";
            public const string A12001325 = "A12001325";
            public const string A12001326 = "A12001326";
            public const string A12001327 = "A12001327";
            public const string A12001328 = "A12001328";
            public const string A12001329 = "A12001329";
            public const string A12001330 = "A12001330";

            public const string A12001331 = "A12001331";
            public const string A12001332 = "A12001332";
            public const string A12001333 = "A12001333";
            public const string A12001334 = "A12001334";
            public const string A12001335 = "A12001335";
            public const string A12001336 = "A12001336";
            public const string A12001337 = "A12001337";
            public const string A12001338 = "A12001338";
            public const string A12001339 = "A12001339";
            public const string A12001340 = "A12001340";
            public const string A12001341 = "A12001341";
            public const string A12001342 = "A12001342";
            public const string A12001343 = "A12001343";
            public const string A12001344 = "A12001344";
            public const string A12001345 = "A12001345";
            public const string A12001346 = "A12001346";
            public const string A12001347 = "A12001347";
            public const string A12001348 = "A12001348";
            public const string A12001349 = "A12001349";
            public const string A12001350 = "A12001350";
            public const string A12001353 = "A12001353";
            public const string A12001354 = "A12001354";
            public const string A12001355 = "A12001355";
            public const string A12001356 = "A12001356";
            public const string A12001357 = "A12001357";
            public const string A12001358 = "A12001358";
            public const string A12001359 = "A12001359";
            public const string A12001362 = "A12001362";
            public const string A12001363 = "A12001363";
            public const string A12001364 = "A12001364";
            public const string A12001365 = "A12001365";
            public const string A12001366 = "A12001366";
            public const string A12001367 = "A12001367";
            public const string A12001368 = "A12001368";
            public const string A12001370 = "A12001370";
            public const string A12001371 = "A12001371";
            public const string A12001372 = "A12001372";
            public const string A12001373 = "A12001373";
            public const string A12001374 = "A12001374";
            public const string A12001375 = "A12001375";
            public const string A12001376 = "A12001376";
            public const string A12001377 = "A12001377";
            public const string A12001378 = "A12001378";
            public const string A12001379 = "A12001379";
            public const string A12001380 = "A12001380";
            public const string A12001381 = "A12001381";
            public const string A12001382 = "A12001382";
            public const string A12001383 = "A12001383";
            /// <summary>
            /// The A120013xx keys go on with 386–391, then 392–396 and 397 after blank lines.
            /// </summary>
            public const string A12001386 = "A12001386";
            public const string A12001387 = "A12001387";
            public const string A12001388 = "A12001388";
            public const string A12001389 = "A12001389";
            public const string A12001390 = "A12001390";
            public const string A12001391 = "A12001391";

            public const string A12001392 = "A12001392";
            public const string A12001393 = "A12001393";
            public const string A12001394 = "A12001394";
            public const string A12001395 = "A12001395";
            public const string A12001396 = "A12001396";

            public const string A12001397 = "A12001397";

            /// <summary>
            /// A12002802 and A12002803 are declared between the 13xx and 14xx keys. Numerically
            /// they are far from their neighbours here.
            /// </summary>
            public const string A12002802 = "A12002802";

            public const string A12002803 = "A12002803";


            /// <summary>
            /// The A120014xx keys run 400–421 and then 422–428. From 429 to 443 each key stands
            /// alone between blank lines.
            /// </summary>
            public const string A12001400 = "A12001400";
            public const string A12001401 = "A12001401";
            public const string A12001402 = "A12001402";
            public const string A12001403 = "A12001403";
            public const string A12001404 = "A12001404";
            public const string A12001405 = "A12001405";
            public const string A12001406 = "A12001406";
            public const string A12001407 = "A12001407";
            public const string A12001408 = "A12001408";
            public const string A12001409 = "A12001409";
            public const string A12001410 = "A12001410";
            public const string A12001411 = "A12001411";
            public const string A12001412 = "A12001412";
            public const string A12001413 = "A12001413";
            public const string A12001414 = "A12001414";
            public const string A12001415 = "A12001415";
            public const string A12001416 = "A12001416";
            public const string A12001417 = "A12001417";
            public const string A12001418 = "A12001418";
            public const string A12001419 = "A12001419";
            public const string A12001420 = "A12001420";
            public const string A12001421 = "A12001421";

            public const string A12001422 = "A12001422";
            public const string A12001423 = "A12001423";
            public const string A12001424 = "A12001424";
            public const string A12001425 = "A12001425";
            public const string A12001426 = "A12001426";
            public const string A12001427 = "A12001427";
            public const string A12001428 = "A12001428";

            public const string A12001429 = "A12001429";

            public const string A12001430 = "A12001430";

            public const string A12001431 = "A12001431";

            public const string A12001432 = "A12001432";

            public const string A12001433 = "A12001433";

            public const string A12001434 = "A12001434";

            public const string A12001435 = "A12001435";

            public const string A12001436 = "A12001436";

            public const string A12001437 = "A12001437";

            public const string A12001438 = "A12001438";

            public const string A12001439 = "A12001439";

            public const string A12001440 = "A12001440";

            public const string A12001441 = "A12001441";

            public const string A12001442 = "A12001442";

            public const string A12001443 = "A12001443";

            /// <summary>
            /// After 443 the A120014xx keys continue at 446 and 447, then 448–471, 472–473, 476–487
            /// and 490–499.
            /// </summary>
            public const string A12001446 = "A12001446";

            public const string A12001447 = "A12001447";

            public const string A12001448 = "A12001448";
            public const string A12001449 = "A12001449";
            public const string A12001450 = "A12001450";
            public const string A12001451 = "A12001451";
            public const string A12001452 = "A12001452";
            public const string A12001453 = "A12001453";
            public const string A12001454 = "A12001454";
            public const string A12001455 = "A12001455";
            public const string A12001456 = "A12001456";
            public const string A12001457 = "A12001457";
            public const string A12001458 = "A12001458";
            public const string A12001459 = "A12001459";
            public const string A12001460 = "A12001460";
            public const string A12001461 = "A12001461";
            public const string A12001462 = "A12001462";
            public const string A12001463 = "A12001463";
            public const string A12001464 = "A12001464";
            public const string A12001465 = "A12001465";
            public const string A12001466 = "A12001466";
            public const string A12001467 = "A12001467";
            public const string A12001468 = "A12001468";
            public const string A12001469 = "A12001469";
            public const string A12001470 = "A12001470";
            public const string A12001471 = "A12001471";

            public const string A12001472 = "A12001472";
            public const string A12001473 = "A12001473";

            public const string A12001476 = "A12001476";
            public const string A12001477 = "A12001477";
            public const string A12001478 = "A12001478";
            public const string A12001479 = "A12001479";
            public const string A12001480 = "A12001480";
            public const string A12001481 = "A12001481";
            public const string A12001482 = "A12001482";
            public const string A12001483 = "A12001483";
            public const string A12001484 = "A12001484";
            public const string A12001485 = "A12001485";
            public const string A12001486 = "A12001486";
            public const string A12001487 = "A12001487";

            public const string A12001490 = "A12001490";
            public const string A12001491 = "A12001491";
            public const string A12001492 = "A12001492";
            public const string A12001493 = "A12001493";
            public const string A12001494 = "A12001494";
            public const string A12001495 = "A12001495";
            public const string A12001496 = "A12001496";
            public const string A12001497 = "A12001497";
            public const string A12001498 = "A12001498";
            public const string A12001499 = "A12001499";

            /// <summary>
            /// A12002904, A12002909, A12002918 and A12002919 are declared here. The rest of the
            /// A120029xx keys come later. Together, the two places cover 901, 903–910 and 914–921.
            /// </summary>
            public const string A12002904 = "A12002904";
            public const string A12002909 = "A12002909";
            public const string A12002918 = "A12002918";
            public const string A12002919 = "A12002919";


            /// <summary>
            /// The A120015xx keys run 500–518, 521, 524–525, 528–530 and 533–537.
            /// </summary>
            public const string A12001500 = "A12001500";
            public const string A12001501 = "A12001501";
            public const string A12001502 = "A12001502";
            public const string A12001503 = "A12001503";
            public const string A12001504 = "A12001504";
            public const string A12001505 = "A12001505";
            public const string A12001506 = "A12001506";
            public const string A12001507 = "A12001507";
            public const string A12001508 = "A12001508";
            public const string A12001509 = "A12001509";
            public const string A12001510 = "A12001510";
            public const string A12001511 = "A12001511";
            public const string A12001512 = "A12001512";
            public const string A12001513 = "A12001513";
            public const string A12001514 = "A12001514";
            public const string A12001515 = "A12001515";
            public const string A12001516 = "A12001516";
            public const string A12001517 = "A12001517";
            public const string A12001518 = "A12001518";
            public const string A12001521 = "A12001521";
            public const string A12001524 = "A12001524";
            public const string A12001525 = "A12001525";
            public const string A12001528 = "A12001528";
            public const string A12001529 = "A12001529";
            public const string A12001530 = "A12001530";
            public const string A12001533 = "A12001533";
            public const string A12001534 = "A12001534";
            public const string A12001535 = "A12001535";
            public const string A12001536 = "A12001536";
            public const string A12001537 = "A12001537";

            /// <summary>
            /// Six constants, A12001700 to A12001705. The A120019xx keys that follow use 900, 903,
            /// 906, 907 and 910–914.
            /// </summary>
            public const string A12001700 = "A12001700";
            public const string A12001701 = "A12001701";
            public const string A12001702 = "A12001702";
            public const string A12001703 = "A12001703";
            public const string A12001704 = "A12001704";
            public const string A12001705 = "A12001705";

            public const string A12001900 = "A12001900";
            public const string A12001903 = "A12001903";
            public const string A12001906 = "A12001906";
            public const string A12001907 = "A12001907";
            public const string A12001910 = "A12001910";
            public const string A12001911 = "A12001911";
            public const string A12001912 = "A12001912";
            public const string A12001913 = "A12001913";
            public const string A12001914 = "A12001914";

            /// <summary>
            /// The A120025xx keys use 500, 503 and 506–511.
            /// </summary>
            public const string A12002500 = "A12002500";
            public const string A12002503 = "A12002503";
            public const string A12002506 = "A12002506";
            public const string A12002507 = "A12002507";
            public const string A12002508 = "A12002508";
            public const string A12002509 = "A12002509";
            public const string A12002510 = "A12002510";
            public const string A12002511 = "A12002511";

            /// <summary>
            /// These A120029xx keys complete the range begun earlier. A search for a 29xx key has
            /// to cover both places where 29xx keys are declared.
            /// </summary>
            public const string A12002901 = "A12002901";
            public const string A12002903 = "A12002903";
            public const string A12002905 = "A12002905";
            public const string A12002906 = "A12002906";
            public const string A12002907 = "A12002907";
            public const string A12002908 = "A12002908";
            public const string A12002910 = "A12002910";
            public const string A12002914 = "A12002914";
            public const string A12002915 = "A12002915";
            public const string A12002916 = "A12002916";
            public const string A12002917 = "A12002917";
            public const string A12002920 = "A12002920";
            public const string A12002921 = "A12002921";

            /// <summary>
            /// The A120026xx keys run 600–608, 611–612 and 615–616. They are followed by sixteen
            /// consecutive constants, A12002700 to A12002715.
            /// </summary>
            public const string A12002600 = "A12002600";
            public const string A12002601 = "A12002601";
            public const string A12002602 = "A12002602";
            public const string A12002603 = "A12002603";
            public const string A12002604 = "A12002604";
            public const string A12002605 = "A12002605";
            public const string A12002606 = "A12002606";
            public const string A12002607 = "A12002607";
            public const string A12002608 = "A12002608";
            public const string A12002611 = "A12002611";
            public const string A12002612 = "A12002612";
            public const string A12002615 = "A12002615";
            public const string A12002616 = "A12002616";
            public const string A12002700 = "A12002700";
            public const string A12002701 = "A12002701";
            public const string A12002702 = "A12002702";
            public const string A12002703 = "A12002703";
            public const string A12002704 = "A12002704";
            public const string A12002705 = "A12002705";
            public const string A12002706 = "A12002706";
            public const string A12002707 = "A12002707";
            public const string A12002708 = "A12002708";
            public const string A12002709 = "A12002709";
            public const string A12002710 = "A12002710";
            public const string A12002711 = "A12002711";
            public const string A12002712 = "A12002712";
            public const string A12002713 = "A12002713";
            public const string A12002714 = "A12002714";
            public const string A12002715 = "A12002715";
            /// <summary>
            /// The A120020xx keys are declared after the 26xx and 27xx keys. Their suffixes are
            /// 001, 004, 007, 010, 013, 016–020, 023, 026–028, 031–042 and 045–046.
            /// </summary>
            public const string A12002001 = "A12002001";
            public const string A12002004 = "A12002004";
            public const string A12002007 = "A12002007";
            public const string A12002010 = "A12002010";
            public const string A12002013 = "A12002013";
            public const string A12002016 = "A12002016";
            public const string A12002017 = "A12002017";
            public const string A12002018 = "A12002018";
            public const string A12002019 = "A12002019";
            public const string A12002020 = "A12002020";
            public const string A12002023 = "A12002023";
            public const string A12002026 = "A12002026";
            public const string A12002027 = "A12002027";
            public const string A12002028 = "A12002028";
            public const string A12002031 = "A12002031";
            public const string A12002032 = "A12002032";
            public const string A12002033 = "A12002033";
            public const string A12002034 = "A12002034";
            public const string A12002035 = "A12002035";
            public const string A12002036 = "A12002036";
            public const string A12002037 = "A12002037";
            public const string A12002038 = "A12002038";
            public const string A12002039 = "A12002039";
            public const string A12002040 = "A12002040";
            public const string A12002041 = "A12002041";
            public const string A12002042 = "A12002042";

            public const string A12002045 = "A12002045";
            public const string A12002046 = "A12002046";


            /// <summary>
            /// A12002100 and A12002101 are followed by A12002200.
            /// </summary>
            public const string A12002100 = "A12002100";
            public const string A12002101 = "A12002101";

            public const string A12002200 = "A12002200";

            /// <summary>
            /// The A22030 group uses 001, 002, 011, 012 and 034–036. The last three are separated
            /// by blank lines.
            /// </summary>
            public const string A22030001 = "A22030001";
            public const string A22030002 = "A22030002";
            public const string A22030011 = "A22030011";
            public const string A22030012 = "A22030012";
            public const string A22030034 = "A22030034";

            public const string A22030035 = "A22030035";

            public const string A22030036 = "A22030036";
            /// <summary>
            /// The A22040 group clusters as 01–02, 11–12, 21–22, 31–32, 41–42, 51–54, then 56 and
            /// 61–62.
            /// </summary>
            public const string A22040001 = "A22040001";
            public const string A22040002 = "A22040002";
            public const string A22040011 = "A22040011";
            public const string A22040012 = "A22040012";
            public const string A22040021 = "A22040021";
            public const string A22040022 = "A22040022";
            public const string A22040031 = "A22040031";
            public const string A22040032 = "A22040032";
            public const string A22040041 = "A22040041";
            public const string A22040042 = "A22040042";
            public const string A22040051 = "A22040051";
            public const string A22040052 = "A22040052";
            public const string A22040053 = "A22040053";
            public const string A22040054 = "A22040054";
            public const string A22040056 = "A22040056";
            public const string A22040061 = "A22040061";
            public const string A22040062 = "A22040062";
            /// <summary>
            /// The A22060 group clusters as 01–02, 11–13, 22–29, 31–32, 41–42, 51–52, 61 and 71–74.
            /// </summary>
            public const string A22060001 = "A22060001";
            public const string A22060002 = "A22060002";
            public const string A22060011 = "A22060011";
            public const string A22060012 = "A22060012";
            public const string A22060013 = "A22060013";
            public const string A22060022 = "A22060022";
            public const string A22060023 = "A22060023";
            public const string A22060024 = "A22060024";
            public const string A22060025 = "A22060025";
            public const string A22060026 = "A22060026";
            public const string A22060027 = "A22060027";
            public const string A22060028 = "A22060028";
            public const string A22060029 = "A22060029";
            public const string A22060031 = "A22060031";
            public const string A22060032 = "A22060032";
            public const string A22060041 = "A22060041";
            public const string A22060042 = "A22060042";
            public const string A22060051 = "A22060051";
            public const string A22060052 = "A22060052";
            public const string A22060061 = "A22060061";
            public const string A22060071 = "A22060071";
            public const string A22060072 = "A22060072";
            public const string A22060073 = "A22060073";
            public const string A22060074 = "A22060074";

            /// <summary>
            /// The A22050 group is declared after A22060. It clusters as 01–02, 11–13, 21–23, 31–33
            /// and 61–62.
            /// </summary>
            public const string A22050001 = "A22050001";
            public const string A22050002 = "A22050002";
            public const string A22050011 = "A22050011";
            public const string A22050012 = "A22050012";
            public const string A22050013 = "A22050013";
            public const string A22050021 = "A22050021";
            public const string A22050022 = "A22050022";
            public const string A22050023 = "A22050023";
            public const string A22050031 = "A22050031";
            public const string A22050032 = "A22050032";
            public const string A22050033 = "A22050033";
            public const string A22050061 = "A22050061";
            public const string A22050062 = "A22050062";

            /// <summary>
            /// Seven constants, A22070001 to A22070007. Five more follow in the A22090 group, 001
            /// to 005.
            /// </summary>
            public const string A22070001 = "A22070001";
            public const string A22070002 = "A22070002";
            public const string A22070003 = "A22070003";
            public const string A22070004 = "A22070004";
            public const string A22070005 = "A22070005";
            public const string A22070006 = "A22070006";
            public const string A22070007 = "A22070007";

            public const string A22090001 = "A22090001";
            public const string A22090002 = "A22090002";
            public const string A22090003 = "A22090003";
            public const string A22090004 = "A22090004";
            public const string A22090005 = "A22090005";
            /// <summary>
            /// A30805000 to A30805004 are A30 keys declared among the A22 and A11100 keys. As
            /// everywhere in this class, their position does not affect lookup.
            /// </summary>
            public const string A30805000 = "A30805000";
            public const string A30805001 = "A30805001";
            public const string A30805002 = "A30805002";
            public const string A30805003 = "A30805003";
            public const string A30805004 = "A30805004";

            /// <summary>
            /// The A11100 keys start with 000–010. The next declared value is 012, so
            /// Keys.A11100011 does not exist and a reference to it fails to compile.
            /// </summary>
            public const string A11100000 = "A11100000";
            public const string A11100001 = "A11100001";
            public const string A11100002 = "A11100002";
            public const string A11100003 = "A11100003";
            public const string A11100004 = "A11100004";
            public const string A11100005 = "A11100005";
            public const string A11100006 = "A11100006";
            public const string A11100007 = "A11100007";
            public const string A11100008 = "A11100008";
            public const string A11100009 = "A11100009";
            public const string A11100010 = "A11100010";

            /// <summary>
            /// Forty-four consecutive constants, A11100012 to A11100055. The next value is 057.
            /// </summary>
            public const string A11100012 = "A11100012";
            public const string A11100013 = "A11100013";
            public const string A11100014 = "A11100014";
            public const string A11100015 = "A11100015";
            public const string A11100016 = "A11100016";
            public const string A11100017 = "A11100017";
            public const string A11100018 = "A11100018";
            public const string A11100019 = "A11100019";
            public const string A11100020 = "A11100020";
            public const string A11100021 = "A11100021";
            public const string A11100022 = "A11100022";
            public const string A11100023 = "A11100023";
            public const string A11100024 = "A11100024";
            public const string A11100025 = "A11100025";
            public const string A11100026 = "A11100026";
            public const string A11100027 = "A11100027";
            public const string A11100028 = "A11100028";
            public const string A11100029 = "A11100029";
            public const string A11100030 = "A11100030";
            public const string A11100031 = "A11100031";
            public const string A11100032 = "A11100032";
            public const string A11100033 = "A11100033";
            public const string A11100034 = "A11100034";
            public const string A11100035 = "A11100035";
            public const string A11100036 = "A11100036";
            public const string A11100037 = "A11100037";
            public const string A11100038 = "A11100038";
            public const string A11100039 = "A11100039";
            public const string A11100040 = "A11100040";
            public const string A11100041 = "A11100041";
            public const string A11100042 = "A11100042";
            public const string A11100043 = "A11100043";
            public const string A11100044 = "A11100044";
            public const string A11100045 = "A11100045";
            public const string A11100046 = "A11100046";
            public const string A11100047 = "A11100047";
            public const string A11100048 = "A11100048";
            public const string A11100049 = "A11100049";
            public const string A11100050 = "A11100050";
            public const string A11100051 = "A11100051";
            public const string A11100052 = "A11100052";
            public const string A11100053 = "A11100053";
            public const string A11100054 = "A11100054";
            public const string A11100055 = "A11100055";

            /// <summary>
            /// A11100057 to 063, then 070 to 107 (thirty-eight constants), then 109 to 112.
            /// </summary>
            public const string A11100057 = "A11100057";
            public const string A11100058 = "A11100058";
            public const string A11100059 = "A11100059";
            public const string A11100060 = "A11100060";
            public const string A11100061 = "A11100061";
            public const string A11100062 = "A11100062";
            public const string A11100063 = "A11100063";
            public const string A11100070 = "A11100070";
            public const string A11100071 = "A11100071";
            public const string A11100072 = "A11100072";
            public const string A11100073 = "A11100073";
            public const string A11100074 = "A11100074";
            public const string A11100075 = "A11100075";
            public const string A11100076 = "A11100076";
            public const string A11100077 = "A11100077";
            public const string A11100078 = "A11100078";
            public const string A11100079 = "A11100079";
            public const string A11100080 = "A11100080";
            public const string A11100081 = "A11100081";
            public const string A11100082 = "A11100082";
            public const string A11100083 = "A11100083";
            public const string A11100084 = "A11100084";
            public const string A11100085 = "A11100085";
            public const string A11100086 = "A11100086";
            public const string A11100087 = "A11100087";
            public const string A11100088 = "A11100088";
            public const string A11100089 = "A11100089";
            public const string A11100090 = "A11100090";
            public const string A11100091 = "A11100091";
            public const string A11100092 = "A11100092";
            public const string A11100093 = "A11100093";
            public const string A11100094 = "A11100094";
            public const string A11100095 = "A11100095";
            public const string A11100096 = "A11100096";
            public const string A11100097 = "A11100097";
            public const string A11100098 = "A11100098";
            public const string A11100099 = "A11100099";
            public const string A11100100 = "A11100100";
            public const string A11100101 = "A11100101";
            public const string A11100102 = "A11100102";
            public const string A11100103 = "A11100103";
            public const string A11100104 = "A11100104";
            public const string A11100105 = "A11100105";
            public const string A11100106 = "A11100106";
            public const string A11100107 = "A11100107";
            public const string A11100109 = "A11100109";
            public const string A11100110 = "A11100110";
            public const string A11100111 = "A11100111";
            public const string A11100112 = "A11100112";

            /// <summary>
            /// The A11100 keys continue in short runs: 114–125, 127–134, 137–141 and 142–147. The
            /// blank line between 141 and 142 does not mark a numeric gap.
            /// </summary>
            public const string A11100114 = "A11100114";
            public const string A11100115 = "A11100115";
            public const string A11100116 = "A11100116";
            public const string A11100117 = "A11100117";
            public const string A11100118 = "A11100118";
            public const string A11100119 = "A11100119";
            public const string A11100120 = "A11100120";
            public const string A11100121 = "A11100121";
            public const string A11100122 = "A11100122";
            public const string A11100123 = "A11100123";
            public const string A11100124 = "A11100124";
            public const string A11100125 = "A11100125";

            public const string A11100127 = "A11100127";
            public const string A11100128 = "A11100128";
            public const string A11100129 = "A11100129";
            public const string A11100130 = "A11100130";
            public const string A11100131 = "A11100131";
            public const string A11100132 = "A11100132";
            public const string A11100133 = "A11100133";
            public const string A11100134 = "A11100134";

            public const string A11100137 = "A11100137";
            public const string A11100138 = "A11100138";
            public const string A11100139 = "A11100139";
            public const string A11100140 = "A11100140";
            public const string A11100141 = "A11100141";

            public const string A11100142 = "A11100142";
            public const string A11100143 = "A11100143";
            public const string A11100144 = "A11100144";
            public const string A11100145 = "A11100145";
            public const string A11100146 = "A11100146";
            public const string A11100147 = "A11100147";

            /// <summary>
            /// From here the A11100 values thin out: 149, 153, 155–158, 162–166, 170–174, 176–177,
            /// 183, 184, 186 and 188–190.
            /// </summary>
            public const string A11100149 = "A11100149";

            public const string A11100153 = "A11100153";

            public const string A11100155 = "A11100155";
            public const string A11100156 = "A11100156";
            public const string A11100157 = "A11100157";
            public const string A11100158 = "A11100158";

            public const string A11100162 = "A11100162";
            public const string A11100163 = "A11100163";
            public const string A11100164 = "A11100164";
            public const string A11100165 = "A11100165";
            public const string A11100166 = "A11100166";

            public const string A11100170 = "A11100170";
            public const string A11100171 = "A11100171";
            public const string A11100172 = "A11100172";
            public const string A11100173 = "A11100173";
            public const string A11100174 = "A11100174";

            public const string A11100176 = "A11100176";
            public const string A11100177 = "A11100177";

            public const string A11100183 = "A11100183";

            public const string A11100184 = "A11100184";

            public const string A11100186 = "A11100186";

            public const string A11100188 = "A11100188";
            public const string A11100189 = "A11100189";
            public const string A11100190 = "A11100190";




            /// <summary>
            /// A11100206 and A11100207 are the highest A11100 keys here, after a jump from 190.
            /// </summary>
            public const string A11100206 = "A11100206";
            public const string A11100207 = "A11100207";


            /// <summary>
            /// A15901653, 652 and 651 are declared in descending order. From here on the A15901
            /// keys appear in no numeric order at all, so a text search is the dependable way to
            /// check whether one already exists before adding it.
            /// </summary>
            public const string A15901653 = "A15901653";
            public const string A15901652 = "A15901652";
            public const string A15901651 = "A15901651";



            /// <summary>
            /// The A15901 keys in this stretch stand alone between blank lines and jump across the
            /// 14xx, 15xx, 17xx and 18xx ranges. Their order is arbitrary as far as the compiler is
            /// concerned.
            /// </summary>
            public const string A15901508 = "A15901508";

            public const string A15901503 = "A15901503";

            public const string A15901502 = "A15901502";

            public const string A15901501 = "A15901501";

            public const string A15901441 = "A15901441";

            public const string A15901811 = "A15901811";

            public const string A15901506 = "A15901506";

            public const string A15901813 = "A15901813";

            public const string A15901812 = "A15901812";

            public const string A15901895 = "A15901895";

            public const string A15901894 = "A15901894";

            public const string A15901718 = "A15901718";

            public const string A15901719 = "A15901719";

            public const string A15901891 = "A15901891";

            public const string A15901857 = "A15901857";

            public const string A15901893 = "A15901893";

            public const string A15901892 = "A15901892";

            public const string A15901712 = "A15901712";
            public const string A15901461 = "A15901461";

            public const string A15901710 = "A15901710";

            public const string A15901711 = "A15901711";

            public const string A15901716 = "A15901716";

            public const string A15901717 = "A15901717";

            public const string A15901714 = "A15901714";

            /// <summary>
            /// A15901266 down to A15901260 appear as pairs in descending order, with each pair in
            /// ascending order: 266–267, 264–265, 262–263 and 260–261.
            /// </summary>
            public const string A15901266 = "A15901266";

            public const string A15901267 = "A15901267";

            public const string A15901264 = "A15901264";

            public const string A15901265 = "A15901265";

            public const string A15901262 = "A15901262";

            public const string A15901263 = "A15901263";

            public const string A15901260 = "A15901260";

            public const string A15901261 = "A15901261";

            public const string A15901713 = "A15901713";

            public const string A15901704 = "A15901704";

            public const string A15901505 = "A15901505";

            public const string A15901726 = "A15901726";

            public const string A15901471 = "A15901471";

            public const string A15901821 = "A15901821";

            public const string A15901822 = "A15901822";

            public const string A15901823 = "A15901823";

            public const string A15901824 = "A15901824";

            public const string A15901701 = "A15901701";

            public const string A15901703 = "A15901703";

            public const string A15901702 = "A15901702";

            public const string A15901705 = "A15901705";

            public const string A15901509 = "A15901509";

            /// <summary>
            /// A15901274, 271, 273 and 272 are declared in that order. A15901837 down to A15901831
            /// follow in strict descending order.
            /// </summary>
            public const string A15901274 = "A15901274";

            public const string A15901271 = "A15901271";

            public const string A15901273 = "A15901273";

            public const string A15901272 = "A15901272";

            public const string A15901837 = "A15901837";
            public const string A15901836 = "A15901836";
            public const string A15901835 = "A15901835";
            public const string A15901834 = "A15901834";
            public const string A15901833 = "A15901833";
            public const string A15901832 = "A15901832";
            public const string A15901831 = "A15901831";

            /// <summary>
            /// A15901401 and A15901730 stand alone. They are followed by the 1631–1639 values in a
            /// shuffled order: 635, 634, 637, 636, 631, 633, 632, then 1507, 639 and 638.
            /// </summary>
            public const string A15901401 = "A15901401";

            public const string A15901730 = "A15901730";

            public const string A15901635 = "A15901635";

            public const string A15901634 = "A15901634";

            public const string A15901637 = "A15901637";

            public const string A15901636 = "A15901636";

            public const string A15901631 = "A15901631";

            public const string A15901633 = "A15901633";

            public const string A15901632 = "A15901632";

            public const string A15901507 = "A15901507";

            public const string A15901639 = "A15901639";

            public const string A15901638 = "A15901638";

            /// <summary>
            /// A15901421, then A15901241 to 243 in order, then A15901161, 163, 162, 165 and 164.
            /// </summary>
            public const string A15901421 = "A15901421";

            public const string A15901241 = "A15901241";

            public const string A15901242 = "A15901242";

            public const string A15901243 = "A15901243";

            public const string A15901161 = "A15901161";

            public const string A15901163 = "A15901163";

            public const string A15901162 = "A15901162";

            public const string A15901165 = "A15901165";

            public const string A15901164 = "A15901164";

            /// <summary>
            /// A15901841 to A15901849 are all present but declared in the order 842, 843, 841, 846,
            /// 847, 844, 845, 848, 849.
            /// </summary>
            public const string A15901842 = "A15901842";

            public const string A15901843 = "A15901843";

            public const string A15901841 = "A15901841";

            public const string A15901846 = "A15901846";

            public const string A15901847 = "A15901847";

            public const string A15901844 = "A15901844";

            public const string A15901845 = "A15901845";

            public const string A15901848 = "A15901848";

            public const string A15901849 = "A15901849";

            /// <summary>
            /// A15901411 stands alone. It is followed by a dense block with no blank lines that
            /// mixes the 14xx, 16xx, 17xx and 12xx ranges.
            /// </summary>
            public const string A15901411 = "A15901411";

            public const string A15901722 = "A15901722";
            public const string A15901413 = "A15901413";
            public const string A15901412 = "A15901412";
            public const string A15901727 = "A15901727";
            public const string A15901414 = "A15901414";
            public const string A15901725 = "A15901725";
            public const string A15901724 = "A15901724";
            public const string A15901681 = "A15901681";
            public const string A15901729 = "A15901729";
            public const string A15901728 = "A15901728";
            public const string A15901601 = "A15901601";
            public const string A15901721 = "A15901721";
            public const string A15901720 = "A15901720";
            /// <summary>
            /// Ten constants in strict descending order, A15901259 down to A15901250.
            /// </summary>
            public const string A15901259 = "A15901259";
            public const string A15901258 = "A15901258";
            public const string A15901257 = "A15901257";
            public const string A15901256 = "A15901256";
            public const string A15901255 = "A15901255";
            public const string A15901254 = "A15901254";
            public const string A15901253 = "A15901253";
            public const string A15901252 = "A15901252";
            public const string A15901251 = "A15901251";
            public const string A15901250 = "A15901250";
            /// <summary>
            /// A15901853, 852, 855, 854, 691 and 856. The 185x values are interleaved with one 169x
            /// value.
            /// </summary>
            public const string A15901853 = "A15901853";
            public const string A15901852 = "A15901852";
            public const string A15901855 = "A15901855";
            public const string A15901854 = "A15901854";
            public const string A15901691 = "A15901691";
            public const string A15901856 = "A15901856";
            /// <summary>
            /// A15901292, 424, 425, 291, 422, 423 and 510. These fill values in the 129x, 142x and
            /// 151x ranges declared elsewhere.
            /// </summary>
            public const string A15901292 = "A15901292";
            public const string A15901424 = "A15901424";
            public const string A15901425 = "A15901425";
            public const string A15901291 = "A15901291";
            public const string A15901422 = "A15901422";
            public const string A15901423 = "A15901423";
            public const string A15901510 = "A15901510";
            /// <summary>
            /// A15008502 is declared among A15901 keys. Numerically it follows A15008501, which is
            /// declared much earlier among the other A150085 keys.
            /// </summary>
            public const string A15008502 = "A15008502";
            /// <summary>
            /// A15901301, 612, 611, 715 and 221, then 1886 and the 186x values 864–867, 861 and
            /// 863.
            /// </summary>
            public const string A15901301 = "A15901301";
            public const string A15901612 = "A15901612";
            public const string A15901611 = "A15901611";
            public const string A15901715 = "A15901715";
            public const string A15901221 = "A15901221";
            public const string A15901886 = "A15901886";
            public const string A15901864 = "A15901864";
            public const string A15901865 = "A15901865";
            public const string A15901866 = "A15901866";
            public const string A15901867 = "A15901867";
            public const string A15901861 = "A15901861";
            public const string A15901863 = "A15901863";
            /// <summary>
            /// A15901887, 839, 431, 838 and 883 are single values from three different hundreds.
            /// </summary>
            public const string A15901887 = "A15901887";
            public const string A15901839 = "A15901839";
            public const string A15901431 = "A15901431";

            public const string A15901838 = "A15901838";
            public const string A15901883 = "A15901883";

            /// <summary>
            /// The 1662–1667 values appear in the order 662, 663, 666, 667, 664, 665. A15901884 and
            /// the 1231–1235 values (231, 233, 232, 235, 234) follow.
            /// </summary>
            public const string A15901662 = "A15901662";

            public const string A15901663 = "A15901663";

            public const string A15901666 = "A15901666";

            public const string A15901667 = "A15901667";

            public const string A15901664 = "A15901664";

            public const string A15901665 = "A15901665";
            public const string A15901884 = "A15901884";
            public const string A15901231 = "A15901231";
            public const string A15901233 = "A15901233";
            public const string A15901232 = "A15901232";
            public const string A15901235 = "A15901235";
            public const string A15901234 = "A15901234";

            /// <summary>
            /// A15901456, the 187x values 873, 872, 871, 876, 875 and 874, then 671, 888 and 504.
            /// </summary>
            public const string A15901456 = "A15901456";
            public const string A15901873 = "A15901873";
            public const string A15901872 = "A15901872";
            public const string A15901871 = "A15901871";
            public const string A15901876 = "A15901876";
            public const string A15901875 = "A15901875";
            public const string A15901874 = "A15901874";
            public const string A15901671 = "A15901671";
            public const string A15901888 = "A15901888";
            public const string A15901504 = "A15901504";

            /// <summary>
            /// A15901204, 205 and 723, then 201–203 in order. These are followed by the 144x values
            /// 446, 447, 444, 445, 442, 443 and 440, and by 1281.
            /// </summary>
            public const string A15901204 = "A15901204";

            public const string A15901205 = "A15901205";

            public const string A15901723 = "A15901723";
            public const string A15901201 = "A15901201";
            public const string A15901202 = "A15901202";
            public const string A15901203 = "A15901203";
            public const string A15901446 = "A15901446";
            public const string A15901447 = "A15901447";
            public const string A15901444 = "A15901444";
            public const string A15901445 = "A15901445";
            public const string A15901442 = "A15901442";
            public const string A15901443 = "A15901443";
            public const string A15901440 = "A15901440";
            public const string A15901281 = "A15901281";

            /// <summary>
            /// A15901801, 640, 641, 293, 511, 295 and 294, then the 121x values in descending
            /// order, 213, 212 and 211.
            /// </summary>
            public const string A15901801 = "A15901801";

            public const string A15901640 = "A15901640";
            public const string A15901641 = "A15901641";
            public const string A15901293 = "A15901293";

            public const string A15901511 = "A15901511";

            public const string A15901295 = "A15901295";
            public const string A15901294 = "A15901294";
            public const string A15901213 = "A15901213";

            public const string A15901212 = "A15901212";

            public const string A15901211 = "A15901211";

            /// <summary>
            /// A15901882, 448 and 881. Then the 145x values in the order 455, 454, 457, 449, 451,
            /// 450, 453, 452, and finally 1851.
            /// </summary>
            public const string A15901882 = "A15901882";

            public const string A15901448 = "A15901448";

            public const string A15901881 = "A15901881";

            public const string A15901455 = "A15901455";
            public const string A15901454 = "A15901454";
            public const string A15901457 = "A15901457";
            public const string A15901449 = "A15901449";
            public const string A15901451 = "A15901451";
            public const string A15901450 = "A15901450";
            public const string A15901453 = "A15901453";
            public const string A15901452 = "A15901452";
            public const string A15901851 = "A15901851";

            /// <summary>
            /// The A26 keys use the same group layout as the A21 keys. A26020011 matches A21020011,
            /// and A26030 clusters as 01–02, 11–12, 21–24, 31–33 and 41.
            /// </summary>
            public const string A26020011 = "A26020011";
            public const string A26030001 = "A26030001";
            public const string A26030002 = "A26030002";
            public const string A26030011 = "A26030011";
            public const string A26030012 = "A26030012";
            public const string A26030021 = "A26030021";
            public const string A26030022 = "A26030022";
            public const string A26030023 = "A26030023";
            public const string A26030024 = "A26030024";
            public const string A26030031 = "A26030031";
            public const string A26030032 = "A26030032";
            public const string A26030033 = "A26030033";
            public const string A26030041 = "A26030041";
            /// <summary>
            /// The A26040 group clusters as 01–02, 11–12, 21–24, 31–34 and 41–43, then jumps from
            /// 043 to 057 and runs to 062.
            /// </summary>
            public const string A26040001 = "A26040001";
            public const string A26040002 = "A26040002";
            public const string A26040011 = "A26040011";
            public const string A26040012 = "A26040012";
            public const string A26040021 = "A26040021";
            public const string A26040022 = "A26040022";
            public const string A26040023 = "A26040023";
            public const string A26040024 = "A26040024";
            public const string A26040031 = "A26040031";
            public const string A26040032 = "A26040032";
            public const string A26040033 = "A26040033";
            public const string A26040034 = "A26040034";
            public const string A26040041 = "A26040041";
            public const string A26040042 = "A26040042";
            public const string A26040043 = "A26040043";

            public const string A26040057 = "A26040057";
            public const string A26040058 = "A26040058";
            public const string A26040059 = "A26040059";
            public const string A26040060 = "A26040060";
            public const string A26040061 = "A26040061";
            public const string A26040062 = "A26040062";
            /// <summary>
            /// The A26060 group has the same layout as A21060, including the descending 023, 022,
            /// 021 order. Reordering these lines does not change any value.
            /// </summary>
            public const string A26060001 = "A26060001";
            public const string A26060002 = "A26060002";
            public const string A26060011 = "A26060011";
            public const string A26060012 = "A26060012";
            public const string A26060013 = "A26060013";
            public const string A26060014 = "A26060014";
            public const string A26060023 = "A26060023";
            public const string A26060022 = "A26060022";
            public const string A26060021 = "A26060021";
            public const string A26060031 = "A26060031";
            public const string A26060032 = "A26060032";

            /// <summary>
            /// The A26050 group clusters as 01–02, 11–14, 21–23, 31–33, 41–44 and 51–54. A blank
            /// line between 014 and 021 only spaces out the text.
            /// </summary>
            public const string A26050001 = "A26050001";
            public const string A26050002 = "A26050002";
            public const string A26050011 = "A26050011";
            public const string A26050012 = "A26050012";
            public const string A26050013 = "A26050013";
            public const string A26050014 = "A26050014";

            public const string A26050021 = "A26050021";
            public const string A26050022 = "A26050022";
            public const string A26050023 = "A26050023";
            public const string A26050031 = "A26050031";
            public const string A26050032 = "A26050032";
            public const string A26050033 = "A26050033";
            public const string A26050041 = "A26050041";
            public const string A26050042 = "A26050042";
            public const string A26050043 = "A26050043";
            public const string A26050044 = "A26050044";
            public const string A26050051 = "A26050051";
            public const string A26050052 = "A26050052";
            public const string A26050053 = "A26050053";
            public const string A26050054 = "A26050054";

            /// <summary>
            /// The A26080 group clusters as 01–04, 11–16, 21–23, 31–33 and 41–42. Two constants
            /// each follow in the A26070 and A26090 groups.
            /// </summary>
            public const string A26080001 = "A26080001";
            public const string A26080002 = "A26080002";
            public const string A26080003 = "A26080003";
            public const string A26080004 = "A26080004";
            public const string A26080011 = "A26080011";
            public const string A26080012 = "A26080012";
            public const string A26080013 = "A26080013";
            public const string A26080014 = "A26080014";
            public const string A26080015 = "A26080015";
            public const string A26080016 = "A26080016";
            public const string A26080021 = "A26080021";
            public const string A26080022 = "A26080022";
            public const string A26080023 = "A26080023";
            public const string A26080031 = "A26080031";
            public const string A26080032 = "A26080032";
            public const string A26080033 = "A26080033";
            public const string A26080041 = "A26080041";
            public const string A26080042 = "A26080042";

            public const string A26070001 = "A26070001";
            public const string A26070002 = "A26070002";

            public const string A26090001 = "A26090001";
            public const string A26090002 = "A26090002";

            /// <summary>
            /// A26030052 to A26030056 are declared after the A26090 keys, although numerically they
            /// continue the A26030 group. Each stands alone between blank lines.
            /// </summary>
            public const string A26030052 = "A26030052";

            public const string A26030053 = "A26030053";

            public const string A26030054 = "A26030054";

            public const string A26030055 = "A26030055";

            public const string A26030056 = "A26030056";

            /// <summary>
            /// A26040063 to A26040070 continue the A26040 group after its 062, again one per
            /// blank-line section.
            /// </summary>
            public const string A26040063 = "A26040063";

            public const string A26040064 = "A26040064";

            public const string A26040065 = "A26040065";

            public const string A26040066 = "A26040066";

            public const string A26040067 = "A26040067";

            public const string A26040068 = "A26040068";

            public const string A26040069 = "A26040069";

            public const string A26040070 = "A26040070";

            /// <summary>
            /// Q10090005 is the only key declared here with Q as its first character. Like every
            /// other constant, its text equals its name.
            /// </summary>
            public const string Q10090005 = "Q10090005";








        }
        #endregion KEYS
    }
}
