/*
 * Helpers for lists of objects: one checks that every object in a sequence shares a single detail
 * type, and the other joins array items into one delimited string.
 */
namespace VeldaBex.SEMObjectManagement
{
    using System.Collections.Generic;
    using System.Text;
    using VeldaBex.SEMObjects;

    public static class ObjectListUtility
    {
        /// <summary>
        /// Returns the detail type shared by every item. It returns Invalid for a null list, an
        /// empty list, any null item, or two items of differing types.
        /// </summary>
        public static SEMObjectDetailType EnsureObjectListAreSameType(IEnumerable<SEMObjectBase> list)
        {
            SEMObjectBase obj = null;

            if (list == null)
            {
                return SEMObjectDetailType.Invalid;
            }

            foreach (var current in list)
            {
                if (current == null || (obj != null && obj.ObjectDetailType != current.ObjectDetailType))
                {
                    return SEMObjectDetailType.Invalid;
                }

                obj = current;
            }

            if (obj == null)
            {
                return SEMObjectDetailType.Invalid;
            }

            return obj.ObjectDetailType;
        }

        /// <summary>
        /// Joins each item's ToString with the separator, e.g. {1,2,3} and ',' give "1,2,3". It
        /// returns null, not an empty string, for a null or empty array.
        /// </summary>
        public static string ConvertListToString<T>(T[] items, char seperator)
        {
            if (items == null || items.Length == 0)
            {
                return null;
            }

            StringBuilder sb = new StringBuilder(128);
            for (int i = 0; i < items.Length; i++)
            {
                sb.Append(items[i].ToString()).Append(seperator);
            }

            // Drops the separator written after the last item.
            sb.Length = sb.Length - 1;
            return sb.ToString();
        }
    }
}
