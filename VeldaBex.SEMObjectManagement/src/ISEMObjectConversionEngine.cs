/*
 * Internal engine contract with the same conversion shape: a single object or a sequence, with
 * children optionally included.
 */
using System.Collections.Generic;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    internal interface ISEMObjectConversionEngine
    {
        SEMObjectBase ConvertTo(SEMObjectBase from, bool includeChildren);

        IEnumerable<SEMObjectBase> ConvertTo(IEnumerable<SEMObjectBase> from, bool includeChildren);
    }
}
