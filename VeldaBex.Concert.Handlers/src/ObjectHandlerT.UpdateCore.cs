using System;

namespace VeldaBex.Concert.Handlers
{
    public abstract partial class ObjectHandler<T>
    {
        /// <summary>
        /// Saves the items as they are. Only handlers that support it override this.
        /// </summary>
        protected virtual UpdateHandleResult<T> UpdateCore(T[] items)
        {
            throw new NotSupportedException();
        }
    }
}
