/*
 * Holds one metric's total, average and latest two values, and derives display strings and change
 * figures from them. Displays use the inherited format and culture. The change figures compare
 * Last with Last1.
 */
using System;


namespace VeldaBex.Concert.Reporting
{
    public class StatisticsItem : ItemDescription
    {
        /// <summary>
        /// Copies key, text, format and tooltip but not CultureInfo, which stays null until it is
        /// set.
        /// </summary>
        public StatisticsItem(ItemDescription item)
            : base(item.Item, item.Text, item.ValueFormat, item.Tooltip)
        { }
        public StatisticsItem(string item, string text, string valueFormat, string tooltip)
            : base(item, text, valueFormat, tooltip) { }
                    
        #region Properties

		public Double? Total { get; set; }

		public System.String TotalDisplay
		{
			get
			{
                // A missing total shows as an empty string instead of a formatted zero.
                return this.Total.HasValue ? String.Format(this.CultureInfo, this.ValueFormat, this.Total) : String.Empty;
			}
		}

		public Double Average { get; set; }

		public System.String AverageDisplay
		{
			get
			{
				return String.Format(this.CultureInfo, this.ValueFormat, this.Average);
			}
		}

		public Double Last { get; set; }

		public System.String LastDisplay
		{
			get
			{		
				return String.Format(this.CultureInfo, this.ValueFormat, this.Last);

			}
		}

		public Double Last1 { get; set; }

		/// <summary>
		/// Only the sign of Last minus Last1 is kept, as 1, -1 or 0.
		/// </summary>
		public Int32 Difference
		{
			get
			{		
				return GetDiffrenceValue(this.Last, this.Last1);
			}
		}

		public String DifferencePercent
		{
			get
			{		
				return GetDiffrencePercent(this.Last, this.Last1);
			}
		}

		#endregion

        private Int32 GetDiffrenceValue(Double val1, Double val2)
        {
            Double val = val1 - val2;
            if(val!=0) return val>0?1:-1;
            return 0;
        }

        /// <summary>
        /// Both values are rounded to two places first. Last 1.5 against Last1 1.0 gives 0.5/1.0,
        /// which is 50.00 percent. If exactly one value is zero the result is 100 percent, and if
        /// both are zero it is 0 percent.
        /// </summary>
        private String GetDiffrencePercent(Double val1, Double val2)
        {
            val1 = Math.Round(val1,2);
            val2 = Math.Round(val2,2);
            Double val = 0;
            if (val1 != 0 && val2 != 0)
            {
                val = Math.Abs((val1 - val2) / val2);
            }
            else if (val1 == 0 ^ val2 == 0)
            {
                val = 1;
            }
            else
            {

                val = 0;
            }
            // A nonzero change below one hundredth of a percent would round to 0.00 percent, so it
            // is shown as a marker instead. P2 uses the current culture, not CultureInfo.
            if (val < 0.0001 && val>0) return "<0.01%";
            return val.ToString("P2");
        }
    }
}
