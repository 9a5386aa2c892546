/*
 * Supplies a fixed set of shared PhoenixValueObject instances: one for each filterable field of
 * campaigns, ad groups, keywords and ads, plus one for any text field. Each instance records only
 * a ValueObjectType. The instances are static fields of a private nested class, and the outer
 * class's static properties hand them out, so every read of a property returns the same object.
 * The class overrides no equality members, so two different fields compare unequal by reference
 * even when their ValueType matches.
 */
using System;
using VeldaBex.SEMObjects.Design;

namespace VeldaBex.PhoenixManagementObjects.Design.FilterObjects
{
    public class PhoenixValueObject
    {
        /// <summary>
        /// Holds the shared instances. The class is private, so its fields can be reached only
        /// through the outer class's properties below, even though they are public and not
        /// readonly. The runtime initializes these fields before any of them is first read.
        /// </summary>
        private class Singleton
        {
            public static PhoenixValueObject EditingStatus = new PhoenixValueObject(ValueObjectType.EditingStatus);
            public static PhoenixValueObject ValidationStatus = new PhoenixValueObject(ValueObjectType.ValidationStatus);
            public static PhoenixValueObject Paused = new PhoenixValueObject(ValueObjectType.Paused);

            /// <summary>
            /// CampaignName and every name, title, description and URL field below use
            /// ValueObjectType.Text. They differ only as separate objects, so code that must tell
            /// them apart has to compare references, not ValueType.
            /// </summary>
            public static PhoenixValueObject CampaignName = new PhoenixValueObject(ValueObjectType.Text);
            public static PhoenixValueObject CampaignStatus = new PhoenixValueObject(ValueObjectType.CampaignStatus);
            /// <summary>
            /// CampaignBudget, AdGroupMaxPrice and KeywordPrice likewise share
            /// ValueObjectType.Currency and are told apart only by reference.
            /// </summary>
            public static PhoenixValueObject CampaignBudget = new PhoenixValueObject(ValueObjectType.Currency);

            public static PhoenixValueObject ShowProbType = new PhoenixValueObject(ValueObjectType.ShowProbType);

            public static PhoenixValueObject AdGroupName = new PhoenixValueObject(ValueObjectType.Text);
            public static PhoenixValueObject AdGroupStatus = new PhoenixValueObject(ValueObjectType.AdGroupStatus);
            public static PhoenixValueObject AdGroupMaxPrice = new PhoenixValueObject(ValueObjectType.Currency);

            public static PhoenixValueObject KeywordName = new PhoenixValueObject(ValueObjectType.Text);
            public static PhoenixValueObject KeywordStatus = new PhoenixValueObject(ValueObjectType.KeywordStatus);
            public static PhoenixValueObject KeywordPrice = new PhoenixValueObject(ValueObjectType.Currency);
            public static PhoenixValueObject MatchType = new PhoenixValueObject(ValueObjectType.MatchType);

            public static PhoenixValueObject AdTitle = new PhoenixValueObject(ValueObjectType.Text);
            public static PhoenixValueObject AdDescription1 = new PhoenixValueObject(ValueObjectType.Text);
            public static PhoenixValueObject AdDescription2 = new PhoenixValueObject(ValueObjectType.Text);
            public static PhoenixValueObject AdShowUrl = new PhoenixValueObject(ValueObjectType.Text);
            public static PhoenixValueObject AdStatus = new PhoenixValueObject(ValueObjectType.AdStatus);
            public static PhoenixValueObject LinkUrl = new PhoenixValueObject(ValueObjectType.Text);

            /// <summary>
            /// Uses AnyText rather than Text, so its ValueType differs from that of every named
            /// text field above.
            /// </summary>
            public static PhoenixValueObject AnyTextField = new PhoenixValueObject(ValueObjectType.AnyText);
        }

        /// <summary>
        /// Set only by the constructor. The private setter keeps the type fixed for the life of
        /// each instance.
        /// </summary>
        public ValueObjectType ValueType { get; private set; }

        /// <summary>
        /// Public, so callers may build more instances. Those instances are not reference-equal to
        /// the shared ones returned by the static properties, even when they carry the same
        /// ValueObjectType.
        /// </summary>
        public PhoenixValueObject(ValueObjectType valueType)
        {
            ValueType = valueType;
        }

        /// <summary>
        /// Each property returns the same Singleton instance on every call. For example, reading
        /// EditingStatus twice gives one object whose ValueType is EditingStatus.
        /// </summary>
        public static PhoenixValueObject EditingStatus { get { return Singleton.EditingStatus; } }
        public static PhoenixValueObject ValidationStatus { get { return Singleton.ValidationStatus; } }
        public static PhoenixValueObject Paused { get { return Singleton.Paused; } }

        public static PhoenixValueObject CampaignName { get { return Singleton.CampaignName; } }
        public static PhoenixValueObject CampaignStatus { get { return Singleton.CampaignStatus; } }
        public static PhoenixValueObject CampaignBudget { get { return Singleton.CampaignBudget; } }
        public static PhoenixValueObject ShowProbType { get { return Singleton.ShowProbType; } }

        public static PhoenixValueObject AdGroupName { get { return Singleton.AdGroupName; } }
        public static PhoenixValueObject AdGroupStatus { get { return Singleton.AdGroupStatus; } }
        public static PhoenixValueObject AdGroupMaxPrice { get { return Singleton.AdGroupMaxPrice; } }

        public static PhoenixValueObject KeywordName { get { return Singleton.KeywordName; } }
        public static PhoenixValueObject KeywordStatus { get { return Singleton.KeywordStatus; } }
        public static PhoenixValueObject KeywordPrice { get { return Singleton.KeywordPrice; } }
        public static PhoenixValueObject MatchType { get { return Singleton.MatchType; } }

        public static PhoenixValueObject AdTitle { get { return Singleton.AdTitle; } }
        public static PhoenixValueObject AdDescription1 { get { return Singleton.AdDescription1; } }
        public static PhoenixValueObject AdDescription2 { get { return Singleton.AdDescription2; } }
        public static PhoenixValueObject AdShowUrl { get { return Singleton.AdShowUrl; } }
        public static PhoenixValueObject AdStatus { get { return Singleton.AdStatus; } }
        public static PhoenixValueObject LinkUrl { get { return Singleton.LinkUrl; } }

        public static PhoenixValueObject AnyTextField { get { return Singleton.AnyTextField; } }
    }
}
