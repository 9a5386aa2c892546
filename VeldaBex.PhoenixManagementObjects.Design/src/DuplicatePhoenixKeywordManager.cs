/*
 * Builds newline-separated text keys for order items: one from the grandparent's name, the
 * parent's name and the keyword, and a longer one that appends the link, match type, pause state
 * and price.
 */
using System;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.SEMObjects.Design;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public class DuplicatePhoenixKeywordManager: DuplicateManagerBase
    {
     
        public override string ComparableString(SEMObjectBase a)
        {
            // The cast throws if a is not a PhoenixOrderItem, and a null Parent or grandparent
            // throws when it is dereferenced.
            var OI = (PhoenixOrderItem)a;
            return PhoenixObjectUtils.GetTrimLowerString(OI.Parent.Parent.Name) + Environment.NewLine +
                PhoenixObjectUtils.GetTrimLowerString(OI.Parent.Name) + Environment.NewLine +
                PhoenixObjectUtils.GetTrimLowerString(OI.Keyword) + Environment.NewLine;
        }

        public override String UpdatebleString(SEMObjectBase a)
        {
            var OI = (PhoenixOrderItem)a;
    
            // Starts with the comparable key, so items with equal keys differ here only in link,
            // match type, pause state or price.
            return ComparableString(a) +
                PhoenixObjectUtils.GetTrimString(OI.LinkUrl) + Environment.NewLine +
                PhoenixObjectUtils.GetKeywordType(OI.MatchType) + Environment.NewLine +
                PhoenixObjectUtils.GetPaused(OI.Pause) + Environment.NewLine +
                OI.Price;
                
        }
    }
}
