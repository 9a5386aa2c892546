/*
 * Defines a fixed set of filter attributes, each pairing a PhoenixAttributeType with an
 * OperatorType. The private nested Singleton class creates every shared instance in its static
 * constructor, and each public static property returns the matching field. Repeated reads of a
 * property therefore return the same object. Three status attributes use ObjectStatus with a list
 * operator. The rest use ObjectProperty, with a text, list or numeric operator chosen by the kind
 * of value. Both properties have private setters, so an object's pair is fixed once it is
 * constructed.
 */
using VeldaBex.SEMObjects;


namespace VeldaBex.PhoenixManagementObjects.Design.FilterObjects
{
    /// <summary>
    /// The class does not override Equals, so two instances holding the same pair are still unequal
    /// under == and Equals, which compare by reference.
    /// </summary>
    public class PhoenixAttributeObject
    {
        public PhoenixAttributeType AttributeType { get; private set; }
        public OperatorType OperatorType { get; private set; }

        /// <summary>
        /// Both enum values are stored as given, with no check on which combinations are allowed.
        /// </summary>
        public PhoenixAttributeObject(PhoenixAttributeType attributeType, OperatorType operatorType)
        {
            AttributeType = attributeType;
            OperatorType = operatorType;
        }

        /// <summary>
        /// Only the outer class can reach these fields, because the nested class is private, so
        /// callers see them only through the read-only properties below.
        /// </summary>
        private class Singleton
        {
            /// <summary>
            /// EditingStatus, ValidationStatus and Paused receive identical ObjectStatus and
            /// ListProperty pairs, so only object identity tells them apart.
            /// </summary>
            public static PhoenixAttributeObject EditingStatus;
            public static PhoenixAttributeObject ValidationStatus;
            public static PhoenixAttributeObject Paused;

            public static PhoenixAttributeObject CampaignName;
            public static PhoenixAttributeObject CampaignStatus;
            public static PhoenixAttributeObject CampaignBudget;
            public static PhoenixAttributeObject ShowProbType;

            public static PhoenixAttributeObject AdGroupName;
            public static PhoenixAttributeObject AdGroupStatus;
            public static PhoenixAttributeObject AdGroupMaxPrice;

            public static PhoenixAttributeObject KeywordName;
            public static PhoenixAttributeObject KeywordStatus;
            public static PhoenixAttributeObject KeywordPrice;
            public static PhoenixAttributeObject MatchType;

            public static PhoenixAttributeObject AdTitle;
            public static PhoenixAttributeObject AdDescription1;
            public static PhoenixAttributeObject AdDescription2;
            public static PhoenixAttributeObject AdShowUrl;
            public static PhoenixAttributeObject AdStatus;
            public static PhoenixAttributeObject LinkUrl;

            public static PhoenixAttributeObject AnyTextField;

            /// <summary>
            /// The runtime runs this constructor once, before the first access to any Singleton
            /// field. Nothing is built until one of the outer properties is first read, and that
            /// first read creates every field.
            /// </summary>
            static Singleton()
            {
                EditingStatus = new PhoenixAttributeObject(PhoenixAttributeType.ObjectStatus, OperatorType.ListProperty);
                ValidationStatus = new PhoenixAttributeObject(PhoenixAttributeType.ObjectStatus, OperatorType.ListProperty);
                Paused = new PhoenixAttributeObject(PhoenixAttributeType.ObjectStatus, OperatorType.ListProperty);

                // Names, titles, descriptions and URLs get TextProperty. Statuses, ShowProbType
                // and MatchType get ListProperty. CampaignBudget, AdGroupMaxPrice and KeywordPrice
                // get NumericProperty.
                CampaignName = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.TextProperty);
                CampaignStatus = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.ListProperty);
                CampaignBudget = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.NumericProperty);
                ShowProbType = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.ListProperty);

                AdGroupName = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.TextProperty);
                AdGroupStatus = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.ListProperty);
                AdGroupMaxPrice = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.NumericProperty);

                KeywordName = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.TextProperty);
                KeywordStatus = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.ListProperty);
                KeywordPrice = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.NumericProperty);
                MatchType = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.ListProperty);

                AdTitle = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.TextProperty);
                AdDescription1 = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.TextProperty);
                AdDescription2 = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.TextProperty);
                AdShowUrl = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.TextProperty);
                AdStatus = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.ListProperty);
                LinkUrl = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.TextProperty);

                // AnyTextField carries the same ObjectProperty and TextProperty pair as the eight
                // single text attributes, so it is distinguished from them only by reference.
                AnyTextField = new PhoenixAttributeObject(PhoenixAttributeType.ObjectProperty, OperatorType.TextProperty);
            }
        }

        /// <summary>
        /// Each property is a plain read of the matching Singleton field. The first read of any
        /// property fills all fields, and later reads return the same instance.
        /// </summary>
        public static PhoenixAttributeObject EditingStatus
        {
            get { return Singleton.EditingStatus; }
        }

        public static PhoenixAttributeObject ValidationStatus
        {
            get { return Singleton.ValidationStatus; }
        }

        public static PhoenixAttributeObject Paused
        {
            get { return Singleton.Paused; }
        }

        public static PhoenixAttributeObject CampaignName
        {
            get { return Singleton.CampaignName; }
        }

        public static PhoenixAttributeObject CampaignStatus
        {
            get { return Singleton.CampaignStatus; }
        }

        public static PhoenixAttributeObject CampaignBudget
        {
            get { return Singleton.CampaignBudget; }
        }

        public static PhoenixAttributeObject ShowProbType
        {
            get { return Singleton.ShowProbType; }
        }

        public static PhoenixAttributeObject AdGroupName
        {
            get { return Singleton.AdGroupName; }
        }

        public static PhoenixAttributeObject AdGroupStatus
        {
            get { return Singleton.AdGroupStatus; }
        }

        public static PhoenixAttributeObject AdGroupMaxPrice
        {
            get { return Singleton.AdGroupMaxPrice; }
        }

        public static PhoenixAttributeObject KeywordName
        {
            get { return Singleton.KeywordName; }
        }

        public static PhoenixAttributeObject KeywordStatus
        {
            get { return Singleton.KeywordStatus; }
        }

        public static PhoenixAttributeObject KeywordPrice
        {
            get { return Singleton.KeywordPrice; }
        }

        public static PhoenixAttributeObject MatchType
        {
            get { return Singleton.MatchType; }
        }

        public static PhoenixAttributeObject AdTitle
        {
            get { return Singleton.AdTitle; }
        }

        public static PhoenixAttributeObject AdDescription1
        {
            get { return Singleton.AdDescription1; }
        }

        public static PhoenixAttributeObject AdDescription2
        {
            get { return Singleton.AdDescription2; }
        }

        public static PhoenixAttributeObject AdShowUrl
        {
            get { return Singleton.AdShowUrl; }
        }

        /// <summary>
        /// Properties appear in a different order from the fields here, with LinkUrl before
        /// AdStatus, but property order has no effect on behaviour.
        /// </summary>
        public static PhoenixAttributeObject LinkUrl
        {
            get { return Singleton.LinkUrl; }
        }

        public static PhoenixAttributeObject AdStatus
        {
            get { return Singleton.AdStatus; }
        }

        /// <summary>
        /// Returns the shared instance that stands for a search across all text fields. Its pair
        /// matches the single text attributes, so code comparing operators alone treats it like
        /// them.
        /// </summary>
        public static PhoenixAttributeObject AnyTextField
        {
            get { return Singleton.AnyTextField; }
        }
    }
}
