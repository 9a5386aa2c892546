/*
 * Presents a lazily loaded list of T fetched from an ISEMObjectManagementEx service found through
 * the parent's component site, stored as an array of chunks of up to 5000 items. The first access
 * to the chunk list fetches chunk 0, which also reports the total and sizes the chunk array. Other
 * chunks are fetched on demand by GetChunk. When the total exceeds one chunk and fits within
 * maximumInMemoryCount, a BackgroundWorker streams them instead, and readers block on the object's
 * monitor. Index math walks the chunk array and counts an unloaded slot as a full chunk, so Add
 * and Remove may change chunk lengths. Dispose cancels the worker and releases waiters.
 */
namespace VeldaBex.SEMObjectManagement
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Threading;

    using VeldaBex.SEMObjects;

    /// <summary>
    /// Readers reach items through the indexer or enumerator, which map a flat position onto a
    /// chunk slot and load that slot when it is empty.
    /// </summary>
    public sealed class SEMObjectVirtualCollection<T> : IDisposable, IEnumerable<T> where T : SEMObjectBase
    {
        /// <summary>
        /// Page size for service requests and the length assumed for any slot that is still null.
        /// </summary>
        private const int ChunkSize = 5000;

        /// <summary>
        /// Stays -1 until the first chunk request reports the total, and is then kept in step by
        /// Add and Remove.
        /// </summary>
        private int collectionCount = -1;

        /// <summary>
        /// The background full load starts only when the total is at most this value, so the
        /// default of 0 means chunks are always loaded one request at a time.
        /// </summary>
        private int maximumInMemoryCount;

        private SEMObjectFilter filter;

        /// <summary>
        /// Each slot is null until loaded; a loaded slot may be shorter or, after Add, longer than
        /// ChunkSize.
        /// </summary>
        private T[][] chunkList;

        private BackgroundWorker worker;

        private AutoResetEvent loadEvent;

        /// <summary>
        /// Lowest chunk slot a blocked reader wants, or -1 when nobody waits; the loader resets it
        /// after waking readers.
        /// </summary>
        private int waitingForChunkIndex = -1;

        /// <summary>
        /// Volatile because EnsureInternalList reads it outside the lock as a fast path.
        /// </summary>
        private volatile bool listLoaded;

        /// <summary>
        /// Set under the lock by the loader or Dispose so that waiters in GetChunk stop waiting
        /// even if their slot stays empty.
        /// </summary>
        private bool loadFinished;

        public SEMObjectVirtualCollection(SEMObjectBase parent, SEMObjectFilter filter)
            : this(parent, filter, 0)
        {
        }

        /// <summary>
        /// Only records the inputs; no service call happens until the chunk list is first touched.
        /// </summary>
        public SEMObjectVirtualCollection(SEMObjectBase parent, SEMObjectFilter filter, int maximumInMemoryCount)
        {
            this.Parent = parent;
            this.filter = filter;
            this.maximumInMemoryCount = maximumInMemoryCount;
        }

        /// <summary>
        /// Initializes a new instance of VirtualCollection with 
        /// an exact copy of the given result
        /// </summary>
        /// <param name="result">The result to populate with</param>
        public SEMObjectVirtualCollection(params T[] result)
        {
            // The array itself, not a copy, becomes chunk 0, so it may hold more than ChunkSize
            // items, and with no parent GetService finds no service, so nothing is ever loaded.
            Debug.Assert(result != null);

            this.Parent = null;
            this.chunkList = new T[1][];
            this.collectionCount = result.Length;
            this.chunkList[0] = result;
            this.listLoaded = true;
        }

        public SEMObjectBase Parent { get; private set; }

        private T[][] InternalChunklList
        {
            get
            {
                EnsureInternalList();
                return this.chunkList;
            }
        }
        #region Private Methods

        /// <summary>
        /// Double-checked under lock(this); the lock is re-entrant, so the nested
        /// InternalChunklList access in PopulateChunk passes straight through once chunkList is
        /// set.
        /// </summary>
        private void EnsureInternalList()
        {
            if (!this.listLoaded)
            {
                lock (this)
                {
                    if (this.chunkList == null)
                    {
                        // A null result means no service was found; chunkList then stays null and
                        // listLoaded stays false, so the next access tries again.
                        if (LoadElementChunk(0) == null)
                        {
                            this.collectionCount = 0;
                        }
                        else if (this.maximumInMemoryCount >= this.collectionCount && this.collectionCount > ChunkSize)
                        {
                            this.loadEvent = new AutoResetEvent(false);
                            this.worker = new BackgroundWorker();
                            this.worker.WorkerSupportsCancellation = true;
                            this.worker.DoWork += new DoWorkEventHandler(this.LoadAllElements);
                            this.worker.RunWorkerAsync();
                        }

                        this.listLoaded = this.chunkList != null;
                    }
                }
            }
        }

        /// <summary>
        /// Rounds up to whole chunks and keeps at least one slot: 12000 gives 2, bumped to 3; 10000
        /// gives exactly 2; 0 gives 1, so Add always has a last chunk.
        /// </summary>
        private void InitializeChunkList(int totalCount)
        {
            var L = totalCount / ChunkSize;
            if (L * ChunkSize < totalCount || totalCount == 0)
            {
                L++;
            }

            this.chunkList = new T[L][];
            this.collectionCount = totalCount;
        }

        /// <summary>
        /// Runs on the worker thread and fetches everything after chunk 0 in one request, starting
        /// at the 1-based position after chunk 0, such as 5001, for collectionCount minus ChunkSize
        /// items.
        /// </summary>
        private void LoadAllElements(object sender, DoWorkEventArgs e)
        {
            ISEMObjectManagementEx service = GetService<ISEMObjectManagementEx>();
            if (service != null)
            {
                using (var chunk = service.GetObjects(this.Parent, ChunkToIndex(1), this.collectionCount - ChunkSize, this.filter))
                {
                    Debug.Assert(chunk.Result != null);

                    var chunkIndex = 1;
                    var index = 0;
                    T[] newChunk = null;
                    foreach (var item in chunk.Result)
                    {
                        if (this.worker.CancellationPending)
                        {
                            break;
                        }

                        if (newChunk == null)
                        {
                            newChunk = new T[ChunkSize];
                        }

                        newChunk[index++] = (T)item;
                        if (index == ChunkSize)
                        {
                            // Slots are filled strictly in order, so chunkIndex after the
                            // increment is one past the stored slot; a waiter for slot 2 is woken
                            // once chunkIndex reaches 3.
                            this.chunkList[chunkIndex++] = newChunk;
                            newChunk = null;
                            index = 0;
                            lock (this)
                            {
                                if (this.waitingForChunkIndex >= 0 && chunkIndex > this.waitingForChunkIndex)
                                {
                                    this.waitingForChunkIndex = -1;
                                    this.loadEvent.Set();
                                    Monitor.PulseAll(this);
                                }
                            }
                        }
                    }

                    // A cancelled load leaves its trailing slots null; GetChunk then returns null
                    // for them, which the indexer reports as IndexOutOfRangeException.
                    if (!this.worker.CancellationPending && newChunk != null)
                    {
                        Array.Resize(ref newChunk, index);
                        this.chunkList[chunkIndex] = newChunk;
                    }

                    // Final Set and pulse release any reader still waiting when the loop ends early
                    // or the last partial chunk was stored; the lock and handle checks keep it from
                    // touching an event Dispose has closed.
                    lock (this)
                    {
                        this.loadFinished = true;
                        Monitor.PulseAll(this);
                        if (!this.loadEvent.SafeWaitHandle.IsClosed && !this.loadEvent.SafeWaitHandle.IsInvalid)
                        {
                            this.loadEvent.Set();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when there is no service or when chunkIndex is beyond the chunk array;
        /// otherwise it fetches ChunkSize items starting at the chunk's 1-based position.
        /// </summary>
        private T[] LoadElementChunk(int chunkIndex)
        {
            ISEMObjectManagementEx service = GetService<ISEMObjectManagementEx>();
            if (service == null)
            {
                return null;
            }

            // A null chunk list means nothing is known yet, so only the first call may pass
            // without a bounds check against the chunk list.
            if (this.chunkList == null || chunkIndex < InternalChunklList.Length)
            {
                using (var chunk = service.GetObjects(this.Parent, ChunkToIndex(chunkIndex), ChunkSize, this.filter))
                {
                    if (this.chunkList == null)
                    {
                        // Only the very first request sizes the chunk array, using the total
                        // reported with that page.
                        InitializeChunkList(chunk.TotalCount);
                    }

                    return PopulateChunk(chunkIndex, chunk.ResultCount, chunk.Result);                  
                }
            }

            return null;
        }

        /// <summary>
        /// Stores the new array in its slot before filling it, and sizes it by the reported
        /// ResultCount; any extra items the enumerable yields are ignored.
        /// </summary>
        private T[] PopulateChunk(int chunkIndex, int chunkCount, IEnumerable<SEMObjectBase> newChunk)
        {
            int index = 0;
            var chunk = new T[chunkCount];
            this.InternalChunklList[chunkIndex] = chunk;
            if (chunkCount > 0)
            {
                foreach (var sem in newChunk)
                {
                    if (index != chunkCount)
                    {
                        chunk[index++] = (T)sem;
                    }
                }
            }

            return chunk;
        }

        /// <summary>
        /// Converts a flat position into a slot number and leaves the offset within that slot in
        /// index. With chunk lengths of 5000, null and 300, index 10100 becomes slot 2 with offset
        /// 100. A position past the end returns -1, and GetChunk's array access then throws.
        /// </summary>
        private int IndexToChunk(ref int index)
        {
            int count = 0;
            for (int i = 0; i < this.InternalChunklList.Length; i++)
            {
                var chunk = this.InternalChunklList[i];
                count = chunk == null ? ChunkSize : chunk.Length;
                if (index < count)
                {
                    return i;
                }

                index -= count;
            }

            return -1;
        }

        /// <summary>
        /// Gives the 1-based service position where a slot starts: 1 plus the preceding lengths,
        /// with null slots counted as ChunkSize, so slot 2 after 5000 and null starts at 10001.
        /// </summary>
        private int ChunkToIndex(int chunkIndex)
        {
            T[] chunk;
            int count = 1;
            for (int i = 0; i < chunkIndex; i++)
            {
                chunk = this.InternalChunklList[i];
                if (chunk == null)
                {
                    count += ChunkSize;
                }
                else
                {
                    count += chunk.Length;
                }
            }

            return count;
        }

        private T[] GetChunk(int chunkIndex)
        {
            var chunk = this.InternalChunklList[chunkIndex];
            if (chunk == null)
            {
                // With no background loader, an empty slot is fetched synchronously, one request
                // per slot.
                if (this.loadEvent == null)
                {
                    chunk = LoadElementChunk(chunkIndex);
                }
                else
                {
                    // When the background loader exists, readers wait for it instead of issuing
                    // their own request; each waiter records the lowest awaited chunk and rechecks
                    // its slot under the lock after every wake, since the loader may have filled it.
                    lock (this)
                    {
                        chunk = this.InternalChunklList[chunkIndex];
                        while (chunk == null && !this.loadFinished)
                        {
                            if (this.waitingForChunkIndex < 0 || chunkIndex < this.waitingForChunkIndex)
                            {
                                this.waitingForChunkIndex = chunkIndex;
                            }

                            Monitor.Wait(this);
                            chunk = this.InternalChunklList[chunkIndex];
                        }
                    }
                }
            }

            return chunk;
        }

        /// <summary>
        /// Resolves the service through the parent's IComponent.Site and returns null when there is
        /// no parent or no site.
        /// </summary>
        private S GetService<S>() where S : class
        {
            S service = null;
            IComponent component = this.Parent;
            if (component != null && component.Site != null)
            {
                service = (S)component.Site.GetService(typeof(S));
            }

            return service;
        }

        #endregion

        #region Public Methods and Properties

        /// <summary>
        /// Appends to the last slot, loading it first if needed, so that slot can grow past
        /// ChunkSize; positions stay correct because the index math uses real chunk lengths.
        /// </summary>
        public void Add(T[] items)
        {
            var lastChunk = GetChunk(this.InternalChunklList.Length - 1);
            var index = lastChunk.Length;
            this.collectionCount += items.Length;
            Array.Resize(ref lastChunk, lastChunk.Length + items.Length);
            Array.Copy(items, 0, lastChunk, index, items.Length);
            this.InternalChunklList[this.InternalChunklList.Length - 1] = lastChunk;
        }

        /// <summary>
        /// Matches with == and scans only loaded slots; a matched entry is nulled, then the slot is
        /// rebuilt without nulls and collectionCount drops by the number removed.
        /// </summary>
        public void Remove(IEnumerable<T> items)
        {
            for (int chunkIndex = 0; chunkIndex < this.InternalChunklList.Length; chunkIndex++)
            {
                var chunk = this.InternalChunklList[chunkIndex];
                var count = 0;
                if (chunk != null)
                {
                    for (int index = 0; index < chunk.Length; index++)
                    {
                        var item = chunk[index];
                        // items is enumerated once per scanned element, so a one-shot sequence
                        // would match only against the first element.
                        foreach (var itemToRemove in items)
                        {
                            if (item == itemToRemove)
                            {
                                chunk[index] = default(T);
                                count++;
                                break;
                            }
                        }
                    }
                }

                if (count > 0)
                {
                    var newChunk = new T[chunk.Length - count];
                    this.InternalChunklList[chunkIndex] = newChunk;
                    int newIndex = 0;
                    foreach (var item in chunk)
                    {
                        if (item != null)
                        {
                            newChunk[newIndex++] = item;
                        }
                    }

                    this.collectionCount -= count;
                }
            }
        }

        /// <summary>
        /// Searches only loaded slots and skips ChunkSize positions for each null slot, so no
        /// loading happens and an item in an unloaded slot gives -1.
        /// </summary>
        public int IndexOf(T item)
        {
            T[] chunk;
            var index = 0;
            for (int i = 0; i < this.InternalChunklList.Length; i++)
            {
                chunk = this.InternalChunklList[i];
                if (chunk == null)
                {
                    index += ChunkSize;
                }
                else
                {
                    foreach (var chunkItem in chunk)
                    {
                        if (item == chunkItem)
                        {
                            return index;
                        }

                        index++;
                    }
                }
            }

            return -1;
        }

        #endregion

        #region Collection Access

        public T this[int index]
        {
            get
            {
                var chunkIndex = IndexToChunk(ref index);
                var chunk = GetChunk(chunkIndex);
                if (chunk != null)
                {
                    return chunk[index];
                }

                // Reached when GetChunk finds no service or when waiting ended with the slot still
                // empty.
                throw new IndexOutOfRangeException();
            }
        }

        public bool Contains(T item)
        {
            return IndexOf(item) >= 0;
        }

        /// <summary>
        /// Touching InternalChunklList triggers the first load; a null list means no service was
        /// reachable, so 0 is reported rather than the initial -1.
        /// </summary>
        public int Count
        {
            get
            {
                if (this.InternalChunklList == null)
                {
                    return 0;
                }

                return this.collectionCount;
            }
        }

        #endregion

        /// <summary>
        /// The enumerator goes through the indexer by position, so each step may load or wait for a
        /// chunk.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return new InternalEnumerator<T>(this);
        }

        #region InteralEnumerator

        private class InternalEnumerator<S> : IEnumerator<S> where S : SEMObjectBase
        {
            private SEMObjectVirtualCollection<S> collection;
            private int index = -1;

            public InternalEnumerator(SEMObjectVirtualCollection<S> collection)
            {
                this.collection = collection;
            }

            public S Current
            {
                get
                {
                    return this.collection[this.index];
                }
            }

            void IDisposable.Dispose()
            {
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }

            /// <summary>
            /// Count is reread on every step, so Add or Remove during enumeration changes where it
            /// stops.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
            {
                this.index++;
                return this.index < this.collection.Count;
            }

            void System.Collections.IEnumerator.Reset()
            {
                this.index = -1;
            }
        }

        #endregion

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Does nothing for collections without a worker; otherwise it cancels the loader, sets
        /// loadFinished and pulses so blocked readers return, and closes the event under the same
        /// lock the loader uses for its final Set.
        /// </summary>
        public void Dispose()
        {
            if (this.worker != null)
            {
                this.worker.CancelAsync();
                this.loadEvent.Set();
                lock (this)
                {
                    this.loadFinished = true;
                    Monitor.PulseAll(this);
                    this.loadEvent.Close();
                }
            }
        }

    }
}
