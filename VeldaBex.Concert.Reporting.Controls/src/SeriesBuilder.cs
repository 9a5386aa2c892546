/*
 * Builds DevExpress chart series from ItemValueCollection data through a template method:
 * BuildSeries creates the series with the subclass's CreateSeries, then, between BeginInit and
 * EndInit, has hooks set up the view, label and point options and finally the points, in that
 * order. GeneralSeriesBuilder supplies numeric formatting, hidden labels and one point per item
 * for bar and full-stacked area variants that differ only in view type and argument scale.
 * MutipleSeriesBuilder instead turns each item of a filtered collection into its own series,
 * orders them by value descending and binds points across all of them at once. BubbleSeriesBuilder
 * uses this to draw one bubble per item, sized against the largest value.
 */
using System;
using System.Linq;
using DevExpress.XtraCharts;
using VeldaBex.Concert.Common;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// Subclasses supply the five abstract hooks; BuildSeries fixes the order in which they run.
    /// </summary>
    public abstract class SeriesBuilder<TXPoint, TYPoint>: ISeriesBuilder<TXPoint, TYPoint>
    {
        protected abstract void BindPoints(SeriesPointCollection seriesPointCollection,ItemValueCollection<TXPoint, TYPoint> source);
        protected abstract void InitializePointOptions(PointOptions pointOptions);
        protected abstract void InitializeSeriesView(SeriesViewBase seriesViewBase);
        protected abstract void InitializeSeriesLabel(SeriesLabelBase seriesLabel);
        protected abstract Series CreateSeries(string name);

        /// <summary>
        /// Points are bound last, after the view, label and point options are set, so every hook
        /// works on a series whose view type CreateSeries has already chosen.
        /// </summary>
        public virtual Series BuildSeries(string name, ItemValueCollection<TXPoint, TYPoint> source)
        {
            Series series = CreateSeries(name);
            series.BeginInit();
            
            InitializeSeriesView(series.View);
            InitializeSeriesLabel(series.Label);
            InitializePointOptions(series.PointOptions);
            BindPoints(series.Points,source);
            
            series.EndInit();
            return series;
        }

        public virtual Series[] BuildMultipleSeries(string[] name, ItemValueCollection<TXPoint, TYPoint> source)
        {
            return null;
        }
    }

    public abstract class GeneralSeriesBuilder<TXPoint>: SeriesBuilder<TXPoint, double>
    {
        protected override void InitializeSeriesView(SeriesViewBase view)
        {
        }

        protected override void InitializePointOptions(PointOptions pointOptions)
        {
            pointOptions.ValueNumericOptions.Format = NumericFormat.Number;
        }

        protected override void BindPoints(SeriesPointCollection points, ItemValueCollection<TXPoint, double> source)
        {      
                // Each point's argument is the item and its value is the item's value; Tag keeps
                // the source item so code reading a point can get back to it.
                points.AddRange(source.Select(p => new SeriesPoint(p.Item, p.Value) { Tag = p}).ToArray());            
        }

        protected override void InitializeSeriesLabel(SeriesLabelBase seriesLabel)
        {
            // Both the label and its border are hidden, so subclasses that only turn Visible back
            // on still show borderless labels.
            seriesLabel.Visible = false;
            seriesLabel.Border.Visible = false;
        }
    }

    public class BarSeriesBuilder : GeneralSeriesBuilder<DateTime>
    {
        protected override Series CreateSeries(string name)
        {
            Series series = new Series(name, ViewType.Bar);        
            // Arguments are DateTime items, so the builder pairs with
            // GeneralSeriesBuilder<DateTime>.
            series.ArgumentScaleType = ScaleType.DateTime;
            series.ValueScaleType = ScaleType.Numerical;          
            return series;
        }      
    }


    public class BarStringSeriesBuilder : GeneralSeriesBuilder<string>
    {
        protected override Series CreateSeries(string name)
        {
            Series series = new Series(name, ViewType.Bar);
            // String items are treated as unordered categories rather than parsed values.
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.ValueScaleType = ScaleType.Numerical;
            return series;
        }        
    }
    
    public class AreaStringSeriesBuilder : GeneralSeriesBuilder<string>
    {
        protected override Series CreateSeries(string name)
        {
            // Same as the bar variant except for the full-stacked area view type.
            Series series = new Series(name, ViewType.FullStackedArea);
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.ValueScaleType = ScaleType.Numerical;                           

            return series;
        }

        protected override void InitializePointOptions(PointOptions pointOptions)
        {
            base.InitializePointOptions(pointOptions);
            pointOptions.ValueNumericOptions.Format = NumericFormat.Number;
            // Precision 0 formats values with no decimal places.
            pointOptions.ValueNumericOptions.Precision = 0;            
            
            // Point labels show only the value, not the argument.
            pointOptions.PointView = PointView.Values;
        }

        protected override void InitializeSeriesLabel(SeriesLabelBase seriesLabel)
        {
            base.InitializeSeriesLabel(seriesLabel);
            // Runs after the base so the label becomes visible while its border stays hidden.
            seriesLabel.Visible = true;
        }

        protected override void BindPoints(SeriesPointCollection points, ItemValueCollection<string, double> source)
        {
            // The item's Text is preferred as the argument; the raw Item is used only when Text is
            // null.
            points.AddRange(source.Select(p => new SeriesPoint(p.Text ?? p.Item, p.Value) { Tag = p }).ToArray());            
        }
    }

    public class AreaDateSeriesBuilder : GeneralSeriesBuilder<DateTime>
    {
        protected override Series CreateSeries(string name)
        {
            Series series = new Series(name, ViewType.FullStackedArea);
            series.ArgumentScaleType = ScaleType.DateTime;
            series.ValueScaleType = ScaleType.Numerical;        
            return series;
        }      
    }

    public abstract class MutipleSeriesBuilder<TXPoint, TYPoint>: SeriesBuilder<TXPoint, TYPoint>
    {
        /// <summary>
        /// Whatever this returns decides how many series BuildMultipleSeries creates, one per
        /// remaining item.
        /// </summary>
        protected abstract ItemValueCollection<TXPoint, TYPoint> FilterOutInvalidData(ItemValueCollection<TXPoint, TYPoint> source);

        public override Series[] BuildMultipleSeries(string[] name, ItemValueCollection<TXPoint, TYPoint> source)
        {
            ItemValueCollection<TXPoint, TYPoint> newSource = FilterOutInvalidData(source);
            // Each item gets its own series named by its Text, and null is passed as source, so
            // the single-series BindPoints hook must accept null. ToDictionary throws if two items
            // compare equal under ItemValue's equality.
            var seriesCollection = newSource.ToDictionary(p => p, p => BuildSeries(p.Text, null));
            // Largest value first; this lazy query is enumerated again in BindPoints and in the
            // Select below, each time giving the same order.
            var seriesList = seriesCollection.OrderByDescending(obj => obj.Key.Value);
            BindPoints(seriesList);
            return seriesList.Select(obj => obj.Value).ToArray();
        }

        protected abstract void BindPoints(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<ItemValue<TXPoint, TYPoint>, DevExpress.XtraCharts.Series>> seriesCollection);
    }


    public class BubbleSeriesBuilder : MutipleSeriesBuilder<string,double>
    {
        /// <summary>
        /// Bubble view sizes: Max is the top of the linear scale in SetSizeOfBubbles and the size
        /// used for a lone series, Min is the offset added to every scaled size.
        /// </summary>
        public static readonly int MaxSizeOfBubble = 44;
        public static readonly int MedianSizeOfBubble = 8;
        public static readonly int MinSizeOfBubble = 3;

        protected override Series CreateSeries(string name)
        {
            Series series = new Series(name, ViewType.Bubble);
            series.Name = name;
            series.ArgumentScaleType = ScaleType.Numerical;
            series.ValueScaleType = ScaleType.Numerical;
            // Points are sorted descending by their second value, which is where BindPoints puts
            // the item's value.
            series.SeriesPointsSorting = SortingMode.Descending;
            series.SeriesPointsSortingKey = SeriesPointKey.Value_2;
                             
            return series;
        }

        protected override void InitializeSeriesView(SeriesViewBase view)
        {           
            // The cast relies on CreateSeries having chosen ViewType.Bubble; this starting MaxSize
            // is overwritten by SetSizeOfBubbles when there is more than one series.
            var bubbleView = view as BubbleSeriesView;
            bubbleView.MaxSize = MaxSizeOfBubble;
        }

        protected override void InitializePointOptions(PointOptions pointOptions)
        {
            pointOptions.ValueNumericOptions.Format = NumericFormat.Number;
            pointOptions.ValueNumericOptions.Precision = 0;
            pointOptions.PointView = PointView.SeriesName;
            // The label pattern joins the series name, which is the item's Text, with the value
            // placeholder.
            pointOptions.Pattern = "{S}: {V}";
        }

        /// <summary>
        /// Left empty because points are added by the collection overload, and BuildMultipleSeries
        /// passes null here.
        /// </summary>
        protected override void BindPoints(SeriesPointCollection seriesPointCollection, ItemValueCollection<string, double> source)
        {
        }

        private void BindPoints(Series series, ItemValueCollection<string, double> source, bool isTiniestSeries)
        {
            SetSizeOfBubble(series, source, isTiniestSeries);
            if (source.Count > 1)
            {
                series.Points.AddRange(new[] { new SeriesPoint(GetValueOfAxisY(series), new double[] { 0, source.Min(obj => obj.Value) }) });
            }
        }

        protected override void BindPoints(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<ItemValue<string, double>, DevExpress.XtraCharts.Series>> seriesCollection)
        {
            // Sizes must be set before points are added, because each point's argument is computed
            // from its view's MaxSize.
            SetSizeOfBubbles(seriesCollection);
            foreach (var item in seriesCollection)
            {
                // Every bubble gets 0 as its first value and the item's value as its second, with
                // the item kept in Tag.
                item.Value.Points.Add(new SeriesPoint(GetValueOfAxisY(item.Value), new double[] { 0, item.Key.Value }) { Tag = item.Key });
            }
        }

        private void BindPoints(Series series, ItemValue<string, double> source)
        {            
            var bubbleView = series.View as BubbleSeriesView;
            bubbleView.MaxSize = MaxSizeOfBubble;
            series.Points.AddRange(new[] { new SeriesPoint(25d, new double[] { 0, source.Value }) });	
        }

        protected override ItemValueCollection<string, double> FilterOutInvalidData(ItemValueCollection<string, double> source)
        {
            // Empty input also satisfies All, so both cases yield one placeholder item with value
            // 0 and still produce one series; otherwise zero-valued items are dropped.
            if (source.All(obj => obj.Value == 0) || source.Count == 0)
            {
                return new ItemValueCollection<string, double>(new System.Collections.Generic.List<ItemValue<string, double>> 
                                                                                            { new ItemValue<string, double>("Values of all metrics",
                                                                                                                             "Values of all metrics", 0d) });
            }
            return new ItemValueCollection<string,double>(source.Where(obj => obj.Value != 0));
        }

        protected override void InitializeSeriesLabel(SeriesLabelBase seriesLabel)
        {
            // The cast relies on the series being a bubble series, whose label is a
            // BubbleSeriesLabel.
            BubbleSeriesLabel sl = seriesLabel as BubbleSeriesLabel;

            sl.Visible = true;
            sl.LineVisible = true;
            sl.LineStyle.DashStyle = DashStyle.Dash;
            sl.IndentFromMarker = 10;
            sl.FillStyle.FillMode = FillMode.Empty;
            sl.Position = BubbleLabelPosition.Outside;
            sl.ResolveOverlappingMode = ResolveOverlappingMode.Default;
            sl.ResolveOverlappingMinIndent = 10;
            // Labels sit outside the bubbles at 45 degrees, joined to them by dashed lines, with
            // overlap resolution keeping a 10-unit gap.
            sl.Angle = 45;
        }

        private double GetValueOfAxisY(Series series)
        {
            var view = series.View as BubbleSeriesView;            
            // The argument shifts with bubble size: MaxSize 44 gives (50 - 0) / 2 = 25, and
            // MaxSize 3 gives (50 - 41) / 2 = 4.5.
            return (50 - (MaxSizeOfBubble - view.MaxSize))/2;            
        }

        private void SetSizeOfBubbles(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<ItemValue<string, double>, DevExpress.XtraCharts.Series>> seriesCollection)
        {          
            // No series means nothing to size; a single series keeps the full size rather than
            // being scaled against itself.
            if (!seriesCollection.Any()) return;

            if (seriesCollection.Count() == 1)
            {
                (seriesCollection.First().Value.View as BubbleSeriesView).MaxSize = MaxSizeOfBubble;
                return;
            }

            for (int i = 0; i < seriesCollection.Count(); i++)
            {
                var series = seriesCollection.ElementAt(i);
                var view = series.Value.View as BubbleSeriesView;
                // Linear scale from Min to Max relative to the largest value: values 100 and 50
                // give 100 * 41 / 100 + 3 = 44 and 50 * 41 / 100 + 3 = 23.5. Count and ElementAt
                // re-enumerate the ordered query on every pass.
                view.MaxSize = ((series.Key.Value - 0)* 
                      (MaxSizeOfBubble - MinSizeOfBubble))/ seriesCollection.Max(obj => obj.Key.Value) + MinSizeOfBubble;                            
            }
        }     

        private void SetSizeOfBubble(Series bubbleSeries, ItemValueCollection<string, double> source, bool isTiniestSeries)
        {
            if (source.Count > 1)
            {
                var view = bubbleSeries.View as BubbleSeriesView;
                var theTinyOne = source.Min(obj => obj.Value)/source.Max(obj => obj.Value);
                
                if ( theTinyOne <= 0.1)
                {
                    if (isTiniestSeries)
                    {
                        view.MaxSize = MinSizeOfBubble;
                        return;           
                    }
                    view.MaxSize = MedianSizeOfBubble;
                    return;
                }

                if (theTinyOne < 0.2 && theTinyOne > 0.1)
                {
                    view.MaxSize = theTinyOne*MaxSizeOfBubble * 5;
                    return;
                }

                view.MaxSize = theTinyOne*MaxSizeOfBubble;
            }
        }
    }

    /// <summary>
    /// A single bar series like BarStringSeriesBuilder, but it takes arguments from each item's
    /// Text and styles the labels instead of hiding them.
    /// </summary>
    public class HistogramSeriesBuilder : SeriesBuilder<string, double>
    {
        protected override Series CreateSeries(string name)
        {
            Series series = new Series(name, ViewType.Bar);
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.ValueScaleType = ScaleType.Numerical;
            return series;
        }

        protected override void InitializeSeriesView(SeriesViewBase view)
        {
            
        }

        protected override void InitializePointOptions(PointOptions pointOptions)
        {
            
        }

        protected override void BindPoints(SeriesPointCollection points, ItemValueCollection<string, double> source)
        {
            // Text is the argument even when Item differs, and Tag keeps the source item.
            points.AddRange(source.Select(p => new SeriesPoint(p.Text, p.Value) { Tag = p}).ToArray());
        }

        protected override void InitializeSeriesLabel(SeriesLabelBase seriesLabel)
        {
            // The cast relies on the Bar view type, whose label is a BarSeriesLabel; label
            // visibility is left at its default.
            var barLabel = seriesLabel as BarSeriesLabel;
            barLabel.FillStyle.FillMode = FillMode.Empty;           
            barLabel.LineLength = 1;
            barLabel.LineStyle.DashStyle = DashStyle.Dash;
            barLabel.LineVisible = true;
            barLabel.Position = BarSeriesLabelPosition.Auto;
            barLabel.ResolveOverlappingMode = ResolveOverlappingMode.Default;
            barLabel.ResolveOverlappingMinIndent = 10;            
        }
    }
}
