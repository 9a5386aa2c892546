/*
 * Disposable holder for a service proxy. When the proxy is a WCF communication object, disposal
 * closes it, or aborts it when it is faulted or when closing throws.
 */
using System;
using System.ServiceModel;

namespace VeldaBex.Hosting.Services
{
    public class ServiceProxyWrapper<T> : IDisposable where T : class
    {
        private T proxy;

        public ServiceProxyWrapper(T proxy)
        {
            this.proxy = proxy;
        }

        public T Proxy
        {
            get { return proxy; }
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // 释放托管资源，即其他实现了IDispose的资源
                ICommunicationObject co = proxy as ICommunicationObject;
                if (co != null)
                {
                    // A faulted channel cannot be closed cleanly, so it is aborted straight away.
                    if (co.State == CommunicationState.Faulted)
                    {
                        co.Abort();
                    }
                    else
                    {
                        try
                        {
                            co.Close();
                        }
                        catch
                        {
                            // Close can throw, for example on a timeout or a communication
                            // failure. Abort still releases the channel, and the exception is not
                            // passed on.
                            co.Abort();
                        }
                    }
                }
                // Clearing the field makes a second Dispose a no-op, because the cast of null
                // yields null.
                proxy = null;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
