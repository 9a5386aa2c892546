/*
 * Checks, joins and compares arrays of objects. One method confirms that a sequence of
 * SEMObjectBase items shares one ObjectDetailType and returns that type. Another joins array items
 * into a separator-delimited string, with optional de-duplication, and XmlEncodingUtility uses it
 * to encode string arrays. The last two compare string or int arrays position by position.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace VeldaBex.Concert.SEMObjects
{
    public static class ObjectListUtility
    {
        /// <summary>
        /// Returns Unknown for a null or empty sequence, and otherwise returns the type of the last
        /// item. Each item is compared only with the one before it, so A, A, NegativeKeyword passes
        /// and returns the negative keyword type, while A, B throws.
        /// </summary>
        public static SEMObjectDetailType EnsureObjectListAreSameType(IEnumerable<SEMObjectBase> list)
        {
            SEMObjectBase lastObject = null;

            if (list == null)
            {
                return SEMObjectDetailType.Unknown;
            }

            foreach (SEMObjectBase obj in list)
            {
                // A differing type is accepted only when the current item itself is one of the two
                // negative types; a negative item followed by a different type still throws.
                if (lastObject != null && (obj.ObjectDetailType != lastObject.ObjectDetailType) && (obj.ObjectDetailType != SEMObjectDetailType.GoogleCampaignNegativeKeyword) && (obj.ObjectDetailType != SEMObjectDetailType.GoogleCampaignNegativeWebsite))
                {
                    throw new ArgumentException("Objects are not from same type");
                }

                lastObject = obj;
            }

            if (lastObject == null)
            {
                return SEMObjectDetailType.Unknown;
            }

            return lastObject.ObjectDetailType;
        }

        public static string ConvertListToString<T>(T[] items, char seperator)
        {
            return ConvertListToString<T>(items, seperator, false);
        }

        /// <summary>
        /// Returns null, not an empty string, for a null or empty array. With distinct set, a
        /// dictionary keyed by item keeps only the first occurrence, in the original order: [1, 2,
        /// 1] with ',' gives "1,2", or "1,2,1" without distinct.
        /// </summary>
        public static string ConvertListToString<T>(T[] items, char seperator, bool distinct)
        {
            if (items == null || items.Length == 0)
            {
                return null;
            }

            int itemCount = items.Length;

            Dictionary<T, bool> distinctList = distinct ? new Dictionary<T, bool>(itemCount) : null;

            StringBuilder list = new StringBuilder(128);

            for (int i = 0; i < itemCount; i++)
            {
                T item = items[i];

                if (!distinct || !distinctList.ContainsKey(item))
                {
                    if (distinct)
                    {
                        distinctList[item] = true;
                    }

                    // Each kept item is followed by the separator, so exactly one trailing
                    // separator has to be cut. The early return for an empty array guarantees that
                    // at least one item was appended.
                    list.Append(item.ToString()).Append(seperator);
                }
            }

            //remove the last seperator
            list.Length = list.Length - 1;

            return list.ToString();
        }

        /// <summary>
        /// Both null counts as equal, and a single null as unequal. Otherwise the lengths must
        /// match and each pair at the same index must compare equal under the invariant culture, so
        /// {"A","b"} matches {"a","B"} only when ignoreCase is true.
        /// </summary>
        public static bool CompareStringArrayWithOrder(string[] arrA, string[] arrB, bool ignoreCase)
        {
            if (arrA == null && arrB != null || arrA != null && arrB == null)
            {
                return false;
            }

            if (arrA == null && arrB == null)
            {
                return true;
            }

            if (arrA.Length != arrB.Length)
            {
                return false;
            }

            for (int i = 0; i < arrA.Length; i++)
            {
                if (string.Compare(arrA[i], arrB[i], ignoreCase, CultureInfo.InvariantCulture) != 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same rules as the string comparison, and order matters: {1,2} and {2,1} differ.
        /// </summary>
        public static bool CompareIntArrayWithOrder(int[] arrA, int[] arrB)
        {
            if (arrA == null && arrB != null || arrA != null && arrB == null)
            {
                return false;
            }

            if (arrA == null && arrB == null)
            {
                return true;
            }

            if (arrA.Length != arrB.Length)
            {
                return false;
            }

            for (int i = 0; i < arrA.Length; i++)
            {
                if (arrA[i] != arrB[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
