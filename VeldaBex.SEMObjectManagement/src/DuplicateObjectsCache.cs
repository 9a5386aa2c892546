namespace VeldaBex.SEMObjectManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VeldaBex.SEMObjects;

    /// <summary>
    /// Duplicate objects cache.
    /// </summary>
    public sealed class DuplicateObjectsCache
    {
        /// <summary>
        /// Lock object.
        /// </summary>
        private static object syncObj = new object();

        /// <summary>
        /// store the duplicate objects.
        /// </summary>
        private static Dictionary<Tuple<SEMObjectDetailType, SEMObjectBase>, IEnumerable<SEMObjectBase>> duplicateObjectsCache = new Dictionary<Tuple<SEMObjectDetailType, SEMObjectBase>, IEnumerable<SEMObjectBase>>();

        /// <summary>
        /// Duplicated key.
        /// </summary>
        public class DuplicateKey
        {
            /// <summary>
            /// Initializes a new instance of the DuplicateKey class.
            /// </summary>
            public DuplicateKey(SEMObjectDetailType childType, SEMObjectBase parentObject)
            {
                this.ChildType = childType;
                this.ParentObject = parentObject;
            }

            /// <summary>
            /// Gets or sets Child Type.
            /// </summary>
            public SEMObjectDetailType ChildType { get; set; }

            /// <summary>
            /// Gets or sets Parent Object.
            /// </summary>
            public SEMObjectBase ParentObject { get; set; }

            /// <summary>
            /// Get Hash Code.
            /// </summary>
            public override int GetHashCode()
            {
                // Adds the enum value to the parent's hash code, so for example a child type of 2
                // with a parent hash of 100 gives 102, the same as a child type of 3 with a parent
                // hash of 99.
                return (int)this.ChildType + this.ParentObject.GetHashCode();
            }
        }

        /// <summary>
        /// Get duplicate objects.
        /// </summary>
        public static IEnumerable<SEMObjectBase> GetDuplicateObjects(DuplicateObjectsCache.DuplicateKey key)
        {
            List<SEMObjectBase> data = null;
            var cacheKey = Tuple.Create(key.ChildType, key.ParentObject);
            IEnumerable<SEMObjectBase> cached;
            // The lookup and the load both run under the lock.
            lock (syncObj)
            {
            if (!duplicateObjectsCache.TryGetValue(cacheKey, out cached))
            {
                lock (syncObj)
                {
                    data = new List<SEMObjectBase>();
                    var result = SEMObjectManagementManager.Manager.GetDuplicateChildObjects(key.ParentObject, key.ChildType, null, null);
                    // The result is disposed only after its items have been copied into the list.
                    using (result)
                    {
                        foreach (var item in result.Result)
                        {
                            data.Add(item);
                        }
                    }

                    duplicateObjectsCache.Add(cacheKey, data);
                }
            }
            else
            {
                // Hands out a fresh copy, so callers cannot change the cached list.
                data = cached.ToList<SEMObjectBase>();
            }
            }

            return data;
        }

        /// <summary>
        /// Reset duplicate cache.
        /// </summary>
        public static void ResetDuplicateCache()
        {
            lock (syncObj)
            {
                duplicateObjectsCache.Clear();
            }
        }
    }
}
