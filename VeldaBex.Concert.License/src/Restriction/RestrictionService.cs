/*
 * Keeps a process-wide registry of restriction providers under string keys, compared without
 * regard to case. LicenseType sends Commit and Undo here for license kinds that are not paid.
 */
using System;
using System.Collections.Generic;


namespace VeldaBex.Concert.License.Restriction
{
    public class RestrictionService
    {
        private static class NestedSingleton
        {
            internal static readonly RestrictionService instance = new RestrictionService();
        }


        private Dictionary<string, IRestrictionProvider> providers;

        private RestrictionService()
        {
            providers = new Dictionary<string, IRestrictionProvider>(StringComparer.InvariantCultureIgnoreCase);
        }


        /// <summary>
        /// Registering under an existing key, in any letter case, replaces the earlier provider.
        /// </summary>
        public void Register(string key, IRestrictionProvider provider)
        {
            providers[key] = provider;
        }

        /// <summary>
        /// No provider for the key means denial: false comes back without any call.
        /// </summary>
        public bool Commit(string key, object obj)
        {
            IRestrictionProvider restrictionProvider;
            return providers.TryGetValue(key, out restrictionProvider)
                && restrictionProvider.Commit(obj);
        }

        /// <summary>
        /// No provider for the key makes this a no-op.
        /// </summary>
        public void Undo(string key, object obj)
        {
            IRestrictionProvider restrictionProvider;
            if (providers.TryGetValue(key, out restrictionProvider))
            {
                restrictionProvider.Undo(obj);
            }
        }


        public static RestrictionService Default { get { return NestedSingleton.instance; } }
    }
}
