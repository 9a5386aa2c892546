/*
 * Provides a single shared equality comparer that matches strings ordinally and ignores case, for
 * use with dictionaries and LINQ set operations. The instance is created lazily under a lock.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.AutoPosition.UI.Common
{
    public sealed class StringIgnoreCaseCamparer : IEqualityComparer<string>
    {
        private static object lockObj = new object();
        private static StringIgnoreCaseCamparer _instance;
        private StringIgnoreCaseCamparer() { }


        #region IEqualityComparer<string> 成员

        public bool Equals(string x, string y)
        {
            // Two nulls compare equal, and a null never equals a non-null string.
            return string.Compare(x, y, StringComparison.OrdinalIgnoreCase) == 0;
        }

        public int GetHashCode(string obj)
        {
            // Uses the matching OrdinalIgnoreCase hash, so strings that differ only in case hash
            // the same, as Equals requires.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(obj);
        }

        #endregion

        public static StringIgnoreCaseCamparer Instance
        {
            get
            {
                // The outer check avoids taking the lock after the first creation; the inner check
                // stops two threads from each creating an instance.
                if (_instance == null)
                {
                    lock (lockObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new StringIgnoreCaseCamparer();
                        }
                    }
                }
                return _instance;
            }
        }
    }
}
