/*
 * Builds text keys for Phoenix ad groups: a match key from the parent's name and the group's own
 * name, each passed through GetTrimLowerString, and an update key that adds pause state and max
 * price, so matching groups with differing settings can be told apart.
 */
using System;
using VeldaBex.SEMObjects.Design;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public class DuplicatePhoenixAdGroupManager : DuplicateManagerBase
    {
        #region Override DuplicateManagerBase members

        public override string ComparableString(SEMObjectBase a)
        {
            // The cast throws InvalidCastException for any object that is not a PhoenixAdGroup.
            PhoenixAdGroup tempA = (PhoenixAdGroup)a;
            return PhoenixObjectUtils.GetTrimLowerString(tempA.Parent.Name) + Environment.NewLine +
                    PhoenixObjectUtils.GetTrimLowerString(tempA.Name) + Environment.NewLine;
        }

        public override string UpdatebleString(SEMObjectBase a)
        {
            PhoenixAdGroup tempA = (PhoenixAdGroup)a;

            return ComparableString(a) +
                    PhoenixObjectUtils.GetPaused(tempA.Pause) + Environment.NewLine +
                    tempA.MaxPrice + "";
        }

        #endregion
    }
}
