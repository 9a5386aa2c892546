/*
 * Maps each RegionTargetEditType value to a new editor of the matching class, returning a fresh
 * object on every call.
 */
using System;
using System.ComponentModel;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public static class RegionTargetEditFactory
    {
        public static IRegionTargetEdit CreateEdit(RegionTargetEditType type)
        {
            switch (type)
            {
                case RegionTargetEditType.ForAll:
                    return new RegionEditForAll();
                case RegionTargetEditType.ForSpecific:
                    return new RegionEditForSpecific();
                case RegionTargetEditType.ForInherit:
                    return new RegionEditForInherit();
                default:
                    // Any value outside the three handled members, such as an undefined integer
                    // cast to the enum, raises InvalidEnumArgumentException carrying that number.
                    throw new InvalidEnumArgumentException("type", (Int32)type, typeof(RegionTargetEditType));
            }
        }
    }
}
