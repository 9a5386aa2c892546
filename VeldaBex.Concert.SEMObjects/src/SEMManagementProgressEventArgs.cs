/*
 * Carries progress details for SEM management work: an optional current object, an optional set of
 * objects, a message, and two completion counters. The object-only and set-only constructors both
 * forward to the three-argument constructor, passing null for whichever part they lack.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.SEMObjects
{
    public partial class SEMManagementProgressEventArgs : EventArgs
    {
        public SEMManagementProgressEventArgs()
        {
        }

        public SEMManagementProgressEventArgs(SEMObjectBase semObject, string message) : this(semObject, null, message)
        {
        }

        public SEMManagementProgressEventArgs(IEnumerable<SEMObjectBase> semObjects, string message) : this(null, semObjects, message)
        {
        }

        /// <summary>
        /// Only the message is set here, so CurrentObject and SEMObjects stay null.
        /// </summary>
        public SEMManagementProgressEventArgs(string message)
        {
            Message = message;
        }

        public SEMManagementProgressEventArgs(SEMObjectBase semObject, IEnumerable<SEMObjectBase> semObjects, string message)
        {
            CurrentObject = semObject;
            SEMObjects = semObjects;
            Message = message;
        }

        #region Public Properties

        public SEMObjectBase CurrentObject { get; private set; }

        public IEnumerable<SEMObjectBase> SEMObjects { get; private set; }

        public string Message { get; private set; }

        /// <summary>
        /// Unlike the three properties above, these two counters have public setters, so handlers
        /// can update them after construction.
        /// </summary>
        public int CompletedKeywords { get; set; }

        public int CompletedAds { get; set; }

        #endregion
    }
}
