/*
 * Holds static list helpers: reading a detail type from a sequence, joining an array into one
 * separated string, and comparing two string arrays position by position.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace VeldaBex.SEMObjects
{
    public static class ObjectListUtility
    {
        #region Methods

        /// <summary>
        /// The loop keeps the last element it sees, and that element's ObjectDetailType is
        /// returned. A null or empty sequence yields Unknown.
        /// </summary>
        public static SEMObjectDetailType EnsureObjectListAreSameType(IEnumerable<SEMObjectBase> list)
        {
            SEMObjectBase first = null;

            if (list == null)
            {
                return SEMObjectDetailType.Unknown;
            }
            foreach (SEMObjectBase obj in list)
            {
                first = obj;
            }
            if (first == null)
            {
                return SEMObjectDetailType.Unknown;
            }
            return first.ObjectDetailType;
        }

        /// <summary>
        /// Returns null for a null or empty array. Each item is appended with a trailing separator,
        /// and the final one is cut off. For example, [1,2,3] with ',' gives "1,2,3". A null
        /// element throws on ToString.
        /// </summary>
        public static string ConvertListToString<T>(T[] items, char seperator)
        {
            if (items == null || items.Length == 0)
            {
                return null;
            }

            StringBuilder list = new StringBuilder(128);
            for (int i = 0; i < items.Length; i++)
            {
                list.Append(items[i].ToString()).Append(seperator);
            }
            list.Length = list.Length - 1;
            return list.ToString();
        }

        /// <summary>
        /// Two null arrays are equal, and one null array is not. Otherwise the lengths must match
        /// and each pair must compare equal under string.Compare. With ignoreCase true, ["A","b"]
        /// matches ["a","B"], but ["a","b"] never matches ["b","a"].
        /// </summary>
        public static bool CompareStringArrayWithOrder(string[] arrA, string[] arrB, bool ignoreCase)
        {
            if ((arrA == null && arrB != null) ||
                (arrA != null && arrB == null))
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
                if (string.Compare(arrA[i], arrB[i], ignoreCase) != 0)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion // Methods    

    }
}
