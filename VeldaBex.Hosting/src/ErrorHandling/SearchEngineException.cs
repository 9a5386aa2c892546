/*
 * Collects search engine failures in one exception and groups the failed objects under each
 * distinct error. Callers add errors one at a time or merge a whole dictionary, and IsEmpty
 * reports whether anything was recorded. SearchEngineError is the dictionary key, so its Equals
 * and GetHashCode decide which failures share a list; SearchEngineErrorObject describes one failed
 * item with an optional date range.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Hosting.ErrorHandling
{
    [Serializable]
    public class SearchEngineException : ApplicationException
    {

        /// <summary>
        /// Each list holds the objects that hit the error used as its key.
        /// </summary>
        private Dictionary<SearchEngineError, List<SearchEngineErrorObject>> errors;

        public SearchEngineException()
        {
            errors = new Dictionary<SearchEngineError, List<SearchEngineErrorObject>>();
        }

        /// <summary>
        /// Restores the base exception state from serialized data.
        /// </summary>
        public SearchEngineException(System.Runtime.Serialization.SerializationInfo info, 
                                    System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }


        public Dictionary<SearchEngineError, List<SearchEngineErrorObject>> Errors
        {
            get { return errors; }
            set { errors = value; }
        }

        public void AddError(SearchEngineError error, SearchEngineErrorObject obj)
        {
            List<SearchEngineErrorObject> list;
            // Checks once without the lock and again inside it, so two callers adding the same new
            // error under lock(this) do not both call Add, which would throw ArgumentException for
            // the duplicate key.
            if (!errors.TryGetValue(error, out list))
            {
                lock (this)
                {
                    if (!errors.TryGetValue(error, out list))
                    {
                        list = new List<SearchEngineErrorObject>();
                        errors.Add(error, list);
                    }
                }
            }

            // A null obj still creates the key with an empty list, so IsEmpty turns false although
            // no object was recorded.
            if (obj != null)
            {
                list.Add(obj);
            }
            
        }

        /// <summary>
        /// Merges another dictionary key by key; merging {E: [a, null]} into {E: [b]} leaves {E:
        /// [b, a]}, because equal keys share one list and nulls are dropped. A key whose objects
        /// are all null still gets an empty list.
        /// </summary>
        public void AddErrors(Dictionary<SearchEngineError, List<SearchEngineErrorObject>> errorsDict)
        {
            List<SearchEngineErrorObject> list;
            foreach (SearchEngineError error in errorsDict.Keys)
            {
                if (!errors.TryGetValue(error, out list))
                {
                    lock(this)
                    {
                        if (!errors.TryGetValue(error, out list))
                        {
                            list = new List<SearchEngineErrorObject>();
                            errors.Add(error, list);
                        }
                    }
                }

                foreach (SearchEngineErrorObject obj in errorsDict[error])
                {
                    if (obj != null)
                    {
                        list.Add(obj);
                    }
                }
            }
        }

        /// <summary>
        /// Check if there is error
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Counts keys, not objects.
                return errors.Count == 0;
            }
        }
    }

    /// <summary>
    /// Type of error
    /// </summary>
    [Serializable]
    public class SearchEngineError
    {
        /// <summary>
        /// Codes for failures that carry no code of the service's own.
        /// </summary>
        public enum ErrorType
        {
            UpdateUnknow = 1
        }

        public string Message { get; set; }

        public int ErrorCode { get; set; }

        public string ErrorContent { get; set; }

        /// <summary>
        /// Two errors are equal when code and message match; ErrorContent is ignored, so errors
        /// differing only in content share one entry.
        /// </summary>
        public override bool Equals(object obj)
        {
            SearchEngineError err = obj as SearchEngineError;

            if (err == null)
            {
                return false;
            }

            
            return (err.ErrorCode == this.ErrorCode && err.Message == this.Message);
        }

        public override int GetHashCode()
        {
            // Uses the same two fields as Equals so equal errors hash alike: message "Timeout"
            // with code 5 hashes the string "Timeout@5".
            return (Message + "@" + ErrorCode).GetHashCode();
        }
    }

    /// <summary>
    /// Object which occured error
    /// </summary>
    [Serializable]
    public class SearchEngineErrorObject
    {
        public SearchEngineErrorObject()
        { 
        }

        /// <summary>
        /// Sets only the date range; the other properties stay at their defaults until assigned.
        /// </summary>
        public SearchEngineErrorObject(DateTime startDate, DateTime endDate)
        {
            this.StartDate = startDate;
            this.EndDate = endDate;
        }

        public string Name { get; set; }

        public long Id { get; set; }

        public int DetailType { get; set; }

        public int ObjectStatus { get; set; }

        public string Detail { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
