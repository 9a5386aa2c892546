/*
 * Static toolbox shared by the SEM object types. The static constructor fills localized label
 * tables for object types and engines, plus a case-insensitive string substitution table. The
 * label tables serve text lookups, and the substitution table feeds a deterministic string hash.
 * Other helpers split and build detail-type codes (engine * 10000 + object type * 100), convert
 * full-width characters to half-width, band API error codes, and parse or format dates. Labels are
 * read through SR.GetString once, when the class is first used, and later lookups return those
 * stored strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using VeldaBex.Concert.StringManagement.Common;
using System.Globalization;
using System.ComponentModel;


namespace VeldaBex.Concert.SEMObjects
{
    public static partial class SEMObjectUtils
    {
        /// <summary>
        /// Static field initializers run before the static constructor body, so both cultures exist
        /// before any table is built.
        /// </summary>
        static CultureInfo chineseCulture = CultureInfo.CreateSpecificCulture("zh-cn");
        static CultureInfo enusCulture = CultureInfo.CreateSpecificCulture("en-us");

        /// <summary>
        /// Runs once before the first member access. Every lookup below assumes these tables are
        /// already filled. Any exception here, such as a duplicate dictionary key, leaves the whole
        /// class unusable with TypeInitializationException.
        /// </summary>
        static SEMObjectUtils()
        {
           
           BuildObjectTypeMapping();
           BuildConstantMapping();
        }
        /// <summary>
        /// Array.Clone is shallow: the new array holds the same string references. A null input
        /// gives null instead of throwing.
        /// </summary>
        public static string[] CloneStringArray(string[] original)
        {
            if (original != null)
                return (string[])original.Clone();
            return null;
        }
        /// <summary>
        /// Same shallow copy for any element type; for reference types, the elements are shared
        /// with the original array.
        /// </summary>
        public static T[] CloneArry<T>(T[] original)
        {
            if (original != null)
                return (T[])original.Clone();
            return null;
        }
        #region Object & Search Engine Type

        static Dictionary<SEMObjectType, string> BaiduObjectTypes;

        static Dictionary<SEMObjectType, string> GoogleObjectTypes;

        static Dictionary<SEMObjectType, string> YahooObjectTypes;

        static Dictionary<SEMObjectType, string> MsnObjectTypes;



        static Dictionary<SEMObjectType, string> PhoenixObjectTypes;


        /// <summary>
        /// Public and mutable, so any caller can replace or edit the table for the whole process.
        /// </summary>
        public static Dictionary<SEMObjectType, string> ObjectTypes;

        /// <summary>
        /// Holds keys only for Google and Phoenix, so the indexer throws KeyNotFoundException for
        /// any other engine; use TryGetValue or ContainsKey first.
        /// </summary>
        public static Dictionary<SearchEngineType, Dictionary<SEMObjectType, string>> AllSearchEngineObjectTypes;



        /// <summary>
        /// Each table maps an object type to the label for one engine. The same type can get
        /// different text per engine, e.g. Phoenix uses the Plan, Unit and Idea resources for
        /// Campaign, AdGroup and Ad. A repeated key in any initializer throws while the type
        /// initializes.
        /// </summary>
        private static void BuildObjectTypeMapping()
        {
            BaiduObjectTypes = new Dictionary<SEMObjectType, string> { 
            { SEMObjectType.Account,  SR.GetString("ObjectUtils_ObjectType_Account") },
            { SEMObjectType.AdGroup,  SR.GetString("ObjectUtils_ObjectType_KeywordGroup")},
            { SEMObjectType.OrderItem,SR.GetString("ObjectUtils_ObjectType_Keyword")}
            };

            GoogleObjectTypes = new Dictionary<SEMObjectType, string> { 
            {SEMObjectType.User , SR.GetString("ObjectUtils_ObjectType_User")},
            {SEMObjectType.Account, SR.GetString("ObjectUtils_ObjectType_Account")}, 
            {SEMObjectType.Campaign, SR.GetString("ObjectUtils_ObjectType_Campaign")},
            {SEMObjectType.AdGroup, SR.GetString("ObjectUtils_ObjectType_AdGroup")}, 
            {SEMObjectType.Ad, SR.GetString("ObjectUtils_ObjectType_TextAd")},
            {SEMObjectType.OrderItem, SR.GetString("ObjectUtils_ObjectType_Keyword") },
            {SEMObjectType.Website ,SR.GetString("ObjectUtils_ObjectType_Placement")},
            {SEMObjectType.NegativeOrderItem ,SR.GetString("ObjectUtils_ObjectType_NegativeKeyword")},
            {SEMObjectType.NagativeWebsite ,SR.GetString("ObjectUtils_ObjectType_NegativeWebsite")}
            };

            YahooObjectTypes = new Dictionary<SEMObjectType, string> { 
            { SEMObjectType.User, SR.GetString("ObjectUtils_ObjectType_User") },
            {SEMObjectType.Account, SR.GetString("ObjectUtils_ObjectType_Account")}, 
            {SEMObjectType.Campaign, SR.GetString("ObjectUtils_ObjectType_Campaign")},
            {SEMObjectType.AdGroup, SR.GetString("ObjectUtils_ObjectType_AdGroup")}, 
            {SEMObjectType.Ad, SR.GetString("ObjectUtils_ObjectType_TextAd")},
            {SEMObjectType.OrderItem, SR.GetString("ObjectUtils_ObjectType_Keyword")},
            {SEMObjectType.NegativeOrderItem ,SR.GetString("ObjectUtils_ObjectType_ExcludedWord")}
            };

            MsnObjectTypes = new Dictionary<SEMObjectType, string> { 
            { SEMObjectType.User, SR.GetString("ObjectUtils_ObjectType_User") },
            {SEMObjectType.Account, SR.GetString("ObjectUtils_ObjectType_Account")}, 
            {SEMObjectType.Campaign, SR.GetString("ObjectUtils_ObjectType_Campaign")},
            {SEMObjectType.AdGroup, SR.GetString("ObjectUtils_ObjectType_AdGroup")}, 
            {SEMObjectType.Ad, SR.GetString("ObjectUtils_ObjectType_TextAd")},
            {SEMObjectType.OrderItem, SR.GetString("ObjectUtils_ObjectType_Keyword")},
            {SEMObjectType.NegativeOrderItem ,SR.GetString("ObjectUtils_ObjectType_NegativeKeyword")}
            };

          
            PhoenixObjectTypes = new Dictionary<SEMObjectType, string> { 
            { SEMObjectType.User, SR.GetString("ObjectUtils_ObjectType_User") },
            {SEMObjectType.Account, SR.GetString("ObjectUtils_ObjectType_Account")}, 
            {SEMObjectType.Campaign, SR.GetString("ObjectUtils_ObjectType_Plan")},
            {SEMObjectType.AdGroup, SR.GetString("ObjectUtils_ObjectType_Unit")}, 
            {SEMObjectType.Ad, SR.GetString("ObjectUtils_ObjectType_Idea")},
            {SEMObjectType.OrderItem, SR.GetString("ObjectUtils_ObjectType_Keyword")}
            };

            AllSearchEngineObjectTypes = new Dictionary<SearchEngineType, Dictionary<SEMObjectType, string>>
            {
                {SearchEngineType.Google,new Dictionary<SEMObjectType, string>{
                        {SEMObjectType.Account, SR.GetString("ObjectUtils_ObjectType_Account")}, 
                        {SEMObjectType.Campaign, SR.GetString("ObjectUtils_ObjectType_Campaign")},
                        {SEMObjectType.AdGroup, SR.GetString("ObjectUtils_ObjectType_AdGroup")}, 
                        {SEMObjectType.OrderItem, SR.GetString("ObjectUtils_ObjectType_Keyword")},
                        {SEMObjectType.Ad, SR.GetString("ObjectUtils_ObjectType_TextAd")},
                        {SEMObjectType.Website ,SR.GetString("ObjectUtils_ObjectType_Placement")}}},
                {SearchEngineType.Phoenix,new Dictionary<SEMObjectType, string>{
                        {SEMObjectType.Account, SR.GetString("ObjectUtils_ObjectType_Account")}, 
                        {SEMObjectType.Campaign, SR.GetString("ObjectUtils_ObjectType_Plan")},
                        {SEMObjectType.AdGroup, SR.GetString("ObjectUtils_ObjectType_Unit")}, 
                        {SEMObjectType.OrderItem, SR.GetString("ObjectUtils_ObjectType_Keyword")},
                        {SEMObjectType.Ad, SR.GetString("ObjectUtils_ObjectType_Idea")}}}
            };


            // Only Phoenix gets a label here. GetSearchEngineText therefore returns the enum name
            // for every other engine, and GetSearchEngineByText can match only the Phoenix label.
            SearchEngines = new Dictionary<SearchEngineType, string> { 
            { SearchEngineType.Phoenix, SR.GetString("Phoenix") }
            };



            // Reads the shorter ObjectUtils_* resource keys, not the ObjectUtils_ObjectType_* keys
            // used by the per-engine tables.
            ObjectTypes = new Dictionary<SEMObjectType, string> { 
            {SEMObjectType.Campaign, SR.GetString("ObjectUtils_Campaign")}, 
            {SEMObjectType.AdGroup, SR.GetString("ObjectUtils_AdGroup")}, 
            {SEMObjectType.OrderItem, SR.GetString("ObjectUtils_Keyword")},
            {SEMObjectType.Ad, SR.GetString("ObjectUtils_TextAd")},
            {SEMObjectType.Website ,SR.GetString("ObjectUtils_Placement")}
            };
        }

        /// <summary>
        /// Assigned inside BuildObjectTypeMapping, not in a field initializer, so it is null until
        /// the static constructor runs.
        /// </summary>
        static Dictionary<SearchEngineType, string> SearchEngines;
        #endregion

        #region Constant Mapping
        /// <summary>
        /// Substitutions applied before hashing, so a key and its mapped value always hash to the
        /// same number.
        /// </summary>
        static Dictionary<string, string> constantMappings;
        private static void BuildConstantMapping()
        {
            // OrdinalIgnoreCase makes lookups ignore letter case and makes keys that differ only
            // in case collide on Add.
            constantMappings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            constantMappings.Add("first.user@mail.example", "second.user@mail.example");
            constantMappings.Add("third.user@shop.example", "fourth.user@shop.example");
            constantMappings.Add("fifth.user@mail.example", "sixth.user@shop.example");
        }

        /// <summary>
        /// Returns the substitute when the key is known and the input unchanged otherwise. A null
        /// key throws ArgumentNullException from ContainsKey.
        /// </summary>
        private static string Mapping(string key)
        {
            if (constantMappings.ContainsKey(key))
                return constantMappings[key];
            return key;
        }
        #endregion

        #region Other Methods
        /// <summary>
        /// Tries zh-cn first and falls back to en-us, so when both cultures could read a string,
        /// the zh-cn reading wins. On failure, returns false and leaves date at DateTime.MinValue.
        /// </summary>
        public static bool ParseDateTimeWithChinese(string partValue, out DateTime date)
        {
            if (!DateTime.TryParse(partValue,
                chineseCulture,
                DateTimeStyles.None,
                out date))
                if (!DateTime.TryParse(partValue,
               enusCulture,
               DateTimeStyles.None,
               out date))
                    return false;

            return true;
        }

        /// <summary>
        /// start position = 5381 算法来自Object.GetHashCode()，原始方法是字符串对象调用方法，现在改成静态调用。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int GetConstantHashCode(string value)
        {
            // Substitution happens first, so GetConstantHashCode(key) equals
            // GetConstantHashCode(mapping[key]) for every mapped key, matching by case-insensitive
            // key.
            value = Mapping(value);
            int c = 0;
            int loopStep;
            // Both running hashes start at 5381 (0x1505). Even-index characters feed evenHash and
            // odd-index characters feed oddHash.
            int evenHash = 0x1505;
            int oddHash = evenHash;
            // Each pass consumes up to two characters, one into each running hash. An empty string
            // skips the loop and combines the two seeds directly.
            while (c < value.Length)
            {
                char ch = value[c];
                loopStep = ch;
                // (h << 5) + h is h * 33, XORed with the character code. Example for "ab": 5381 *
                // 33 = 177573, and 177573 ^ 97 = 177604.
                evenHash = ((evenHash << 5) + evenHash) ^ loopStep;
                // On an odd length the last character has no partner, so only evenHash takes it.
                if (c == (value.Length - 1))
                    break;
                // For "ab" the odd hash becomes 177573 ^ 98 = 177607.
                loopStep = value[c + 1];
                // A '\0' in an odd position ends the hash early, so any characters after it have
                // no effect.
                if (loopStep == 0)
                    break;
                oddHash = ((oddHash << 5) + oddHash) ^ loopStep;
                c += 2;
            }
            // The product overflows int, so the result relies on wrap-around arithmetic and can be
            // negative.
            return (evenHash + (oddHash * 0x5d588b65));
        }
        public static long GetLargeLongHashCode(string value)
        {
            // The int hash widens to long before the addition, so nothing overflows.
            long result = GetConstantHashCode(value);
            // Adding 4294967294 moves the range to 2147483646 through 6442450941, so the result is
            // always positive and never fits in an int.
            return (long)0xfffffffe + result;
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Splits the code into engine and object type, then uses that engine's label table.
        /// Example: 10300 gives engine 1 and object type 3.
        /// </summary>
        public static string GetObjectDetailTypeText(SEMObjectDetailType detailType)
        {
            SearchEngineType searchEngineType = GetSearchEngine(detailType);
            SEMObjectType objectType = GetObjectType(detailType);
            return GetObjectTypeText(objectType, searchEngineType);
        }

        /// <summary>
        /// Named detail types get their own resource string. Any other value falls back to
        /// Enum.ToString, which gives the bare number for values with no enum member.
        /// </summary>
        public static string GetObjectDetailTypeDisplayText(SEMObjectDetailType detailType)
        {
            switch (detailType)
            {
                case SEMObjectDetailType.GoogleAccountInfo:
                    return SR.GetString("ObjectUtils_ObjectDetailType_GoogleAccount");
                case SEMObjectDetailType.GoogleCampaign:
                    return SR.GetString("ObjectUtils_ObjectDetailType_GoogleCampaign");
                case SEMObjectDetailType.GoogleAdGroup:
                    return SR.GetString("ObjectUtils_ObjectDetailType_GoogleAdGroup");
                case SEMObjectDetailType.GoogleKeyword:
                    return SR.GetString("ObjectUtils_ObjectDetailType_GoogleKeyword");
                case SEMObjectDetailType.GoogleTextAd:
                    return SR.GetString("ObjectUtils_ObjectDetailType_GoogleTextAd");
                case SEMObjectDetailType.GoogleWebsite:
                    return SR.GetString("ObjectUtils_ObjectDetailType_GooglePlacement");
                case SEMObjectDetailType.AdCenterAccount: 
                    return SR.GetString("ObjectUtils_ObjectDetailType_AdCenterAccount");
                case SEMObjectDetailType.AdCenterCampaign:
                    return SR.GetString("ObjectUtils_ObjectDetailType_AdCenterCampaign");
                case SEMObjectDetailType.AdCenterAdGroup:
                    return SR.GetString("ObjectUtils_ObjectDetailType_AdCenterAdGroup");
                case SEMObjectDetailType.AdCenterKeyword:
                    return SR.GetString("ObjectUtils_ObjectDetailType_AdCenterKeyword");
                case SEMObjectDetailType.AdCenterAd:
                    return SR.GetString("ObjectUtils_ObjectDetailType_AdCenterTextAd");
                case SEMObjectDetailType.FacebookAccount:
                    return SR.GetString("ObjectUtils_ObjectDetailType_FacebookAccount");
                case SEMObjectDetailType.FacebookAdGroup:
                    return SR.GetString("ObjectUtils_ObjectDetailType_FacebookAdGroup");
                case SEMObjectDetailType.FacebookCampaign:
                    return SR.GetString("ObjectUtils_ObjectDetailType_FacebookCampaign");
                case SEMObjectDetailType.PhoenixCampaign:
                    return SR.GetString("ObjectUtils_ObjectDetailType_PhoenixCampaign");
                default:
                    return detailType.ToString();
            }
        }

        /// <summary>
        /// Returns the enum name when the engine has no table here, or when its table lacks the
        /// type (e.g. Website for AdCenter).
        /// </summary>
        public static string GetObjectTypeText(SEMObjectType objType, SearchEngineType engineType)
        {
            switch (engineType)
            {
                case SearchEngineType.Google:
                   
                    if (GoogleObjectTypes.ContainsKey(objType))
                        return GoogleObjectTypes[objType];
                    else
                        return objType.ToString();

                case SearchEngineType.AdCenter:

                    if (MsnObjectTypes.ContainsKey(objType))
                        return MsnObjectTypes[objType];
                    else
                        return objType.ToString();

                case SearchEngineType.Yahoo:

                    if (YahooObjectTypes.ContainsKey(objType))
                        return YahooObjectTypes[objType];
                    else
                        return objType.ToString();

                case SearchEngineType.Phoenix:

                    if (PhoenixObjectTypes.ContainsKey(objType))
                        return PhoenixObjectTypes[objType];
                    else
                        return objType.ToString();

                default:
                    return objType.ToString();
            }
        }

        /// <summary>
        /// Integer division keeps the ten-thousands part: 20405 / 10000 = 2. The cast does not
        /// validate the result.
        /// </summary>
        public static SearchEngineType GetSearchEngine(SEMObjectDetailType detailType)
        {
            int se = ((int)detailType)/10000;
            return (SearchEngineType)se;
        }

        public static SEMObjectType GetObjectType(SEMObjectDetailType detailType)
        {
            // Example: 20405 % 10000 = 405, and 405 / 100 = 4; the last two digits are dropped.
            int se = (int)detailType %10000/ 100;
            return (SEMObjectType)se;
        }

        public static SEMObjectDetailType GetObjectDetailType(SearchEngineType searchEninge, SEMObjectType objectType)
        {
           // This is the inverse of the two splits above, minus the low two digits: splitting
           // 20405 and rebuilding gives 20400.
           return(SEMObjectDetailType)((int)searchEninge*10000+(int)objectType *100);
        }

        public static string GetSearchEngineText(SearchEngineType engineType)
        {
            // Engines missing from SearchEngines, currently all but Phoenix, return their enum
            // name.
            if (SearchEngines.ContainsKey(engineType))
                return SearchEngines[engineType];
            else
                return engineType.ToString();
        }

        public static string GetCurrencyText(Currency currency)
        {
            switch (currency)
            {
                // Currency.Other and any unlisted value share the Currency_Other text.
                case Currency.CNY:
                    return SR.GetString("Currency_CNY");
                case Currency.USD:
                    return SR.GetString("Currency_USD");
                case Currency.Other:
                    return SR.GetString("Currency_Other");
                default:
                    return SR.GetString("Currency_Other");
            }
        }

        public static string GetLocalStatusText(SEMObjectStatus status)
        {
             switch (status)
             {
                 // Changed and Renew share one label. Any other status throws
                 // InvalidEnumArgumentException, reporting the value truncated to a byte.
                 case SEMObjectStatus.Original:
                     return SR.GetString("EditingStatus_Original");;
                 case SEMObjectStatus.New:
                     return SR.GetString("EditingStatus_New");;
                 case SEMObjectStatus.Changed:
                 case SEMObjectStatus.Renew:
                     return SR.GetString("EditingStatus_Changed");;
                 case SEMObjectStatus.Deleted:
                    
                     return SR.GetString("EditingStatus_Deleted");
                default:
                 throw new InvalidEnumArgumentException("status", (int)(byte)status, typeof(SEMObjectStatus));
             }
        }

        

        public static SearchEngineType GetSearchEngineByText(string text)
        {
            // Case-insensitive comparison against the stored labels. A null text throws
            // NullReferenceException on the first loop pass, and no match falls back to
            // SearchEngineType.Google.
            foreach (SearchEngineType type in SearchEngines.Keys)
            {
                if (SearchEngines[type].ToLowerInvariant() == text.ToLowerInvariant())
                {
                    return type;
                }
            }
            return SearchEngineType.Google;
        }

        //全角空格为12288，半角空格为32 
        //其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248
        public static bool IsQjChar(char c)
        {
            // 0x3000 is the full-width space, which the offset rule below does not cover.
            if (((int)c) == 0x3000)
                return true;

            // Example: U+FF21 (65313) - 65248 = 65, which is 'A', so it counts as full-width.
            // Ordinary ASCII gives a negative value and fails the next test.
            int tmp = (int)c - 65248;

            if (tmp < 32)
                return false;

            // Full-width only if the shifted code lands in the printable half-width range 32
            // through 126.
            return IsBjChar((char)tmp);

        }

        #region Full width to half-width character converter
        public static bool IsBjChar(char c)
        {
            int tmp = (int)c;
            // The range is inclusive: space (32) through '~' (126).
            return !(tmp < 32 || tmp > 126);
        }

        //全角空格为12288，半角空格为32 
        //其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248

        public static string ToBj(string s)
        {
            // Null, empty or whitespace-only input is returned as is, with no copy made.
            if (s == null || s.Trim() == string.Empty)
                return s;

            StringBuilder result = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                // This check must come before IsQjChar: that method also accepts 12288, and
                // subtracting 65248 from it would not yield a space.
                if (s[i] == 12288)
                {
                    result.Append(' ');
                    continue;
                }

                if (IsQjChar(s[i]))
                {
                    // Example: full-width '0' (65296) - 65248 = 48, which is '0'.
                    result.Append((char)(s[i] - 65248));
                    continue;
                }
                result.Append(s[i]);
            }
            return result.ToString();
        }
        #endregion

        /// <summary>
        /// Order-sensitive, case-sensitive element comparison. Two null arrays are equal, while
        /// exactly one null makes them unequal. A null element in e1 throws NullReferenceException.
        /// </summary>
        public static bool StringArrayCompare(string[] e1, string[] e2)
        {
            if (e1 == null || e2 == null)
            {
                if (e1 != e2)
                    return false;
                return true;
            }

            if (e1.Length != e2.Length)
                return false;

            for (var i = 0; i < e1.Length; i++)
            {
                if (!e1[i].Equals(e2[i]))
                    return false;
            }
            return true;
        }
        #endregion

        #region Error Code Related

        /// <summary>
        /// Generate API Error Code based on error type defined in each search engine
        /// </summary>
        /// <param name="searchType"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static int GenerateErrorCode(SearchEngineType searchType, int code)
        {
            
            // Example: engine value 2 with code 15 gives 10000000 + 3 * 1000000 + 15 = 13000015.
            // The +1 keeps engine 0 in its own million band, and a code of 1000000 or more spills
            // into the engine digit.
            return 10000000+ ((int)searchType+1) * 1000000 + code;
        }

        /// <summary>
        /// Generate API Error Code based on error type with the enum of "SEMObjectErrorType"
        /// It is more generic and understandable error type
        /// </summary>
        /// <param name="searchType"></param>
        /// <param name="errorType"></param>
        /// <returns></returns>
        public static int GenerateErrorCode(SearchEngineType searchType, SEMObjectErrorType errorType)
        {
            // Same layout in the 20000000 band, e.g. engine 0 with error type 7 gives 21000007.
            return 20000000 + ((int)searchType + 1) * 1000000 + (int)errorType;

        }
        /// <summary>
        /// Generate API Error Code for errors related to system operation, such as threading. data access, etc.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static int GenerateSystemErrorCode(int code)
        {
            // System errors sit in the 30000000 band: code 42 gives 30000042.
            return 30000000 + code;
        }


        #endregion

        #region Date parsing/Format methods
        /// <summary>
        /// Usage: string.ToString() should be the only place that you shouldn't be invoking explicitly.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static  string FormatDateTime(DateTime date)
        {
            //.net string format need 'HH' for 24 hours format for  DateTime.
            return date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Usage:Invariant parsing. Converts the specified string representation of a date and time to its DateTime equivalent using the specified culture-specific format information and formatting style.
        /// .Net doesn't recogonize 2006-01-01T00:00:00.000 as a valid DateTime format
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static  DateTime ParseDateTime(string text)
        {
            // The text must match the pattern exactly, with three fractional digits and a literal
            // T, or ParseExact throws FormatException. The result has DateTimeKind.Unspecified.
            return DateTime.ParseExact(text, "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
