/*
 * Decides whether a node gets the "Cascade" style from the combined edit status of related
 * objects, which SEMObjectParackleInfo gathers through the object container. The facade builds
 * this updator with a DeletedStatusStyleUpdator successor and hands that successor to the base
 * class. CanUpdate queries the combined status up to twice. It then matches on a Deleted result,
 * or on an Updated result that the target itself doesn't share.
 */
using System;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.AccountNavigatorApp.Controls;


namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class CascadeStatusStyleUpdator : UncommonStatusStyleUpdator
    {
        IObjectContainer _objectContainer;

        public CascadeStatusStyleUpdator(IObjectContainer objectContainer)
        {
            _objectContainer = objectContainer;
        }

        public CascadeStatusStyleUpdator(IObjectContainer objectContainer, IStatusStyleUpdator successor)
            : base(successor)
        {
            if (objectContainer == null)
            {
                throw new ArgumentNullException("objectContainer");
            }

            _objectContainer = objectContainer;
        }

        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            // Fenvitor accounts never take the cascade style.
            if (targetObject.ObjectType == SEMObjectType.FenvitorAccount )
            {
                return false;
            }

            var parackleInfo = new SEMObjectParackleInfo(targetObject, _objectContainer);

            var cascadeStatus = EditingSubjectStatus.None;

            // A non-cloned target first checks the cloned objects. A cloned target skips this step
            // and leaves the status at None, so the second query always runs for it.
            if(!targetObject.LocalState.HasFlag(LocalObjectState.Cloned))
            {
                cascadeStatus = parackleInfo.GetTotalStatus(new Predicate<SEMObjectBase>(o => o.LocalState.HasFlag(LocalObjectState.Cloned)));
            }

            // The second query runs only when the first found neither Updated nor Deleted. Its
            // predicates test exact equality, so objects that carry extra flags are left out.
            if (!(cascadeStatus.HasFlag(EditingSubjectStatus.Updated) || cascadeStatus.HasFlag(EditingSubjectStatus.Deleted)))
            {
                if (!targetObject.LocalState.HasFlag(LocalObjectState.Cloned))
                {
                    cascadeStatus = parackleInfo.GetTotalStatus(new Predicate<SEMObjectBase>(o => o.LocalState == LocalObjectState.None));
                }
                else
                {
                    cascadeStatus = parackleInfo.GetTotalStatus(new Predicate<SEMObjectBase>(o => o.LocalState == LocalObjectState.Cloned));
                }
            }

            if ( (cascadeStatus.HasFlag(EditingSubjectStatus.Updated) && targetObject.EditStatus != EditingSubjectStatus.Updated)
                ||( (cascadeStatus.HasFlag(EditingSubjectStatus.Deleted))))
            {
                // && binds tighter than ||, so a Deleted result always matches, while an
                // Updated-only result matches only when the target has no validation error or
                // warning. Example: the result is Updated, the target's EditStatus is None and
                // ValidationWarning is set, so this returns false.
                return cascadeStatus.HasFlag(EditingSubjectStatus.Deleted) || (!targetObject.LocalState.HasFlag(LocalObjectState.ValidationError)  ) && (!targetObject.LocalState.HasFlag(LocalObjectState.ValidationWarning));
            }
            return false;
        }

        protected override string StatusName
        {
            get
            {
                return "Cascade";
            }
        }
    }
}
