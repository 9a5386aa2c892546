/*
 * Holds configured providers and rejects a null one with ArgumentNullException before the base
 * collection stores it; any non-null ProviderBase subclass is accepted.
 */
using System;
using System.Configuration.Provider;

namespace VeldaBex.Hosting.Configuration
{
    /// <summary>
    /// Represents a collection of APO provider instances.
    /// </summary>
    public class APOProviderCollection : ProviderCollection
    {
        #region Override Method

        public override void Add(ProviderBase provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException(SR.RuleSetProviderNullException);
            }
            base.Add(provider);
        }
        #endregion
    }
}
