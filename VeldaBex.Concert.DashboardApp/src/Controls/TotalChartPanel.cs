/*
 * Draws a per-day line chart of one account metric, chosen from a drop-down in the panel header.
 * CreateHeadControl builds the drop-down and CreateContentControl builds the chart; the drop-down
 * has to exist before BindingCore runs, because BindingCore reads its text. BindingCore clears the
 * chart, adds one line series per account from PerformanceData, and formats the Y axis as a
 * percent for rate metrics. Hovering a point shows an HTML tooltip built from that day's figures.
 * Changing the selection saves the index to user settings and refreshes the data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Crossover;

namespace VeldaBex.Concert.DashboardApp.Controls
{
	internal class TotalChartPanel : DashboardPanel
	{
		#region field & property

		/// <summary>
		/// Composite format template for the tooltip body; its arguments are impressions, clicks,
		/// total cost, CPC and CTR, in that order as {0} to {4}.
		/// </summary>
		private string ToolTipHtmlString = SR.GetString("DashboardReportControl_ToolTip");

		private ChartControl chartControl;
		private ChartInitializer globalChartInitializer;
		private ChartInitializer generalChartInitializer;
		private SeriesBuilder<DateTime, double> lineSeriesBuilder;
		private ComboBoxEdit comboBox;
		private ToolTipController toolTipController;

		private List<KeyValuePair<string, string>> indicatorList;

		#endregion

		public TotalChartPanel()
		{
			lineSeriesBuilder = new LineSeriesBuilder();

			this.Text = SR.GetString("DashboardReportControl_TrendsByLabel");
		}

		protected override void BindingCore()
		{
			chartControl.Series.Clear();

			// comboBox.Text must equal the display value of some entry, otherwise First throws
			// InvalidOperationException.
			var selectedIndicator = IndicatorList.First(p => p.Value == comboBox.Text);

			chartControl.Series.AddRange(BuildSeries().ToArray());

			var diagram = chartControl.Diagram as DevExpress.XtraCharts.XYDiagram;
			if (diagram != null)
			{
				// Only CTR and ConversionRate, compared case-insensitively, get percent labels;
				// every other metric uses the general number format.
				if (string.Compare(selectedIndicator.Key, "CTR", StringComparison.InvariantCultureIgnoreCase) == 0 ||
					string.Compare(selectedIndicator.Key, "ConversionRate", StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					diagram.AxisY.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Percent;
				}
				else
				{
					diagram.AxisY.NumericOptions.Format = DevExpress.XtraCharts.NumericFormat.General;
				}
			}
		}

		private List<DevExpress.XtraCharts.Series> BuildSeries()
		{
			List<DevExpress.XtraCharts.Series> result = new List<DevExpress.XtraCharts.Series>();

			// Groups by search engine, but the loops only flatten the groups, so each account
			// collection becomes its own series whatever its engine.
			var searchEngineTypes = from i in PerformanceData
									group i by i.SearchEngineType;

			string label = string.Empty;

			var selectedIndicator = IndicatorList.First(p => p.Value == comboBox.Text);

			foreach (var sse in searchEngineTypes)
			{
				foreach (var accountSummaryDataCollection in sse)
				{
					ItemValueCollection<DateTime, double> data = new ItemValueCollection<DateTime, double>();

					label = accountSummaryDataCollection.AccountName;
					double value = 0;

					Func<AccountSummaryDataItem, bool> predicate = null;

					// One point per calendar day, with both ends included; a start and end three
					// days apart give four points.
					for (var date = this.StartDate;
						date <= this.EndDate;
						date = date.AddDays(1))
					{
						var items = accountSummaryDataCollection.AccountSummaryItems;
						// The lambda captures the for-loop variable date, which is a single
						// variable shared by all iterations, so the predicate built once still
						// compares against the current day on each pass.
						if (predicate == null)
						{
							predicate = i => i.Date == date;
						}

						var item = items.FirstOrDefault(predicate);
						// A day with no record is plotted as 0 rather than left as a gap.
						if (item == null)
						{
							value = 0;
						}
						else
						{
							// Matches the lower-cased Key from IndicatorList; this switch also
							// handles keys the base list does not contain, which an override of
							// the virtual IndicatorList can supply.
							switch (selectedIndicator.Key.ToLower())
							{
								case "impressions":
									value = item.Impressions;
									break;
								case "clicks":
									value = item.Clicks;
									break;
								case "conversions":
									value = item.Conversions;
									break;
								case "totalcost":
									value = (double)item.TotalCost;
									break;
								case "cpc":
									value = (double)item.CPC;
									break;
								case "ctr":
									value = (double)item.CTR;
									break;
								case "conversionrate":
									value = (double)item.ConversionRate;
									break;
								case "costperconversion":
									value = (double)item.CostPerConversion;
									break;
								default:
									break;
							}
						}

						// The tooltip is built even for missing days, where item is null and every
						// figure shows as zero.
						string tooltip = GetTooltipHtmlString(item, accountSummaryDataCollection.CultureInfo);
						data.Add(new ItemValue<DateTime, double>(date, tooltip, value));
					}

					result.Add(lineSeriesBuilder.BuildSeries(label, data));
				}
			}

			return result;
		}

		protected virtual string GetTooltipHtmlString(AccountSummaryDataItem item, System.Globalization.CultureInfo culture)
		{
			if (culture == null)
			{
				// With no culture the template's currency specifiers are swapped for two-decimal
				// numbers, so "{2:C}" becomes "{2:N2}" and no currency symbol depends on the
				// current thread culture.
				return string.Format(ToolTipHtmlString.Replace(":C", ":N2"),
					item == null ? 0 : item.Impressions,
					item == null ? 0 : item.Clicks,
					item == null ? 0 : item.TotalCost,
					item == null ? 0 : item.CPC,
					item == null ? 0 : item.CTR);
			}
			else
			{
				return string.Format(culture, ToolTipHtmlString,
					item == null ? 0 : item.Impressions,
					item == null ? 0 : item.Clicks,
					item == null ? 0 : item.TotalCost,
					item == null ? 0 : item.CPC,
					item == null ? 0 : item.CTR);
			}
		}

		protected override System.Windows.Forms.Control CreateContentControl()
		{
			CreateChart();
			return chartControl;
		}

		protected override Panel CreateHeadControl()
		{
			Panel result = base.CreateHeadControl();

			// Creates comboBox, which BindingCore and BuildSeries read later.
			InitializeComboBox();

			comboBox.Height = 25;
			comboBox.Location = CalcControlPosition(result);
			result.Controls.Add(comboBox);
			comboBox.BringToFront();
			return result;
		}

		private void InitializeComboBox()
		{
			this.comboBox = new DevExpress.XtraEditors.ComboBoxEdit();

			comboBox.Properties.Items.Clear();
			comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

			foreach (var item in IndicatorList.Select(d => d.Value))
			{
				comboBox.Properties.Items.Add(item);
			}

			var index = UserSettings.Instance.Get<int>("DefaultShowItemForReport", 0);
			// A stored index that is negative or beyond the item count, for example after the list
			// shrinks, falls back to the first indicator.
			if (index < 0 || index >= comboBox.Properties.Items.Count)
			{
				index = 0;
			}

			comboBox.SelectedIndex = index;

			// The handler is attached only after the initial index is set, so the startup
			// selection neither writes settings nor triggers a refresh.
			comboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
		}

		protected virtual void OnPointHover(object sender, HotTrackEventArgs e)
		{
			// AdditionalObject is a SeriesPoint only when the pointer is over a data point;
			// hovering anything else hides the hint.
			var seriesPoint = e.AdditionalObject as SeriesPoint;
			if (seriesPoint != null)
			{
				var itemValue = seriesPoint.Tag as ItemValue<DateTime, double>;
				// Title is the point's date as month, two-digit day and four-digit year; the body
				// is the HTML text stored on the ItemValue tag, or empty when the tag holds
				// something else.
				var args = GetToolTipControllerShowEventArgs(string.Format("{0:M/dd/yyyy}", seriesPoint.DateTimeArgument), itemValue == null ? string.Empty : itemValue.Text);
				toolTipController.ShowHint(args);
			}
			else
			{
				toolTipController.HideHint();
			}
		}

		private void InitializeToolTipController()
		{
			toolTipController = new ToolTipController();
			toolTipController.ShowBeak = true;
			toolTipController.Rounded = true;
			toolTipController.ShowShadow = true;
			toolTipController.ToolTipLocation = ToolTipLocation.BottomLeft;
		}

		protected virtual ToolTipControllerShowEventArgs GetToolTipControllerShowEventArgs(string title, string content)
		{
			var superToolTip = new SuperToolTip { FixedTooltipWidth = true };

			var titleItem = superToolTip.Items.AddTitle(title);
			titleItem.Appearance.ForeColor = Color.FromArgb(65, 65, 65);
			superToolTip.Items.AddSeparator();
			superToolTip.Items.Add(new ToolTipItem { AllowHtmlText = DefaultBoolean.True, Text = content });

			ToolTipControllerShowEventArgs result = new ToolTipControllerShowEventArgs
			{
				AllowHtmlText = DefaultBoolean.True,
				ToolTipType = ToolTipType.Default,
				ShowBeak = true,
				ToolTipLocation = ToolTipLocation.TopLeft,
				SuperTip = superToolTip
			};

			return result;
		}

		private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The selection is saved right away, so the next InitializeComboBox starts from this
			// indicator.
			UserSettings.Instance.Set<int>("DefaultShowItemForReport", comboBox.SelectedIndex);
			UserSettings.Instance.Save();

			RefreshData();
		}

		/// <summary>
		/// Built lazily once per instance. Key is the internal metric name used by the switch and
		/// the percent check; Value is the localized label shown in the drop-down and matched
		/// against comboBox.Text.
		/// </summary>
		protected virtual List<KeyValuePair<string, string>> IndicatorList
		{
			get
			{
				if (indicatorList == null)
				{
					indicatorList = new List<KeyValuePair<string, string>>();
					indicatorList.Add(new KeyValuePair<string, string>("Impressions", StringManagement.Common.SR.GetString("PerformanceColumn_Impressions")));
					indicatorList.Add(new KeyValuePair<string, string>("Clicks", StringManagement.Common.SR.GetString("PerformanceColumn_Clicks")));
					indicatorList.Add(new KeyValuePair<string, string>("TotalCost", StringManagement.Common.SR.GetString("PerformanceColumn_TotalCost")));
					indicatorList.Add(new KeyValuePair<string, string>("CPC", StringManagement.Common.SR.GetString("PerformanceColumn_CPC")));
					indicatorList.Add(new KeyValuePair<string, string>("CTR", StringManagement.Common.SR.GetString("PerformanceColumn_CTR")));
				}
				return indicatorList;
			}
		}

		private void CreateChart()
		{
			globalChartInitializer = new GlobalChartInitializer();
			// The general initializer wraps the global one and is applied to the chart inside the
			// BeginInit/EndInit block.
			generalChartInitializer = new GeneralChartInitializer(globalChartInitializer);

			// Created before the hover handler is wired, because OnPointHover uses
			// toolTipController without a null check.
			this.InitializeToolTipController();

			this.chartControl = new DevExpress.XtraCharts.ChartControl();
			this.chartControl.BeginInit();

			#region ChartControl
			this.chartControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartControl.Name = "totalChart";
			this.chartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[0];

			#endregion

			var barSeriesLabel = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
			barSeriesLabel.LineVisible = true;
			this.chartControl.SeriesTemplate.Label = barSeriesLabel;

			generalChartInitializer.Initialize(chartControl);

			chartControl.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
			chartControl.Legend.Visible = true;

			this.chartControl.ObjectHotTracked += new DevExpress.XtraCharts.HotTrackEventHandler(OnPointHover);

			// Ends the batched initialization begun by BeginInit, after every setting and the
			// hover handler are in place.
			this.chartControl.EndInit();
		}

	}
}
