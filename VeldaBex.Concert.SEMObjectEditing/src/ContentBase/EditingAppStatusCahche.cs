using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjectEditing
{
    /// <summary>
    /// Descendant counts and statuses of the current object, one entry per detail type, read from
    /// the object's provider; the editing tabs show them in their titles and icons.
    /// </summary>
    public class EditingAppStatusCahche
    {
        private static readonly EditingAppStatusCahche instance = new EditingAppStatusCahche();

        public static EditingAppStatusCahche Instance
        {
            get { return instance; }
        }

        private Dictionary<SEMObjectDetailType, ObjectDescendantStatusAndCount> objectStatusAndCount =
            new Dictionary<SEMObjectDetailType, ObjectDescendantStatusAndCount>();

        public Dictionary<SEMObjectDetailType, ObjectDescendantStatusAndCount> ObjectStatusAndCount
        {
            get { return objectStatusAndCount; }
        }

        /// <summary>
        /// Replaces the cache with the descendants of the given object: counts are added up and
        /// status flags combined per detail type. A null object leaves the cache empty.
        /// </summary>
        public void ResetObjectStatusAndCount(SEMObjectBase current)
        {
            var result = new Dictionary<SEMObjectDetailType, ObjectDescendantStatusAndCount>();
            if (current != null)
            {
                ISEMObjectsProvider provider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(current.SearchEngineID.ToString());
                var rows = provider.GetDescendantStatusAndCount(current.AccountId, current.ObjectDetailType, current.ID);
                if (rows != null)
                {
                    foreach (var group in rows.GroupBy(r => r.ObjectDetailType))
                    {
                        var item = new ObjectDescendantStatusAndCount { ObjectDetailType = group.Key };
                        foreach (var row in group)
                        {
                            item.Count += row.Count;
                            item.Status |= row.Status;
                        }
                        result[group.Key] = item;
                    }
                }
            }
            objectStatusAndCount = result;
        }
    }
}
