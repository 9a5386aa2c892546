/*
 * Gives the "Deleted" style when the local Deleted flag is set or the edit status is Deleted. The
 * facade reaches this updator only as CascadeStatusStyleUpdator's successor.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.AccountNavigatorApp.Controls;


namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class DeletedStatusStyleUpdator: UncommonStatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            return targetObject.LocalState.HasFlag(LocalObjectState.Deleted) || targetObject.EditStatus == EditingSubjectStatus.Deleted;
        }

        protected override string StatusName
        {
            get
            {
                return "Deleted";
            }
        }
    }
}
