/*
 * Configuration types for provider-based features. The two provider collections accept only one
 * provider base type each and return that type from their name indexers. The section exposes the
 * default rule-set provider name together with the list of provider settings.
 */
using System;
using System.Configuration;
using System.Configuration.Provider;

using VeldaBex.Hosting.MembershipModel;
using VeldaBex.Hosting.UserQueryExpansion;

namespace VeldaBex.Hosting.Configuration
{
    public class AdvertiserProviderCollection : ProviderCollection
    {
        public override void Add(ProviderBase provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }
            // Rejecting other provider types here means the typed indexer's cast can give null
            // only when no provider is registered under that name.
            if (!(provider is VeldaBex.Hosting.MembershipModel.AdvertiserProvider))
            {
                throw new ArgumentException();
            }
            base.Add(provider);
        }

        public new AdvertiserProvider this[string name]
        {
            // ProviderCollection returns null for an unknown name, so this indexer returns null in
            // that case as well.
            get { return base[name] as AdvertiserProvider; }
        }
    }

    public class UserQueryExpansionProviderCollection : ProviderCollection
    {
        public override void Add(ProviderBase provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }
            if (!(provider is VeldaBex.Hosting.UserQueryExpansion.QueryExpansionProvider))
            {
                throw new ArgumentException();
            }
            base.Add(provider);
        }

        public new QueryExpansionProvider this[string name]
        {
            get { return base[name] as QueryExpansionProvider; }
        }
    }

    public class RuleSetManagerSection : ConfigurationSection
    {
        private const string defaultProviderName = "defaultRuleSetProvider";
        private const string defaultProviderValue = "sqlRuleSetProvider";
        private const string providers = "ruleSetProviders";

        /// <summary>
        /// The attribute is required, with "sqlRuleSetProvider" as its default value. The validator
        /// rejects an empty string.
        /// </summary>
        [ConfigurationProperty(defaultProviderName, Options = ConfigurationPropertyOptions.IsRequired, DefaultValue = defaultProviderValue)]
        [StringValidator(MinLength = 1)]
        public string DefaultRuleSetProvider
        {
            get { return (string)base[defaultProviderName]; }
            set { base[defaultProviderName] = value; }
        }

        /// <summary>
        /// Maps the "ruleSetProviders" element to the standard provider settings list
        /// (add/remove/clear entries).
        /// </summary>
        [ConfigurationProperty(providers)]
        public ProviderSettingsCollection RuleSetProviders
        {
            get { return (ProviderSettingsCollection)base[providers]; }
            set { base[providers] = value; }
        }
    }
}
