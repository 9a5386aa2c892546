/*
 * Declares a list of SEMObjectBase items that exposes its parent object and lets callers bracket a
 * run of changes between BeginUpdate and EndUpdate.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjects
{
    public interface ISEMObjectList<T> : IList<T> where T : SEMObjectBase
    {
        SEMObjectBase Parent { get; }

        void BeginUpdate();

        void EndUpdate();
    }
}
