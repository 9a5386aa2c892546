/*
 * Shows a set of item/value pairs as a pie chart above a legend grid, under a caption bar. The
 * constructor builds the designer controls, optionally gives every grid column a culture-aware
 * formatter, then creates the legend table and wires the grid and chart events. Refresh, which may
 * be called from any thread, sorts the pairs by value from largest to smallest and rebuilds the
 * single chart series. It then refills the legend table with each pair's colour, share and palette
 * index. Row focus, swatch painting and hover tooltips all read back what Refresh stored, so the
 * focus handler needs a prior Refresh to have added Series[0].
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.Common.UI;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using VeldaBex.Concert.Core;
using System.Globalization;
namespace telriVan.Concert.Reporting.Controls.Controls
{
    /// <summary>
    /// basic indicator pie chart
    /// </summary>
    public partial class BasicIndicatorPieChartControl : UserControl
    {
        /// <summary>
        /// Legend table bound to the grid: Color holds an ARGB int, Value and Percent hold doubles,
        /// and Item and ColorIndex have no type given, so they default to string.
        /// </summary>
        protected DataTable source;
        private GeneralChartInitializer generalChartInitializer;
        protected PieSeriesBuilder pieSeriesBuilder;
        protected ToolTipController toolTipController = new ToolTipController();

        /// <summary>
        /// Swatch geometry in pixels: a 16x16 square, text starting 3 pixels after it (19 in all),
        /// corners rounded from a radius of 6.
        /// </summary>
        private int sideLength = 16;
        private int split = 3;
        private int radius = 6;
        /// <summary>
        /// Stays null when built through the parameterless constructor, in which case the
        /// designer's FormatString settings are used unchanged.
        /// </summary>
        private System.Globalization.CultureInfo CultureInfo;
        /// <summary>
        /// Re-read from the chart on every Refresh so the legend colours follow whichever palette
        /// the chart currently uses.
        /// </summary>
        protected Palette Palette;
        private System.Drawing.Color colorWhite = System.Drawing.Color.White;

        /// <summary>
        /// title bar show or not
        /// </summary>
        public bool IsShowTitleBar
        {
            // Setter only; it hides or shows both the caption panel and the 1-pixel line docked
            // above it.
            set
            {
                this.panel1.Visible = value;
                this.label1.Visible = value;
            }
        }
        public BasicIndicatorPieChartControl(): this(null)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="BasicIndicatorPieChartControl"/> class.
        /// </summary>
        
        public BasicIndicatorPieChartControl(CultureInfo Info)
        {
            // Must run first, because the formatter loop below walks gridView1's columns, which
            // are created here.
            InitializeComponent();
            this.CultureInfo = Info;
            if (this.CultureInfo != null)
            {
                // One formatter instance is shared by all five columns.
                CustomColumnFormat myDisplayFormatter = new CustomColumnFormat(this.CultureInfo);
                foreach (GridColumn col in gridView1.Columns)
                {
                    col.DisplayFormat.Format = myDisplayFormatter;
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    
                }
            }
            // Runs after the grid and chart exist, since it attaches handlers to them and
            // initializes the chart.
            InitializeData();
        }

        private void InitializeData()
        {
            //init data
            source = new DataTable("PieChart");
            // Color and ColorIndex are written by Refresh and later read back with Convert.ToInt32
            // by the draw and focus handlers.
            source.Columns.Add("Color", typeof(int));
            source.Columns.Add("Item");
            source.Columns.Add("Value", typeof(double));
            source.Columns.Add("Percent", typeof(double));
            source.Columns.Add("ColorIndex");

            //initializer

            generalChartInitializer = new GeneralChartInitializer(new GlobalChartInitializer());
            // Refresh builds the chart series through this builder.
            pieSeriesBuilder = new PieSeriesWithToolTipBuilder();
            generalChartInitializer.Initialize(this.pieChart);
            this.gridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView1_CustomDrawCell);
            this.gridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(gridView1_FocusedRowChanged);
            // Hovering over chart objects drives the tooltip in OnPointHover.
            this.pieChart.ObjectHotTracked += new HotTrackEventHandler(OnPointHover);

            this.toolTipController.ShowBeak = true;
            this.toolTipController.Rounded = true;
            this.toolTipController.ShowShadow = true;
            // Defaults for the controller; each hover hint passes its own arguments built by
            // GetToolTipControllerShowEventArgs.
            this.toolTipController.ToolTipLocation = ToolTipLocation.LeftBottom;
        }//function InitializeData :end

        void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Negative handles, which do not refer to data rows, are ignored.
            if (e.FocusedRowHandle >= 0)
            {
                PieSeriesView view = pieChart.Series[0].View as PieSeriesView;
                // Clearing first keeps at most one slice pulled out at a time.
                view.ExplodedPoints.Clear();
                // The row's stored palette index is used as the index into the series points.
                int colorIndex = Convert.ToInt32(gridView1.GetRowCellValue(e.FocusedRowHandle, "ColorIndex"));
                view.ExplodedPoints.Add(pieChart.Series[0].Points[colorIndex]);
            }
        }

        //draw grid control column Color content
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Only the Color column is painted here; every other column uses the grid's default
            // drawing.
            if (e.Column.FieldName == "Color")
            {
                Rectangle rect = e.Bounds;
                int color = Convert.ToInt32(gridView1.GetRowCellValue(e.RowHandle, "Color"));
                // FromArgb on the stored ToArgb value restores the colour, including alpha.
                System.Drawing.Color color1 = System.Drawing.Color.FromArgb(color);
                Rectangle rect2 = new Rectangle(rect.X, rect.Y, sideLength, sideLength);
                System.Drawing.Drawing2D.LinearGradientBrush brush = new LinearGradientBrush(rect2, color1, colorWhite, 270);
                // The cell text is drawn 19 pixels to the right, leaving room for the swatch.
                int left = sideLength + split;
                e.Appearance.DrawString(e.Cache, e.DisplayText, new Rectangle(rect.X + left, rect.Y, rect.Width - left, rect.Height));
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (GraphicsPath path = CreateRoundPath(rect2, radius, true))
                {
                    e.Graphics.FillPath(brush, path);
                }
                // Clearing the text and marking the event handled keeps the grid from painting the
                // raw colour number over the swatch.
                e.DisplayText = string.Empty;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds a closed rounded rectangle from four corner arcs and four straight edges. With
        /// isInner the arc diameter and radius shrink by 2 and 1; for radius 6 this gives 10-pixel
        /// arcs, and a 16-pixel square keeps a 6-pixel straight run per side. If the diameter ends
        /// up 0 or less, the figure is empty. The radius parameter is a copy, so the caller's value
        /// does not change.
        /// </summary>
        private static GraphicsPath CreateRoundPath(Rectangle rect, int radius, bool isInner)
        {
            GraphicsPath path = new GraphicsPath();
            int l = rect.Left;
            int t = rect.Top;
            int w = rect.Width;
            int h = rect.Height;
            int d = radius * 2;
            if (isInner)
            {
                d -= 2;
                radius--;
            }
            path.StartFigure();
            if (d > 0)
            {
                path.AddArc(l, t, d, d, 180, 90);
                path.AddLine(l + radius, t, l + w - radius, t);
                path.AddArc(l + w - d, t, d, d, 270, 90);
                path.AddLine(l + w, t + radius, l + w, t + h - radius);
                path.AddArc(l + w - d, t + h - d, d, d, 0, 90);
                path.AddLine(l + w - radius, t + h, l + radius, t + h);
                path.AddArc(l, t + h - d, d, d, 90, 90);
                path.AddLine(l, t + h - radius, l, t + radius);
            }
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// Sets the chart caption.
        /// </summary>
        /// <param name="caption">The caption.</param>
        public void SetChartCaption(string caption)
        {
            nameLabelControl.Text = caption;
            // The leading newline shifts the left-docked chart title down a line.
            pieChart.Titles[0].Text = "\n" + caption;
        }

        /// <summary>
        /// Refreshes the GridControl
        /// </summary>
        /// <param name="points">The points.</param>
        /// <param name="showType">Type of the show.</param>
        /// <param name="name">The name of second column 
        /// Maybe it is Metrics,or it is Value</param>
        public void Refresh(ItemValueCollection<string, double> points, string showType, string name, string format)
        {
            // Re-invokes itself on the UI thread and returns, so the body only ever runs on that
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<ItemValueCollection<string, double>, string, string, string>(this.Refresh),
                    points, showType, name, format);
                return;
            }

            //Sort
            var itemByValueDescending = from p in points
                                        orderby p.Value
                                        select p;
            // The query sorts in ascending order; reversing it gives descending order, so values
            // 5, 2, 9 come out as 9, 5, 2. Both the series and the legend loop enumerate this same
            // sequence, so rows and slices share one order.
            var itemByValueDescending1 = itemByValueDescending.Reverse<ItemValue<string, double>>();

            //Add column head
            gridView1.Columns["Color"].Caption = string.Empty;
            gridView1.Columns["Item"].Caption = showType;
            gridView1.Columns["Value"].Caption = name;
            gridView1.Columns["Percent"].Caption = string.Format("% {0}", name);
            this.nameLabelControl.Text = name;

            // The caller's format replaces the designer default {0:N0} for Value.
            gridView1.Columns["Value"].DisplayFormat.FormatString = format;
            //Make Pie Chart ready each time
            this.pieChart.Series.Clear();
            // The series is named after this control's Name.
            Series series = this.pieSeriesBuilder.BuildSeries(this.Name, new ItemValueCollection<string, double>(itemByValueDescending1));
            series.Label.Visible = false;
            pieChart.Series.Add(series);
            //Add pieChart title
            pieChart.Titles[0].Text = "\n" + name;

            this.Palette = pieChart.PaletteRepository[pieChart.PaletteName];

            double total2 = 0;
            // The total is taken from the unsorted input, since the sum does not depend on order.
            // For example, values 30 and 10 give a total of 40 and shares of 0.75 and 0.25, which
            // P2 displays as 75.00 % and 25.00 %.
            points.ForEach(p => total2 += p.Value);

            //source is the legend grid data table
            source.Rows.Clear();
            int paletteIndex = 0;
            foreach (ItemValue<string, double> itemValue in itemByValueDescending1)
            {
                // Palette indices wrap, so with a 6-colour palette the seventh item reuses index
                // 0.
                if (paletteIndex >= Palette.Count)
                {
                    paletteIndex = paletteIndex % Palette.Count;
                }

                DataRow row = source.NewRow();
                row["Item"] = itemValue.Item;
                row["Value"] = itemValue.Value;
                // A zero total stores 0 rather than dividing by zero, which for doubles would give
                // NaN or infinity.
                row["Percent"] = total2 == 0 ? 0 : itemValue.Value / total2;
                row["ColorIndex"] = paletteIndex;
                row["Color"] = Palette[paletteIndex].Color.ToArgb();
                source.Rows.Add(row);

                paletteIndex = paletteIndex + 1;
            }

            DataTable table = this.legendGridControl.DataSource as DataTable;
            this.legendGridControl.DataSource = source;

            if (table != null)
            {
                table.Dispose();
            }
        }//funtion Refresh :end


        protected virtual void OnPointHover(object sender, HotTrackEventArgs e)
        {
            // Hovering over anything other than a series point hides the hint. A point without a
            // usable ItemValue tag returns early and leaves any current hint in place.
            SeriesPoint hotPoint = e.AdditionalObject as SeriesPoint;
            if (hotPoint != null)
            {
                ItemValue<string, double> item = hotPoint.Tag as ItemValue<string, double>;
                if (item == null || string.IsNullOrEmpty(item.Text))
                {
                    return;
                }

                object tag = item.Tag;
                // The title prefers the item's own Tag text and otherwise falls back to the
                // point's argument.
                string title = tag != null && !string.IsNullOrEmpty(tag.ToString()) ? tag.ToString() : Convert.ToString(hotPoint.Argument);
                ToolTipControllerShowEventArgs args = this.GetToolTipControllerShowEventArgs(title,
                    item == null ? string.Empty : item.Text);

                this.toolTipController.ShowHint(args);
            }
            else
            {
                this.toolTipController.HideHint();
            }
        }

        /// <summary>
        /// Builds a fixed-width super tooltip with a dark grey title, a separator and an
        /// HTML-enabled body, placed to the right of the pointer with a beak.
        /// </summary>
        protected virtual ToolTipControllerShowEventArgs GetToolTipControllerShowEventArgs(string title, string content)
        {
            SuperToolTip mSuperTip = new SuperToolTip();
            mSuperTip.FixedTooltipWidth = true;
            ToolTipTitleItem titleItem = mSuperTip.Items.AddTitle(title);
            titleItem.Appearance.ForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            mSuperTip.Items.AddSeparator();
            mSuperTip.Items.Add(new ToolTipItem
            {
                AllowHtmlText = DefaultBoolean.True,
                Text = content
            });
            ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs();
            args.AllowHtmlText = DefaultBoolean.True;
            args.ToolTipType = ToolTipType.SuperTip;
            args.ShowBeak = true;
            args.ToolTipLocation = ToolTipLocation.RightCenter;
            args.SuperTip = mSuperTip;
            return args;
        }

        /// <summary>
        /// Gets the top grid control.
        /// </summary>
        /// <value>The top grid control.</value>
        public GridControl TopGridControl
        {
            get
            {
                return this.legendGridControl;
            }
        }

        /// <summary>
        /// Gets the pie chart control.
        /// </summary>
        /// <value>The pie chart control.</value>
        public ChartControl PieChartControl
        {
            get
            {
                return this.pieChart;
            }
        }

    }//class BasicIndicatorPieChart
}//namespace
