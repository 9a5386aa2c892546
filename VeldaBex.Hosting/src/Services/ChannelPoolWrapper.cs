using System;
using System.ServiceModel;
using System.Threading;
using VeldaBex.Hosting.Configuration.Security;
using VeldaBex.Hosting.ErrorHandling;

namespace VeldaBex.Hosting.Services
{
    /// <summary>
    /// Lends one channel of a pool for a using block; the channel is taken on first use of Channel
    /// and given back on Dispose. The static Using methods run a call on a pooled channel and retry
    /// it on a fresh channel.
    /// </summary>
    public class ChannelPoolWrapper<T> : IDisposable where T : class
    {
        /// <summary>
        /// Retries made by the overloads that take no retry count.
        /// </summary>
        private const int defaultRetries = 0;

        private ChannelPool<T> pool;
        private ChannelRecord<T> record;
        private bool broken;

        public ChannelPoolWrapper(ChannelPool<T> pool)
        {
            this.pool = pool;
        }

        public T Channel
        {
            get
            {
                if (record == null)
                {
                    record = pool.Acquire();
                }
                return record.Channel;
            }
        }

        public void Dispose()
        {
            if (record != null)
            {
                pool.Release(record, broken);
                record = null;
            }
        }

        public static void Using(string poolName, Action<T> action)
        {
            Using(poolName, defaultRetries, action);
        }

        public static void Using(string poolName, int maxRetries, Action<T> action)
        {
            Using<object>(poolName, null, maxRetries, channel => { action(channel); return null; });
        }

        public static R Using<R>(string poolName, Func<T, R> func)
        {
            return Using(poolName, null, defaultRetries, func);
        }

        public static R Using<R>(string poolName, int maxRetries, Func<T, R> func, params IExceptionHit[] exceptionHits)
        {
            return Using(poolName, null, maxRetries, func, exceptionHits);
        }

        /// <summary>
        /// Runs func on a channel of the named pool, with the custom headers added to the outgoing
        /// message. A failed call is made again on another channel up to maxRetries times; an
        /// exception that one of exceptionHits matches is thrown at once. A fault sent back by the
        /// service leaves its channel in the pool; any other failure drops the channel.
        /// </summary>
        public static R Using<R>(string poolName, CustomHeader[] customHeaders, int maxRetries, Func<T, R> func, params IExceptionHit[] exceptionHits)
        {
            int retries = 0;
            while (true)
            {
                using (ChannelPoolWrapper<T> wrapper = ChannelPoolManager.GetChannelWrapper<T>(poolName))
                {
                    try
                    {
                        return Invoke(wrapper.Channel, customHeaders, func);
                    }
                    catch (Exception ex)
                    {
                        if (!(ex is FaultException))
                        {
                            wrapper.broken = true;
                        }
                        if (retries >= maxRetries || IsHit(ex, exceptionHits))
                        {
                            throw;
                        }
                        retries++;
                    }
                }
            }
        }

        /// <summary>
        /// The call runs without the caller's synchronization context: under Mono, a call made on the
        /// window's thread with its context could wait for a reply that had already come, for good.
        /// </summary>
        private static R Invoke<R>(T channel, CustomHeader[] customHeaders, Func<T, R> func)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                if (customHeaders == null || customHeaders.Length == 0)
                {
                    return func(channel);
                }
                using (new OperationContextScope((IContextChannel)channel))
                {
                    foreach (CustomHeader header in customHeaders)
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(header.CreateMessageHeader());
                    }
                    return func(channel);
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        private static bool IsHit(Exception ex, IExceptionHit[] exceptionHits)
        {
            if (exceptionHits != null)
            {
                foreach (IExceptionHit hit in exceptionHits)
                {
                    if (hit != null && hit.IsMatch(ex))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
