/*
 * Entity classes that mirror the native API's JSON objects, with static helpers on the abstract
 * base that turn JSON array text into typed lists and turn typed collections back into JSON array
 * text. The derived types only add properties, and the helpers work for any element type without
 * touching instance state.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.Fenvitor.EvriTo.Entity
{
    /// <summary>
    ///     Base class for entities in native api.
    /// </summary>
    public abstract class BaseNative
    {
        /// <summary>
        /// Passes the whole string to HttpWebUtility.DeserializeJSONObject and asks for a
        /// List&lt;T&gt;; no checks are made here, so null or malformed text behaves however that
        /// call handles it.
        /// </summary>
        public static List<T> FromJsonArrayString<T>(string jsonArray)
        {
            return  HttpWebUtility.DeserializeJSONObject<List<T>>(jsonArray);

        }


        /// <summary>
        /// Builds the array text by hand: a null collection gives an empty string and an empty one
        /// gives "[]". With toStringElement false, each item's ToString() is written unquoted,
        /// which suits numbers; with true, each item is quoted and escaped.
        /// </summary>
        public static string ToJsonArrayString<T>(IEnumerable<T> collection, bool toStringElement = false)
        {
            if (collection != null)
            {
                var listBuilder = new System.Text.StringBuilder("[");

                foreach (T item in collection)
                {
                    // The length stays 1 while only the opening bracket has been written, so a
                    // comma goes before each later item.
                    if (listBuilder.Length > 1)
                    {
                        listBuilder.Append(',');
                    }

                    if (toStringElement)
                    {
                        // Backslashes are escaped before quotes so the backslashes added for
                        // quotes are not doubled; for example, the value a"b is written as "a\"b".
                        listBuilder.Append(string.Format("\"{0}\"", item.ToString().Replace("\\", "\\\\").Replace("\"", "\\\"")));
                    }
                    else
                    {
                        listBuilder.Append(item.ToString());
                    }
                }

                return listBuilder.Append("]").ToString();
            }
            else
            {
                return String.Empty;
            }
        }
    }

    public class NativeAccount : BaseNative
    {
        public long uid { get; set; }

        public string userName { get; set; }

        public double balance { get; set; }

        public double? budget { get; set; }

        public string resources { get; set; }

        public string allowDomain{ get; set; }

        public string[] excludeIpList { get; set; }
    }

    public class NativeAdGroup : BaseNative
    {
        public long id { get; set; }

        public long campaignId { get; set; }

        public string name { get; set; }

        public double? price { get; set; }

        public string negativeWords { get; set; }

        public string exactNegativeWords { get; set; }

        private string objectStatus;
        public string status
        {
            get { return objectStatus; }
            set	{ objectStatus = value; }
        }

        public DateTime? updateTime { get; set; }
    }

    public class NativeNegativeKeyword : BaseNative
    {
        public string[] phrase { get; set; }

        public string[] exact { get; set; }
    }
}
