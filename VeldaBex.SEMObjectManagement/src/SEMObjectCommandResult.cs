/*
 * Holds the outcome of a command in one of two forms: an in-memory sequence of objects or
 * integers, or an open data reader whose rows are turned into objects on demand by a builder
 * delegate. Each constructor decides the form by which fields it sets, along with a total count
 * and, for most, a result count. Result yields the in-memory sequence when one was given;
 * otherwise it reads every row of every result set through the object builder or the validation
 * result builder. The instance owns the reader and closes it on Dispose, so enumeration must
 * finish before disposal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// Represents a command results
    /// </summary>
    internal class SEMObjectCommandResult : IDisposable
    {
        private SEMObjectBuilder objectBuilder;
        private IDataReader reader;
        private bool hasPerfData;
        private bool needPrepopulateTagForObjects;

        private int totalCount;
        private int resultCount;
        private SEMObjectDetailType resultType;
        private SEMSimpleObjectBuilder simpleObjectBuilder;
        private SEMValidationResultBuilder validationResultBuilder;
        private DateTime lastUpdateTime;
        private IEnumerable<object> enumerableResult;
        private IEnumerable<int> enumerableIntResult;

     
        public SEMObjectCommandResult(int totalCount, IEnumerable<int> enumerable)
        {
            this.enumerableIntResult = enumerable;
            this.totalCount = totalCount;
        }

        public SEMObjectCommandResult(int totalCount, IEnumerable<object> enumerable)
        {
            this.enumerableResult = enumerable;
            this.totalCount = totalCount;
        }
        public SEMObjectCommandResult(int totalCount, int resultCount, IEnumerable<object> enumerable)
        {
            this.enumerableResult = enumerable;
            this.totalCount = totalCount;
            this.resultCount = resultCount;
        }

        public SEMObjectCommandResult(int totalCount, int resultCount, IDataReader reader, SEMObjectBuilder objectBuilder, SEMObjectDetailType resultType, bool hasPerfData)
        {
            this.totalCount = totalCount;
            this.resultCount = resultCount;
            this.reader = reader;
            this.objectBuilder = objectBuilder;
            this.resultType = resultType;
            this.hasPerfData = hasPerfData;
        }

        public SEMObjectCommandResult(int totalCount, int resultCount, IDataReader reader, SEMSimpleObjectBuilder simpleObjectBuilder)
        {
            this.totalCount = totalCount;
            this.resultCount = resultCount;
            this.reader = reader;
            this.simpleObjectBuilder = simpleObjectBuilder;
        }

        public SEMObjectCommandResult(int totalCount, int resultCount, IDataReader reader, SEMSimpleObjectBuilder simpleObjectBuilder, DateTime lastUpdateTime)
            : this(totalCount, resultCount, reader, simpleObjectBuilder)
        {
            this.lastUpdateTime = lastUpdateTime;
        }


        public SEMObjectCommandResult(SEMValidationResultBuilder validationResultBuilder, int totalCount, IDataReader reader, int reserved)
        {
            // Validation results use the total count as the result count; the last parameter is
            // not read.
            this.totalCount = this.resultCount = totalCount;
            this.reader = reader;
            this.validationResultBuilder = validationResultBuilder;
        }

        ~SEMObjectCommandResult()
        {
            Dispose(false);
        }

        public DateTime LastUpdateTime
        {
            get { return lastUpdateTime; }
        }
        public int TotalCount
        {
            get { return totalCount; }
        }

        public int ResultCount
        {
            get { return resultCount; }
        }

        public IEnumerable<int> IntResult
        {
            get
            {
                // Without an integer sequence, IntResult yields nothing rather than failing.
                if (enumerableIntResult != null)
                {
                    foreach (int result in enumerableIntResult)
                    { yield return result; }
                }
                
            }
        }

        public IEnumerable<object> Result
        {
            get
            {
                if (enumerableResult != null)
                {
                    foreach (object obj in enumerableResult)
                    { yield return obj; }

                }
                else
                {
                    // The list is sized from ResultCount to hold each object built from the
                    // reader; it is created only when an object builder is present.
                    List<SEMObjectBase> objectResult = null;
                    if (objectBuilder != null)
                    {
                        objectResult = new List<SEMObjectBase>(ResultCount);
                    }

                    // The do/while walks every result set the reader returns: after the rows of
                    // one set run out, NextResult moves to the next, and the loop ends when none
                    // remain.
                    do
                    {
                        while (reader.Read())
                        {
                            // The object builder takes priority over the validation builder when
                            // both are set; with neither, the first row throws.
                            if (objectBuilder != null)
                            {
                                // Objects are built and yielded one row at a time, so the reader
                                // must stay open until the caller stops enumerating.
                                SEMObjectBase obj = objectBuilder(reader, resultType, hasPerfData);
                                objectResult.Add(obj);
                                yield return obj;
                            }
                            else if (validationResultBuilder != null)
                            {
                                yield return validationResultBuilder(reader);         
                            }
                            else
                            {
                                throw new Exception("No valid object builder found");
                            }
                        }
                    }
                    while (reader.NextResult());
                }
            }
        }
          
        /// <summary>
        /// Only an explicit Dispose closes the reader; the finalizer passes false because the
        /// reader may already have been finalized, and clearing the field makes repeated calls do
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Close reader first.
            if (disposing && reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
