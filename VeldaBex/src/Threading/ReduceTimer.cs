/*
 * Debounces callbacks per (Type, name) slot. Each Start call either pushes back the pending
 * one-shot timer of a live slot and swaps in the newest callback, or creates a new timer when the
 * slot is absent, has already fired, or its update throws. A private singleton holds one slot
 * dictionary and one InternalLock per Type. The static Start overloads wrap the callback, take
 * that Type's lock and run BeginStart asynchronously, and EndStart releases the lock on another
 * thread. A fired Value nulls its own slot under that lock and runs the callback on a new
 * ThreadWorker; a 15-second timer runs Cleanup to drop null slots, and Dispose coordinates with it
 * through the cleaning flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Threading;

namespace VeldaBex.Threading
{
    public class ReduceTimer :IDisposable
    {
        /// <summary>
        /// The single instance behind every static Start overload, so all callers share one set of
        /// slots and locks; its constructor starts the cleanup timer.
        /// </summary>
        private static ReduceTimer instance = new ReduceTimer();

        /// <summary>
        /// Guards timerCategories and locks as dictionaries, both when types are added and when
        /// entries are read; each inner slot dictionary is guarded by its type's InternalLock
        /// instead.
        /// </summary>
        private object categoriesLock;
        private object cleaningLock = new object();
        /// <summary>
        /// Per Type, maps a slot name to its pending Value; a null value marks a slot whose timer
        /// has fired, which Cleanup may remove.
        /// </summary>
        private Dictionary<Type, Dictionary<string, Value>> timerCategories;
        /// <summary>
        /// One InternalLock per Type, added together with its timerCategories entry; it serializes
        /// BeginStart, the Remove hook and Cleanup on that type's slots.
        /// </summary>
        private Dictionary<Type, InternalLock> locks;       //锁定   

        private System.Timers.Timer cleanupTimer;

        /// <summary>
        /// True while Cleanup or Dispose owns the slot dictionaries for a sweep; written under
        /// cleaningLock.
        /// </summary>
        private bool cleaning;
        private bool disposed;

        private ReduceTimer()
        {
            categoriesLock = new object();
            timerCategories = new Dictionary<Type, Dictionary<string, Value>>(30);
            locks = new Dictionary<Type, InternalLock>(30);
            cleanupTimer = new System.Timers.Timer();
            cleanupTimer.AutoReset = true;
            // AutoReset with 15 * 1000 ms, so Cleanup runs every 15 seconds until Dispose stops
            // the timer.
            cleanupTimer.Interval = 15 * 1000;
            cleanupTimer.Elapsed += new ElapsedEventHandler(cleanupTimer_Elapsed);
            cleanupTimer.Start();
        }

        private void Dispose(bool disposing)
        {
            // Set first so a Cleanup tick arriving during disposal returns at its disposed check.
            disposed = true;
            if (disposing)
            {
                if (cleanupTimer != null)
                {
                    try
                    {
                        cleanupTimer.Stop();
                        cleanupTimer.Dispose();
                    }
                    catch { }
                    finally
                    {
                        cleanupTimer = null;
                    }
                }

                // Waits while a sweep holds the flag, then claims it so no Cleanup can start while
                // the Values are disposed.
                lock (cleaningLock)
                {
                    while (cleaning)
                        Monitor.Wait(cleaningLock);
                    cleaning = true;
                }

                try
                {
                    if (timerCategories != null && timerCategories.Count > 0)
                    {
                        foreach (var category in timerCategories.Values)
                        {
                            foreach (var value in category.Values)
                                value.Dispose();
                            category.Clear();
                        }
                        timerCategories.Clear();
                    }
                }
                finally
                {
                    // Nulled even if disposing a Value throws, so the null checks in Cleanup treat
                    // the instance as emptied.
                    timerCategories = null;

                    lock (cleaningLock)
                    {
                        cleaning = false;
                        // Releases the flag and wakes every thread blocked in the wait above.
                        Monitor.PulseAll(cleaningLock);
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private  void cleanupTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Cleanup();
        }

        private void Cleanup()
        {
            // Unlocked early exit for the common case of a sweep already running; the test is
            // repeated under cleaningLock because two overlapping Elapsed events can both pass
            // this one.
            if (cleaning)
                return;
            lock (cleaningLock)
            {
                if (cleaning || disposed)
                    return;
                cleaning = true;
            }

            List<Type> types = new List<Type>();
            List<string> timerSlotNames = new List<string>();
            try
            {
                if (timerCategories != null && timerCategories.Count > 0)
                {
                    // Keys are copied under categoriesLock so types added by StartTimerValue
                    // during the sweep do not disturb the loop.
                    lock (categoriesLock)
                        types = timerCategories.Keys.ToList();

                    foreach (var type in types)
                    {
                        InternalLock internalLock;
                        Dictionary<string, Value> timers;
                        lock (categoriesLock)
                        {
                            internalLock = locks[type];
                            timers = timerCategories[type];
                        }
                        // Holding the type's lock keeps BeginStart and the Remove hook from
                        // writing this slot dictionary while it is scanned and pruned.
                        AcquireLock(internalLock);
                        try
                        {
                            // Collects names whose slot holds null, meaning the timer fired and no
                            // newer Value has replaced it.
                            timerSlotNames = timers.Keys.Where(key => timers[key] == null).ToList();

                            if (timerSlotNames.Count > 0)
                            {
                                foreach (var timerSlotName in timerSlotNames)
                                {
                                    if (timers.ContainsKey(timerSlotName) && timers[timerSlotName] == null)
                                        timers.Remove(timerSlotName);
                                }
                            }
                        }
                        finally
                        {
                            ReleaseLock(internalLock);
                        }
                    }
                }
            }
            catch { }
            finally
            {
                // Cleared in finally, and any exception is swallowed above, so one failed sweep
                // does not stop later ticks.
                lock (cleaningLock)
                {
                    cleaning = false;
                }
            }
        }

        /// <summary>
        /// Overloads without maxReduce pass 0, which never forces an early fire; overloads without
        /// apartmentState run the callback on an MTA thread.
        /// </summary>
        public static void Start(Type type, string name, long dueTime, Action callback)
        {
            instance.StartTimerValue(type, name, dueTime, 0, new Callback(callback),ApartmentState.MTA);
        }

        public static void Start(Type type, string name, long dueTime, Action callback, ApartmentState apartmentState)
        {
            instance.StartTimerValue(type, name, dueTime, 0, new Callback(callback), apartmentState);
        }

        public static void Start(Type type, string name, long dueTime, int maxReduce, Action callback)
        {
            instance.StartTimerValue(type, name, dueTime, maxReduce, new Callback(callback), ApartmentState.MTA);
        }

        public static void Start(Type type, string name, long dueTime, int maxReduce, Action callback, ApartmentState apartmentState)
        {
            instance.StartTimerValue(type, name, dueTime, maxReduce, new Callback(callback), apartmentState);
        }

        /// <summary>
        /// The generic overloads bind state into Callback&lt;T&gt; now, so the state delivered is
        /// the one given with whichever callback is current when the timer fires.
        /// </summary>
        public static void Start<T>(Type type, string name, long dueTime, Action<T> callback, T state)
        {
            instance.StartTimerValue(type, name, dueTime, 0, new Callback<T>(callback, state), ApartmentState.MTA);
        }

        public static void Start<T>(Type type, string name, long dueTime, Action<T> callback, T state, ApartmentState apartmentState)
        {
            instance.StartTimerValue(type, name, dueTime, 0, new Callback<T>(callback, state), apartmentState);
        }

        public static void Start<T>(Type type, string name, long dueTime, int maxReduce, Action<T> callback, T state)
        {
            instance.StartTimerValue(type, name, dueTime, maxReduce, new Callback<T>(callback, state),ApartmentState.MTA);
        }

        public static void Start<T>(Type type, string name, long dueTime, int maxReduce, Action<T> callback, T state, ApartmentState apartmentState)
        {
            instance.StartTimerValue(type, name, dueTime, maxReduce, new Callback<T>(callback, state), apartmentState);
        }

        /// <summary>
        /// Takes the type's lock on the calling thread, then hands the slot update to the thread
        /// pool. Calls for one Type are applied one at a time in the order they get the lock; the
        /// caller blocks only while an earlier update for that Type is pending, and returns before
        /// its own update is applied.
        /// </summary>
        private void StartTimerValue(Type type, string name, long dueTime,int maxReduce,ICallback callback,ApartmentState apartmentState)
        {
            EnsureTypeCategory(type);//确保类型已经创建
            var invoker = new BeginStartDelegate(BeginStart);


            InternalLock internalLock;
            lock (categoriesLock)
                internalLock = locks[type];

            AcquireLock(internalLock);

            // The InternalLock travels as AsyncState so EndStart, on a pool thread, can release
            // the lock this thread acquired.
            invoker.BeginInvoke(type, name, dueTime, maxReduce, callback, apartmentState, new AsyncCallback(EndStart), internalLock);
           
           
        }

        private delegate void BeginStartDelegate(Type type, string name, long dueTime, int maxReduce, ICallback callback,ApartmentState apartmentState);

        /// <summary>
        /// Runs with the type's InternalLock already held by StartTimerValue, so it does not take
        /// it itself, and the Remove hook, which does take it, waits until this returns.
        /// </summary>
        private void BeginStart(Type type, string name, long dueTime,int maxReduce, ICallback callback,ApartmentState apartmentState)
        {

            Dictionary<string, Value> timers;
            InternalLock internalLock;
            lock (categoriesLock)
            {
                timers = timerCategories[type];
                internalLock = locks[type];
            }
            Value _value;
            // A live Value absorbs the call: its timer restarts and its callback is replaced, and
            // no new Value is made. A null slot means the earlier timer fired, so a fresh Value is
            // created below.
            if (timers.TryGetValue(name, out _value) && _value !=null)
            {
                try
                {
                    _value.Update(dueTime, maxReduce, callback);//更新信号队列
                    return;
                }
                catch (Exception ex)
                {
                    // After logging, control falls through and the slot is replaced with a new
                    // Value.
                    VeldaBex.Logging.Logger.WriterLog(string.Format("ReduceTimer.Update {0}[{1}] error:\r\n{2}", type.Name, name, VeldaBex.Logging.Logger.GetException(ex)), VeldaBex.Logging.Level.Error);
                }
            }

            _value = new Value(name, dueTime, callback, apartmentState);//创建信号队列
            // The hook captures this slot dictionary, lock and name so the fired Value can null
            // its own slot; Cleanup removes such null slots later.
            _value.Remove += new Action(
                            () =>
                            {
                                AcquireLock(internalLock);
                                try
                                {
                                    timers[name] = null;//remove Hook.
                                }
                                finally
                                {
                                    ReleaseLock(internalLock);
                                }
                            });

            // Stored while the type's lock is still held, so even with dueTime 0 this Value's
            // Remove hook cannot write null before this store.
            timers[name] = _value;
        }

        private void EndStart(IAsyncResult result)
        {
            InternalLock internalLock = result.AsyncState as InternalLock;

            // Runs after BeginStart returns or throws, so the type's lock is released even when
            // the update fails.
            ReleaseLock(internalLock);
        }

        /// <summary>
        /// A hand-made binary lock which, unlike a lock statement, can be released by a different
        /// thread than the one that took it, as StartTimerValue and EndStart need. It is not
        /// reentrant: a second AcquireLock on the same thread without a release blocks.
        /// </summary>
        private static void AcquireLock(InternalLock internalLock)
        {
            lock (internalLock.Lock)
            {
                // Loops because another waiter may have taken the lock between the pulse and this
                // thread waking.
                while (internalLock.Blocked)
                {
                    Monitor.Wait(internalLock.Lock);
                }
                internalLock.Blocked = true;
            }
        }

        private static void ReleaseLock(InternalLock internalLock)
        {
            lock (internalLock.Lock)
            {
                internalLock.Blocked = false;
                // Wakes one waiter; any others stay asleep until later releases.
                Monitor.Pulse(internalLock.Lock);
            }
        }

        /// <summary>
        /// The lookup and the add both run under categoriesLock. The category and its lock are added
        /// together, so locks[type] exists once this returns.
        /// </summary>
        private  Dictionary<string, Value> EnsureTypeCategory(Type type)
        {
            Dictionary<string, Value> timers;
            {
                lock (categoriesLock)
                {
                    if (!timerCategories.TryGetValue(type, out timers))
                    {
                        timers = new Dictionary<string, Value>(200);
                        timerCategories.Add(type, timers);
                        locks.Add(type, new InternalLock());
                    }
                }
            }
            return timers;
        }

        /// <summary>
        /// Pairs a monitor object with the Blocked flag that marks the lock as held; only
        /// AcquireLock and ReleaseLock read or write them.
        /// </summary>
        private class InternalLock
        {
            private object @lock;

            public InternalLock()
            {
                this.@lock = new object();
                this.Blocked = false;
            }

            public object Lock
            {
                get { return this.@lock; }
            }

            public bool Blocked { get; set; }
        }

        #region Value

        /// <summary>
        /// 信号队列
        /// </summary>
        private class Value : IDisposable
        {
            private object syncObject;
            private string name;
            /// <summary>
            /// Counts Update calls since creation or the last forced fire; it is compared with the
            /// maxReduce passed to each Update, which is not stored.
            /// </summary>
            private int reducedCount;
            private ICallback callback;
            private ApartmentState state;

            /// <summary>
            /// One-shot timer: period -1 (Timeout.Infinite) makes it fire once per due time set by
            /// the constructor or by Change.
            /// </summary>
            private System.Threading.Timer timer;

            private bool disposed;

            public Value(string key, long dueTime, ICallback action, ApartmentState apartmentState)
            {
                this.name = key;
                this.reducedCount = 0;
                syncObject = new object();
                this.callback = action;
                this.timer = new System.Threading.Timer(new TimerCallback(TimerCallback), null, dueTime, -1);
                this.state = apartmentState;
            }

            private void TimerCallback(object state)
            {
                Invoke();
            }

            /// <summary>
            /// Restarts the countdown from now and makes action the callback to run. With maxReduce
            /// 3, the first Start creates the Value and the next three Starts raise reducedCount to
            /// 1, 2, 3; the third sets dueTime 0, so the timer fires at once and the count resets.
            /// With maxReduce 0 every call pushes the timer back, so it never fires while calls
            /// keep arriving faster than dueTime.
            /// </summary>
            public bool Update(long dueTime,int maxReduce, ICallback action)
            {
                // A disposed Value reports false and leaves the timer alone.
                if (disposed)
                    return false;

                this.reducedCount++;                
                this.callback = action;
                if (maxReduce > 0 &&  reducedCount >= maxReduce)
                {
                    dueTime = 0;
                    this.reducedCount = 0;
                }
               
                this.timer.Change(dueTime, -1);

                return true;
            }

            private Action removeHandlers;
            /// <summary>
            /// Adds and removes handlers without a lock: each pass combines against a snapshot, and
            /// CompareExchange publishes the result only if no other thread changed the field
            /// meanwhile; otherwise it retries with the value it saw.
            /// </summary>
            public event Action Remove
            {
                add
                {
                    var snapshot = removeHandlers;
                    Action comparand;
                    do
                    {
                        comparand = snapshot;
                        Action combined = (Action)Delegate.Combine(comparand, value);
                        snapshot = Interlocked.CompareExchange<Action>(ref removeHandlers, combined, comparand);
                    }
                    while (snapshot != comparand);
                }
                remove
                {
                    var snapshot = removeHandlers;
                    Action comparand;
                    do
                    {
                        comparand = snapshot;
                        Action remaining = (Action)Delegate.Remove(comparand, value);
                        snapshot = Interlocked.CompareExchange<Action>(ref removeHandlers, remaining, comparand);
                    }
                    while (snapshot != comparand);
                }
            }

            private void OnRemove()
            {
                if (removeHandlers != null)
                    removeHandlers();
            }

            /// <summary>
            /// Runs on a timer thread. The callback is read before OnRemove, which may block on the
            /// type's lock, so the callback current at fire time is the one queued; once OnRemove
            /// returns, a new Start creates a fresh Value instead of updating this one.
            /// </summary>
            private void Invoke()
            {
                if (disposed)
                    return;

                var action = this.callback;

                OnRemove();

                // Each firing gets a new ThreadWorker thread with the apartment state chosen at
                // creation; exceptions from the callback are logged there and never reach the
                // timer thread.
                ThreadWorker.Start(state,
                                            () =>
                                            {
                                                try
                                                {
                                                    // Rechecked on the worker thread so a Value disposed
                                                    // between firing and this point skips its callback.
                                                    if (disposed)
                                                        return;

                                                    action.Invoke();
                                                }
                                                catch (Exception ex)
                                                {
                                                    VeldaBex.Logging.Logger.WriterLog("ReduceTimer Invoke Error:\r\n" + VeldaBex.Logging.Logger.GetException(ex), VeldaBex.Logging.Level.Error);
                                                }
                                            }, null);
            }

            #region IDisposable Members

            /// <summary>
            /// disposed is set before anything else so Update, Invoke and a queued worker see it;
            /// the timer is disposed and the callback dropped only when disposing.
            /// </summary>
            private void Dispose(bool disposing)
            {
                disposed = true;
                if (disposing)
                {
                    if (timer != null)
                    {
                        timer.Dispose();
                        timer = null;
                    }
                    this.callback = null;
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            #endregion
        }

        #endregion

        #region Callback

        /// <summary>
        /// Lets Value hold either callback kind behind one argument-free Invoke.
        /// </summary>
        private interface ICallback
        {
            void Invoke();
        }

        private class Callback : ICallback
        {
            private Action callback;
            public Callback(Action action)
            {
                callback = action;
            }

            public void Invoke()
            {
                callback.Invoke();
            }
        }

        /// <summary>
        /// Keeps the state with the delegate so Invoke can pass it later on the worker thread.
        /// </summary>
        private class Callback<T> : ICallback
        {
            private Action<T> callback;
            private T obj;
            public Callback(Action<T> action, T state)
            {
                callback = action;
                obj = state;
            }

            public void Invoke()
            {
                callback.Invoke(obj);
            }

        }

        #endregion
    }
}
