/*
 * Extends the grid performance panel by adding a sort button to its header panel, placed to the
 * right of the header's existing controls. When the button reports a sort order change, the panel
 * copies the order onto its target and binds again for the same date range, so the grid reloads in
 * the new order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Reporting;
using VeldaBex.Concert.Reporting.Controls;

using VeldaBex.Concert.Fenvitor.Handlers;
using VeldaBex.Concert.Fenvitor.Reporting.Contents;
using VeldaBex.Search.Presentation;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.Fenvitor.Reporting.Controls
{
	internal class FenvitorGridPerformancePanel : GridPerformancePanel
	{
		public FenvitorGridPerformancePanel(IPerformance performanceProvider, PerformanceItemDescription[] performanceItems, SEMObjectType targetType)
			: this(performanceProvider, performanceItems, targetType, null) { }

		public FenvitorGridPerformancePanel(IPerformance performanceProvider, PerformanceItemDescription[] performanceItems, SEMObjectType targetType, int? takeCount)
			: base(performanceProvider, performanceItems, targetType, takeCount)
		{

		}

		protected override Panel CreateHeadControl()
		{
			var control = base.CreateHeadControl();
			// The position is computed before the button is added, so it is based only on the
			// controls the base header already contains.
			var location = CalcControlPosition(control);

			var buttonC = CreateSortControl(location);

			control.Controls.Add(buttonC);
			// Bringing it to the front keeps it visible if it overlaps other header controls.
			buttonC.BringToFront();
			return control;
		}

		private Control CreateSortControl(Point location)
		{
			var button = new SortSageButton();
			button.Width = 100;
			button.ImageScale = new Size(16, 16);
			button.TextImageRelation = TextImageRelation.TextBeforeImage;
			button.SortOrderChanging += this.button_SortOrderChanging;

			button.Location = location;
			return button;
		}

		private void button_SortOrderChanging(object sender, EventArgs e)
		{
			var button = sender as SortSageButton;
			this.Target.SortOrder = button.SortOrder; //直接修改对象赋值
			// The data is reloaded with the current start and end dates so the new sort order
			// takes effect.
			this.Bind(this.StartDate, this.EndDate);
		}

		/// <summary>
		/// Starts at (2, 2) and moves X to 2 pixels past the rightmost child edge. For example, a
		/// child at Left 10 with Width 80 gives X = 92. Y always stays 2.
		/// </summary>
		private static Point CalcControlPosition(Panel control)
		{
			Point point = new Point(2, 2);
			if (control.Controls.Count > 0)
			{
				foreach (Control item in control.Controls)
				{
					if (point.X < (item.Left + item.Width + 2)) point.X = item.Left + item.Width + 2;
				}
			}
			return point;
		}
	}
}
