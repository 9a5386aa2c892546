/*
 * Holds tracking-ID providers loaded from configuration and admits only TrackingIDProvider
 * instances. Because of that check, the typed indexer can hand entries back without further
 * checks.
 */
using System;
using System.Configuration;
using System.Configuration.Provider;
using VeldaBex.Hosting.TrackingPublisher;

namespace VeldaBex.Hosting.Configuration
{
    public class TrackingIDProviderCollection : ProviderCollection
    {
        public override void Add(System.Configuration.Provider.ProviderBase provider)
        {
            // A null provider and a provider of any other type are rejected with different
            // exceptions before anything reaches the base collection.
            if (provider == null)
            {
                throw new ArgumentNullException(SR.TrackingIDProviderNullException);
            }
            else if (!(provider is VeldaBex.Hosting.TrackingPublisher.TrackingIDProvider))
            {
                throw new ArgumentException(SR.TrackingIDProviderShamException);
            }
            base.Add(provider);
        }

        /// <summary>
        /// Hides the base indexer and returns null for an unknown name, because the as-cast turns a
        /// missing entry into null.
        /// </summary>
        public new VeldaBex.Hosting.TrackingPublisher.TrackingIDProvider this[string name]
        {
            get { return base[name] as VeldaBex.Hosting.TrackingPublisher.TrackingIDProvider; }
        }
    }
}
