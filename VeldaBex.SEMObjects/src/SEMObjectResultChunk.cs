/*
 * Carries one page of query results. It holds a total count and a result count, both stored
 * exactly as passed, the raw result sequence exposed as typed items, and an optional IDisposable
 * that is released by Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VeldaBex.SEMObjects
{
    public sealed class SEMObjectResultChunk<T> : IDisposable
    {
        #region Constructor

        public SEMObjectResultChunk(int totalCount, int resultCount, IEnumerable result, IDisposable disposableResult)
        {
            this.totalCount = totalCount;
            this.resultCount = resultCount;
            this.result = result;
            this.disposableResult = disposableResult;
        }

        #endregion // Constructor

        #region Finalizer

        ~SEMObjectResultChunk()
        {
            Dispose(false);
        }

        #endregion // Finalizer

        #region Properites

        public int TotalCount
        {
            get { return totalCount; }
        }
        private int totalCount;

        public int ResultCount
        {
            get { return resultCount; }
        }
        private int resultCount;

        public IEnumerable<T> Result
        {
            get
            {
                // This is an iterator, so each enumeration walks result again and casts each
                // element to T. A mismatched element throws InvalidCastException only when
                // enumeration reaches it.
                foreach (var semObject in result)
                {
                    yield return (T)semObject;
                }
            }
        }
        private IEnumerable result;

        #endregion // Properties

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the explicit Dispose path releases disposableResult, because the finalizer passes
        /// false and touches nothing. Nulling the field makes repeated Dispose calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing && disposableResult != null)
            {
                disposableResult.Dispose();
                disposableResult = null;
            }
        }

        private IDisposable disposableResult;

        #endregion // IDisposable Members
    }
}
