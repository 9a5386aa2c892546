/*
 * Holds one chunk of search results together with the overall match count and the size of the
 * chunk. Items are stored untyped and are cast to T only as Result is enumerated. An optional
 * disposable that is passed in is released by Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// Wraps search results as chunk for the results.
    /// </summary>
    public sealed class SEMObjectResultChunk<T> : IDisposable
    {
        private readonly int totalCount;
        private readonly int resultCount;
        private readonly IEnumerable result;
        private IDisposable disposableResult = null;

        /// <summary>
        /// The counts are stored exactly as given, with nothing checking them against the number of
        /// items in result.
        /// </summary>
        public SEMObjectResultChunk(int totalCount, int resultCount, IEnumerable result, IDisposable disposableResult)
        {
            this.totalCount = totalCount;
            this.resultCount = resultCount;
            this.result = result;
            this.disposableResult = disposableResult;
        }

        /// <summary>
        /// For example, a search with 250 matches returned in chunks of 50 gives TotalCount 250 and
        /// ResultCount 50.
        /// </summary>
        public int TotalCount
        {
            get { return totalCount; }
        }

        public int ResultCount
        {
            get { return resultCount; }
        }

        public IEnumerable<T> Result
        {
            get
            {
                foreach (object value in result)
                {
                    // The cast runs lazily, so an element that is not a T throws only when
                    // enumeration reaches it, and each enumeration walks result again.
                    yield return (T)value;
                }
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (disposableResult != null)
                {
                    disposableResult.Dispose();
                    // Clearing the reference makes a second Dispose call do nothing.
                    disposableResult = null;
                }
            }
        }

        #endregion
    }
}
