/*
 * Combines several independent BloomFilter instances of the same capacity, three by default and at
 * least two, so a string must match in every one to count as present. Because each inner filter
 * seeds its hashes from its own hash code, the filters generally set different bits for one
 * string, which lowers false positives. Add feeds every filter and Existed stops at the first
 * miss.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Algorithms
{
    public class BloomFilter2 : IDisposable
    {
        private List<BloomFilter> filters;

        public BloomFilter2(int capacity) : this(capacity, 3)
        {

        }

        public BloomFilter2(int capacity, int filtersCount)
        {
            if (filtersCount < 2)
            {
                throw new ArgumentException("FiltersCount must be greater than 1");
            }
            filters = new List<BloomFilter>();
            for (int i = 0; i < filtersCount; i++)
            {
                filters.Add(new BloomFilter(capacity));
            }
        }

        public bool Add(string str)
        {
            bool isAdded = false;
            // There is no early exit, since every filter must receive the string even after one
            // reports new bits.
            foreach (var filter in filters)
            {
                if (filter.Add(str))
                {
                    isAdded = true;
                }
            }
            // True if any inner filter set at least one new bit; null or empty strings give false
            // from each filter.
            return isAdded;
        }

        public bool Existed(string str)
        {
            bool isMatched = true;
            // Returns false on the first filter that lacks the string.
            foreach(var filter in filters)
            {
                if (!filter.Existed(str))
                {
                    isMatched = false;
                    break;
                }
            }
            return isMatched;
        }

        #region IDisposable Members

        private void Dispose(bool disposing)
        {
            // After the list is cleared, Add returns false and Existed returns true for any
            // string, because its loop no longer runs.
            if (disposing && (filters != null))
            {
                foreach (BloomFilter item in filters)
                {
                    item.Dispose();
                }
                filters.Clear();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
