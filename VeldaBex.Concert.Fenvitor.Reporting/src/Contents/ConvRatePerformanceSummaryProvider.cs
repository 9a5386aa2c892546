/*
 * Sums clicks and conversions over the rows passed to Process between Start and End, and returns
 * conversions divided by clicks. Each method locks the instance, so one provider can be fed from
 * several threads, and Start must reset the sums before each run.
 */
using System;
using System.Runtime.CompilerServices;
using VeldaBex.Concert.Reporting.Controls;

namespace VeldaBex.Concert.Fenvitor.Reporting.Contents
{
	public class ConvRatePerformanceSummaryProvider : IPerformanceSummaryProvider
	{
		private double totalClicks;

		private double totalConversions;

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void Start()
		{
			this.totalClicks = 0;
			this.totalConversions = 0;
		}

		/// <summary>
		/// 处理一个计算值。
		/// </summary>
		/// <param name="valueProvider">值提供者。</param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void Process(IPerformanceValueProvider valueProvider, string name, object value)
		{
			this.totalClicks += Convert.ToDouble(valueProvider.GetValue("Clicks"));
			object tmp = valueProvider.GetValue("Conversions");
			this.totalConversions += Convert.ToDouble(tmp == DBNull.Value ? 0 : tmp);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public object End()
		{
			// Both totals are rounded to two decimals before dividing, so 3 conversions over 150
			// clicks gives 0.02. Zero clicks returns the boxed integer 0, not a double.
			return this.totalClicks == 0 ? 0 : Math.Round(this.totalConversions, 2) / Math.Round(this.totalClicks, 2);
		}
	}
}
