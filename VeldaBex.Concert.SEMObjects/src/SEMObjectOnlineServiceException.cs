/*
 * Defines an exception for online-service failures that can carry the objects that failed and,
 * optionally, a message for each of them.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.SEMObjects
{
    public class SEMObjectOnlineServiceException : ApplicationException
    {
        public SEMObjectOnlineServiceException()
        { }

        public SEMObjectOnlineServiceException(string message)
            : base(message)
        { }

        public SEMObjectOnlineServiceException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// In this constructor, FailedObjectsWithMessage stays null.
        /// </summary>
        public SEMObjectOnlineServiceException(IEnumerable<SEMObjectBase> failedObjects, string message, Exception inner)
            : base(message, inner)
        {
            this.FailedObjects = failedObjects;
        }

        public SEMObjectOnlineServiceException(Dictionary<SEMObjectBase, string> failedObjectsWithMessage, string message, Exception inner)
            : base(message, inner)
        {
            this.FailedObjectsWithMessage = failedObjectsWithMessage;
            // FailedObjects is the dictionary's live Keys view, so later changes to the dictionary
            // show through it, and a null dictionary throws here.
            this.FailedObjects = failedObjectsWithMessage.Keys;
        }

        public IEnumerable<SEMObjectBase> FailedObjects { get; set; }

        public Dictionary<SEMObjectBase, string> FailedObjectsWithMessage { get; set; }
    }
}
