/*
 * Carries load progress as a position and a total, clamped so that Current lies between 0 and
 * Total.
 */
using System;

namespace VeldaBex.Concert.StringManager
{
	public class SRProgressChangedEventArgs : EventArgs
	{
		private int total;
		private int current;

		public SRProgressChangedEventArgs(int current, int total)
		{
			this.total = Math.Max(total, 0);
			this.current = Math.Min(Math.Max(current, 0), this.total);
		}

		public int Total
		{
			get { return this.total; }
		}

		public int Current
		{
			get { return this.current; }
		}

		public float Percent
		{
			// Fraction from 0 to 1, where an empty total counts as complete; for example, 50 of
			// 200 gives 0.25, and current 300 with total 200 is clamped to 1.
			get { return this.total <= 0 ? 1 : (float)this.current / this.total; }
		}
	}
}
