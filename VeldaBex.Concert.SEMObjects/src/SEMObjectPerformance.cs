namespace VeldaBex.Concert.SEMObjects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using VeldaBex.Hosting.TrackingObjectModel;

    /// <summary>
    /// represents all the performance related properties of SEMObjectBase
    /// </summary>
    [Serializable]
    public class SEMObjectPerformance
    {
        public const string PerformanceProperty_Click = "clicks";
        public const string PerformanceProperty_TotalCost = "totalcost";
        public const string PerformanceProperty_Impressions = "impressions";
        public const string PerformanceProperty_AveragePosition = "averageposition";
        public const string PerformanceProperty_CTR = "ctr";
        public const string PerformanceProperty_Revenue = "revenue";
        public const string PerformanceProperty_CPC = "cpc";
        public const string PerformanceProperty_TotalPosition = "totalposition";
        public const string PerformanceProperty_Conversions = "conversions";
        public const string PerformanceProperty_ConversionRate = "conversionrate";
        public const string PerformanceProperty_CostPerConversion = "costperconversion";

        /// <summary>
        /// Used only as a lookup set of lowercase property names; the stored values are
        /// placeholders and are never read. The capacity of 10 is only an initial size and grows to
        /// hold the eleven names.
        /// </summary>
        static private Dictionary<string, object> performanceProperties = new Dictionary<string, object>(10);

        static SEMObjectPerformance()
        {
            // Every name here must be lowercase, because IsPerformanceProperty lowercases its
            // input before looking it up. Adding a new constant without listing it here makes
            // IsPerformanceProperty return false for it.
            string[] properties = 
                    new string[] {
                                    PerformanceProperty_Click,
                                    PerformanceProperty_TotalCost,
                                    PerformanceProperty_Impressions,
                                    PerformanceProperty_AveragePosition,
                                    PerformanceProperty_CTR,
                                    PerformanceProperty_Revenue,
                                    PerformanceProperty_CPC,
                                    PerformanceProperty_TotalPosition,
                                    PerformanceProperty_Conversions, 
                                    PerformanceProperty_ConversionRate, 
                                    PerformanceProperty_CostPerConversion};

            foreach (string property in properties)
            {
                // Add throws on a duplicate key, so a repeated name in the list would make the
                // type initializer fail and the class unusable.
                performanceProperties.Add(property, performanceProperties);
            }
        }

        /// <summary>
        /// The owner argument is not stored; Owner stays null until it is set separately.
        /// </summary>
        public SEMObjectPerformance(SEMObjectBase owner)
        {
            _conversionStatsMapping = new Dictionary<long, SEMConversionStats>();
        }
        /// <summary>
        /// The owner of the performance
        /// </summary>
        public SEMObjectBase Owner { get; set; }
        /// <summary>
        /// impressions of current ad
        /// </summary>
        public virtual long Impressions { get; set; }
        /// <summary>
        /// click of current ad
        /// </summary>
        public virtual long Clicks { get; set; }
        /// <summary>
        /// conversions of current ad
        /// </summary>
        public int Conversions { get; set; }
        /// <summary>
        /// conversions counted as consultations
        /// </summary>
        public int ConversionConsults { get; set; }
        /// <summary>
        /// conversions counted as orders
        /// </summary>
        public int ConversionOrders { get; set; }
        /// <summary>
        /// revenue of current ad
        /// </summary>
        public decimal Revenue { get; set; }
        private Dictionary<long, SEMConversionStats> _conversionStatsMapping;

        /// <summary>
        /// Total Cost of current ad
        /// </summary>
        public virtual decimal TotalCost { get; set; }
        
        /// <summary>
        /// Average Position of Ads, only valid for Keyword
        /// </summary>
        public decimal AveragePosition { get; set; }

        /// <summary>
        /// Clicks / Impressions
        /// </summary>
        public decimal CTR
        {
            get
            {
                // With no impressions the rate is reported as 0 rather than dividing by zero; for
                // example 5 clicks over 200 impressions gives 0.025.
                if (Impressions > 0)
                {
                    // The decimal cast keeps the fraction; long division would truncate every CTR
                    // below 1 to 0.
                    return (decimal)Clicks / Impressions;
                }
                else
                {
                    return 0;
                }
            }

        }

        /// <summary>
        /// Total Cost / Clicks
        /// </summary>
        public decimal CPC
        {
            get
            {
                // With zero clicks the CPC is 0 instead of a division by zero; for example a total
                // cost of 12.50 over 5 clicks gives 2.50.
                if (Clicks > 0)
                {
                    return TotalCost / Clicks;
                }
                else
                {
                    return 0.0000M;
                }
            }

        }

        /// <summary>
        /// Conversions / Clicks
        /// </summary>
        public decimal ConversionRate
        {
            get
            {
                // With zero clicks the rate is 0; for example 2 conversions over 8 clicks gives
                // 0.25.
                if (Clicks > 0)
                {
                    // Conversions is an int and Clicks is a long, so without the decimal cast the
                    // division would be integer division and truncate to 0.
                    return (decimal)Conversions / Clicks;
                }
                else
                {
                    return 0;
                }
            }
        }


        /// <summary>
        /// Total cost / Conversions
        /// </summary>
        public decimal CostPerConversion
        {
            get
            {
                // With no conversions the cost per conversion is 0; for example 30 over 4
                // conversions gives 7.5.
                if (Conversions > 0)
                {
                    return TotalCost / Conversions;
                }
                else
                {
                    return 0.0000M;
                }
            }
        }

        /// <summary>
        /// Gets Conversion stats
        /// </summary>
        public IDictionary<long, SEMConversionStats> ConversionStats
        {
            // Callers receive the live dictionary itself, so changes they make through it update
            // this object's stats.
            get { return this._conversionStatsMapping; }
        }

        /// <summary>
        /// Determines if a provided string is a performance property
        /// </summary>
        /// <param name="property">Property to check (case-insensitive)</param>
        /// <returns>true if the property is a performance property</returns>
        static public bool IsPerformanceProperty(string property)
        {
            // A null name returns false instead of throwing, and matching ignores case through the
            // invariant lowercase form.
            return (((property != null) && (performanceProperties.ContainsKey(property.ToLowerInvariant()))));
        }

        /// <summary>
        /// Gets conversion count for current advertiser's display conversion type
        /// </summary>
        public int TrackingConversionsExtension
        {
            get
            {
                // DisplayConversionsTypeExtension is static, so this count depends on the display
                // type set for every instance in the process, not on anything owned by this
                // object.
                if (DisplayConversionsTypeExtension == null)
                {
                    return 0;
                }

                SEMConversionStats conversionStats = null;
                // A conversion type with no entry in ConversionStats counts as 0 conversions.
                if (ConversionStats.TryGetValue(DisplayConversionsTypeExtension.Id, out conversionStats))
                {
                    // Count is narrowed to int; a value outside the int range does not fit this
                    // result.
                    return (int)conversionStats.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Gets conversion rate for current advertiser's display conversion type
        /// </summary>
        public decimal TrackingConversionRateExtension
        {
            get
            {
                // This follows the same zero guard as ConversionRate but counts only the tracked
                // display conversion type.
                if (Clicks > 0)
                {
                    return (decimal)TrackingConversionsExtension / Clicks;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Gets cost per conversion for current advertiser's display conversion type
        /// </summary>
        public decimal TrackingCostPerConversionExtension
        {
            get
            {
                // TrackingConversionsExtension is evaluated again for the division, so the static
                // display type must not change between the two reads.
                if (TrackingConversionsExtension > 0)
                {
                    return TotalCost / TrackingConversionsExtension;
                }
                else
                {
                    return 0.0000M;
                }
            }
        }

        /// <summary>
        /// Gets/ Sets current advertiser's display conversion type
        /// </summary>
        public static TrackingConversionStepObject DisplayConversionsTypeExtension { get; set; }

        /// <summary>
        /// Gets/ Sets current advertiser's all conversion types
        /// </summary>
        public static TrackingConversionStepObject[] CurrentAdvertiserAllConversionTypeExtension { get; set; }

        /// <summary>
        /// Gets all conversion type Ids for current advertiser
        /// </summary>
        public static long[] CurrentAdvertiserAllConversionIds
        {
            get
            {
                // Returns null rather than an empty array while no conversion types are set, so
                // callers must check for null.
                if (CurrentAdvertiserAllConversionTypeExtension == null)
                {
                    return null;
                }

                // A new array is built on every read, so later changes to it do not affect the
                // configured conversion types.
                return CurrentAdvertiserAllConversionTypeExtension.Select(c => c.Id).ToArray();
            }
        }
    }
}
