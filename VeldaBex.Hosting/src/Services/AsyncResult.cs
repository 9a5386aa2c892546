using System;
using System.Threading;

namespace VeldaBex.Hosting.Services
{
    /// <summary>
    /// Base of the IAsyncResult implementations for Begin/End operation pairs: Complete signals
    /// the wait handle and calls the callback; End waits and rethrows any stored exception.
    /// </summary>
    abstract class AsyncResult : IAsyncResult
    {
        private AsyncCallback callback;
        private object state;
        private bool completedSynchronously;
        private bool endCalled;
        private Exception exception;
        private bool isCompleted;
        private ManualResetEvent manualResetEvent;
        private object thisLock = new object();

        protected AsyncResult(AsyncCallback callback, object state)
        {
            this.callback = callback;
            this.state = state;
        }

        public object AsyncState
        {
            get { return state; }
        }

        public WaitHandle AsyncWaitHandle
        {
            get
            {
                lock (thisLock)
                {
                    if (manualResetEvent == null)
                    {
                        manualResetEvent = new ManualResetEvent(isCompleted);
                    }
                }
                return manualResetEvent;
            }
        }

        public bool CompletedSynchronously
        {
            get { return completedSynchronously; }
        }

        public bool IsCompleted
        {
            get { return isCompleted; }
        }

        protected void Complete(bool completedSynchronously)
        {
            if (isCompleted)
            {
                throw new InvalidOperationException();
            }
            this.completedSynchronously = completedSynchronously;
            lock (thisLock)
            {
                isCompleted = true;
                if (manualResetEvent != null)
                {
                    manualResetEvent.Set();
                }
            }
            if (callback != null)
            {
                callback(this);
            }
        }

        protected void Complete(bool completedSynchronously, Exception exception)
        {
            this.exception = exception;
            Complete(completedSynchronously);
        }

        protected static TAsyncResult End<TAsyncResult>(IAsyncResult result) where TAsyncResult : AsyncResult
        {
            if (result == null)
            {
                throw new ArgumentNullException("result");
            }
            TAsyncResult asyncResult = result as TAsyncResult;
            if (asyncResult == null)
            {
                throw new ArgumentException("Invalid async result.", "result");
            }
            if (asyncResult.endCalled)
            {
                throw new InvalidOperationException("Async object already ended.");
            }
            asyncResult.endCalled = true;
            if (!asyncResult.isCompleted)
            {
                asyncResult.AsyncWaitHandle.WaitOne();
            }
            if (asyncResult.manualResetEvent != null)
            {
                asyncResult.manualResetEvent.Close();
            }
            if (asyncResult.exception != null)
            {
                throw asyncResult.exception;
            }
            return asyncResult;
        }
    }
}
