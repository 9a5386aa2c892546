using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjects;
using DevExpress.XtraGrid.Columns;
using System.Drawing;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// Data Item Used for the Summary Service Grid.
    /// </summary>
    public class AccountSummaryDataItem
    {

        /// <summary>
        /// Keyed by conversion step ID. Only the entry for the step chosen in
        /// DisplayConversionsTypeExtension feeds the conversion figures.
        /// </summary>
        Dictionary<long, SEMConversionStats> _conversionStatsMapping = new Dictionary<long, SEMConversionStats>();

        /// <summary>
        /// Constuctor
        /// </summary>
        public AccountSummaryDataItem(SearchEngineParam param)
        {
            this.SearchEngineType = param.SearchEngineType;
            this.SearchEngineLog = param.Icon;
        }


        public Image SearchEngineLog { get; private set; }


        /// <summary>
        /// Search Engine identification.
        /// </summary>
        public SearchEngineType SearchEngineType { get; private set; }

        /// <summary>
        /// Culture information for current account.
        /// </summary>
        public System.Globalization.CultureInfo CultureInfo
        {
            get;
            set;
        }


        /// <summary>
        /// Account name.
        /// </summary>
        public string AccountName
        {
            get;
            set;
        }

        /// <summary>
        /// Account Id
        /// </summary>
        public long AccountID
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether show on the grid.
        /// </summary>
        public bool Checked { get; set; }

        /// <summary>
        /// Represents a specified date.
        /// </summary>
        public DateTime Date
        {
            get;
            set;
        }

        /// <summary>
        /// Conversion stats mapping: Conversion Step ID vs. Statistics.
        /// </summary>
        public IDictionary<long, SEMConversionStats> ConversionStats
        {
            get
            {
                return _conversionStatsMapping;
            }
        }

        /// <summary>
        /// Gives 0 when no step is chosen or this item has no stats for it. Otherwise it gives that
        /// step's count as an int.
        /// </summary>
        public int TrackingConversionsExtension
        {
            get
            {
                if (DisplayConversionsTypeExtension == null)
                    return 0;

                SEMConversionStats conversionStats = null;
                if (this.ConversionStats.TryGetValue(DisplayConversionsTypeExtension.Id, out conversionStats))
                {
                    return (int)conversionStats.Count;
                }

                return 0;
            }
        }

        /// <summary>
        /// Static, so one selected step applies to every item at once. Changing it changes
        /// Conversions and the rates derived from it on all rows.
        /// </summary>
        public static VeldaBex.Hosting.TrackingObjectModel.TrackingConversionStepObject DisplayConversionsTypeExtension { get; set; }


        /// <summary>
        /// Amount of impression(s) for the account(s).
        /// </summary>
        public virtual long Impressions
        {
            get;
            set;
        }

        /// <summary>
        /// Amount of click(s) for the account(s).
        /// </summary>
        public virtual long Clicks
        {
            get;
            set;
        }

        /// <summary>
        /// Amount of conversion(s) for the account(s).
        /// </summary>
        public int Conversions
        {
            // Same lookup as TrackingConversionsExtension. It gives 0 when no step is selected or
            // no stats exist for it.
            get
            {
                if (DisplayConversionsTypeExtension == null)
                    return 0;

                SEMConversionStats conversionStats = null;
                if (this.ConversionStats.TryGetValue(DisplayConversionsTypeExtension.Id, out conversionStats))
                {
                    return (int)conversionStats.Count;
                }

                return 0;
            }
        }


        /// <summary>
        /// Total cost for the account(s).
        /// </summary>
        public virtual decimal TotalCost
        {
            get;
            set;
        }

        /// <summary>
        /// Average position for the specified account(s).
        /// </summary>
        public decimal AveragePosition
        {
            get;
            set;
        }

        /// <summary>
        /// Click Through Rate for the specified account(s).
        /// </summary>
        public decimal CTR
        {
            get
            {
                // The guard keeps a zero-impression row from dividing by zero, and such a row
                // reports 0.
                if (this.Impressions > 0)
                {
                    // The cast makes this decimal rather than integer division: 50 clicks over
                    // 1000 impressions gives 0.05, not 0.
                    return (decimal)this.Clicks / this.Impressions;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Average cost for each click for the account(s).
        /// </summary>
        public decimal CPC
        {
            get
            {
                if (this.Clicks > 0)
                {
                    // For example, a cost of 12.50 over 50 clicks gives 0.25. Zero clicks report
                    // 0.0000.
                    return this.TotalCost / this.Clicks;
                }
                else
                {
                    return 0.0000M;
                }
            }
        }

        /// <summary>
        /// Conversion Rate for the account(s)
        /// </summary>
        public decimal ConversionRate
        {
            get
            {
                if (this.Clicks > 0)
                {
                    // For example, 5 conversions over 50 clicks gives 0.1. Without the decimal
                    // cast, integer division would give 0.
                    return (decimal)this.Conversions / this.Clicks;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Cost Per Conversion for the account(s). If no conversion, return 0.0000.
        /// </summary>
        public decimal CostPerConversion
        {
            get
            {
                // Conversions is recomputed from the static step on each read, so this value
                // follows the current selection.
                if (this.Conversions > 0)
                {
                    // For example, a cost of 12.50 over 5 conversions gives 2.5.
                    return this.TotalCost / this.Conversions;
                }
                else
                {
                    return 0.0000M;
                }
            }
        }

    }
}
