/*
 * Collects static helpers for SEM objects. They cover display text for object types, search
 * engines and local statuses, date parsing that tries zh-CN before en-US, deterministic string
 * hashes, and reflection-based property get and set. The static constructor creates both cultures
 * and fills the two lookup dictionaries before any member runs. The text lookups only read those
 * dictionaries afterwards.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace VeldaBex.SEMObjects
{
    public static class SEMObjectUtils
    {
        #region Visibility

        static CultureInfo chineseCulture;
        static CultureInfo enusCulture;
        static SEMObjectUtils()
        {
            chineseCulture = CultureInfo.CreateSpecificCulture("zh-cn");
            enusCulture = CultureInfo.CreateSpecificCulture("en-us");           
            BuildObjectTypeMapping();
        }

        public static string[] CloneStringArray(string[] original)
        {
            if (original != null)
            {
                return (string[])original.Clone();
            }
            return null;
        }

        /// <summary>
        /// OrderItem is labelled with the keyword text. Types and engines not added here fall back
        /// to their enum names in the text lookups.
        /// </summary>
        private static void BuildObjectTypeMapping()
        {
            var types = new Dictionary<SEMObjectType, string>();
            types.Add(SEMObjectType.User, SR.ObjectType_User);
            types.Add(SEMObjectType.Account, SR.ObjectType_Account);
            types.Add(SEMObjectType.Campaign, SR.ObjectType_PhoenixCampaign);
            types.Add(SEMObjectType.AdGroup, SR.ObjectType_PhoenixAdGroup);
            types.Add(SEMObjectType.Ad, SR.ObjectType_PhoenixAd);
            types.Add(SEMObjectType.OrderItem, SR.ObjectType_PhoenixKeyword);
            phoenixObjectTypes = types;

            var engines = new Dictionary<SearchEngineType, string>();
            engines.Add(SearchEngineType.Phoenix, SR.SearchEngine_Phoenix);
            searchEngines = engines;
        }

        /// <summary>
        /// Returns false only when both cultures reject the text. A string that both cultures
        /// accept is read the zh-CN way, because en-US is tried only after a zh-CN failure.
        /// </summary>
        public static bool ParseDateTimeWithChinese(string partValue, out DateTime date)
        {
            if (!DateTime.TryParse(partValue, chineseCulture, DateTimeStyles.None, out date))
            {
                return DateTime.TryParse(partValue, enusCulture, DateTimeStyles.None, out date);
            }

            return true;
        }

        /// <summary>
        /// Two running values are used: even-indexed characters feed evenHash and odd-indexed ones
        /// feed oddHash. They are combined at the end, and the result depends only on the
        /// characters, so it is the same across runs. For "a", evenHash becomes (5381*33) ^ 97 =
        /// 177604, and the loop stops because index 0 is the last. A null value throws on Length.
        /// </summary>
        public static int GetConstantHashCode(string value)
        {
            int i = 0;
            int evenHash = 0x1505;
            int oddHash = evenHash;

            for (i = 0; i < value.Length; i += 2)
            {
                char ch = value[i];
                // Because + binds tighter than ^, this is ((h << 5) + h) ^ ch, that is h * 33 xor
                // the character. Overflow wraps silently in the default unchecked context.
                evenHash = (evenHash << 5) + evenHash ^ ch;
                if (i == (value.Length - 1))
                {
                    break;
                }
                ch = value[i + 1];
                // A NUL in an odd position ends hashing early, while a NUL in an even position is
                // hashed like any other character.
                if (ch == '\0')
                {
                    break;
                }
                oddHash = (oddHash << 5) + oddHash ^ ch;
            }
            // For an empty string the loop is skipped, so both values keep their starting value.
            return (evenHash + (oddHash * 0x5d588b65));
        }

        /// <summary>
        /// The int hash is widened to long before 4294967294 is added, so the result lies between
        /// 2147483646 (at int.MinValue) and 6442450941 (at int.MaxValue). It is always positive.
        /// </summary>
        public static long GetLargeLongHashCode(string value)
        {
            long shortHash = GetConstantHashCode(value);
            return 4294967294 + (long)(shortHash);           
        }           

        /// <summary>
        /// The property is looked up on the runtime type, not on O. Type.GetProperty returns null
        /// for a missing name, so the get and set helpers then throw NullReferenceException.
        /// </summary>
        public static PropertyInfo GetPropertyInfo<O>(O obj, string propertyName)
        {
            return obj.GetType().GetProperty(propertyName);
        }

        public static T GetPropertyValue<O, T>(O obj, string propertyName)
        {
            return (T)GetPropertyInfo(obj, propertyName).GetValue(obj, null);
        }

        public static void SetPropertyValue<O, T>(O obj, string propertyName, T value)
        {
            GetPropertyInfo(obj, propertyName).SetValue(obj, value, null);
        }

        public static void SetPropertyValue<O, T>(List<O> objs, string propertyName, T value)
        {
            // The property is resolved once from the first element's runtime type and applied to
            // every element. An empty list throws here, and an element of an unrelated type makes
            // SetValue throw.
            PropertyInfo propertyInfo = GetPropertyInfo(objs[0], propertyName);
            foreach (O obj in objs)
            {
                propertyInfo.SetValue(obj, value, null);
            }
        }

        public static string GetObjectTypeText(SEMObjectType objectType)
        {
            if (phoenixObjectTypes.ContainsKey(objectType))
            {
                return phoenixObjectTypes[objectType];
            }
            return objectType.ToString();
        }

        public static string GetSearchEngineText(SearchEngineType engineType)
        {
            if (searchEngines.ContainsKey(engineType))
            {
                return searchEngines[engineType];
            }
            return engineType.ToString();
        }

        public static string GetLocalStatusText(SEMObjectStatus status)
        {
            // SEMObjectStatus.Unknown and any value not listed above both map to the Unknown text.
            switch (status)
            {
                case SEMObjectStatus.Original: return SR.SEMObjectStatus_Original;
                case SEMObjectStatus.New: return SR.SEMObjectStatus_New;
                case SEMObjectStatus.Changed: return SR.SEMObjectStatus_Changed;
                case SEMObjectStatus.Deleted: return SR.SEMObjectStatus_Deleted;
                case SEMObjectStatus.Unknown:
                default:
                    return SR.SEMObjectStatus_Unknown;
            }
        }

        public static SearchEngineType GetSearchEngineByText(string text)
        {
            // The comparison lowercases both sides with the current culture. When nothing matches,
            // the method returns Phoenix rather than failing, and a null text throws.
            foreach (SearchEngineType engineType in searchEngines.Keys)
            {
                if (searchEngines[engineType].ToLower() == text.ToLower())
                {
                    return engineType;
                }
            }
            return SearchEngineType.Phoenix;
        }


        #endregion        

        #region Cache
        static Dictionary<SEMObjectType, string> phoenixObjectTypes;
        static Dictionary<SearchEngineType, string> searchEngines;   
        #endregion // Cache
    }
}
