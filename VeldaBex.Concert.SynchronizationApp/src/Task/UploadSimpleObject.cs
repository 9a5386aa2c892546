/*
 * Upload job for one object that also holds a caller-supplied dictionary mapping objects to groups
 * of related objects, stored by reference rather than copied.
 */
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    public class UploadSimpleObject : UploadBaseObject
    {
        private Dictionary<SEMObjectBase, IEnumerable<SEMObjectBase>> DicObjects;
        public UploadSimpleObject(SEMObjectBase obj, Dictionary<SEMObjectBase, IEnumerable<SEMObjectBase>> dic)
        {
            this.InnerObject = obj;
            this.DicObjects = dic;
            this.IsFinished = false;
        }
    }
}
