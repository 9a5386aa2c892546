using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using VeldaBex.Hosting.Privilege;

namespace VeldaBex.Hosting.Services
{
    /// <summary>
    /// Holds up to MaxChannels open channels of one contract built from one channel factory. A
    /// channel is lent to one wrapper at a time; a caller finding every channel lent waits for one
    /// to come back, at most the binding's send timeout.
    /// </summary>
    public class ChannelPool<T> : IChannelPool where T : class
    {
        private ChannelFactory<T> factory;
        private List<ChannelRecord<T>> records = new List<ChannelRecord<T>>();
        private object syncObject = new object();
        private int maxChannels = 10;
        private bool disposed;

        /// <summary>
        /// Builds the factory from a client endpoint of the configuration, then rebuilds its
        /// binding through BindingHelper (with gzip compression when compress is true).
        /// </summary>
        public ChannelPool(string endpointConfigurationName, bool compress)
        {
            factory = new ChannelFactory<T>(endpointConfigurationName);
            BindingHelper.UpdateProxyEndpoint(factory, compress);
        }

        public ChannelPool(string address, Binding binding)
        {
            factory = new ChannelFactory<T>(binding, new EndpointAddress(address));
        }

        public int MaxChannels
        {
            get { return maxChannels; }
            set { maxChannels = value; }
        }

        /// <summary>
        /// Must be called before the first channel is lent.
        /// </summary>
        public void SetUserCredential(UserCredential credential)
        {
            BindingHelper.UpdateClientCredentials(factory, credential);
        }

        internal ChannelRecord<T> Acquire()
        {
            DateTime deadline = DateTime.UtcNow + factory.Endpoint.Binding.SendTimeout;
            lock (syncObject)
            {
                while (true)
                {
                    if (disposed)
                    {
                        throw new ObjectDisposedException(GetType().FullName);
                    }
                    foreach (ChannelRecord<T> record in records)
                    {
                        if (record.Status == ChannelRecordStatus.Ready)
                        {
                            record.Status = ChannelRecordStatus.BeingUsed;
                            return record;
                        }
                    }
                    if (records.Count < maxChannels)
                    {
                        ChannelRecord<T> record = new ChannelRecord<T>(factory.CreateChannel());
                        record.Status = ChannelRecordStatus.BeingUsed;
                        records.Add(record);
                        return record;
                    }
                    TimeSpan wait = deadline - DateTime.UtcNow;
                    if (wait <= TimeSpan.Zero || !Monitor.Wait(syncObject, wait))
                    {
                        throw new TimeoutException(typeof(T).FullName);
                    }
                }
            }
        }

        /// <summary>
        /// A channel that is marked broken, or is no longer open or created, leaves the pool and is
        /// closed (aborted when faulted); any other goes back as Ready.
        /// </summary>
        internal void Release(ChannelRecord<T> record, bool broken)
        {
            lock (syncObject)
            {
                CommunicationState state = ((ICommunicationObject)record.Channel).State;
                if (broken || disposed || (state != CommunicationState.Opened && state != CommunicationState.Created))
                {
                    record.Status = ChannelRecordStatus.Removed;
                    records.Remove(record);
                    CloseOrAbort((ICommunicationObject)record.Channel);
                }
                else
                {
                    record.Status = ChannelRecordStatus.Ready;
                }
                Monitor.PulseAll(syncObject);
            }
        }

        public void Dispose()
        {
            lock (syncObject)
            {
                disposed = true;
                foreach (ChannelRecord<T> record in records)
                {
                    if (record.Status == ChannelRecordStatus.Ready)
                    {
                        record.Status = ChannelRecordStatus.Removed;
                        CloseOrAbort((ICommunicationObject)record.Channel);
                    }
                }
                records.RemoveAll(r => r.Status == ChannelRecordStatus.Removed);
                CloseOrAbort(factory);
                Monitor.PulseAll(syncObject);
            }
        }

        private static void CloseOrAbort(ICommunicationObject co)
        {
            try
            {
                if (co.State == CommunicationState.Faulted)
                {
                    co.Abort();
                }
                else
                {
                    co.Close();
                }
            }
            catch
            {
                co.Abort();
            }
        }
    }

    internal class ChannelRecord<T>
    {
        public ChannelRecord(T channel)
        {
            Channel = channel;
        }

        public T Channel { get; private set; }

        public ChannelRecordStatus Status { get; set; }
    }
}
