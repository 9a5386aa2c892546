/*
 * Hands out one WCF proxy through Proxy, building it with the supplied factory on first access and
 * rebuilding it once it is Faulted or Closed; disposal closes it, aborting on failure, and clears
 * it so the next access rebuilds.
 */
using System;
using System.ServiceModel;

namespace VeldaBex.ApplicationServices {
	public class RetryableProxyWrapper<T> : IDisposable where T:class, ICommunicationObject {
		private T proxy;
		private Func<T> proxyBuilder;

		public RetryableProxyWrapper(T proxy,Func<T> proxyBuilder) {
			this.proxy = proxy;
			this.proxyBuilder = proxyBuilder;
		}

		public RetryableProxyWrapper(Func<T> proxyBuilder) {
			this.proxyBuilder = proxyBuilder;
		}

		public int Failures { get; set; }

		public T Proxy {
			get {
				//Either create newly or roll-out a new proxy if current proxy is faulted or closed.
				T current = proxy;
				if(current == null) {
					// Checks again under the lock so concurrent callers build only one proxy.
					lock(this) {
						if(proxy == null) {
							BuildProxy();
						}
						current = proxy;
					}
				} else if(current.State == CommunicationState.Faulted || current.State == CommunicationState.Closed) {
					lock(this) {
						if(proxy.State == CommunicationState.Faulted || proxy.State == CommunicationState.Closed) {
							(this as IDisposable).Dispose();
							BuildProxy();
						}
						current = proxy;
					}
				}
				return current;
			}
		}

		private void BuildProxy() {
			proxy = proxyBuilder();
		}

		void IDisposable.Dispose() {
			if(proxy!=null) {
				// Close can throw on a faulted or timed-out channel; Abort then tears it down
				// without waiting.
				try {
					proxy.Close();
				} catch(CommunicationException) {
					proxy.Abort();
				} catch(TimeoutException) {
					proxy.Abort();
				}
				proxy = null;
			}
		}
	}
}
