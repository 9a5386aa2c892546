namespace VeldaBex.Concert.SEMObjectManagement
{
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Shared;
    using System;
    using System.Collections.Generic;

    public sealed class DuplicateKey
    {
        public DuplicateKey(SEMObjectDetailType childType, SEMObjectBase parentObject)
        {
            ChildType = childType;
            ParentObject = parentObject;
        }

        public SEMObjectDetailType ChildType { get; set; }
        public SEMObjectBase ParentObject { get; set; }
        public override int GetHashCode()
        {
            // The child type's numeric value is added to the parent's hash, so different type and
            // parent pairs can give the same sum.
            return (int)ChildType + ParentObject.GetHashCode();
        }
    }

    public abstract class DuplicateObjectsCacheBase
    {
        /// <summary>
        /// Keyed by the child type and parent object pair, so each pair has its own entry.
        /// </summary>
        private IDictionary<Tuple<SEMObjectDetailType, SEMObjectBase>, IList<SEMObjectBase>> _duplicateObjectsCache = new Dictionary<Tuple<SEMObjectDetailType, SEMObjectBase>, IList<SEMObjectBase>>();

        public virtual bool CacheEnabled { get; set; }
        public virtual Func<long, SEMObjectBase, SEMObjectDetailType, SEMObjectResultChunk<SEMObjectBase>> DuplicateObjectsGetter { get; set; }

        public virtual IEnumerable<SEMObjectBase> GetDuplicateObjects(long accountId, DuplicateKey key)
        {
            //Try Getting from Cache First.
            IList<SEMObjectBase> cachedResult = default(IList<SEMObjectBase>);

            lock (_duplicateObjectsCache)
            {
                var hashKey = Tuple.Create(key.ChildType, key.ParentObject);

                if (!_duplicateObjectsCache.TryGetValue(hashKey, out cachedResult))
                {
                    cachedResult = new List<SEMObjectBase>();

                    // The loader runs while the lock is held, so callers for any key wait until it
                    // returns.
                    using (var selectedResultSet = DuplicateObjectsGetter(accountId, key.ParentObject, key.ChildType))
                    {
                        // A null chunk still caches an empty list, so the loader is not called
                        // again for this key until the cache is reset.
                        if (selectedResultSet != null)
                        {
                            selectedResultSet.Result.Each(o =>
                            {
                                if ((o.LocalStatus != SEMObjectStatus.IsPendingLocalDeletion && !o.IsServerDeleted))
                                {
                                    cachedResult.Add(o);
                                }
                            });
                        }
                    }

                    _duplicateObjectsCache.Add(hashKey, cachedResult);
                }
                else
                {
                    cachedResult = _duplicateObjectsCache[hashKey];
                }
                // The cached list itself is returned, so every caller shares that one instance.
                return cachedResult;
            }
        }

        public void ResetDuplicateCache()
        {
            lock (_duplicateObjectsCache)
            {
                _duplicateObjectsCache.Clear();
            }
        }
    }
}
