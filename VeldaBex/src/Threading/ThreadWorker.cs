/*
 * Runs one delegate on its own background thread and reports the end through a completion
 * callback. Start picks the apartment state, copies ThreadContext.Current.AdvertiserID into MTA
 * threads, captures the caller's SynchronizationContext and registers the worker with
 * ThreadWorkerManager before the thread starts. The thread body runs DoWork, treats an exception
 * as an error or as a cancellation, unregisters the worker and raises Completed, posted to the
 * captured context when there is one. Cancel interrupts the thread and calls
 * ThreadWorkerManager.CancelChildrenThread with its managed id. ThreadWorker<T> repeats this flow
 * with one argument passed through Thread.Start.
 */
using System;
using System.Threading;

namespace VeldaBex.Threading
{
    public class ThreadWorker : ICancelableThreadWorker, IThreadWorker, IDisposable
    {
        private Action action;
        private Thread thread;
        /// <summary>
        /// Set under lockMe once the body is past DoWork; from then on Cancel no longer calls
        /// Interrupt.
        /// </summary>
        private bool finishing = false;
        private object lockMe = new object();
        /// <summary>
        /// cancelling is the request made by Cancel; cancelled is copied from it on the worker
        /// thread and is what IsCancelled and the completion args report.
        /// </summary>
        private bool cancelling = false;
        private bool cancelled = false;
        private ThreadWorkerStatus status;
        /// <summary>
        /// Managed id of the thread that constructed the worker, which for the static Start helpers
        /// is the caller's thread.
        /// </summary>
        private int parentThreadId;
        private Guid guid;
        /// <summary>
        /// Captured in Start; null when the starting thread has none, and then Completed runs on
        /// the worker thread.
        /// </summary>
        private SynchronizationContext context;
        public ApartmentState ApartmentState { get; set; }
        /// <summary>
        /// Read by the worker thread after Start; the static helpers assign them before calling
        /// Start.
        /// </summary>
        public Action DoWork;
        public Action<ThreadWorkerCompletedEventArg> Completed;

        public bool IsCancelled
        {
            get { return cancelled; }
        }

        public ThreadWorkerStatus Status
        {
            get { return this.status; }

        }

        public Guid Id
        {
            get { return this.guid; }

        }

        public int ParentThreadId
        {
            get { return this.parentThreadId; }

        }

        public ThreadWorker()
        {
            status = ThreadWorkerStatus.Unstarted;
            this.parentThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            this.guid = Guid.NewGuid();
            // The thread body; its finally runs Remove and OnComplete whether DoWork returns or
            // throws.
            this.action = () =>
            {
                Exception error = null;
                try
                {
                    // Set on the worker thread, so Status still reads Unstarted between Start and
                    // the thread actually running.
                    this.status = ThreadWorkerStatus.Running;
                    if (DoWork != null)
                        DoWork();
                }
                catch (Exception ex)
                {
                    // An exception while a cancel is pending, such as the
                    // ThreadInterruptedException raised by Cancel, counts as cancellation and is
                    // not reported as an error.
                    cancelled = cancelling;
                    if (!cancelled)
                        error = ex;
                }
                finally
                {
                    // Once finishing is set under lockMe, Cancel no longer interrupts this thread;
                    // Sleep(0) then consumes any interrupt still pending from an earlier Cancel.
                    while (true)
                    {
                        try
                        {
                            lock (lockMe) { finishing = true; }
                            // An interrupt landing here is caught and the loop retries, so the
                            // body moves on only after a Sleep(0) that finds no interrupt pending.
                            Thread.Sleep(0);
                            break;
                        }
                        catch (ThreadInterruptedException) { }
                    }
                    // Read again after finishing is set, so a Cancel that arrived after DoWork
                    // ended still marks the worker cancelled.
                    cancelled = cancelling;
                    // Unregistered before Completed runs.
                    ThreadWorkerManager.Remove(this);
                    OnComplete(error);
                }
            };
        }

        public void Start()
        {
            // STA threads run the body directly; MTA threads first write the starting thread's
            // AdvertiserID into ThreadContext.Current on the new thread.
            if (ApartmentState == ApartmentState.STA)
            {
                thread = new Thread(new ThreadStart(action));
                thread.SetApartmentState(ApartmentState.STA);
            }
            else
            {
                // Read here on the starting thread; the lambda writes it back on the new thread
                // before the body runs.
                var id = ThreadContext.Current.AdvertiserID;
                thread = new Thread(() =>
                {
                    ThreadContext.Current.AdvertiserID = id;
                    action();
                });
                thread.SetApartmentState(ApartmentState.MTA);
            }
            this.context = SynchronizationContext.Current;
            thread.IsBackground = true;
            // Registered before thread.Start so the body's Remove call cannot come before this
            // Register.
            ThreadWorkerManager.Register(this);
            thread.Start();
        }

        /// <summary>
        /// Does nothing once the thread has stopped or Cleanup has cleared it. Otherwise it records
        /// the request, cancels children by this thread's id and interrupts unless the body is
        /// finishing. Interrupt breaks only a blocking wait, sleep or join, current or next, so
        /// DoWork that never blocks runs to its end and is still reported cancelled.
        /// </summary>
        public void Cancel()
        {

            lock (lockMe)
            {
                if (thread != null && (thread.ThreadState & (ThreadState.Stopped | ThreadState.Aborted)) == 0)
                {
                    cancelling = true;
                    int cancelingId = thread.ManagedThreadId;
                    ThreadWorkerManager.CancelChildrenThread(cancelingId);
                    if (!finishing)
                        thread.Interrupt();
                }
            }
        }

        /// <summary>
        /// The helpers default to MTA and a null Completed, and set every property before Start.
        /// </summary>
        public static ThreadWorker Start(Action doWork)
        {
            return Start(ApartmentState.MTA, doWork, null);
        }
        public static ThreadWorker Start(Action doWork, Action<ThreadWorkerCompletedEventArg> completed)
        {
            return Start(ApartmentState.MTA, doWork, completed);
        }
        public static ThreadWorker Start(ApartmentState state, Action doWork, Action<ThreadWorkerCompletedEventArg> completed)
        {
            var threadWorker = new ThreadWorker();
            threadWorker.DoWork = doWork;
            threadWorker.Completed = completed;
            threadWorker.ApartmentState = state;
            threadWorker.Start();
            return threadWorker;
        }

        /// <summary>
        /// Posting returns at once and Completed runs later on the context, so its exceptions are
        /// not caught here; only a direct call on the worker thread is logged. Status becomes
        /// Completed before Completed sees it.
        /// </summary>
        private void OnComplete(Exception error)
        {
            this.status = ThreadWorkerStatus.Completed;
            try
            {
                if (Completed != null)
                {
                    var e = new ThreadWorkerCompletedEventArg(this.guid, cancelled, error);
                    if (context != null)
                    {
                        context.Post(new SendOrPostCallback((obj) => { Completed(e); }), null);
                    }
                    else
                    {
                        Completed(e);
                    }
                }
            }
            catch (Exception e)
            {
                VeldaBex.Logging.Logger.WriterLog(e);
            }
            Cleanup();
        }

        /// <summary>
        /// Clears thread under lockMe, so a Cancel racing with completion sees null and returns.
        /// </summary>
        private void Cleanup()
        {
            lock (lockMe)
            {
                this.action = null;
                this.thread = null;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Only cancels; it does not wait for the thread to end.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                Cancel();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }

    /// <summary>
    /// Same life cycle as ThreadWorker, with DoWork taking one argument that Start(T) hands to the
    /// thread as object and casts back to T.
    /// </summary>
    public class ThreadWorker<T> : ICancelableThreadWorker, IThreadWorker, IDisposable
    {
        private Action<T> action;
        private Thread thread;
        private bool finishing = false;
        private object lockMe = new object();
        private bool cancelling = false;
        private bool cancelled = false;
        private ThreadWorkerStatus status;
        private int parentThreadId;
        private Guid guid;
        private SynchronizationContext context;
        public ApartmentState ApartmentState { get; set; }
        public Action<T> DoWork;
        public Action<ThreadWorkerCompletedEventArg> Completed;

        public bool IsCancelled
        {
            get { return cancelled; }
        }

        public ThreadWorkerStatus Status
        {
            get { return this.status; }

        }

        public Guid Id
        {
            get { return this.guid; }

        }

        public int ParentThreadId
        {
            get { return this.parentThreadId; }

        }

        public ThreadWorker()
        {
            status = ThreadWorkerStatus.Unstarted;
            this.parentThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            this.guid = Guid.NewGuid();
            this.action = (T obj) =>
            {
                Exception error = null;
                try
                {
                    this.status = ThreadWorkerStatus.Running;
                    if (DoWork != null)
                        DoWork(obj);
                }
                catch (Exception ex)
                {
                    cancelled = cancelling;
                    if (!cancelled)
                        error = ex;
                }
                finally
                {
                    // Same finishing handshake as ThreadWorker: interrupts still pending from
                    // Cancel are drained before Remove and OnComplete run.
                    while (true)
                    {
                        try
                        {
                            lock (lockMe) { finishing = true; }
                            Thread.Sleep(0);
                            break;
                        }
                        catch (ThreadInterruptedException) { }
                    }
                    cancelled = cancelling;

                    ThreadWorkerManager.Remove(this);
                    OnComplete(error);
                }
            };
        }

        public void Start(T value)
        {
            if (ApartmentState == ApartmentState.STA)
            {
                // ParameterizedThreadStart carries value as object; the cast back to T matches
                // because Start(T) is the only caller supplying it.
                thread = new Thread(new ParameterizedThreadStart(obj => action((T)obj)));
                thread.SetApartmentState(ApartmentState.STA);
            }
            else
            {
                var id = ThreadContext.Current.AdvertiserID;
                thread = new Thread(new ParameterizedThreadStart(obj =>
                {
                    ThreadContext.Current.AdvertiserID = id;
                    action((T)obj);
                }));
                thread.SetApartmentState(ApartmentState.MTA);
            }
            this.context = SynchronizationContext.Current;
            thread.IsBackground = true;
            ThreadWorkerManager.Register(this);
            thread.Start(value);
        }

        public void Cancel()
        {

            lock (lockMe)
            {
                // Same rules as ThreadWorker.Cancel: no effect once the thread has stopped or been
                // cleared, and no interrupt once finishing.
                if (thread != null && (thread.ThreadState & (ThreadState.Stopped | ThreadState.Aborted)) == 0)
                {
                    cancelling = true;
                    int cancelingId = thread.ManagedThreadId;
                    ThreadWorkerManager.CancelChildrenThread(cancelingId);
                    if (!finishing)
                        thread.Interrupt();
                }
            }
        }

        /// <summary>
        /// Defaults to MTA with no Completed; value is the argument DoWork receives.
        /// </summary>
        public static ThreadWorker<T> Start(Action<T> doWork, T value)
        {
            return Start(ApartmentState.MTA, doWork, value, null);
        }
        public static ThreadWorker<T> Start(Action<T> doWork, T value, Action<ThreadWorkerCompletedEventArg> completed)
        {
            return Start(ApartmentState.MTA, doWork, value, completed);
        }
        public static ThreadWorker<T> Start(ApartmentState state, Action<T> doWork, T value, Action<ThreadWorkerCompletedEventArg> completed)
        {
            var threadWorker = new ThreadWorker<T>();
            threadWorker.DoWork = doWork;
            threadWorker.Completed = completed;
            threadWorker.ApartmentState = state;
            threadWorker.Start(value);
            return threadWorker;
        }

        /// <summary>
        /// Posted to the captured context when there is one; otherwise run and, on failure, logged
        /// on the worker thread.
        /// </summary>
        private void OnComplete(Exception error)
        {
            this.status = ThreadWorkerStatus.Completed;
            try
            {
                if (Completed != null)
                {
                    var e = new ThreadWorkerCompletedEventArg(this.guid, cancelled, error);
                    if (context != null)
                    {
                        context.Post(new SendOrPostCallback((obj) => { Completed(e); }), null);
                    }
                    else
                    {
                        Completed(e);
                    }
                }
            }
            catch (Exception e)
            {
                VeldaBex.Logging.Logger.WriterLog(e);
            }
            Cleanup();
        }

        private void Cleanup()
        {
            lock (lockMe)
            {
                this.action = null;
                this.thread = null;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Only cancels; it does not wait for the thread to end.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                Cancel();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
