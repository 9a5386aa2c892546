/*
 * Async-result types for operations whose result is already known. Each one marks itself complete
 * in its constructor, so the matching End call returns without waiting. The typed variants store a
 * value before completing, and End returns that value.
 */
using System;

namespace VeldaBex.Hosting.Services
{
    class CompletedAsyncResult : AsyncResult
    {
        public CompletedAsyncResult(AsyncCallback callback, object state)
            : base(callback, state)
        {
            // Completing here, with the completed-synchronously flag set, finishes the operation
            // before the caller receives the object.
            Complete(true);
        }

        public static void End(IAsyncResult result)
        {
            AsyncResult.End<CompletedAsyncResult>(result);
        }
    }

    abstract class TypedAsyncResult<T> : AsyncResult
    {
        private T data;

        public TypedAsyncResult(AsyncCallback callback, object state) : base(callback, state) { }

        public T Data
        {
            get { return data; }
        }

        protected void Complete(T data, bool completedSynchronously) 
        {
            // The data is stored before completion is signalled, so code that runs at completion,
            // or after End, reads the value.
            this.data = data;
            Complete(completedSynchronously);
        }

        public static new T End(IAsyncResult result)
        {
            // The base End checks the result type and completion, then the stored Data is
            // returned.
            TypedAsyncResult<T> self = AsyncResult.End<TypedAsyncResult<T>>(result);
            return self.Data;
        }
    }

    class TypedCompletedAsyncResult<T> : TypedAsyncResult<T>
    {
        public TypedCompletedAsyncResult(T data, AsyncCallback callback, object state)
            : base(callback, state)
        {
            Complete(data, true);
        }

        public new static T End(IAsyncResult result)
        {
            // The type is checked before the base End is called, so a result of another kind fails
            // with ArgumentException.
            TypedCompletedAsyncResult<T> self = result as TypedCompletedAsyncResult<T>;
            if (self == null)
            {
                throw new ArgumentException("Invalid async result.", "result");
            }
            return TypedAsyncResult<T>.End(self);
        }
    }
}
