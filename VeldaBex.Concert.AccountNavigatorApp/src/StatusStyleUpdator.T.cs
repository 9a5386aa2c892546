/*
 * Adds a type filter to the status updater. CanUpdate is sealed, casts the object to TSEMObject
 * and returns false for null or any other type, so subclasses decide only through RealCanUpdate on
 * a correctly typed object.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public abstract class StatusStyleUpdator<TSEMObject> : StatusStyleUpdator where TSEMObject : SEMObjectBase
    {
        protected sealed override bool CanUpdate(SEMObjectBase targetObject)
        {
            TSEMObject realSEMObject = targetObject as TSEMObject;
            if (realSEMObject == null)
            {
                return false;
            }

            return this.RealCanUpdate(realSEMObject);
        }

        protected abstract bool RealCanUpdate(TSEMObject realSEMObject);
    }
}
