/*
 * Owns a separate shadow-copying application domain in which the string-resource provider is
 * created, so the provider's assemblies load there and go away when Dispose unloads the domain.
 * CreateProvider installs an AssemblyResolver in that domain only while the provider is being
 * created, then returns a proxy to it. That proxy is usable only until Dispose.
 */
using System;
using System.Security.Policy;

namespace VeldaBex.Concert.StringProxy
{

    public class SRProxy : MarshalByRefObject, IDisposable
    {
        private const string ProxyDomainName = "SRProxy";

        private AppDomain domain;

        public SRProxy()
        {
            AppDomainSetup setup = new AppDomainSetup();
            setup.ShadowCopyFiles = "true";
            domain = AppDomain.CreateDomain(ProxyDomainName + DateTime.Now.Millisecond.ToString(), null, setup);
        }

        #region IDisposable 成员

        public void Dispose()
        {
            if (domain != null)
            {
                AppDomain.Unload(domain);
                domain = null;
            }
        }

        #endregion

        public ISRProvider CreateProvider()
        {
            using (AssemblyResolver resolver = AssemblyResolver.CreateResolver(domain))
            {
                return domain.CreateInstanceAndUnwrap(typeof(SRProxy).Assembly.FullName, typeof(FrameSRProvider).FullName) as ISRProvider;
            }
        }
    }
}
