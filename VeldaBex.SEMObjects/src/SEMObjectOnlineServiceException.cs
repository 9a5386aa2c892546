/*
 * Exceptions for failed calls to an online search-engine service. They can carry a message for
 * each failed object and, for create failures, the IDs of the objects that were created.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.SEMObjects
{
    public class SEMObjectOnlineServiceException : ApplicationException
    {
        public SEMObjectOnlineServiceException()
            : base()
        { }

        public SEMObjectOnlineServiceException(string message)
            : base(message)
        {
        }

        public SEMObjectOnlineServiceException(string message, Exception inner)
            : base(message, inner)
        {

        }

        /// <summary>
        /// Keeps the given dictionary as FailedObjectMessages; the other constructors leave it
        /// null.
        /// </summary>
        public SEMObjectOnlineServiceException(
            Dictionary<SEMObjectBase, string> failedObjects,
            string message,
            Exception inner)
            : base(message, inner)
        {
            FailedObjectMessages = failedObjects;
        }

        public Dictionary<SEMObjectBase, string> FailedObjectMessages { get; set; }
    }

    public class SEMObjectOnlineServiceCreateException : SEMObjectOnlineServiceException
    {
        /// <summary>
        /// Reports a partial create: SuccessfulIds holds the IDs that were created, alongside the
        /// failed objects' messages.
        /// </summary>
        public SEMObjectOnlineServiceCreateException(
            Dictionary<SEMObjectBase, string> failedObjects,
            IEnumerable<long> successfulIds,
            string message,
            Exception inner)
            : base(failedObjects, message, inner)
        {
            SuccessfulIds = successfulIds;
        }

        public IEnumerable<long> SuccessfulIds { get; set; }
    }
}
