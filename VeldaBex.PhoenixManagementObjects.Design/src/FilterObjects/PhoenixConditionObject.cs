/*
 * Represents one filter condition as a field, an attribute and a value object, and offers
 * twenty-one predefined conditions as static properties. The nested Singleton class builds all of
 * them in its static constructor, each from the same-named members of PhoenixFieldObject,
 * PhoenixAttributeObject and PhoenixValueObject. The runtime runs that constructor once, on the
 * first read of any predefined condition, so every later read returns the same shared instance.
 * The condition's Name is copied from its field object when it is constructed.
 */
using System;

namespace VeldaBex.PhoenixManagementObjects.Design.FilterObjects
{
    public class PhoenixConditionObject
    {
        #region Public Properties
        /// <summary>
        /// The three parts are set only in the constructor, so a condition cannot be changed after
        /// it is built.
        /// </summary>
        public PhoenixFieldObject FieldObject { get; private set; }
        public PhoenixAttributeObject AttributeObject { get; private set; }
        public PhoenixValueObject ValueObject { get; private set; }
        #endregion

        #region Singleton Value
        /// <summary>
        /// Singleton has an explicit static constructor, so none of the twenty-one instances is
        /// created until a static property below first touches one of these fields. Creating them
        /// can also trigger the static setup of the three part types.
        /// </summary>
        private class Singleton
        {
            public static PhoenixConditionObject EditingStatus;
            public static PhoenixConditionObject ValidationStatus;
            public static PhoenixConditionObject Paused;
            public static PhoenixConditionObject CampaignName;
            public static PhoenixConditionObject CampaignStatus;
            public static PhoenixConditionObject CampaignBudget;
            public static PhoenixConditionObject ShowProbType;
            public static PhoenixConditionObject AdGroupName;
            public static PhoenixConditionObject AdGroupStatus;
            public static PhoenixConditionObject AdGroupMaxPrice;
            public static PhoenixConditionObject KeywordName;
            public static PhoenixConditionObject KeywordStatus;
            public static PhoenixConditionObject KeywordPrice;
            public static PhoenixConditionObject MatchType;
            public static PhoenixConditionObject AdTitle;
            public static PhoenixConditionObject AdDescription1;
            public static PhoenixConditionObject AdDescription2;
            public static PhoenixConditionObject AdShowUrl;
            public static PhoenixConditionObject AdStatus;
            public static PhoenixConditionObject LinkUrl;
            public static PhoenixConditionObject AnyTextField;

            /// <summary>
            /// If any part lookup here throws, the runtime wraps the error in a
            /// TypeInitializationException. Every later read of any predefined condition then fails
            /// the same way, not just the one that caused the error.
            /// </summary>
            static Singleton()
            {
                // Every condition pairs the field, attribute and value members of the same name.
                // For example, EditingStatus is built from the EditingStatus member of each of the
                // three types.
                EditingStatus = new PhoenixConditionObject(PhoenixFieldObject.EditingStatus, PhoenixAttributeObject.EditingStatus, PhoenixValueObject.EditingStatus);
                ValidationStatus = new PhoenixConditionObject(PhoenixFieldObject.ValidationStatus, PhoenixAttributeObject.ValidationStatus, PhoenixValueObject.ValidationStatus);
                Paused = new PhoenixConditionObject(PhoenixFieldObject.Paused, PhoenixAttributeObject.Paused, PhoenixValueObject.Paused);
                CampaignName = new PhoenixConditionObject(PhoenixFieldObject.CampaignName, PhoenixAttributeObject.CampaignName, PhoenixValueObject.CampaignName);
                CampaignStatus = new PhoenixConditionObject(PhoenixFieldObject.CampaignStatus, PhoenixAttributeObject.CampaignStatus, PhoenixValueObject.CampaignStatus);
                CampaignBudget = new PhoenixConditionObject(PhoenixFieldObject.CampaignBudget, PhoenixAttributeObject.CampaignBudget, PhoenixValueObject.CampaignBudget);
                ShowProbType = new PhoenixConditionObject(PhoenixFieldObject.ShowProbType, PhoenixAttributeObject.ShowProbType, PhoenixValueObject.ShowProbType);
                AdGroupName = new PhoenixConditionObject(PhoenixFieldObject.AdGroupName, PhoenixAttributeObject.AdGroupName, PhoenixValueObject.AdGroupName);
                AdGroupStatus = new PhoenixConditionObject(PhoenixFieldObject.AdGroupStatus, PhoenixAttributeObject.AdGroupStatus, PhoenixValueObject.AdGroupStatus);
                AdGroupMaxPrice = new PhoenixConditionObject(PhoenixFieldObject.AdGroupMaxPrice, PhoenixAttributeObject.AdGroupMaxPrice, PhoenixValueObject.AdGroupMaxPrice);
                KeywordName = new PhoenixConditionObject(PhoenixFieldObject.KeywordName, PhoenixAttributeObject.KeywordName, PhoenixValueObject.KeywordName);
                KeywordStatus = new PhoenixConditionObject(PhoenixFieldObject.KeywordStatus, PhoenixAttributeObject.KeywordStatus, PhoenixValueObject.KeywordStatus);
                KeywordPrice = new PhoenixConditionObject(PhoenixFieldObject.KeywordPrice, PhoenixAttributeObject.KeywordPrice, PhoenixValueObject.KeywordPrice);
                MatchType = new PhoenixConditionObject(PhoenixFieldObject.MatchType, PhoenixAttributeObject.MatchType, PhoenixValueObject.MatchType);
                AdTitle = new PhoenixConditionObject(PhoenixFieldObject.AdTitle, PhoenixAttributeObject.AdTitle, PhoenixValueObject.AdTitle);
                AdDescription1 = new PhoenixConditionObject(PhoenixFieldObject.AdDescription1, PhoenixAttributeObject.AdDescription1, PhoenixValueObject.AdDescription1);
                AdDescription2 = new PhoenixConditionObject(PhoenixFieldObject.AdDescription2, PhoenixAttributeObject.AdDescription2, PhoenixValueObject.AdDescription2);
                AdShowUrl = new PhoenixConditionObject(PhoenixFieldObject.AdShowUrl, PhoenixAttributeObject.AdShowUrl, PhoenixValueObject.AdShowUrl);
                AdStatus = new PhoenixConditionObject(PhoenixFieldObject.AdStatus, PhoenixAttributeObject.AdStatus, PhoenixValueObject.AdStatus);
                LinkUrl = new PhoenixConditionObject(PhoenixFieldObject.LinkUrl, PhoenixAttributeObject.LinkUrl, PhoenixValueObject.LinkUrl);
                // AnyTextField follows the same pattern, so its Name is whatever
                // PhoenixFieldObject.AnyTextField reports as its Name.
                AnyTextField = new PhoenixConditionObject(PhoenixFieldObject.AnyTextField, PhoenixAttributeObject.AnyTextField, PhoenixValueObject.AnyTextField);
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// fieldObject must not be null, because it is dereferenced first, before anything is
        /// assigned. attributeObject and valueObject are stored as given without checks.
        /// </summary>
        public PhoenixConditionObject(PhoenixFieldObject fieldObject, PhoenixAttributeObject attributeObject, PhoenixValueObject valueObject)
        {
            Name = fieldObject.Name;
            FieldObject = fieldObject;
            AttributeObject = attributeObject;
            ValueObject = valueObject;
        }
        #endregion

        /// <summary>
        /// Returns the instance itself rather than a copy, so anything reading Object gets the same
        /// reference as the condition it was read from.
        /// </summary>
        public PhoenixConditionObject Object
        {
            get { return this; }
        }

        #region Static Public Properties
        /// <summary>
        /// These properties return the shared instances from Singleton, so repeated reads of, say,
        /// EditingStatus are reference-equal. A condition built with the public constructor from
        /// the same three parts is a different instance.
        /// </summary>
        public static PhoenixConditionObject EditingStatus { get { return Singleton.EditingStatus; } }
        public static PhoenixConditionObject ValidationStatus { get { return Singleton.ValidationStatus; } }
        public static PhoenixConditionObject Paused { get { return Singleton.Paused; } }
        public static PhoenixConditionObject CampaignName { get { return Singleton.CampaignName; } }
        public static PhoenixConditionObject CampaignStatus { get { return Singleton.CampaignStatus; } }
        public static PhoenixConditionObject CampaignBudget { get { return Singleton.CampaignBudget; } }
        public static PhoenixConditionObject ShowProbType { get { return Singleton.ShowProbType; } }
        public static PhoenixConditionObject AdGroupName { get { return Singleton.AdGroupName; } }
        public static PhoenixConditionObject AdGroupStatus { get { return Singleton.AdGroupStatus; } }
        public static PhoenixConditionObject AdGroupMaxPrice { get { return Singleton.AdGroupMaxPrice; } }
        public static PhoenixConditionObject KeywordName { get { return Singleton.KeywordName; } }
        public static PhoenixConditionObject KeywordStatus { get { return Singleton.KeywordStatus; } }
        public static PhoenixConditionObject KeywordPrice { get { return Singleton.KeywordPrice; } }
        public static PhoenixConditionObject MatchType { get { return Singleton.MatchType; } }
        public static PhoenixConditionObject AdTitle { get { return Singleton.AdTitle; } }
        public static PhoenixConditionObject AdDescription1 { get { return Singleton.AdDescription1; } }
        public static PhoenixConditionObject AdDescription2 { get { return Singleton.AdDescription2; } }
        public static PhoenixConditionObject AdShowUrl { get { return Singleton.AdShowUrl; } }
        public static PhoenixConditionObject AdStatus { get { return Singleton.AdStatus; } }
        public static PhoenixConditionObject LinkUrl { get { return Singleton.LinkUrl; } }
        public static PhoenixConditionObject AnyTextField { get { return Singleton.AnyTextField; } }
        #endregion

        /// <summary>
        /// Captured once at construction, it keeps the value fieldObject.Name returned at that
        /// time.
        /// </summary>
        public string Name { get; private set; }
    }
}
