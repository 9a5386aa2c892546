/*
 * Holds job providers: Add admits only non-null JobProvider instances, so the typed indexer can
 * return them as JobProvider without a cast at the call site.
 */
using System;
using System.Configuration.Provider;
using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Hosting.Configuration
{
    /// <summary>
    /// Represents a collection of job provider instances.
    /// </summary>
    public class JobProviderCollection : ProviderCollection
    {
        #region Override Method

        public override void Add(ProviderBase provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException(SR.JobProviderNullException);
            }
            // Any other ProviderBase subclass is rejected with ArgumentException and is never
            // stored.
            if (false == (provider is JobProvider))
            {
                throw new ArgumentException(SR.JobProviderShamException);
            }
            base.Add(provider);
        }

        /// <summary>
        /// Hides the base indexer, and the as cast yields null rather than throwing when the base
        /// lookup finds nothing.
        /// </summary>
        new public JobProvider this[string name]
        {
            get { return base[name] as JobProvider; }
        }
        #endregion
    }
}
