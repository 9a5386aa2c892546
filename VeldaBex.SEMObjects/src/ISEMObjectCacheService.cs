/*
 * Declares a cache of SEM objects. It adds, removes and looks up single objects or sequences,
 * either by instance or by id and detail type. It can drop a parent's descendants, optionally of
 * one child detail type only, and list children by parent id. Untyped object overloads sit beside
 * the SEMObjectBase ones.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.SEMObjects
{
    public interface ISEMObjectCacheService
    {
        void Add(object item);

        object Find(object item);

        void Remove(object item);

        void Clear();

        void Add(SEMObjectBase item);

        void Add<T>(IEnumerable<T> items) where T : SEMObjectBase;

        void Remove(SEMObjectBase item);

        void RemoveDescendant(SEMObjectBase parentObject);

        void RemoveDescendant(SEMObjectBase parentObject, SEMObjectDetailType childType);

        void Remove<T>(IEnumerable<T> items) where T : SEMObjectBase;

        void RemoveSelf<T>(IEnumerable<T> items) where T : SEMObjectBase;

        bool Contains(SEMObjectBase item);

        SEMObjectBase Find(long id, SEMObjectDetailType objectType);

        IEnumerable<SEMObjectBase> FindChildren(long parentId, SEMObjectDetailType parentObjectType);
    }  
}
