/*
 * Declares the contract for working with remote objects of an account: reading a parent's children
 * of a given detail type (all, by a set of ids, or one by id), creating, updating and deleting
 * batches of objects under a parent, and refreshing objects from the server. It also covers
 * cancelling work, testing the connection and reporting progress through an event.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace VeldaBex.Concert.SEMObjects
{
    public interface ISEMOnlineService
    {
        void Cancel();
        /// <summary>
        /// Unlike the next overload, this one takes no ids to narrow the children returned.
        /// </summary>
        IEnumerable<SEMObjectBase> GetChildObjects(SEMAccountBase account, SEMObjectBase parent, SEMObjectDetailType childObjectType);
        IEnumerable<SEMObjectBase> GetChildObjects(SEMAccountBase account, SEMObjectBase parent, SEMObjectDetailType childObjectType, IEnumerable<long> ids);
        /// <summary>
        /// This is the one-object counterpart of the ids overload, returning a single object
        /// instead of a sequence.
        /// </summary>
        SEMObjectBase GetChildObject(SEMAccountBase account
                                    , SEMObjectBase parent
                                    , SEMObjectDetailType childObjectType
                                    , long childObjectId);

        /// <summary>
        /// Returns the server-assigned ids of the created objects.
        /// </summary>
        IEnumerable<long> CreateObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects);
        void UpdateObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects);
        void DeleteObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects);

        void TestConnection();

        event System.EventHandler<SEMManagementProgressEventArgs> ProgressEventHandler;

        /// <summary>
        /// Fetches the current server state of the given objects and returns it as fresh instances.
        /// </summary>
        IEnumerable<SEMObjectBase> RefreshObjects(SEMAccountBase account, IEnumerable<SEMObjectBase> objects);
    }
}
