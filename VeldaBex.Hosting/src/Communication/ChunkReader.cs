/*
 * Pulls a chunked remote result piece by piece over a pooled WCF channel and merges the pieces
 * into one value. The manifest supplies the result id, the chunk count and the chunk type. Read
 * fetches the next chunk by index and exposes it as Chunk. Fill loops Read to the end, hands every
 * chunk to a merge handler picked by chunk type, then disposes the chunks. Pool names and merge
 * handlers come from the chunkReaders configuration section, which is loaded once per closed
 * generic type.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Hosting.JobModel;
using System.ServiceModel;
using VeldaBex.Hosting.Proxy;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Hosting.Services;
using VeldaBex.Hosting.Configuration;
using VeldaBex.Hosting.Configuration.Security;
using System.Configuration;
using System.ServiceModel.Description;

namespace VeldaBex.Hosting.Communication
{
    /// <summary>
    /// Base type that lets callers iterate chunks as T without knowing the channel type.
    /// </summary>
    public abstract class ChunkReader<T>
    {
        /// <summary>
        /// Last chunk produced by Read; null before the first read and after reading ends.
        /// </summary>
        protected ChunkResult<T> current;

        public abstract int TotalCount { get; }
        public abstract int ChunkCount { get; }

        public abstract T Fill();

        public abstract bool Read();

        public T Chunk
        {
            get
            {
                return this.current == null ? default(T) : this.current.Chunk;
            }
        }
    }

    public sealed class ChunkReader<T, TChannel> : ChunkReader<T>
        where TChannel : class, IChunkableServiceProxy
    {
        /// <summary>
        /// Static fields are per closed generic type, so configuration is loaded once for each T
        /// and TChannel pair.
        /// </summary>
        private static bool isInitialized = false;

        private static object initObject = new object();

        private const int maxRetryOnFailure = 1;

        private ResultManifest resultManifest;

        private int chunkIndex;
        private int totalCount;
        private int size;
        private String channelPoolName;
        private long resultId;
        private CustomHeader[] customHeaders;
        private static ChunkReaderCollection readers;
        private static ProviderSettingsCollection handlers;

        public ChunkReader(ResultManifest manifest)
        {
            // Must run first, because GetChannelPoolName reads the readers collection that it
            // fills.
            ChunkReader<T, TChannel>.Initialize();

            this.resultManifest = manifest;
            chunkIndex = 0;
            totalCount = 0;
            size = 0;
            resultId = 0;

            // A null manifest leaves the size at zero, so Read returns false and Fill returns
            // default(T) at once; the pool name is still resolved below and can throw.
            if (resultManifest != null)
            {
                this.totalCount = this.resultManifest.Length;
                this.size = this.resultManifest.ChunkCount;
                this.resultId = this.resultManifest.ResultId;
            }

            channelPoolName = GetChannelPoolName();
        }

        public ChunkReader(ResultManifest manifest, params CustomHeader[] customHeaders)
            : this(manifest)
        {
            this.customHeaders = customHeaders;
        }

        public override int TotalCount
        {
            get
            {
                return this.totalCount;
            }
        }

        public override int ChunkCount
        {
            get
            {
                return this.size;
            }
        }

        public override T Fill()
        {
            // Returns before touching resultManifest, which may be null here.
            if (this.size == 0)
            {
                return default(T);
            }

            List<ChunkResult> chunkResults = new List<ChunkResult>(this.size);

            // Collects chunks from the current index onward, so chunks already consumed by earlier
            // Read calls are left out of the merge.
            while (this.Read())
            {
                chunkResults.Add((ChunkResult)current);
            }

            IChunkMergeHandler mergeHandler = GetMergeHandler(resultManifest.ChunkType);

            // Merging must come before disposal, because disposing a ChunkResult also disposes its
            // payload; FileChunkMergeHandler copies row values into a new table, so its result
            // survives the disposal.
            T result = (T)mergeHandler.Merge(chunkResults);
            for (int i = 0; i < chunkResults.Count; i++)
            {
                ChunkResult item = chunkResults[i];
                item.Dispose();
                item = null;
            }

            chunkResults.Clear();

            return result;
        }

        public override bool Read()
        {
            if (this.size > 0 && chunkIndex < size)
            {
                // chunkIndex advances only after a non-null chunk arrives, so a null reply ends
                // reading and leaves the index on the missing chunk.
                ChunkResult chunk = FetchChunk(this.resultId, this.chunkIndex, this.channelPoolName, this.customHeaders);

                if (chunk != null)
                {
                    if (chunk.Chunk != null)
                    {
                        this.current = new ChunkResult<T>(chunk);

                        if (!this.current.IsValid)
                        {
                            throw new InvalidCastException(SR.ChunkCastException(resultManifest.ChunkType));
                        }

                        chunkIndex += 1;
                        return true;
                    }
                }
            }
            this.current = null;
            return false;
        }

        private static void Initialize()
        {
            if (!isInitialized)
            {
                lock (initObject)
                {
                    if (!isInitialized)
                    {
                        // Double-checked locking: the outer test skips the lock once loading is
                        // done, and the inner test stops a second waiting thread from loading the
                        // section again.
                        ChunkReaderSection section = VeldaBex.Configuration.Helper.GetSection("chunkReaders", typeof(IChunkMergeHandler)) as ChunkReaderSection;
                        if (section == null)
                        {
                            throw new ConfigurationErrorsException("chunkReaders");
                        }

                        readers = section.ChunkReaders;
                        handlers = section.MergeHandlers;

                        isInitialized = true;
                    }
                }
            }
        }

        private static ChunkResult FetchChunk(long resultId, int chunkIndex, String poolName, CustomHeader[] customHeaders)
        {
            // The retry limit and the QuotaExceededException and EndpointNotFoundException types
            // are handed to ChannelPoolWrapper.Using together with the GetChunk call.
            return ChannelPoolWrapper<TChannel>.Using(poolName, customHeaders, maxRetryOnFailure,
                client => client.GetChunk(resultId, chunkIndex),
                new ExceptionHit<QuotaExceededException>(),
                new ExceptionHit<EndpointNotFoundException>()
                );
        }

        private static String GetChannelPoolName()
        {
            // The contract's configuration name is the key into the chunkReaders collection.
            string contractName = ContractDescription.GetContract(typeof(TChannel)).ConfigurationName;
            ChunkReaderSettings settings = readers[contractName];
            if (settings == null)
            {
                throw new ArgumentException(SR.ChunkReaderContractNullException(contractName));
            }

            return settings.ChannelPoolConfiguration;
        }

        private static IChunkMergeHandler GetMergeHandler(String typeName)
        {
            ProviderSettings setting = handlers[typeName];
            if (setting == null)
            {
                throw new NotSupportedException(typeName);
            }

            // A new handler instance is created on each call. Type.GetType returns null for a name
            // it cannot resolve, and Activator.CreateInstance then throws.
            return (IChunkMergeHandler)Activator.CreateInstance(Type.GetType(setting.Type));
        }
    }
}
