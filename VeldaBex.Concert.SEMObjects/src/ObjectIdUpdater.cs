// Base of the connectors' id updaters (the ObjectIdsUpdater of the Phoenix and Fenvitor local providers): after an upload the platform's
// new ids replace the local ids, first in the local database, then on the objects themselves.
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.SEMObjects
{
    public abstract class ObjectIdUpdater
    {
        public void Update(long accountId, IEnumerable<SEMObjectBase> objects, IEnumerable<long> newLongIds)
        {
            var objectList = objects.ToList();
            var idList = newLongIds.ToList();
            DoUpdate(accountId, objectList, idList);
            UpdateObjectIds(objectList, idList);
        }

        protected abstract void DoUpdate(long accountId, IEnumerable<SEMObjectBase> objects, IEnumerable<long> newLongIds);

        /// <summary>
        /// Copies the new ids onto the objects by position.
        /// </summary>
        protected virtual void UpdateObjectIds(IEnumerable<SEMObjectBase> objects, IEnumerable<long> newLongIds)
        {
            using (var objtor = objects.GetEnumerator())
            using (var idtor = newLongIds.GetEnumerator())
            {
                while (objtor.MoveNext() && idtor.MoveNext())
                {
                    objtor.Current.ID = idtor.Current;
                }
            }
        }
    }
}
