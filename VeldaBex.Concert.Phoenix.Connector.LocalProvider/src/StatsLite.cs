using System.Collections.Generic;
using System;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    /// <summary>
    /// One performance row of a report: the stored values, the rates derived from them, and the
    /// conversion columns by column name.
    /// </summary>
    internal sealed class StatsLite
    {
        private readonly IDictionary<string, object> convs = new Dictionary<string, object>();

        public long Id { get; set; }

        public string Name { get; set; }

        public int QualityScore { get; set; }

        public DateTime Date { get; set; }

        public long Impressions { get; set; }

        public long Clicks { get; set; }

        public decimal TotalCost { get; set; }

        public decimal AveragePosition { get; set; }

        public int Conversions { get; set; }

        public int CurrentConversions { get; set; }

        public decimal Revenue { get; set; }

        public IDictionary<string, object> Convs
        {
            get { return convs; }
        }

        public decimal CPC
        {
            get { return Clicks == 0 ? 0 : TotalCost / Clicks; }
        }

        public decimal CTR
        {
            get { return Impressions == 0 ? 0 : (decimal)Clicks / Impressions; }
        }

        public decimal ConversionRate
        {
            get { return Clicks == 0 ? 0 : (decimal)Conversions / Clicks; }
        }

        public decimal CostPerConversion
        {
            get { return Conversions == 0 ? 0 : TotalCost / Conversions; }
        }
    }
}
