/*
 * Public contract for converting SEM objects, either one or a sequence, optionally carrying their
 * children into the converted result.
 */
using System.Collections.Generic;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    public interface ISEMObjectConversion
    {
        SEMObjectBase ConvertTo(SEMObjectBase fromObject, bool includeChildren);

        IEnumerable<SEMObjectBase> ConvertTo(IEnumerable<SEMObjectBase> fromObjects, bool includeChildren);
    }
}
