/*
 * Defines filter fields as pairs of a localized display name and a field key, with one shared
 * instance for each known field. Each static property reads its instance from the nested Singleton
 * class, whose static fields are built once. Repeated reads of the same property therefore return
 * the same object, so reference comparison works. The constructor fixes Name and Value, and
 * nothing can change them afterwards. The constructor is public, so other code can create fields
 * beyond the predefined ones.
 */
namespace VeldaBex.PhoenixManagementObjects.Design.FilterObjects
{
    public class PhoenixFieldObject
    {
        public static PhoenixFieldObject EditingStatus { get { return Singleton.EditingStatus; } }
        public static PhoenixFieldObject ValidationStatus { get { return Singleton.ValidationStatus; } }
        public static PhoenixFieldObject Paused { get { return Singleton.Paused; } }

        public static PhoenixFieldObject CampaignName { get { return Singleton.CampaignName; } }
        public static PhoenixFieldObject CampaignStatus { get { return Singleton.CampaignStatus; } }
        public static PhoenixFieldObject CampaignBudget { get { return Singleton.CampaignBudget; } }
        public static PhoenixFieldObject ShowProbType { get { return Singleton.ShowProbType; } }

        public static PhoenixFieldObject AdGroupName { get { return Singleton.AdGroupName; } }
        public static PhoenixFieldObject AdGroupStatus { get { return Singleton.AdGroupStatus; } }
        public static PhoenixFieldObject AdGroupMaxPrice { get { return Singleton.AdGroupMaxPrice; } }

        public static PhoenixFieldObject KeywordName { get { return Singleton.KeywordName; } }
        public static PhoenixFieldObject KeywordStatus { get { return Singleton.KeywordStatus; } }
        public static PhoenixFieldObject KeywordPrice { get { return Singleton.KeywordPrice; } }
        public static PhoenixFieldObject MatchType { get { return Singleton.MatchType; } }

        public static PhoenixFieldObject AdTitle { get { return Singleton.AdTitle; } }
        public static PhoenixFieldObject AdDescription1 { get { return Singleton.AdDescription1; } }
        public static PhoenixFieldObject AdDescription2 { get { return Singleton.AdDescription2; } }
        public static PhoenixFieldObject AdShowUrl { get { return Singleton.AdShowUrl; } }
        public static PhoenixFieldObject AdStatus { get { return Singleton.AdStatus; } }
        public static PhoenixFieldObject LinkUrl { get { return Singleton.LinkUrl; } }

        public static PhoenixFieldObject AnyTextField { get { return Singleton.AnyTextField; } }
    

        /// <summary>
        /// Localized text from SR that users see for this field.
        /// </summary>
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// Key that identifies the field, such as "MaxPrice" for AdGroupMaxPrice. It is null for
        /// AnyTextField, which names no single field.
        /// </summary>
        public string Value
        {
            get;
            private set;
        }

        public PhoenixFieldObject(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }

        /// <summary>
        /// Holds the real instances. The static properties above only forward to these readonly
        /// fields, so each predefined field object is created once and then shared.
        /// </summary>
        private class Singleton
        {
            public static readonly PhoenixFieldObject EditingStatus = new PhoenixFieldObject(SR.Filter_FieldObject_EditingStatus, "LocalStatus");
            public static readonly PhoenixFieldObject ValidationStatus = new PhoenixFieldObject(SR.Filter_FieldObject_ValidationStatus, "LocalState");
            public static readonly PhoenixFieldObject Paused = new PhoenixFieldObject(SR.Filter_FieldObject_Paused, "Pause");

            public static readonly PhoenixFieldObject CampaignName = new PhoenixFieldObject(SR.Filter_FieldObject_CampaignName, "CampaignName");
            public static readonly PhoenixFieldObject CampaignStatus = new PhoenixFieldObject(SR.Filter_FieldObject_CampaignStatus, "CampaignStatus");
            /// <summary>
            /// A key can differ from its public name. CampaignBudget uses "Budget", KeywordName
            /// uses "Keyword" and KeywordPrice uses "Price".
            /// </summary>
            public static readonly PhoenixFieldObject CampaignBudget = new PhoenixFieldObject(SR.Filter_FieldObject_CampaignBudget, "Budget");
            public static readonly PhoenixFieldObject ShowProbType = new PhoenixFieldObject(SR.Filter_FieldObject_ShowProbType, "ShowProb");

            public static readonly PhoenixFieldObject AdGroupName = new PhoenixFieldObject(SR.Filter_FieldObject_AdGroupName, "AdGroupName");
            public static readonly PhoenixFieldObject AdGroupStatus = new PhoenixFieldObject(SR.Filter_FieldObject_AdGroupStatus, "AdGroupStatus");
            public static readonly PhoenixFieldObject AdGroupMaxPrice = new PhoenixFieldObject(SR.Filter_FieldObject_AdGroupMaxPrice, "MaxPrice");

            public static readonly PhoenixFieldObject KeywordName = new PhoenixFieldObject(SR.Filter_FieldObject_KeywordName, "Keyword");
            public static readonly PhoenixFieldObject KeywordStatus = new PhoenixFieldObject(SR.Filter_FieldObject_KeywordStatus, "KeywordStatus");
            public static readonly PhoenixFieldObject KeywordPrice = new PhoenixFieldObject(SR.Filter_FieldObject_KeywordPrice, "Price");
            public static readonly PhoenixFieldObject MatchType = new PhoenixFieldObject(SR.Filter_FieldObject_MatchType, "MatchType");

            public static readonly PhoenixFieldObject AdTitle = new PhoenixFieldObject(SR.Filter_FieldObject_AdTitle, "Title");
            public static readonly PhoenixFieldObject AdDescription1 = new PhoenixFieldObject(SR.Filter_FieldObject_AdDescription1, "Description1");
            public static readonly PhoenixFieldObject AdDescription2 = new PhoenixFieldObject(SR.Filter_FieldObject_AdDescription2, "Description2");
            public static readonly PhoenixFieldObject AdShowUrl = new PhoenixFieldObject(SR.Filter_FieldObject_AdShowUrl, "ShowUrl");
            public static readonly PhoenixFieldObject AdStatus = new PhoenixFieldObject(SR.Filter_FieldObject_AdStatus, "AdStatus");
            public static readonly PhoenixFieldObject LinkUrl = new PhoenixFieldObject(SR.Filter_FieldObject_LinkUrl, "LinkUrl");

            /// <summary>
            /// Its Value is null, which marks the entry as meaning any text field rather than one
            /// key.
            /// </summary>
            public static readonly PhoenixFieldObject AnyTextField = new PhoenixFieldObject(SR.Filter_FieldObject_AnyTextField, null);
        }
    }
}
