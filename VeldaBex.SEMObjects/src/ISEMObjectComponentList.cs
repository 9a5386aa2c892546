/*
 * Declares a list of SEMObjectComponent items that knows its parent component and brackets bulk
 * changes with BeginUpdate and EndUpdate.
 */
using System.Collections;
using System.Collections.Generic;

namespace VeldaBex.Concert.SEMObjects
{
    public interface ISEMObjectComponentList<T> : IList<T> where T : SEMObjectComponent
    {
        SEMObjectComponent Parent { get; }

        void BeginUpdate();

        void EndUpdate();
    }   
}
