/*
 * Event data shared by the management progress events. It carries a current object, a set of
 * objects and a message, which are fixed at construction, plus keyword and ad counters that
 * callers may update afterwards.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.SEMObjects
{
    public class SEMManagementProgressEventArgs : EventArgs
    {
        public SEMManagementProgressEventArgs()
            : base()
        { }

        public SEMManagementProgressEventArgs(SEMObjectBase semObject, string message)
            : this(semObject, null, message)
        { }
        public SEMManagementProgressEventArgs(IEnumerable<SEMObjectBase> semObjects, string message)
            : this(null, semObjects, message)
        { }
        /// <summary>
        /// Both shorter constructors funnel here. The single-object one leaves SEMObjects null, and
        /// the collection one leaves CurrentObject null.
        /// </summary>
        public SEMManagementProgressEventArgs(SEMObjectBase semObject, IEnumerable<SEMObjectBase> semObjects, string message)
        {
            CurrentObject = semObject;
            SEMObjects = semObjects;
            Message = message;
        }

        public SEMObjectBase CurrentObject { get; private set; }
        public IEnumerable<SEMObjectBase> SEMObjects { get; private set; }
        public string Message { get; private set; }

        /// <summary>
        /// Unlike the fields set in the constructor, the two counters have public setters, so a
        /// handler or raiser may change them after the event is created.
        /// </summary>
        public int CompletedKeywords { get; set; }

        public int CompletedAds { get; set; }
    }
}
