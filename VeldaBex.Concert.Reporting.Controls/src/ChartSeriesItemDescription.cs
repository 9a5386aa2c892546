/*
 * Describes one chart series entry. The name and title go to the ItemDescription base, with null
 * as its third argument, alongside the series builder typed on DateTime and double, an image index
 * and a percentage flag.
 */
using System;


namespace VeldaBex.Concert.Reporting.Controls
{
    public class ChartSeriesItemDescription : ItemDescription
    {
        public ChartSeriesItemDescription(string name, string title, SeriesBuilder<DateTime, double> builder, int imageIndex)
            : this(name, title, builder, imageIndex, false)
        {

        }

        public ChartSeriesItemDescription(string name, string title, SeriesBuilder<DateTime, double> builder, int imageIndex, bool isPercent)
            : base(name, title, null)
        {
            this.Builder = builder;
            this.ImageIndex = imageIndex;
            this.IsPercent = isPercent;
        }

        public SeriesBuilder<DateTime, double> Builder
        {
            get;
            private set;
        }

        public int ImageIndex
        {
            get;
            private set;
        }

        /// <summary>
        /// Builder and ImageIndex are fixed at construction, but this flag can still be changed
        /// afterwards.
        /// </summary>
        public bool IsPercent
        {
            get;
            set;
        }
    }
}
