/*
 * Callback type that takes a parent SEMObjectBase and returns a SEMObjectBase.
 */
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjects.Design
{
    public delegate SEMObjectBase CreateSEMObject(SEMObjectBase parent);
}
